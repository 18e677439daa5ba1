/// <summary>
/// Five height fit modes, numbered 0 to 4, with Auto at 3.
/// </summary>
public enum eCoordinateSystem_HeightCorrect_Type
{
    FitMode_Inverted = 0,
    FitMode_Flat = 1,
    FitMode_Patch = 2,
    FitMode_Auto = 3,
    FitMode_Adj = 4,
}
