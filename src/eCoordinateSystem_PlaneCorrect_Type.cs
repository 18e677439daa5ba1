/// <summary>
/// Four plane correct configurations, numbered 0 to 3 in declaration order.
/// </summary>
public enum eCoordinateSystem_PlaneCorrect_Type
{
    Mode_Config_Plane = 0,
    Mode_Config_SevenParameters = 1,
    Mode_Config_SevenParameters_Only = 2,
    Mode_Config_Plane_Adj_PlaneVertical = 3,
}
