/*
 * Single-point CAD entity. It is finished once it holds one ElementPoint: getCurElementType
 * accepts a point only while the list is empty, so later adds are rejected. It is built from a DXF
 * point or from a 24-byte record of north, east and height doubles. For stake-out it reports
 * design-minus-measured deltas, horizontal distance and azimuth. It is drawn in the configured
 * point style.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using SharpMap.Geometries;


public class EntityCadPoint : EntityCadObject
{
    public EntityCadPoint()
    {

    }

    /// <summary>
    /// Adding the single point finishes the entity, so autoFinished sets the box during
    /// construction.
    /// </summary>
    public EntityCadPoint(CDxfPoint dxfPoint)
    {
        nColor = Color.FromArgb(dxfPoint.getColor());
        tagDxfNode mPoint = dxfPoint.getPoint();
        ElementPoint mElementPoint = new ElementPoint();
        mElementPoint.dNorth = mPoint.dN;
        mElementPoint.dEast = mPoint.dE;
        mElementPoint.dHeight = mPoint.dh;
        addElementObject(mElementPoint);
    }

    public override eEntityType getEntityType()
    {
        return eEntityType.ENTITY_TYPE_CAD_POINT;
    }

    public override bool isPointType()
    {
        return true;
    }

    public override bool isClosed()
    {
        return false;
    }

    /// <summary>
    /// Horizontal distance from the stored point; 0 when unfinished or when no point is given.
    /// </summary>
    public override double getLength(ElementPoint elementPoint)
    {
        if (!isFinished() || elementPoint == null)
        {
            return 0;
        }
        return ((ElementPoint)elementObjects[0]).getLength2D(elementPoint);
    }

    /// <summary>
    /// Returns the stored point itself, not a copy. The non-short-circuit | evaluates both
    /// conditions.
    /// </summary>
    public override ElementPoint getLengthPoint(ElementPoint elementPoint)
    {
        if (!isFinished() | elementPoint == null)
        {
            return null;
        }
        return (ElementPoint)elementObjects[0];
    }

    /// <summary>
    /// Fixed 24 bytes: north at 0, east at 8, height at 16.
    /// </summary>
    public override byte[] getValueBytes()
    {
        if (!isFinished())
        {
            return null;
        }
        ElementPoint elementPoint = (ElementPoint)elementObjects[0];
        byte[] bytes = new byte[24];
        doubleToBytes(elementPoint.dNorth, bytes, 0);
        doubleToBytes(elementPoint.dEast, bytes, 8);
        doubleToBytes(elementPoint.dHeight, bytes, 16);
        return bytes;
    }

    /// <summary>
    /// Bytes past the first 24 are ignored; the change flag is cleared because loading is not an
    /// edit.
    /// </summary>
    public override bool setValueBytes(byte[] valueBytes)
    {
        if (valueBytes == null || valueBytes.Length < 24)
        {
            return false;
        }
        ElementPoint elementPoint = new ElementPoint();
        elementPoint.dNorth = bytesToDouble(valueBytes, 0);
        elementPoint.dEast = bytesToDouble(valueBytes, 8);
        elementPoint.dHeight = bytesToDouble(valueBytes, 16);
        addElementObject(elementPoint);
        bChange = false;
        return true;
    }

    /// <summary>
    /// The box collapses to the point, so the point is returned when it lies inside the window,
    /// edges included.
    /// </summary>
    public override ElementPoint selectNodePoint(double dMinN, double dMaxN, double dMinE, double dMaxE)
    {
        if (!isFinished())
        {
            return null;
        }
        if (isObjectInRange(dMinN, dMaxN, dMinE, dMaxE))
        {
            return (ElementPoint)elementObjects[0];
        }
        return null;
    }

    public override bool isSelectInRange(double dMinN, double dMaxN, double dMinE, double dMaxE)
    {
        return true;
    }

    public override bool isSelectObject(Geometry polygon)
    {
        return false;
    }

    public override bool isObjectSmall(double displaySize)
    {
        return false;
    }

    /// <summary>
    /// Exactly one element marks a finished point.
    /// </summary>
    public override bool isFinished()
    {
        return elementObjects.Count == 1;
    }

    public override bool finish()
    {
        return false;
    }

    public override bool continueEdit()
    {
        return false;
    }

    public override void invert()
    {

    }

    public override EntityCadObject getOffsetEntity(double offset)
    {
        isFinished();
        return null;
    }

    /// <summary>
    /// Returns the stored point itself instead of the base box centre; null before finished.
    /// </summary>
    public override ElementPoint getCentrePoint()
    {
        if (isFinished())
        {
            return (ElementPoint)elementObjects[0];
        }
        return null;
    }

    /// <summary>
    /// cc keeps the incoming paint while the entity's colour, or the inverse background colour when
    /// they match, replaces it. Point style 1 draws a 4-pixel disc, style 2 an 8-pixel cross, and
    /// any other value a 1-pixel dot.
    /// </summary>
    public override void onDraw(System.Drawing.Graphics canvas, ScreenMapConvert mapConvert, Color drawPaint, bool bSelected)
    {
        if (!isFinished())
        {
            return;
        }
        Color cc = Color.Black;
        if (nColor != Color.Transparent && !bSelected)
        {
            cc = drawPaint;
            if (nColor == ConfigSystem.getInstance().getBackgroundColor())
            {
                drawPaint = ConfigSystem.getInstance().getBackgroundInverseColor();
            }
            else
            {
                drawPaint = nColor;
            }
        }
        float x;
        float y;
        ElementPoint pt = (ElementPoint)get(0);
        mapConvert.SurveyToScreen(pt.dNorth, pt.dEast, out x, out y);
        int nPointStyle = ConfigSystem.getInstance().getLayerPointStyle();
        if (nPointStyle == 1)
        {
            canvas.FillEllipse(new SolidBrush(drawPaint), x - 2, y - 2, 4, 4);
        }
        else if (nPointStyle == 2)
        {
            float nLength = 4;
            canvas.DrawLine(new Pen(drawPaint), x, y - nLength, x, y + nLength);
            canvas.DrawLine(new Pen(drawPaint), x - nLength, y, x + nLength, y);
        }
        else
        {
            canvas.FillEllipse(new SolidBrush(drawPaint), x, y, 1, 1);
        }
        if (nColor != Color.Transparent && !bSelected)
        {
            drawPaint = cc;
        }
    }

    /// <summary>
    /// North and east bounds collapse to the single point.
    /// </summary>
    protected override void calculateRange()
    {
        if (!isFinished())
        {
            return;
        }
        ElementPoint pt = (ElementPoint)elementObjects[0];
        dMinNorth = pt.dNorth;
        dMinEast = pt.dEast;
        dMaxNorth = pt.dNorth;
        dMaxEast = pt.dEast;

    }

    /// <summary>
    /// Deltas are design minus measured. Azimuth is Atan2(east delta, north delta) in degrees, so
    /// north is 0, east is 90, and results run from −180 to 180. Example: design (10, 10), measured
    /// (7, 6) gives deltas 3 and 4, distance 5 and azimuth about 53.13.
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
        //获取设计北、设计东
        stakeResult.name = "Pt";
        ElementPoint point = (ElementPoint)elementObjects[0];
        stakeResult.detalN = point.dNorth - dNorth;
        stakeResult.detalE = point.dEast - dEast;
        stakeResult.detalH = point.dHeight - dHeight;
        stakeResult.designHgt = point.dHeight;
        //计算距离
        double nLength = Math.Sqrt(Math.Pow(point.dNorth - dNorth, 2) + Math.Pow(point.dEast - dEast, 2));
        double nAngle = Math.Atan2(stakeResult.detalE, stakeResult.detalN) * 180 / Math.PI;
        stakeResult.distance = nLength;
        stakeResult.azimuth = nAngle;
        return true;
    }

    /// <summary>
    /// With no polyline form, the base getIntersectPoints returns an empty list.
    /// </summary>
    public override EntityCadObject getPolyline()
    {
        return null;
    }

    #region 根据当前对象获取里程轴均线信息(Mileage)
    /// <summary>
    /// 根据当前对象获取里程轴均线信息(Mileage)
    /// </summary>
    /// <param name="dMileage">里程数</param>
    /// <param name="dOffset">偏差量</param>
    /// <returns></returns>
    public override bool getNodeForMileage(double dMileage, double dOffset, tagStakeNode node)
    {
        return false;
    }
    #endregion

    public override int getDrawableId()
    {
        return -1;
    }

    /// <summary>
    /// Gives a prompt title only while the point is still missing, and an empty string afterward.
    /// </summary>
    public override string getElementTitle()
    {
        int elementSzie = elementObjects.Count;
        if (elementSzie == 0)
        {
            return "原点";
        }
        return "";
    }

    /// <summary>
    /// Empty until finished; otherwise north, east and elevation, converted to the configured
    /// length unit.
    /// </summary>
    public override List<tagValueItem> getEntityInfoItems()
    {
        List<tagValueItem> items = new List<tagValueItem>();
        if (!isFinished())
        {
            return items;
        }
        ElementPoint point = (ElementPoint)elementObjects[0];
        LengthUnitType unitType = ConfigSystem.getInstance().getLenghtUnitType();

        tagValueItem item = null;
        item = new tagValueItem();
        item.strTitle = "北坐标";
        item.strValue = StringFunction.valueOf(unitType.getLength(point.dNorth));
        items.Add(item);
        item = new tagValueItem();
        item.strTitle = "东坐标";
        item.strValue = StringFunction.valueOf(unitType.getLength(point.dEast));
        items.Add(item);
        item = new tagValueItem();
        item.strTitle = "高程";
        item.strValue = StringFunction.valueOf(unitType.getLength(point.dHeight));
        items.Add(item);
        return items;
    }
    /// <summary>
    /// Expects a point only while the list is empty. After that it returns NULL, which makes
    /// addElementObject refuse further elements.
    /// </summary>
    public override eElementType getCurElementType()
    {
        int elementSzie = elementObjects.Count;
        if (elementSzie == 0)
        {
            return eElementType.ELEMENT_TYPE_POINT;
        }
        return eElementType.ELEMENT_TYPE_NULL;
    }
}
