/*
 * Holds a spline's control points, picked one by one or copied from a DXF spline, and represents
 * its shape by a lightweight polyline. finish sets the finished flag and converts the points
 * through CDxfSpline into an EntityCadLWPolyline cached in entityPolyline. Length, mileage,
 * staking, selection and drawing all delegate to that cache, and answer 0, false or null while it
 * is missing. continueEdit clears the flag but leaves the cache until the next finish. Points
 * round-trip through a flat byte buffer, and loading one finishes the spline.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using SharpMap.Geometries;

public class EntityCadSpline : EntityCadObject
{
    /// <summary>
    /// Set only by finish and cleared only by continueEdit; the point count does not decide it.
    /// </summary>
    private bool bFinished = false;
    /// <summary>
    /// Built in finish; null before the first finish or when the DXF conversion yields no polyline.
    /// </summary>
    private EntityCadLWPolyline entityPolyline;

    public EntityCadSpline()
    {
    }

    /// <summary>
    /// Copies each DXF node's north, east and height in order, then finishes at once so the entity
    /// has its polyline immediately.
    /// </summary>
    public EntityCadSpline(CDxfSpline dxfSpline)
    {
        for (int i = 0; i < dxfSpline.size(); ++i)
        {
            tagDxfNode dxfNode = dxfSpline.get(i);
            ElementPoint elePoint = new ElementPoint();
            elePoint.dNorth = dxfNode.dN;
            elePoint.dEast = dxfNode.dE;
            elePoint.dHeight = dxfNode.dh;
            addElementObject(elePoint);
        }
        finish();
    }

    public override bool isClosed()
    {
        return false;
    }

    public override byte[] getValueBytes()
    {
        int nSize = elementObjects.Count;
        // Layout: a 4-byte count followed by 24 bytes per point, holding north, east and height as
        // 8-byte doubles. Example: 3 points take 4 + 3·24 = 76 bytes, and the third point (i = 2)
        // starts at offset 52.
        int dataSize = 4 + nSize * 3 * 8;
        byte[] datas = new byte[dataSize];
        intToBytes(nSize, datas, 0);
        for (int i = 0; i < nSize; ++i)
        {
            int index = 4 + i * 24;
            ElementPoint elementPoint = (ElementPoint)elementObjects[i];
            doubleToBytes(elementPoint.dNorth, datas, index);
            doubleToBytes(elementPoint.dEast, datas, index + 8);
            doubleToBytes(elementPoint.dHeight, datas, index + 16);
        }
        return datas;
    }

    public override bool setValueBytes(byte[] valueBytes)
    {
        // The buffer must hold more than the 4-byte count to be read.
        if (valueBytes == null || valueBytes.Length <= 4)
        {
            return false;
        }

        int nSize = bytesToInt(valueBytes, 0);
        int datasSize = 4 + nSize * 3 * 8;
        // A buffer shorter than its count implies is rejected; extra trailing bytes are ignored.
        if (valueBytes.Length < datasSize)
        {
            return false;
        }
        for (int i = 0; i < nSize; ++i)
        {
            int index = 4 + i * 24;
            ElementPoint elementPoint = new ElementPoint();
            elementPoint.dNorth = bytesToDouble(valueBytes, index);
            elementPoint.dEast = bytesToDouble(valueBytes, index + 8);
            elementPoint.dHeight = bytesToDouble(valueBytes, index + 16);
            addElementObject(elementPoint);
        }
        // Finishes the spline to build its polyline, then resets bChange after loading.
        finish();
        bChange = false;
        return true;
    }

    public override bool isFinished()
    {
        return bFinished;
    }

    public override bool finish()
    {
        // The flag must be set before getPolyline runs, because getPolyline returns null for an
        // unfinished spline.
        bFinished = true;
        calculateRange();
        entityPolyline = (EntityCadLWPolyline)getPolyline();
        return bFinished;
    }

    /// <summary>
    /// A spline needs at least two points before it can be finished.
    /// </summary>
    public override bool canFinished()
    {
        return elementObjects.Count >= 2;
    }

    public override bool continueEdit()
    {
        // entityPolyline is left as it was, so drawing and queries keep using the last finished
        // shape until finish runs again.
        bFinished = false;
        return true;
    }

    public override void invert()
    {
    }

    public override eEntityType getEntityType()
    {
        return eEntityType.ENTITY_TYPE_CAD_SPLINE;
    }

    public override bool isPointType()
    {
        return false;
    }

    /// <summary>
    /// This method and the queries below answer from the cached polyline, giving 0, false or null
    /// when there is none.
    /// </summary>
    public override double getLength(ElementPoint elementPoint)
    {
        if (entityPolyline == null)
        {
            return 0.0;
        }
        return entityPolyline.getLength(elementPoint);
    }

    public override double getLength2D()
    {
        if (entityPolyline == null)
        {
            return 0.0;
        }
        return entityPolyline.getLength2D();
    }

    public override double getLength3D()
    {
        if (entityPolyline == null)
        {
            return 0.0;
        }
        return entityPolyline.getLength3D();
    }

    public override ElementPoint getLengthPoint(ElementPoint elementPoint)
    {
        if (entityPolyline == null)
        {
            return null;
        }
        return entityPolyline.getLengthPoint(elementPoint);
    }

    public override bool getNodeForMileage(double dMileage, double dOffset, tagStakeNode node)
    {
        if (entityPolyline == null)
        {
            return false;
        }
        return entityPolyline.getNodeForMileage(dMileage, dOffset, node);
    }

    public override bool isSelectObject(Geometry polygon)
    {
        if (entityPolyline == null)
        {
            return false;
        }
        return entityPolyline.isSelectObject(polygon);
    }

    public override int getDrawableId()
    {
        return -1;
    }

    public override string getElementTitle()
    {
        // The first prompt asks for the first point, and every later prompt asks for the next
        // point.
        switch (elementObjects.Count)
        {
            case 0:
                return "第一个点";
            default:
                return "下一个点";
        }
    }

    /// <summary>
    /// Empty until finished. It then lists the plane length in the configured unit with its suffix,
    /// the vertex count, and for each point a title-only item followed by north, east and height
    /// items. Example: 3 points give 2 + 3·4 = 14 items.
    /// </summary>
    public override List<tagValueItem> getEntityInfoItems()
    {
        List<tagValueItem> valueItems = new List<tagValueItem>();
        if (!isFinished())
        {
            return valueItems;
        }
        LengthUnitType unitType = ConfigSystem.getInstance().getLenghtUnitType();
        tagValueItem valueItem = new tagValueItem();
        valueItem.strTitle = "平面长度";
        valueItem.strValue = StringFunction.valueOf(unitType.getLength(getLength2D())) + unitType.getUnit();
        valueItems.Add(valueItem);
        valueItem = new tagValueItem();
        valueItem.strTitle = "顶点数";
        valueItem.strValue = StringFunction.valueOf(size());
        valueItems.Add(valueItem);
        for (int i = 0; i < size(); ++i)
        {
            valueItem = new tagValueItem();
            // The title is "点" followed by the one-based point index.
            valueItem.strTitle = StringFunction.format("{0}{1:D}", "点", i + 1);
            valueItems.Add(valueItem);
            ElementPoint pt = (ElementPoint)get(i);
            valueItem = new tagValueItem();
            valueItem.strTitle = "北坐标";
            valueItem.strValue = StringFunction.valueOf(unitType.getLength(pt.dNorth));
            valueItems.Add(valueItem);
            valueItem = new tagValueItem();
            valueItem.strTitle = "东坐标";
            valueItem.strValue = StringFunction.valueOf(unitType.getLength(pt.dEast));
            valueItems.Add(valueItem);
            valueItem = new tagValueItem();
            valueItem.strTitle = "高程";
            valueItem.strValue = StringFunction.valueOf(unitType.getLength(pt.dHeight));
            valueItems.Add(valueItem);
        }
        return valueItems;
    }

    public override eElementType getCurElementType()
    {
        return eElementType.ELEMENT_TYPE_POINT;
    }

    /// <summary>
    /// Copies the placed points and the cursor into a temporary spline and finishes it, so it gets
    /// its own polyline to draw; this entity's flag and cache stay untouched.
    /// </summary>
    public override void onDrawEdit(Graphics canvas, ScreenMapConvert mapConvert, Color drawPaint, ElementPoint curPoint)
    {
        EntityCadSpline entity = new EntityCadSpline();
        for (int i = 0; i < elementObjects.Count; ++i)
        {
            entity.addElementObject(elementObjects[i]);
        }
        if (curPoint != null)
        {
            entity.addElementObject(curPoint);
        }
        entity.finish();
        entity.onDraw(canvas, mapConvert, drawPaint);
        base.onDrawEdit(canvas, mapConvert, drawPaint, curPoint);
    }

    public override void onDraw(Graphics canvas, ScreenMapConvert mapConvert, Color drawPaint, bool bSelected)
    {
        if (entityPolyline == null)
        {
            return;
        }
        Color oldColor = Color.Black;
        // An entity with its own colour that is not selected draws in that colour. If that colour
        // equals the background, the background's inverse is used so the curve stays visible.
        // Selected entities, and those with a transparent colour, use the passed paint.
        if (nColor != Color.Transparent && !bSelected)
        {
            oldColor = drawPaint;
            if (nColor == ConfigSystem.getInstance().getBackgroundColor())
            {
                drawPaint = ConfigSystem.getInstance().getBackgroundInverseColor();
            }
            else
            {
                drawPaint = nColor;
            }
        }
        entityPolyline.onDraw(canvas, mapConvert, drawPaint, bSelected);
        if (nColor != Color.Transparent && !bSelected)
        {
            drawPaint = oldColor;
        }
    }

    public override bool StakeCalculate(double dNorth, double dEast, double dHeight, tagStakeResult stakeResult)
    {
        if (entityPolyline == null)
        {
            return false;
        }
        return entityPolyline.StakeCalculate(dNorth, dEast, dHeight, stakeResult);
    }

    public override EntityCadObject getPolyline()
    {
        if (!isFinished())
        {
            return null;
        }
        // Rebuilds the curve from the current points through CDxfSpline, carrying the colour as an
        // ARGB integer; returns null when unfinished or when the conversion yields nothing.
        CDxfSpline cdxfSpline = new CDxfSpline();
        for (int i = 0; i < size(); ++i)
        {
            ElementPoint point = (ElementPoint)get(i);
            cdxfSpline.add(point.dNorth, point.dEast, point.dHeight);
        }
        cdxfSpline.setColor(getColor().ToArgb());
        CDxfLWPolyline polyline = cdxfSpline.getLWPolyline();
        if (polyline == null)
        {
            return null;
        }
        return new EntityCadLWPolyline(polyline);
    }

    public override ElementPoint selectNodePoint(double dMinN, double dMaxN, double dMinE, double dMaxE)
    {
        if (entityPolyline == null)
        {
            return null;
        }
        return entityPolyline.selectNodePoint(dMinN, dMaxN, dMinE, dMaxE);
    }

    public override bool isSelectInRange(double dMinN, double dMaxN, double dMinE, double dMaxE)
    {
        if (entityPolyline == null)
        {
            return false;
        }
        return entityPolyline.isSelectInRange(dMinN, dMaxN, dMinE, dMaxE);
    }

    public override ElementPoint getCentrePoint()
    {
        return null;
    }

    public override EntityCadObject getOffsetEntity(double offset)
    {
        // Builds a fresh polyline instead of reading entityPolyline, so it returns null whenever
        // the spline is unfinished, even if a cached polyline exists.
        EntityCadLWPolyline polyline = (EntityCadLWPolyline)getPolyline();
        if (polyline == null)
        {
            return null;
        }
        return polyline.getOffsetEntity(offset);
    }
}
