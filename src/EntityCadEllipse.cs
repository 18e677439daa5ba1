/*
 * Models a CAD ellipse as five stored elements in a fixed order: centre point, major-axis end
 * point, axis ratio, start angle and end angle. The angles are in radians. getCurElementType
 * chooses which kind of element comes next, and isFinished is true once all five are present.
 * finish() turns these values into an EntityCadPolyline through CDxfEllipse and caches it in
 * entityPolyline. Staking, selection, offset, length, area and drawing all go through that cached
 * polyline. Until finish() or calculateRange() builds it, those methods return false, 0, -1 or
 * null, or draw nothing. getValueBytes and setValueBytes store the five values as nine doubles.
 */
using SharpMap.Geometries;
using System;
using System.Collections.Generic;
using System.Drawing;
using Norrarix.Common;

/*****************************
 * 地理要素——椭圆 
 * ****************************/
public class EntityCadEllipse : EntityCadObject
{
    /// <summary>
    /// Polyline approximation of the ellipse, built by finish() or lazily by calculateRange();
    /// stays null when the ellipse is incomplete or CDxfEllipse cannot produce a polyline.
    /// </summary>
    private EntityCadPolyline entityPolyline = null;
    public EntityCadEllipse() { }

    /// <summary>
    /// Appends the five elements in the order getCurElementType expects, but does not call
    /// finish(), so entityPolyline is still null after construction.
    /// </summary>
    public EntityCadEllipse(CDxfEllipse dxfEllipse) {
        this.nColor = Color.FromArgb(dxfEllipse.getColor());

        ///顶点坐标
        tagDxfNode node;
        ElementPoint elementPoint;

        ///椭圆中心点
        node = dxfEllipse.getCenterPoint();
        elementPoint = new ElementPoint();
        elementPoint.dNorth = node.dN;
        elementPoint.dEast = node.dE;
        elementPoint.dHeight = node.dh;
        addElementObject(elementPoint);

        ///长轴端点
        node = dxfEllipse.getMajorPoint();
        elementPoint = new ElementPoint();
        elementPoint.dNorth = node.dN;
        elementPoint.dEast = node.dE;
        elementPoint.dHeight = node.dh;
        addElementObject(elementPoint);

        ///被长轴除后的长短轴比,轴向长度比率（扁率）
        ElementLength elementLength = new ElementLength();
        elementLength.dLength = dxfEllipse.getRatio();
        addElementObject(elementLength);

        ///初始角度
        ElementAngle elementAngle = new ElementAngle();
        elementAngle.dAzimuth = dxfEllipse.getStartAngle();
        addElementObject(elementAngle);

        ///终止角度
        elementAngle = new ElementAngle();
        elementAngle.dAzimuth = dxfEllipse.getEndAngle();
        addElementObject(elementAngle);
    }

        /// <summary>
        /// 获取绘图对象类型
        /// </summary>
        /// <returns>类型</returns>
        public override eEntityType getEntityType() {
        return eEntityType.ENTITY_TYPE_CAD_ELLIPSE;
    }

        /// <summary>
        /// 是否点实体
        /// </summary>
        /// <returns>是否</returns>
        public override bool isPointType() {
        return false;
    }

        /// <summary>
        /// 是否闭合
        /// </summary>
        /// <returns>是否</returns>
        public override bool isClosed() {
        // get(3) and get(4) are the start and end angles, so reading them needs all five elements.
        if (!isFinished())
            return false;

        ElementAngle pAngle1 = (ElementAngle)get(3);
        ElementAngle pAngle2 = (ElementAngle)get(4);
        // Closed only when the end angle is a full turn past the start. For example, start 0 and
        // end 6.28318 differ from 2π by less than 0.0001.
        if (Math.Abs(pAngle2.dAzimuth - pAngle1.dAzimuth - 2 * Math.PI) < 0.0001)
            return true;
        return false;
    }

    /// <summary>
    /// Delegates entirely to the cached polyline, so it fails until finish() or calculateRange()
    /// has run.
    /// </summary>
    public override bool StakeCalculate(double dNorth, double dEast, double dHeight, tagStakeResult stakeResult) {
        if (entityPolyline == null)
            return false;
        return entityPolyline.StakeCalculate(dNorth, dEast, dHeight, stakeResult);
    }

    public override bool getNodeForMileage(double dMileage, double dOffset, tagStakeNode node) {
        if (dMileage < 0 || node == null || entityPolyline == null)
            return false;
        return entityPolyline.getNodeForMileage(dMileage, dOffset, node);
    }

        /// <summary>
        /// 计算在实体上的投影长度距离
        /// </summary>
        /// <param name="elementPoint">要素点</param>
        /// <returns>长度(单位米)</returns>
        public override double getLength(ElementPoint elementPoint) {
        // Returns the absolute perpendicular offset of the point from the ellipse outline, taken
        // from StakeCalculate. It does not return a distance along the outline, and it gives 0
        // when staking fails.
        if (!isFinished() || elementPoint == null)
            return 0;

        tagStakeResult stakeResult = new tagStakeResult();
        if (StakeCalculate(elementPoint.dNorth, elementPoint.dEast, elementPoint.dHeight, stakeResult)) {
            return Math.Abs(stakeResult.offset);
        }
        return 0;
    }

        /// <summary>
        /// 按距离点获取实体上的点坐标
        /// </summary>
        /// <param name="elementPoint">要素点</param>
        /// <returns>要素点</returns>
        public override ElementPoint getLengthPoint(ElementPoint elementPoint) {
        if (!isFinished() || elementPoint == null)
            return null;
        ElementPoint resultPoint = null;

        tagStakeResult stakeResult = new tagStakeResult();
        // The result is the input point moved by the staking deltas, which places it on the
        // outline; it stays null if staking fails.
        if (StakeCalculate(elementPoint.dNorth, elementPoint.dEast, elementPoint.dHeight, stakeResult)) {
            resultPoint = new ElementPoint();
            resultPoint.dNorth = elementPoint.dNorth + stakeResult.detalN;
            resultPoint.dEast = elementPoint.dEast + stakeResult.detalE;
            resultPoint.dHeight = elementPoint.dHeight + stakeResult.detalH;
        }
        return resultPoint;
    }

        /// <summary>
        /// 获取要保存在数据库中的字节数组值
        /// </summary>
        /// <returns>字节数组</returns>
        public override byte[] getValueBytes() {
        if (!isFinished())  //绘图未完成
            return null;

        // Nine little-endian-sized slots of 8 bytes each: centre N/E/H at 0–23, major end N/E/H at
        // 24–47, ratio at 48, start angle at 56 and end angle at 64, for 72 bytes in total.
        byte[] valueBytes = new byte[72];
        ElementPoint elementPoint;
        ElementLength elementLength;
        ElementAngle elementAngle;

        elementPoint = (ElementPoint)elementObjects[0];
        doubleToBytes(elementPoint.dNorth, valueBytes, 0);
        doubleToBytes(elementPoint.dEast, valueBytes, 8);
        doubleToBytes(elementPoint.dHeight, valueBytes, 16);
        elementPoint = (ElementPoint)elementObjects[1];
        doubleToBytes(elementPoint.dNorth, valueBytes, 24);
        doubleToBytes(elementPoint.dEast, valueBytes, 32);
        doubleToBytes(elementPoint.dHeight, valueBytes, 40);
        elementLength = (ElementLength)elementObjects[2];
        doubleToBytes(elementLength.dLength, valueBytes, 48);

        elementAngle = (ElementAngle)elementObjects[3];
        doubleToBytes(elementAngle.dAzimuth, valueBytes, 56);

        elementAngle = (ElementAngle)elementObjects[4];
        doubleToBytes(elementAngle.dAzimuth, valueBytes, 64);
        return valueBytes;
    }

        /// <summary>
        /// 依据数据库中保存的字节数组来设置要素点值
        /// </summary>
        /// <param name="valueBytes">值</param>
        /// <returns>是否成功</returns>
        public override bool setValueBytes(byte[] valueBytes) {
        // Only the exact 72-byte layout written by getValueBytes is accepted.
        if (valueBytes == null || valueBytes.Length != 72)
            return false;

        ///中心点
        ElementPoint elementPoint = new ElementPoint();
        elementPoint.dNorth = bytesToDouble(valueBytes, 0);
        elementPoint.dEast = bytesToDouble(valueBytes, 8);
        elementPoint.dHeight = bytesToDouble(valueBytes, 16);
        // Elements are appended to whatever the entity already holds, so this is meant for an
        // empty entity; the polyline is not built here.
        addElementObject(elementPoint);

        ///长轴端点
        elementPoint = new ElementPoint();
        elementPoint.dNorth = bytesToDouble(valueBytes, 24);
        elementPoint.dEast = bytesToDouble(valueBytes, 32);
        elementPoint.dHeight = bytesToDouble(valueBytes, 40);
        addElementObject(elementPoint);

        ///被长轴除后的长短轴比,轴向长度比率（扁率）
        ElementLength elementLength = new ElementLength();
        elementLength.dLength = bytesToDouble(valueBytes, 48);
        addElementObject(elementLength);

        ///起始角度
        ElementAngle elementAngle = new ElementAngle();
        elementAngle.dAzimuth = bytesToDouble(valueBytes, 56);
        addElementObject(elementAngle);

        ///终止角度
        elementAngle = new ElementAngle();
        elementAngle.dAzimuth = bytesToDouble(valueBytes, 64);
        addElementObject(elementAngle);

        // Loading from storage is not treated as an edit.
        bChange = false;
        return true;
    }

        /// <summary>
        /// 添加绘图元素
        /// </summary>
        /// <param name="mObject">要素值</param>
        /// <returns>是否成功</returns>
        public override bool addElementObject(ElementObject mObject) {
        return base.addElementObject(mObject);
    }

        /// <summary>
        /// 按范围选择节点坐标
        /// </summary>
        /// <param name="dMinN">南北坐标最小值</param>
        /// <param name="dMaxN">南北坐标最大值</param>
        /// <param name="dMinE">东西坐标最小值</param>
        /// <param name="dMaxE">东西坐标最大值</param>
        /// <returns>选择的节点坐标</returns>
        public override ElementPoint selectNodePoint(double dMinN, double dMaxN, double dMinE, double dMaxE) {
        return null;
    }

        /// <summary>
        /// 范围是否与实体相交
        /// </summary>
        /// <param name="dMinN">南北坐标最小值</param>
        /// <param name="dMaxN">南北坐标最大值</param>
        /// <param name="dMinE">东西坐标最小值</param>
        /// <param name="dMaxE">东西坐标最大值</param>
        /// <returns>是否</returns>
        public override bool isSelectInRange(double dMinN, double dMaxN, double dMinE, double dMaxE) {
        if (entityPolyline == null)
            return false;
        return entityPolyline.isSelectInRange(dMinN, dMaxN, dMinE, dMaxE);
    }

        /// <summary>
        /// 范围是否与实体相交
        /// </summary>
        /// <param name="polygon">选择范围</param>
        /// <returns>是否</returns>
        public override bool isSelectObject(Geometry polygon) {
        if (entityPolyline == null)
            return false;
        return entityPolyline.isSelectObject(polygon);
    }

        /// <summary>
        /// 绘图是否完成
        /// </summary>
        /// <returns>是否</returns>
        public override bool isFinished() {
        // Complete once the centre, major end, ratio and both angles are present, matching the
        // five cases of getCurElementType.
        return elementObjects.Count == 5;
    }

        /// <summary>
        /// 结束当前元素的绘制
        /// </summary>
        /// <returns>是否成功</returns>
        public override bool finish() {
        // Builds and caches the polyline that every geometric query uses; it reports failure when
        // the ellipse is incomplete or cannot be converted.
        entityPolyline = (EntityCadPolyline)getPolyline();
        return entityPolyline != null;
    }

        /// <summary>
        /// 继续编辑元素
        /// </summary>
        /// <returns>是否</returns>
        public override bool continueEdit() {
        return false;
    }

        /// <summary>
        /// 调头
        /// </summary>
        public override void invert() {
    }

        /// <summary>
        /// 获取偏心元素,左侧偏心距为正，右侧为负
        /// </summary>
        /// <param name="offset">偏移距离</param>
        /// <returns>绘图元素</returns>
        public override EntityCadObject getOffsetEntity(double offset) {
        // An inward offset may not pass the semi-minor axis: the axis ratio times the distance
        // from the centre to the major axis end point.
        if (entityPolyline == null || offset < -((ElementLength)get(2)).dLength * CommonFunction.GetDistance(
                ((ElementPoint)get(0)).dNorth, ((ElementPoint)get(0)).dEast, ((ElementPoint)get(1)).dNorth, ((ElementPoint)get(1)).dEast))
            return null;
        return entityPolyline.getOffsetEntity(offset);
    }

        /// <summary>
        /// 在graphics上绘制编辑过程
        /// </summary>
        /// <param name="canvas">绘图面</param>
        /// <param name="mapConvert">投影</param>
        /// <param name="drawPaint">绘图器</param>
        /// <param name="curPoint">要绘制的点</param>
        public override void onDrawEdit(Graphics canvas, ScreenMapConvert mapConvert, Color drawPaint, ElementPoint curPoint) {
        // Passes null instead of curPoint, so the edit preview never includes the cursor point.
        base.onDrawEdit(canvas, mapConvert, drawPaint, null);
        return;
    }

        /// <summary>
        /// 在graphics上绘制
        /// </summary>
        /// <param name="canvas">绘图面</param>
        /// <param name="mapConvert">投影</param>
        /// <param name="drawPaint">绘图器</param>
        /// <param name="bSelected">是否为选择状态绘制</param>
        public override void onDraw(Graphics canvas, ScreenMapConvert mapConvert, Color drawPaint, bool bSelected) {
        if (!isFinished() || entityPolyline == null)
            return;

        Color oldDrawColor = Color.Black;
        // The entity's own colour replaces the paint unless it is transparent or the ellipse is
        // drawn as selected. A colour equal to the background is swapped for the inverse
        // background colour so that it stays visible.
        if (nColor != Color.Transparent && bSelected == false) {
            oldDrawColor = drawPaint;

            if (nColor == ConfigSystem.getInstance().getBackgroundColor())  //背景色
                drawPaint = ConfigSystem.getInstance().getBackgroundInverseColor();
            else
                drawPaint = nColor;
        }
        entityPolyline.onDraw(canvas, mapConvert, drawPaint, bSelected);

        if (nColor != Color.Transparent && bSelected == false)
            drawPaint = oldDrawColor;
    }

        /// <summary>
        /// 获取折线
        /// </summary>
        /// <returns>折线</returns>
        public override EntityCadObject getPolyline() {
        if (!isFinished())
            return null;

        // The ellipse is rebuilt from the stored elements on each call; heights are not passed, so
        // the polyline carries only plane coordinates.
        CDxfEllipse dxfEllipse = new CDxfEllipse();

        ElementPoint elementPoint1 = (ElementPoint)elementObjects[0];
        ElementPoint elementPoint2 = (ElementPoint)elementObjects[1];
        dxfEllipse.setCenterPoint(elementPoint1.dNorth, elementPoint1.dEast);
        dxfEllipse.setMajorPoint(elementPoint2.dNorth, elementPoint2.dEast);
        dxfEllipse.setRatio(((ElementLength)elementObjects[2]).dLength);
        dxfEllipse.setStartAngle(((ElementAngle)elementObjects[3]).dAzimuth);
        dxfEllipse.setEndAngle(((ElementAngle)elementObjects[4]).dAzimuth);
        dxfEllipse.setColor(getColor().ToArgb());

        // CDxfEllipse does the arc sampling; a null result means no polyline can be formed, and
        // finish() then reports failure.
        CDxfPolyline dxfPolyline = dxfEllipse.getPolyline();
        if (dxfPolyline == null)
            return null;
        return new EntityCadPolyline(dxfPolyline);
    }

        /// <summary>
        /// 获取当前实体的中心点
        /// </summary>
        /// <returns>当前实体的中心点</returns>
        public override ElementPoint getCentrePoint() {
        return null;
    }

        /// <summary>
        /// 获取当前绘制元素标题
        /// </summary>
        /// <returns>当前绘制元素标题</returns>
        public override String getElementTitle() {
        return "";
    }

        /// <summary>
        /// 获取绘图实体信息项
        /// </summary>
        /// <returns>绘图实体信息</returns>
        public override List<tagValueItem> getEntityInfoItems() {
        List<tagValueItem> propertyItems = new List<tagValueItem>(); ;

        if (!isFinished())
            return propertyItems;

        LengthUnitType lengthUnitType = ConfigSystem.getInstance().getLenghtUnitType();
        AngleFormatType angleFormatType = ConfigSystem.getInstance().getAngleFormatType();

        tagValueItem propertyItem;

        ///项目名称：长度——数据：长度
        propertyItem = new tagValueItem();
        propertyItem.strTitle = "长度";
        // The length is the 2D length of the cached polyline converted to the configured unit; it
        // reads 0 before the polyline exists.
        propertyItem.strValue = StringFunction.valueOf(lengthUnitType.getLength(getLength2D())) + lengthUnitType.getUnit();
        propertyItems.Add(propertyItem);

        ElementLength elengthLength = (ElementLength)get(2);

        ///项目名称：扁率——数据：轴向长度比率
        propertyItem = new tagValueItem();
        propertyItem.strTitle = "扁率";
        propertyItem.strValue = StringFunction.valueOf(elengthLength.dLength);
        propertyItems.Add(propertyItem);

        ElementAngle elementAngle;
        double dAngle;

        elementAngle = (ElementAngle)get(3);

        ///项目名称：起始方位角——数据：起始方位角
        propertyItem = new tagValueItem();
        propertyItem.strTitle = "起始方位角";
        // Angles are stored in radians and shown in degrees. The loop only folds values above 360:
        // for example, 7.5 rad is 429.7°, which becomes 69.7°, while negative values are left as
        // they are.
        dAngle = elementAngle.dAzimuth * 180 / Math.PI;
        for (; dAngle > 360; dAngle -= 360) { }
        propertyItem.strValue = angleFormatType.toString(dAngle);
        propertyItems.Add(propertyItem);

        elementAngle = (ElementAngle)get(4);

        ///项目名称：终止方位角——数据：终止方位角
        propertyItem = new tagValueItem();
        propertyItem.strTitle = "终点方位角";
        dAngle = elementAngle.dAzimuth * 180 / Math.PI;
        for (; dAngle > 360; dAngle -= 360) { }
        propertyItem.strValue = angleFormatType.toString(dAngle);
        propertyItems.Add(propertyItem);

        ElementPoint elementPoint;

        ///项目名称：中心点
        propertyItem = new tagValueItem();
        propertyItem.strTitle = "中心点";
        // A header row with a title and no value; the three coordinate rows after it belong to the
        // centre point.
        propertyItems.Add(propertyItem);

        elementPoint = (ElementPoint)get(0);

        ///项目名称：北坐标——数据：北坐标
        propertyItem = new tagValueItem();
        propertyItem.strTitle = "北坐标";
        propertyItem.strValue = StringFunction.valueOf(lengthUnitType.getLength(elementPoint.dNorth));
        propertyItems.Add(propertyItem);

        ///项目名称：东坐标——数据：东坐标
        propertyItem = new tagValueItem();
        propertyItem.strTitle = "东坐标";
        propertyItem.strValue = StringFunction.valueOf(lengthUnitType.getLength(elementPoint.dEast));
        propertyItems.Add(propertyItem);

        ///项目名称：高程——数据：高程
        propertyItem = new tagValueItem();
        propertyItem.strTitle = "高程";
        propertyItem.strValue = StringFunction.valueOf(lengthUnitType.getLength(elementPoint.dHeight));
        propertyItems.Add(propertyItem);

        ///项目名称：长轴端点
        propertyItem = new tagValueItem();
        propertyItem.strTitle = "长轴端点";
        propertyItems.Add(propertyItem);

        elementPoint = (ElementPoint)get(1);

        ///项目名称：北坐标——数据：北坐标
        propertyItem = new tagValueItem();
        propertyItem.strTitle = "北坐标";
        propertyItem.strValue = StringFunction.valueOf(lengthUnitType.getLength(elementPoint.dNorth));
        propertyItems.Add(propertyItem);

        ///项目名称：东坐标——数据：东坐标
        propertyItem = new tagValueItem();
        propertyItem.strTitle = "东坐标";
        propertyItem.strValue = StringFunction.valueOf(lengthUnitType.getLength(elementPoint.dEast));
        propertyItems.Add(propertyItem);

        ///项目名称：高程——数据：高程
        propertyItem = new tagValueItem();
        propertyItem.strTitle = "高程";
        propertyItem.strValue = StringFunction.valueOf(lengthUnitType.getLength(elementPoint.dHeight));
        propertyItems.Add(propertyItem);

        return propertyItems;
    }


        /// <summary>
        /// 获取绘图编码ID
        /// -1表示是自由绘制元素
        /// 非-1表示是由绘图编码绘制而得
        /// </summary>
        public override int getDrawableId() {
        return -1;
    }

    public override eElementType getCurElementType() {
        // The number of elements already entered decides the next input: two points, then the
        // ratio as a length, then two angles; anything beyond five gets ELEMENT_TYPE_NULL.
        switch (elementObjects.Count) {
            case 0:     //中心点
            case 1:     //长轴端点
                return eElementType.ELEMENT_TYPE_POINT;
            case 2:     //扁率
                return eElementType.ELEMENT_TYPE_LENGTH;
            case 3:     //起始角度
            case 4:     //终止角度
                return eElementType.ELEMENT_TYPE_ANGLE;
            default:
                return eElementType.ELEMENT_TYPE_NULL;
        }
    }

    /// <summary>
    /// 计算坐标范围
    /// </summary>
    protected override void calculateRange() {
        if (!isFinished())
            return;

        // The range may be requested before finish(), so the polyline is built here if needed,
        // which also fills entityPolyline for later calls.
        if (entityPolyline == null)
            entityPolyline = (EntityCadPolyline)getPolyline();
        // The ±1e10 sentinels remain as the range if the polyline reports no range.
        dMinNorth = dMinEast = +10000000000;
        dMaxNorth = dMaxEast = -10000000000;

        // Single-element arrays act as output parameters for getRange.
        double[] dMinN = new double[1];
        double[] dMaxN = new double[1];
        double[] dMinE = new double[1];
        double[] dMaxE = new double[1];

        if (entityPolyline.getRange(dMinN, dMaxN, dMinE, dMaxE, false)) {
            dMinNorth = dMinN[0];
            dMaxNorth = dMaxN[0];
            dMinEast = dMinE[0];
            dMaxEast = dMaxE[0];
        }
    }

    /// <summary>
    /// 获取实体二维长度
    /// </summary>
    /// <returns>长度</returns>
    public override double getLength2D() {
        if (entityPolyline == null)
            return 0;
        return entityPolyline.getLength2D();
    }

    /// <summary>
    /// 获取实体的面积
    /// </summary>
    /// <returns>面积</returns>
    public double getArea() {
        // -1 marks "no polyline", as distinct from a real zero area.
        if (entityPolyline == null)
            return -1;

        return entityPolyline.getArea();
    }
}
