using System.Drawing;
using Norrarix.Common;

using SharpMap.Geometries;

/// <summary>
/// 实体对象，是用户最终面对的对象，而不是Dxf结构
/// 实体最小单元为节点，所有实体均是由节点按某种规则排列组成
/// </summary>
public abstract class EntityObject
{
    /// <summary>
    /// 实体标识
    /// </summary>
    protected long objectID = -1;

    /// <summary>
    /// 获取实体类型
    /// </summary>
    public abstract eEntityType getEntityType();

    /// <summary>
    /// 设置标识
    /// </summary>
    public void setObjectID(long id){ objectID = id; }
    
    /// <summary>
    /// 获取标识
    /// </summary>
    public long getObjectID() { return objectID; }

    /// <summary>
    /// 判断是否为点
    /// </summary>
    public abstract bool isPointType();

    //获取二维长度
    public virtual double getLength2D() { return 0; }

    /// <summary>
    /// 获取三维长度
    /// </summary>
    public virtual double getLength3D() { return 0; }

    /// <summary>
    /// 获取实体长度
    /// </summary>
    public abstract double getLength(ElementPoint elementPoint);

    /// <summary>
    /// 获取开始里程
    /// </summary>
    public double getStartMileage() { return 0; }

    /// <summary>
    /// 获取实体点
    /// </summary>
    public abstract ElementPoint getLengthPoint(ElementPoint elementPoint);

    /// <summary>
    /// 放样计算
    /// </summary>
    public abstract bool StakeCalculate(double dNorth, double dEast, double dHeight, tagStakeResult stakeResult);

    /// <summary>
    /// 获取桩号点
    /// </summary>
    public abstract bool getNodeForMileage(double dMileage, double dOffset, tagStakeNode node);

    /// <summary>
    /// 选择范围内的点
    /// </summary>
    public abstract ElementPoint selectNodePoint(double dMinN, double dMaxN, double dMinE, double dMaxE);

    /// <summary>
    /// 对象是否在范围内
    /// </summary>
    public abstract bool isObjectInRange(double dMinN, double dMaxN, double dMinE, double dMaxE);

    /// <summary>
    /// 对象是否是当前范围选择的对象
    /// </summary>
    public abstract bool isSelectInRange(double dMinN, double dMaxN, double dMinE, double dMaxE);
    
    /// <summary>
    /// 获取对象中心点
    /// </summary>
    public abstract ElementPoint getCentrePoint();

    /// <summary>
    /// 判断框选状态下判断是否含有该点
    /// </summary>
    public abstract bool isSelectObject(Geometry polygon);

    /// <summary>
    /// 绘制显示
    /// </summary>
    public virtual void onDraw(System.Drawing.Graphics canvas, ScreenMapConvert mapConvert, Color drawColor)
    {
        // The three-argument form draws unselected. A subclass that overrides it skips this
        // forwarding.
        onDraw(canvas, mapConvert, drawColor, false);
    }
    /// <summary>
    /// bSelected tells the implementation whether the entity is drawn as part of a selection.
    /// </summary>
    public abstract void onDraw(System.Drawing.Graphics canvas, ScreenMapConvert mapConvert, Color drawColor, bool bSelected);
    /// <summary>
    /// Draws the selection highlight in drawColor.
    /// </summary>
    public abstract void onDrawSelected(System.Drawing.Graphics canvas, ScreenMapConvert mapConvert, Color drawColor);

    /// <summary>
    /// 获取对象范围
    /// </summary>
    public abstract bool getRange(double[] dMinN, double[] dMaxN, double[] dMinE, double[] dMaxE, bool bGetRange);

    /// <summary>
    /// 获取对象范围
    /// </summary>
    public abstract bool getRange(Range3D range, bool bGetRange);
}
