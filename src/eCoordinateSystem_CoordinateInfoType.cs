/// <summary>
/// Coordinate info type, with Geodetic as 0 and Plane as 1.
/// </summary>
public enum eCoordinateSystem_CoordinateInfoType
{
    Coordinate_Type_Geodetic = 0,
    Coordinate_Type_Plane = 1,
}
