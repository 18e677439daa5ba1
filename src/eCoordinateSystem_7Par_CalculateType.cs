/// <summary>
/// Three 7Par calculate types, numbered 0 to 2, SpaceHelmert last.
/// </summary>
public enum eCoordinateSystem_7Par_CalculateType
{
    Mode_7Par_Burse_DirBasic = 0,
    Mode_7Par_Burse_Avg = 1,
    Mode_7Par_SpaceHelmert = 2,
}
