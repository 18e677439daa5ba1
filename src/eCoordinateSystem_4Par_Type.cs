/// <summary>
/// Two 4Par modes: Plane_Only has the value 0 and Plane has 1.
/// </summary>
public enum eCoordinateSystem_4Par_Type
{
    Mode_4Par_Plane_Only = 0,
    Mode_4Par_Plane = 1,
}
