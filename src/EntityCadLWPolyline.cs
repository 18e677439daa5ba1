/*
 * Represents a lightweight CAD polyline whose vertices each carry a bulge value kept in mBulges,
 * in parallel with elementObjects. It also stores a closed flag. finish() marks the entity
 * complete, computes its range and builds entityPolyline through CDxfLWPolyline, which turns the
 * bulges into arcs. Drawing, staking, length and selection delegate to that polyline, while
 * selectNodePoint and getOffsetEntity rebuild one on each call. A closed polyline with at least
 * three vertices reports one extra vertex through size() and get(), which repeats the first point.
 * Storage writes a vertex count, four doubles per vertex and a trailing closed byte.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using SharpMap.Geometries;

/*****************************
 * 地理要素——带有弧度的折线 
 * ****************************/
public class EntityCadLWPolyline : EntityCadPolyline
{
    /// <summary>
    /// Bulge per vertex, index-aligned with elementObjects; the constructor and setValueBytes add
    /// one for each vertex they add.
    /// </summary>
    List<double> mBulges = new List<double>();

    /// <summary>
    /// Arc-expanded polyline rebuilt by finish(); null until then or when conversion fails.
    /// </summary>
    private EntityCadPolyline entityPolyline = null;
    private Boolean bClosed = false;

    public EntityCadLWPolyline() { }

    /// <summary>
    /// CAD2000的LWPolyline结构
    /// </summary>
    /// <param name="dxfPolyline">折线</param>
    public EntityCadLWPolyline(CDxfLWPolyline dxfPolyline)
    {
        this.nColor = Color.FromArgb(dxfPolyline.getColor());

        tagDxfNode node;
        ElementPoint elementPoint;
        for (int i = 0; i < dxfPolyline.size(); i++) {
            node = (tagDxfNode)dxfPolyline.get(i);
            elementPoint = new ElementPoint();
            elementPoint.dNorth = node.dN;
            elementPoint.dEast = node.dE;
            elementPoint.dHeight = node.dh;
            addElementObject(elementPoint);
            mBulges.Add(dxfPolyline.getBulges(i));
        }
        bClosed = dxfPolyline.isClosed();
        // The DXF data is complete on arrival, so the entity is finished at once, which also
        // builds the arc-expanded polyline.
        finish();
    }

        /// <summary>
        /// 添加绘图元素
        /// </summary>
        /// <param name="mObject">要素值</param>
        /// <returns>是否成功</returns>
    public override bool addElementObject(ElementObject mObject) {
        // Vertices are refused once finish() has set bFinished, so setValueBytes only fills an
        // entity that has not been finished yet.
        if (isFinished())
            return false;
        if (getCurElementType() != mObject.getElementType())
            return false;

        elementObjects.Add(mObject);
        bChange = true;
        autoFinished();
        return true;
    }

        /// <summary>
        /// 获取第i个顶点的夹角距离
        /// </summary>
        /// <param name="i">位置索引</param>
        /// <returns>距离</returns>
    public double getBulges(int i)
    {
        // Indices past the stored bulges read as 0, a straight segment. This covers the repeated
        // closing vertex that get() adds for closed polylines.
        if (i >= mBulges.Count)
            return 0;
        return mBulges[i];
    }

    /// <summary>
    /// 绘制折线的节点编号
    /// </summary>
    /// <param name="canvas">画布</param>
    /// <param name="mapConvert">投影关系</param>
    /// <param name="drawPaint">绘图器</param>
    public override void onDrawSelected(Graphics canvas, ScreenMapConvert mapConvert, Color drawPaint)
    {
        if(entityPolyline == null)
            return;
        // Draws the arc-expanded shape in selected style, then labels the stored vertices.
        entityPolyline.onDraw(canvas,mapConvert,drawPaint,true);

        ElementPoint point = null;
        double[] dInPoint = new double[size() * 2];
        for (int i = 0; i < size(); i++) {
            point = (ElementPoint)get(i);
            dInPoint[i * 2] = point.dNorth;
            dInPoint[i * 2 + 1] = point.dEast;
        }

        Font font = new Font("宋体", (float)(10));
        // Each vertex contributes two values, N then E; the first and second values of each
        // returned pair are used as the label's x and y.
        float[] fPoint = mapConvert.SurveyToScreen(dInPoint);

        int nDrawCount = size();
        if (isClosed())
            nDrawCount--;

        String strTemp = "";
        float fWidth = 0;
        float fHeight = 0;
        for (int i = 0; i < nDrawCount; i++) {
            strTemp = StringFunction.format("({0})", i + 1);
            fWidth = canvas.MeasureString(strTemp, font).Width;
            fHeight = canvas.MeasureString(strTemp, font).Height;
            // Labels read "(1)", "(2)" and so on, centred horizontally above each vertex.
            canvas.DrawString(strTemp, font, new SolidBrush(drawPaint), new PointF((float)(fPoint[i * 2] - fWidth / 2), (float)(fPoint[i * 2 + 1] - fHeight)));
        }
    }


    /// <summary>
    /// 获取要保存在数据库中的字节数组值
    /// </summary>
    /// <returns>字节数组</returns>
    public override byte[] getValueBytes() {
        //顶点数 + 顶点(3个double) + bulges + 是否闭合
        int nSize = elementObjects.Count;
        // Each vertex takes 32 bytes (N, E, H and bulge), after a 4-byte count and before a 1-byte
        // closed flag. For example, 3 vertices take 4 + 96 + 1 = 101 bytes, with the flag at index
        // 100. The count uses elementObjects.Count, not size(), so the closing duplicate is not
        // written.
        byte[] valueBytes = new byte[4 + nSize * 32 + 1];    //最大分配空间
        intToBytes(nSize, valueBytes, 0);
        {
            ElementPoint elementPoint;

            for (int i = 0; i < nSize; i++) {
                int nBytePos = 4 + i * 32;
                elementPoint = (ElementPoint)elementObjects[i];
                doubleToBytes(elementPoint.dNorth, valueBytes, nBytePos);
                doubleToBytes(elementPoint.dEast, valueBytes, nBytePos + 8);
                doubleToBytes(elementPoint.dHeight, valueBytes, nBytePos + 16);
                doubleToBytes(getBulges(i), valueBytes, nBytePos + 24);
            }
        }
        valueBytes[4 + nSize * 32] = (byte)(bClosed ? 1 : 0);
        return valueBytes;
    }

        /// <summary>
        /// 依据数据库中保存的字节数组来设置要素点值
        /// </summary>
        /// <param name="valueBytes">值</param>
        /// <returns>是否成功</returns>
    public override bool setValueBytes(byte[] valueBytes) {
        if (valueBytes == null || valueBytes.Length <= 4)
            return false;
        // The stored count decides how many 32-byte records are read.
        int nSize = bytesToInt(valueBytes, 0);

        if (valueBytes.Length < 4 + nSize * 32)
            return false;

        {
            ElementPoint elementPoint;

            for (int i = 0; i < nSize; i++) {
                int nBytePos = 4 + i * 32;
                elementPoint = new ElementPoint();
                elementPoint.dNorth = bytesToDouble(valueBytes, nBytePos);
                elementPoint.dEast = bytesToDouble(valueBytes, nBytePos + 8);
                elementPoint.dHeight = bytesToDouble(valueBytes, nBytePos + 16);
                addElementObject(elementPoint);
                mBulges.Add(bytesToDouble(valueBytes, nBytePos + 24));
            }
        }
        // A missing trailing flag byte is read as open; any non-zero byte means closed.
        if (valueBytes.Length >= 4 + nSize * 32 + 1)
            bClosed = (valueBytes[4 + nSize * (3 * 8 + 8)] == 0 ? false : true);
        else
            bClosed = false;

        // Finishing after loading locks out further vertices and builds the polyline; bChange is
        // cleared afterwards so that loading does not count as an edit.
        finish();
        bChange = false;
        return true;
    }



        /// <summary>
        /// 绘图是否完成
        /// </summary>
        /// <returns>是否</returns>
    public override bool isFinished() {
        return bFinished;
    }

        /// <summary>
        /// 结束当前元素的绘制
        /// </summary>
        /// <returns>是否成功</returns>
    public override bool finish() {
        bFinished = true;
        calculateRange();
        entityPolyline = (EntityCadPolyline)getPolyline();
        return bFinished;
    }

        /// <summary>
        /// 是否闭合
        /// </summary>
        /// <returns>是否</returns>
    public override bool isClosed() {
        return bClosed;
    }




    public override ElementObject get(int index) {
        if (index < 0 || index >= size())
            return null;

        // When closed, the index one past the last stored vertex maps back to vertex 0. For
        // example, with 4 stored vertices, get(4) returns the first one.
        if (isClosed() && elementObjects.Count == index)
            return elementObjects[0];
        return base.get(index);
    }

        /// <summary>
        /// 获取顶点个数
        /// </summary>
        /// <returns>顶点个数</returns>
    public override int size()
    {
        // The extra closing vertex is counted only for finished, closed polylines with at least
        // three vertices; otherwise the base count applies.
        if (elementObjects.Count >= 3 && isFinished() && isClosed())
            return elementObjects.Count + 1;
        return base.size();
    }

        /// <summary>
        /// 获取绘图对象类型
        /// </summary>
        /// <returns>类型</returns>
    public override eEntityType getEntityType() {
        return eEntityType.ENTITY_TYPE_CAD_LWPOLYLINE;
    }

        /// <summary>
        /// 计算在实体上的投影长度距离
        /// </summary>
        /// <param name="elementPoint">要素点</param>
        /// <returns>长度(单位米)</returns>
    public override double getLength(ElementPoint elementPoint)
    {
        if (entityPolyline == null)
            return 0;
        return entityPolyline.getLength(elementPoint);
    }

        /// <summary>
        /// 按距离点获取实体上的点坐标
        /// </summary>
        /// <param name="elementPoint">要素点</param>
        /// <returns>要素点</returns>
    public override ElementPoint getLengthPoint(ElementPoint elementPoint)
    {
        if (entityPolyline == null)
            return null;
        return entityPolyline.getLengthPoint(elementPoint);
    }

        /// <summary>
        /// 依据指定里程获取节点信息
        /// </summary>
        /// <param name="dMileage">里程值</param>
        /// <param name="dOffset">偏移值</param>
        /// <param name="node">节点</param>
        /// <returns>无</returns>
    public override bool getNodeForMileage(double dMileage,double dOffset, tagStakeNode node)
    {
        if (entityPolyline == null)
            return false;
        return entityPolyline.getNodeForMileage(dMileage, dOffset,node);
    }

        /// <summary>
        /// 范围是否与实体相交
        /// </summary>
        /// <param name="polygon">选择范围</param>
        /// <returns>是否</returns>
    public override bool isSelectObject(Geometry polygon)
    {
        if (entityPolyline == null)
            return false;
        return entityPolyline.isSelectObject(polygon);
    }

        /// <summary>
        /// 获取选择的直线
        /// </summary>
        /// <returns>实体指针</returns>
    public override EntityCadLine getSelectedLine() {
        if (entityPolyline == null)
            return null;
        return entityPolyline.getSelectedLine();
    }

        /// <summary>
        /// 获取绘图编码ID
        /// -1表示是自由绘制元素
        /// 非-1表示是由绘图编码绘制而得
        /// </summary>
    public override int getDrawableId()
    {
        return -1;
    }

        /// <summary>
        /// 获取当前绘制元素标题
        /// </summary>
        /// <returns>当前绘制元素标题</returns>
    public override String getElementTitle() {
        int nCount = elementObjects.Count;
        switch (nCount) {
            case 0:
                return "第一个点";
            default:
                return "下一个点";
        }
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

        tagValueItem item;

        ///项目名称：长度——数据：长度
        item = new tagValueItem();
        item.strTitle = "平面长度";
        item.strValue = StringFunction.valueOf(lengthUnitType.getLength(getLength2D())) + (lengthUnitType.getUnit());
        propertyItems.Add(item);

        ///项目名称：顶点数——数据：长度
        item = new tagValueItem();
        item.strTitle = "顶点数";
        // size() includes the closing duplicate, so a closed 4-vertex polyline reports 5 vertices
        // and lists the first point again with bulge 0.
        item.strValue = StringFunction.valueOf(size());
        propertyItems.Add(item);

        ElementPoint elementPoint;

        for (int i = 0; i < size();i++ )
        {
            item = new tagValueItem();
            item.strTitle = StringFunction.format("{0}{1:D}", "点",(i+1));
            propertyItems.Add(item);

            elementPoint = (ElementPoint)get(i);

            item = new tagValueItem();
            item.strTitle = "北坐标";
            item.strValue = StringFunction.valueOf(lengthUnitType.getLength(elementPoint.dNorth));
            propertyItems.Add(item);

            item = new tagValueItem();
            item.strTitle = "东坐标";
            item.strValue = StringFunction.valueOf(lengthUnitType.getLength(elementPoint.dEast));
            propertyItems.Add(item);

            item = new tagValueItem();
            item.strTitle = "高程";
            item.strValue = StringFunction.valueOf(lengthUnitType.getLength(elementPoint.dHeight));
            propertyItems.Add(item);

            item = new tagValueItem();
            item.strTitle = "Bulges";
            item.strValue = StringFunction.valueOf(getBulges(i));
            propertyItems.Add(item);
        }
        return propertyItems;
    }

        /// <summary>
        /// 在graphics上绘制
        /// </summary>
        /// <param name="canvas">绘图面</param>
        /// <param name="mapConvert">投影</param>
        /// <param name="drawPaint">绘图器</param>
        /// <param name="bSelected">是否为选择状态绘制</param>
    public override void onDraw(Graphics canvas, ScreenMapConvert mapConvert, Color drawPaint, Boolean bSelected) {
        if (entityPolyline == null)
            return;

        Color oldDrawColor = Color.Black;
        // The entity colour overrides the paint unless it is transparent or the polyline is drawn
        // as selected. A colour equal to the background becomes the inverse background colour.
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
        return;
    }

        /// <summary>
        /// 匹配计算
        /// </summary>
        /// <param name="dNorth">南北坐标</param>
        /// <param name="dEast">东西坐标</param>
        /// <param name="dHeight">高程</param>
        /// <param name="stakeResult">计算结果</param>
    public override bool StakeCalculate(double dNorth, double dEast, double dHeight, tagStakeResult stakeResult) {
        if (entityPolyline == null)
            return false;
        return entityPolyline.StakeCalculate(dNorth, dEast, dHeight, stakeResult);
    }

        /// <summary>
        /// 获取折线
        /// 由[CDxfLWPolyline]类来计算圆弧，并使用[CDxfPolyline]类表达返回
        /// </summary>
        /// <returns>折线</returns>
    public override EntityCadObject getPolyline()
    {
        if (!isFinished())
            return null;

        CDxfLWPolyline dxfLWPolyline = new CDxfLWPolyline();

        ElementPoint elementPoint;
        // Iterates over size() so that a closed polyline passes its first vertex again at the end,
        // with bulge 0 from getBulges, in addition to the close flag.
        for (int i = 0; i < size(); i++)
        {
            elementPoint = (ElementPoint)get(i);
            dxfLWPolyline.add(elementPoint.dNorth, elementPoint.dEast, elementPoint.dHeight, getBulges(i));
        }
        dxfLWPolyline.setColor(getColor().ToArgb());
        dxfLWPolyline.close(isClosed());

        CDxfPolyline dxfPolyline = dxfLWPolyline.getPolyline();
        if (dxfPolyline == null)
            return null;
        return new EntityCadPolyline(dxfPolyline);
    }

        /// <summary>
        /// 按范围选择节点坐标
        /// </summary>
        /// <param name="dMinN">南北坐标最小值</param>
        /// <param name="dMaxN">南北坐标最大值</param>
        /// <param name="dMinE">东西坐标最小值</param>
        /// <param name="dMaxE">东西坐标最大值</param>
        /// <returns>选择的节点坐标</returns>
    public override ElementPoint selectNodePoint(double dMinN,double dMaxN,double dMinE,double dMaxE)
    {
        // Builds a fresh arc-expanded polyline on each call instead of using the cached one, so it
        // also works before finish() has run.
        EntityCadPolyline objLWPolyline = (EntityCadPolyline)getPolyline();
        if (objLWPolyline == null)
            return null;
        return objLWPolyline.selectNodePoint(dMinN, dMaxN, dMinE, dMaxE);
    }

        /// <summary>
        /// 获取偏移线段
        /// </summary>
        /// <param name="offset">偏移距离</param>
        /// <returns>绘图元素</returns>
    public override EntityCadObject getOffsetEntity(double offset)
    {
        EntityCadPolyline objLWPolyline = (EntityCadPolyline)getPolyline();
        if (objLWPolyline == null)
            return null;
        return objLWPolyline.getOffsetEntity(offset);
    }
}
