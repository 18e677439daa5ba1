/*
 * Represents a two-point straight line as a finished polyline; it is complete exactly when two
 * points are stored, and its range is computed as the second point arrives. Staking projects a
 * point onto the line's direction through the first point to get mileage and perpendicular offset.
 * getNodeForMileage reverses that, turning mileage and offset back into coordinates. Heights are
 * interpolated linearly along the line by mileage. Azimuths from getAzimuth are used as degrees,
 * converted with π/180, with cosine applied to north and sine to east.
 */
using System;
using Norrarix.Common;

/*****************************
 * 地理要素——直线 
 * ****************************/
public class EntityCadLine : EntityCadPolyline
{
    public EntityCadLine() { }

    public EntityCadLine(CDxfLine dxfLine) : base(dxfLine) { }

        /// <summary>
        /// 获取绘图对象类型
        /// </summary>
        /// <returns>类型</returns>
    public override eEntityType getEntityType() {
        return eEntityType.ENTITY_TYPE_CAD_LINE;
    }

        /// <summary>
        /// 绘图是否完成
        /// </summary>
        /// <returns>是否</returns>
    public override bool isFinished() {
        return elementObjects.Count == 2;
    }

        /// <summary>
        /// 自动结束
        /// </summary>
    protected override void autoFinished() {
        // Called as points are added; the range becomes valid as soon as the second point arrives.
        if (isFinished())
            calculateRange();
    }

    /// <summary>
    /// 范围是否与实体相交
    /// </summary>
    /// <param name="dMinN">南北坐标最小值</param>
    /// <param name="dMaxN">南北坐标最大值</param>
    /// <param name="dMinE">东西坐标最小值</param>
    /// <param name="dMaxE">东西坐标最大值</param>
    /// <returns>是否</returns>
    public bool isSelectObject(double dMinN, double dMaxN, double dMinE, double dMaxE) {
        if (!isFinished())
            return false;

        // The first two tests check the line against the rectangle's two diagonals.
        if (isIntersect((ElementPoint)get(0), (ElementPoint)get(1), dMinN, dMinE, dMaxN, dMaxE))
            return true;
        if (isIntersect((ElementPoint)get(0), (ElementPoint)get(1), dMaxN, dMinE, dMinN, dMaxE))
            return true;
        // An endpoint inside the rectangle, or a crossing of any of its four edges, also selects it.
        ElementPoint point1 = (ElementPoint)get(0);
        ElementPoint point2 = (ElementPoint)get(1);
        if (point1.dNorth >= dMinN && point1.dNorth <= dMaxN && point1.dEast >= dMinE && point1.dEast <= dMaxE)
            return true;
        if (point2.dNorth >= dMinN && point2.dNorth <= dMaxN && point2.dEast >= dMinE && point2.dEast <= dMaxE)
            return true;
        if (isIntersect(point1, point2, dMinN, dMinE, dMinN, dMaxE))
            return true;
        if (isIntersect(point1, point2, dMaxN, dMinE, dMaxN, dMaxE))
            return true;
        if (isIntersect(point1, point2, dMinN, dMinE, dMaxN, dMinE))
            return true;
        if (isIntersect(point1, point2, dMinN, dMaxE, dMaxN, dMaxE))
            return true;
        return false;
    }

    /// <summary>
    /// 获取选择的直线
    /// </summary>
    /// <returns>实体指针</returns>
    public override EntityCadLine getSelectedLine() {
        return this;
    }

    /// <summary>
    /// 匹配计算
    /// </summary>
    /// <param name="dNorth">南北坐标</param>
    /// <param name="dEast">东西坐标</param>
    /// <param name="dHeight">高程</param>
    /// <param name="stakeResult">计算结果</param>
    public override bool StakeCalculate(double dNorth, double dEast, double dHeight, tagStakeResult stakeResult){
        if (stakeResult == null || !isFinished())
            return false;

        ElementPoint elementPoint = new ElementPoint();
        elementPoint.dNorth = dNorth;
        elementPoint.dEast = dEast;
        elementPoint.dHeight = dHeight;

        ElementPoint elementPoint1 = (ElementPoint)elementObjects[0];
        ElementPoint elementPoint2 = (ElementPoint)elementObjects[1];

        double dAngle12 = elementPoint1.getAzimuth(elementPoint2);
        double dAngle13 = elementPoint1.getAzimuth(elementPoint);
        double dSubAngle = dAngle13 - dAngle12;
        // Normalises the angle between the line and the point into (0, 360]; sine and cosine are
        // unchanged by this shift.
        if (dSubAngle <= 0)
            dSubAngle = dSubAngle + 360;

        double dLength13 = elementPoint1.getLength2D(elementPoint);
        // Mileage is the projection along the line and offset is the perpendicular component.
        // Example: P1 at (N 0, E 0) and P2 at (N 10, E 0) give an azimuth of 0. A point at (N 3, E
        // 4) lies at azimuth 53.13° and distance 5, which gives mileage 3 and offset 4.
        double dMileage = dLength13 * Math.Cos(dSubAngle * Math.PI / 180);
        double dOffset = dLength13 * Math.Sin(dSubAngle * Math.PI / 180);

        stakeResult.mileage = dMileage;
        stakeResult.offset = dOffset;

        double dNorth3 = elementPoint1.dNorth + dMileage * Math.Cos(dAngle12 * Math.PI / 180);
        double dEast3 = elementPoint1.dEast + dMileage * Math.Sin(dAngle12 * Math.PI / 180);
        // Height is interpolated by the fraction mileage / line length. In the example, a mileage
        // of 3 on a 10 m line takes 30% of the height rise from P1 to P2.
        double dHeight3 = elementPoint1.dHeight + (elementPoint2.dHeight - elementPoint1.dHeight) * dMileage / elementPoint2.getLength2D(elementPoint1);

        // The deltas run from the input point to its foot on the line: (0, −4) in the example, so
        // distance is 4 and azimuth points back to the line.
        stakeResult.detalN = dNorth3 - dNorth;
        stakeResult.detalE = dEast3 - dEast;
        stakeResult.detalH = dHeight3 - dHeight;
        stakeResult.designHgt = dHeight3;
        stakeResult.distance = CommonFunction.GetDistance(0, 0, stakeResult.detalN, stakeResult.detalE);
        stakeResult.azimuth = CommonFunction.GetAzimuth(0, 0, stakeResult.detalN, stakeResult.detalE);
        return true;
    }

    /// <summary>
    /// 依据指定里程获取节点信息
    /// </summary>
    /// <param name="dMileage">里程值</param>
    /// <param name="dOffset">偏移值</param>
    /// <param name="node">节点</param>
    /// <returns>无</returns>
    public override bool getNodeForMileage(double dMileage, double dOffset, tagStakeNode node) {
        if (node == null)
            return false;

        ElementPoint elementPoint1 = (ElementPoint)elementObjects[0];
        ElementPoint elementPoint2 = (ElementPoint)elementObjects[1];

        double angle = elementPoint1.getAzimuth(elementPoint2);
        double length = elementPoint1.getLength2D(elementPoint2);

        node.mileage = dMileage;
        node.azimuth = angle;
        node.offset = dOffset;

        double ar = angle * Math.PI / 180;

        double north = elementPoint1.dNorth + dMileage * Math.Cos(ar);
        double east = elementPoint1.dEast + dMileage * Math.Sin(ar);

        // Positive offsets are measured to the right of the P1→P2 direction. With azimuth 0,
        // mileage 3 and offset 4, this gives N 3, E 4, which is the staking example again.
        node.north = north - dOffset * Math.Sin(ar);
        node.east = east + dOffset * Math.Cos(ar);
        node.height = elementPoint1.dHeight + (elementPoint2.dHeight - elementPoint1.dHeight) * dMileage / length;
        // The node name is the mileage to two decimals, for example "3.00".
        node.name = StringFunction.format("{0:F2}", dMileage);

        return true;
    }

    /// <summary>
    /// 获取偏移线段
    /// </summary>
    /// <param name="offset">偏移距离</param>
    /// <returns>绘图元素</returns>
    public override EntityCadObject getOffsetEntity(double offset) {
        if (!isFinished())
            return null;

        EntityCadLine cadLine = new EntityCadLine();

        ElementPoint elementPoint1 = (ElementPoint)elementObjects[0];
        ElementPoint elementPoint2 = (ElementPoint)elementObjects[1];

        double angle = elementPoint1.getAzimuth(elementPoint2) * Math.PI / 180;
        // The normal at azimuth + 90° moves both endpoints by the same vector. For example, with
        // azimuth 0 and offset 2, both points move 2 east; heights are kept.
        angle = angle + Math.PI / 2;

        ElementPoint offsetPoint1 = new ElementPoint();
        offsetPoint1.dNorth = elementPoint1.dNorth + offset * Math.Cos(angle);
        offsetPoint1.dEast = elementPoint1.dEast + offset * Math.Sin(angle);
        offsetPoint1.dHeight = elementPoint1.dHeight;
        cadLine.addElementObject(offsetPoint1);

        ElementPoint offsetPoint2 = new ElementPoint();
        offsetPoint2.dNorth = elementPoint2.dNorth + offset * Math.Cos(angle);
        offsetPoint2.dEast = elementPoint2.dEast + offset * Math.Sin(angle);
        offsetPoint2.dHeight = elementPoint2.dHeight;
        cadLine.addElementObject(offsetPoint2);

        return cadLine;
    }

    /// <summary>
    /// 获取绘图编码ID
    /// -1表示是自由绘制元素
    /// 非-1表示是由绘图编码绘制而得
    /// </summary>
    public override int getDrawableId() {
        return -1;
    }
}
