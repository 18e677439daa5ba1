public class LaicaOffsetData
{

    /// <summary>
    /// 平偏距
    /// </summary>
    public double dOffsetDistance;

    /// <summary>
    /// Has no initializer, so it stays null until assigned, as does PlaneCor.
    /// </summary>
    public LaicaCorrectParameter correctPar;

    /// <summary>
    /// 杆头带平偏距的坐标
    /// </summary>
    public xyhCoord PlaneCor;
    /// <summary>
    /// 俯仰角
    /// </summary>
    public double dAzimuthAngle;

    /// <summary>
    /// 倾斜角
    /// </summary>
    public double dInclineAngle;
    /// <summary>
    /// 偏航角
    /// </summary>
    public double dYawAngle;

}
