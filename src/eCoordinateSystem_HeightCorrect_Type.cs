public enum eCoordinateSystem_HeightCorrect_Type
{
    FitMode_Auto = 0,
    FitMode_Inverted = 1,
    FitMode_Flat = 2,
    FitMode_Patch = 3,
    FitMode_Adj = 4,
}
