/*
 * Models an unbounded line with two elements: element 0 is a base point and element 1 is read as a
 * direction vector. The vector's own azimuth gives the bearing, and its height over its 2D length
 * gives the grade. getNodeForMileage turns a signed mileage and offset into coordinates, and the
 * finite operations build on it. getStartPoint and getEndPoint sample mileages −10000 and +10000,
 * and the range, drawing, selection and getPolyline all use that 20000-unit segment centred on the
 * base point. StakeCalculate works the other way, projecting a station onto the line to get
 * mileage, offset and design height.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using SharpMap.Geometries;

using Norrarix.Common;

/// <summary>
/// 射线
/// </summary>
public class EntityCadXLine : EntityCadLine
{
    public EntityCadXLine() { }
    /// <summary>
    /// The DXF record is cast to the plain line type and loaded by the base constructor.
    /// </summary>
    public EntityCadXLine(CDxfXLine dxfLine)
        : base((CDxfLine)dxfLine) { }

    /// <summary>
    /// 获取实体类型
    /// </summary>
    public override eEntityType getEntityType()
    {
        return eEntityType.ENTITY_TYPE_CAD_XLINE;
    }

    /// <summary>
    /// 判断是否为完成状态
    /// </summary>
    public override bool isFinished()
    {
        // Needs exactly two elements, the base point and the direction vector; anything else is
        // unfinished.
        if (elementObjects.Count != 2)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// 自动完成
    /// </summary>
    protected override void autoFinished()
    {
        // Recomputes the range once the second element arrives.
        if (isFinished())
        {
            calculateRange();
        }
    }

    /// <summary>
    /// 放样计算
    /// </summary>
    public override bool StakeCalculate(double dNorth, double dEast, double dHeight, tagStakeResult stakeResult)
    {
        if (stakeResult == null)
        {
            return false;
        }

        if (!isFinished())
        {
            return false;
        }

        ElementPoint pt = new ElementPoint();
        pt.dNorth = dNorth;
        pt.dEast = dEast;
        pt.dHeight = dHeight;

        ElementPoint pState = (ElementPoint)elementObjects[0];
        ElementPoint pEnd = (ElementPoint)elementObjects[1];
        double baseAzimuth = pEnd.getAzimuth();

        // The station's bearing relative to the line. Values at or below zero get 360 added so the
        // angle is positive, which leaves its cos and sin unchanged.
        double azimuth = pState.getAzimuth(pt) - baseAzimuth;
        azimuth = azimuth > 0 ? azimuth : azimuth + 360;
        double dDistance = pState.getLength2D(pt);
        // Mileage is the signed distance along the line and offset the signed distance across it,
        // so a station behind the base point gets a negative mileage. Example: relative bearing
        // 30° at distance 10 gives mileage 8.66 and offset 5.
        double dMileage = dDistance * Math.Cos(azimuth * Math.PI / 180.0);
        double dOffset = dDistance * Math.Sin(azimuth * Math.PI / 180);
        stakeResult.mileage = dMileage;
        stakeResult.offset = dOffset;
        // This is the foot of the perpendicular on the line, with north from the cos and east from
        // the sin of the bearing.
        double newNorth = pState.dNorth + dMileage * Math.Cos(baseAzimuth * Math.PI / 180);
        double newEast = pState.dEast + dMileage * Math.Sin(baseAzimuth * Math.PI / 180);
        // Height grows by the vector's height per unit of its 2D length, times the mileage.
        // Example: a vector with height 1 and length 50, at mileage 100, adds 2.
        double newHeight = pState.dHeight + (pEnd.dHeight * dMileage / pEnd.getLength2D());

        // The deltas point from the station to the foot point, and distance and azimuth are taken
        // from the deltas alone.
        stakeResult.detalN = newNorth - dNorth;
        stakeResult.detalE = newEast - dEast;
        stakeResult.detalH = newHeight - dHeight;
        stakeResult.designHgt = newHeight;
        stakeResult.distance = CommonFunction.GetDistance(0, 0, stakeResult.detalN, stakeResult.detalE);
        stakeResult.azimuth = CommonFunction.GetAzimuth(0, 0, stakeResult.detalN, stakeResult.detalE);

        return true;
    }

    /// <summary>
    /// 获取里程点
    /// </summary>
    public override bool getNodeForMileage(double dMileage, double dOffset, tagStakeNode node)
    {
        if (node == null)
        {
            return false;
        }

        // Expects both elements to exist; unlike StakeCalculate, it does not check isFinished.
        ElementPoint pState = (ElementPoint)elementObjects[0];
        ElementPoint pEnd = (ElementPoint)elementObjects[1];
        double baseAzimuth = pEnd.getAzimuth();
        double dDistance = pEnd.getLength2D();
        node.mileage = dMileage;
        node.azimuth = baseAzimuth;
        node.offset = dOffset;

        double rAzimuth = baseAzimuth * Math.PI / 180;
        double tempNorth = pState.dNorth + dMileage * Math.Cos(rAzimuth);
        double tempEast = pState.dEast + dMileage * Math.Sin(rAzimuth);
        // The offset is applied across the bearing. With bearing 0 a positive offset raises east,
        // so positive offsets lie to the right of the direction.
        node.north = tempNorth - dOffset * Math.Sin(rAzimuth);
        node.east = tempEast + dOffset * Math.Cos(rAzimuth);
        node.height = pState.dHeight + (pEnd.dHeight * dMileage / dDistance);
        // The name is the mileage formatted with two decimals.
        node.name = StringFunction.format("{0:F2}", new object[] { dMileage });

        return true;
    }

    /// <summary>
    /// 获取偏移对线
    /// </summary>
    public override EntityCadObject getOffsetEntity(double offset)
    {
        if (!isFinished())
        {
            return null;
        }
        EntityCadXLine newObject = new EntityCadXLine();
        ElementPoint pPoint;
        ElementPoint beginPoint = (ElementPoint)elementObjects[0];
        ElementPoint lastPoint = (ElementPoint)elementObjects[1];
        // The bearing is turned 90° toward east. Example: bearing 0 with offset 5 moves the base
        // point 5 units east and leaves north unchanged.
        double rad = lastPoint.getAzimuth() * Math.PI / 180.0 + Math.PI / 2;

        pPoint = new ElementPoint();
        pPoint.dNorth = beginPoint.dNorth + offset * Math.Cos(rad);
        pPoint.dEast = beginPoint.dEast + offset * Math.Sin(rad);
        pPoint.dHeight = beginPoint.dHeight;
        newObject.addElementObject(pPoint);

        // The direction vector is copied unchanged, so the new line stays parallel.
        pPoint = new ElementPoint();
        pPoint.dNorth = lastPoint.dNorth;
        pPoint.dEast = lastPoint.dEast;
        pPoint.dHeight = lastPoint.dHeight;
        newObject.addElementObject(pPoint);

        return newObject;
    }

    /// <summary>
    /// 获取中心点节点
    /// </summary>
    public override ElementPoint getCentrePoint()
    {
        // No centre point is reported for this line.
        return null;
    }

    //计算对象的范围
    protected override void calculateRange()
    {
        if (!isFinished())
        {
            return;
        }

        // The range is the box of the sampled ±10000 segment, not of the stored elements. Example:
        // base N0 E0 with bearing 0 gives north −10000 to 10000 and east 0 to 0.
        ElementPoint pStart = getStartPoint();
        ElementPoint pEnd = getEndPoint();

        dMinNorth = Math.Min(pStart.dNorth, pEnd.dNorth);
        dMaxNorth = Math.Max(pStart.dNorth, pEnd.dNorth);
        dMinEast = Math.Min(pStart.dEast, pEnd.dEast);
        dMaxEast = Math.Max(pStart.dEast, pEnd.dEast);
        dMinHeight = Math.Min(pStart.dHeight, pEnd.dHeight);
        dMaxHeight = Math.Max(pStart.dHeight, pEnd.dHeight);
    }

    //绘制显示
    public override void onDraw(System.Drawing.Graphics canvas, ScreenMapConvert mapConvert,
        System.Drawing.Color drawPaint)
    {
        // Overrides the three-argument form directly, so the forwarding to the four-argument
        // onDraw in EntityObject does not run here.
        if (elementObjects.Count != 2)
        {
            return;
        }

        double[] pMapValues = new double[4];
        ElementPoint pPoint;
        pPoint = getStartPoint();
        if (pPoint == null)
        {
            return;
        }

        pMapValues[0] = pPoint.dNorth;
        pMapValues[1] = pPoint.dEast;
        pPoint = getEndPoint();
        if (pPoint == null)
        {
            return;
        }
        pMapValues[2] = pPoint.dNorth;
        pMapValues[3] = pPoint.dEast;

        // The screen values come back as x and y of the start, then x and y of the end.
        float[] pScreenValue = mapConvert.SurveyToScreen(pMapValues);

        Color preColor = Color.Black;
        // An explicit entity color replaces the caller's color, or the background inverse when it
        // matches the background.
        if (nColor != Color.Transparent)
        {
            preColor = drawPaint;
            if (nColor == ConfigSystem.getInstance().getBackgroundColor())
            {
                drawPaint = ConfigSystem.getInstance().getBackgroundInverseColor();
            }
            else
            {
                drawPaint = nColor;
            }
        }
        Pen pen = new Pen(drawPaint);
        canvas.DrawLine(pen, pScreenValue[0], pScreenValue[1], pScreenValue[2], pScreenValue[3]);

        if (nColor != Color.Transparent)
        {
            drawPaint = preColor;
        }

    }

    //绘制选择后的提示
    public override void onDrawSelected(System.Drawing.Graphics canvas, ScreenMapConvert mapConvert, System.Drawing.Color drawPaint)
    {
        if (elementObjects.Count < 2)
        {
            return;
        }

        double[] pMapValues = new double[4];
        ElementPoint pPoint;
        pPoint = getStartPoint();
        if (pPoint == null)
        {
            return;
        }
        pMapValues[0] = pPoint.dNorth;
        pMapValues[1] = pPoint.dEast;
        pPoint = getEndPoint();
        if (pPoint == null)
        {
            return;
        }
        pMapValues[2] = pPoint.dNorth;
        pMapValues[3] = pPoint.dEast;

        float[] pScreenValue = mapConvert.SurveyToScreen(pMapValues);
        System.Drawing.Font mFont = new Font("宋体", 10);
        // Each end gets a 2-pixel dot and a label centred above it, "1" at the start and "2" at
        // the end. The label size measured for "1" is reused for "2".
        canvas.FillEllipse(new SolidBrush(drawPaint), pScreenValue[0] - 1, pScreenValue[1] - 1, 2, 2);

        String drawString = "1";
        float fWidth = canvas.MeasureString(drawString, mFont).Width;
        float fHeight = canvas.MeasureString(drawString, mFont).Height;

        canvas.DrawString(drawString, mFont, new SolidBrush(drawPaint), pScreenValue[0] - fWidth / 2, pScreenValue[1] - fHeight);
        canvas.FillEllipse(new SolidBrush(drawPaint), pScreenValue[2] - 1, pScreenValue[3] - 1, 2, 2);


        canvas.DrawString("2", mFont, new SolidBrush(drawPaint),
                   pScreenValue[2] - fWidth / 2, pScreenValue[3] - fHeight);

        canvas.DrawLine(new Pen(drawPaint), pScreenValue[0], pScreenValue[1], pScreenValue[2], pScreenValue[3]);
    }

    /// <summary>
    /// 判断测框选择是否有该对象
    /// </summary>
    public override bool isSelectObject(Geometry polygon)
    {
        List<SharpMap.Geometries.Point> pointList = ((LineString)(polygon as Polygon).ExteriorRing).Vertices;
        if (pointList == null || pointList.Count < 4)
        {
            return false;
        }

        ElementPoint pStart = getStartPoint();
        ElementPoint pEnd = getEndPoint();
        if (pStart == null || pEnd == null)
        {
            return false;
        }
        // Selects the line when its sampled segment crosses either box diagonal (vertices 0–2 or
        // 1–3), using the inherited isIntersect check.
        if (isIntersect(pStart, pEnd, pointList[0].X, pointList[0].Y, pointList[2].X, pointList[2].Y))
        {
            return true;
        }
        if (isIntersect(pStart, pEnd, pointList[1].X, pointList[1].Y, pointList[3].X, pointList[3].Y))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 获取信息
    /// </summary>
    public override System.Collections.Generic.List<tagValueItem> getEntityInfoItems()
    {
        List<tagValueItem> list = new List<tagValueItem>();
        if (!isFinished())
        {
            return list;
        }

        LengthUnitType lengthType = ConfigSystem.getInstance().getLenghtUnitType();
        AngleFormatType angleType = ConfigSystem.getInstance().getAngleFormatType();

        tagValueItem valueItem = new tagValueItem();

        valueItem.strTitle = "方向";
        // The direction row shows the vector's bearing. The empty-valued rows after it act as
        // headings for the base point and the vector.
        valueItem.strValue = (angleType.toString(((ElementPoint)get(1)).getAzimuth()));
        list.Add(valueItem);

        valueItem = new tagValueItem();
        valueItem.strTitle = "基准点";
        list.Add(valueItem);

        ElementPoint pPoint = (ElementPoint)get(0);
        valueItem = new tagValueItem();
        valueItem.strTitle = "北坐标";
        valueItem.strValue = StringFunction.valueOf(lengthType.getLength(pPoint.dNorth));
        list.Add(valueItem);
        valueItem = new tagValueItem();
        valueItem.strTitle = "东坐标";
        valueItem.strValue = StringFunction.valueOf(lengthType.getLength(pPoint.dEast));
        list.Add(valueItem);
        valueItem = new tagValueItem();
        valueItem.strTitle = "高程";
        valueItem.strValue = StringFunction.valueOf(lengthType.getLength(pPoint.dHeight));
        list.Add(valueItem);


        valueItem = new tagValueItem();
        valueItem.strTitle = "方向向量";
        list.Add(valueItem);
        pPoint = (ElementPoint)get(1);
        valueItem = new tagValueItem();
        valueItem.strTitle = "北坐标";
        valueItem.strValue = StringFunction.valueOf(lengthType.getLength(pPoint.dNorth));
        list.Add(valueItem);
        valueItem = new tagValueItem();
        valueItem.strTitle = "东坐标";
        valueItem.strValue = StringFunction.valueOf(lengthType.getLength(pPoint.dEast));
        list.Add(valueItem);
        valueItem = new tagValueItem();
        valueItem.strTitle = "高程";
        valueItem.strValue = StringFunction.valueOf(lengthType.getLength(pPoint.dHeight));
        list.Add(valueItem);

        return list;
    }

    /// <summary>
    /// 获取结合线
    /// </summary>
    public override EntityCadObject getPolyline()
    {
        if (!isFinished())
        {
            return null;
        }

        // Builds a plain two-point line from the ±10000 samples, not from the stored elements.
        EntityCadLine line = new EntityCadLine();
        line.addElementObject(getStartPoint());
        line.addElementObject(getEndPoint());

        return line;
    }

    /// <summary>
    /// 获取开始点
    /// </summary>
    protected virtual ElementPoint getStartPoint()
    {
        tagStakeNode node = new tagStakeNode();
        // This class's getNodeForMileage fails only for a null node, so with a fresh node a point
        // is always produced.
        if (!getNodeForMileage(-10000, 0, node))
        {
            return null;
        }

        ElementPoint pt = new ElementPoint()
        {
            dNorth = node.north,
            dEast = node.east,
            dHeight = node.height
        };
        return pt;
    }

    /// <summary>
    /// 获取结束点
    /// </summary>
    protected ElementPoint getEndPoint()
    {
        tagStakeNode node = new tagStakeNode();
        if (!getNodeForMileage(10000, 0, node))
        {
            return null;
        }

        ElementPoint pt = new ElementPoint()
        {
            dNorth = node.north,
            dEast = node.east,
            dHeight = node.height
        };
        return pt;
    }

    /// <summary>
    /// 是否有点在范围内
    /// </summary>
    public override bool isObjectInRange(double dMinN, double dMaxN, double dMinE, double dMaxE)
    {
        // Reports the line as in range for any box.
        return true;
    }

    /// <summary>
    /// 获取二维长度
    /// </summary>
    public override double getLength2D()
    {
        // Returns a fixed 1e10 whatever the elements are.
        return 10000000000;
    }

    /// <summary>
    /// 获取三维长度
    /// </summary>
    public override double getLength3D()
    {
        return 10000000000;
    }

    /// <summary>
    /// 绘制桩号标识
    /// </summary>
    public override int getDrawableId()
    {
        return -1;
    }
};
