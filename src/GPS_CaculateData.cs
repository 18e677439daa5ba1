/// <summary>
/// All three values stay zero until something assigns them.
/// </summary>
public class GPS_CaculateData
{
    /// <summary>
    /// 与基站距离
    /// </summary>
    public float dDistanceToBase = 0;
    /// <summary>
    /// 移动速度
    /// </summary>
    public float dVelocity = 0;
    /// <summary>
    /// 航向
    /// </summary>
    public float dCourseAngle = 0;
}
