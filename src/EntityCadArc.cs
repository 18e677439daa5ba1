/*
 * Models a circular arc as four element objects in a fixed order: center point, radius, start
 * angle and end angle. Each angle is stored as 450 minus the azimuth from the center, wrapped into
 * [0,360). The elements come from a DXF arc, from a 48-byte value block, or from interactive
 * input, where addElementObject turns a clicked point into radius and angle values. Once all four
 * exist, staking, mileage and length work on the elements directly. Drawing, extent and selection
 * go through a polyline approximation, which autoFinished stores in entityPolyline when none is
 * cached yet.
 */
using System;
using SharpMap.Geometries;
using System.Drawing;
using System.Collections.Generic;
using Norrarix.Common;

/// <summary>
/// The arc sweeps from its start angle toward its end angle by decreasing azimuth. Equal start and
/// end angles give a zero sweep, not a full circle.
/// </summary>
public class EntityCadArc : EntityCadObject
{
    /// <summary>
    /// Polyline approximation of the arc, used for drawing, extent and selection. It stays null
    /// until autoFinished runs on a finished arc, and the drawing and selection methods then treat
    /// the arc as nothing to draw or select.
    /// </summary>
    private EntityCadPolyline entityPolyline;
    public EntityCadArc()
    {
        
    }

    /// <summary>
    /// Copies color, center (north, east, height), radius, start angle and end angle in the element
    /// order that every indexed access in this class relies on. The length arrives while one
    /// element exists but is not a point, so addElementObject passes it through unchanged.
    /// </summary>
    public EntityCadArc(CDxfArc dxfArc)
    {
        nColor = Color.FromArgb(dxfArc.getColor());
        tagDxfNode node = dxfArc.getCenterPoint();
        ElementPoint elementPoint = new ElementPoint();
        elementPoint.dNorth = node.dN;
        elementPoint.dEast = node.dE;
        elementPoint.dHeight = node.dh;
        addElementObject(elementPoint);

        ElementLength elementLength = new ElementLength();
        elementLength.dLength = dxfArc.getRadius();
        addElementObject(elementLength);

        ElementAngle elementAngle = new ElementAngle();
        elementAngle.dAzimuth = dxfArc.getStartAngle();
        addElementObject(elementAngle);

        elementAngle = new ElementAngle();
        elementAngle.dAzimuth = dxfArc.getEndAngle();
        addElementObject(elementAngle);
    }

    public override eEntityType getEntityType()
    {
        return eEntityType.ENTITY_TYPE_CAD_ARC;
    }

    public override bool isPointType()
    {
        return false;
    }

    public override bool isClosed()
    {
        return false;
    }

    public override bool StakeCalculate(double dNorth, double dEast, double dHeight, tagStakeResult stakeResult)
    {
        if (stakeResult == null || !isFinished())
        {
            return false;
        }

        ElementPoint elementPoint = (ElementPoint)elementObjects[0];
        double dRadius = ((ElementLength)elementObjects[1]).dLength;
        // Turns a stored angle back into an azimuth in radians: (360 − a) + 90 degrees = 450 − a,
        // which undoes the stored form. For example, stored 60 gives 390°, which is azimuth 30°
        // plus one turn. Results lie in (π/2, 5π/2].
        double dStartAngle = (360 - ((ElementAngle)elementObjects[2]).dAzimuth) * Math.PI / 180 + Math.PI / 2;
        double dEndAngle = (360 - ((ElementAngle)elementObjects[3]).dAzimuth) * Math.PI / 180 + Math.PI / 2;
        // Moving the end one turn down when it lies above the start makes the sweep run from
        // dStartAngle down to dEndAngle. Every angle on the arc then falls in [dEndAngle,
        // dStartAngle].
        if (dEndAngle > dStartAngle)
        {
            dEndAngle -= 2 * Math.PI;
        }

        // A radius below 0.0001 counts as a degenerate arc, and no stake result is produced.
        if (dRadius < 0.0001)
        {
            return false;
        }
        ElementPoint basePoint = new ElementPoint();
        basePoint.dNorth = dNorth;
        basePoint.dEast = dEast;
        basePoint.dHeight = dHeight;
        // Azimuth from the center to the queried point, in radians. The cos/sin placement below
        // treats it as measured from north toward east.
        double dAngle = (elementPoint.getAzimuth(basePoint)) * Math.PI / 180;
        // These two loops bring the azimuth into (dStartAngle − 2π, dStartAngle]. For example,
        // with start 2.5π an azimuth of π/4 becomes 2.25π; with end 2π that point lies on the arc,
        // 0.25π from the start.
        while (dAngle > dStartAngle)
        {
            dAngle -= 2 * Math.PI;
        }
        while (dAngle + 2 * Math.PI <= dStartAngle)
        {
            dAngle += 2 * Math.PI;
        }

        // Angles below dEndAngle lie outside the sweep, so a point whose radial line misses the
        // arc gets no stake result.
        if (dAngle < dEndAngle)
        {
            return false;
        }

        double dLength = elementPoint.getLength2D(basePoint);
        // Mileage is the arc length from the start. Offset is positive for a point inside the
        // circle and negative for one outside it.
        stakeResult.mileage = (dStartAngle - dAngle) * dRadius;
        stakeResult.offset = dRadius - dLength;

        // Foot of the radius through the query point, on the arc.
        double dDetalN = elementPoint.dNorth + Math.Cos(dAngle) * dRadius;
        double dDetalE = elementPoint.dEast + Math.Sin(dAngle) * dRadius;

        // The deltas point from the query point to that foot. The height target is the center
        // height, since the arc carries a single height.
        stakeResult.detalN = dDetalN - dNorth;
        stakeResult.detalE = dDetalE - dEast;
        stakeResult.detalH = elementPoint.dHeight - dHeight;

        stakeResult.designHgt = elementPoint.dHeight;
        stakeResult.distance = CommonFunction.GetDistance(0, 0, stakeResult.detalN, stakeResult.detalE);
        stakeResult.azimuth = CommonFunction.GetAzimuth(0, 0, stakeResult.detalN, stakeResult.detalE);

        return true;
    }

    public override bool getNodeForMileage(double dMileage, double dOffset, tagStakeNode node)
    {
        if (dMileage < 0 || node == null || !isFinished())
        {
            return false;
        }

        ElementPoint elementPoint = (ElementPoint)elementObjects[0];
        double dRadius = ((ElementLength)elementObjects[1]).dLength;
        // Walks back from the start azimuth by mileage/radius radians, matching the
        // decreasing-azimuth sweep. For example, radius 10 and mileage 5 move 0.5 rad from the
        // start.
        double dStartAngle = (360 - ((ElementAngle)elementObjects[2]).dAzimuth) * Math.PI / 180 + Math.PI / 2 - dMileage / dRadius;

        double dDetalN = elementPoint.dNorth + Math.Cos(dStartAngle) * dRadius;
        double dDetalE = elementPoint.dEast + Math.Sin(dStartAngle) * dRadius;

        node.mileage = dMileage;
        // The reported azimuth is the radial direction at that point, in degrees and not wrapped,
        // so it can exceed 360.
        node.azimuth = dStartAngle * 180 / Math.PI;
        node.offset = dOffset;
        // dAngle is the tangent direction. Since sin(θ − π/2) = −cos θ and cos(θ − π/2) = sin θ, a
        // positive dOffset moves the point radially away from the center.
        double dAngle = dStartAngle - Math.PI / 2;
        node.north = dDetalN - dOffset * Math.Sin(dAngle);
        node.east = dDetalE + dOffset * Math.Cos(dAngle);
        node.height = elementPoint.dHeight;

        node.name = StringFunction.format("{0:F2}", dMileage);

        return true;
    }

    /// <summary>
    /// Distance from the point to the arc, measured along the radius. It is 0 when the arc is
    /// unfinished or when the point's radial direction misses the sweep, so 0 does not tell a point
    /// on the arc apart from one beside it.
    /// </summary>
    public override double getLength(ElementPoint elementPoint)
    {
        if(!isFinished() || elementPoint == null)
        {
            return 0;
        }

        tagStakeResult stakeResult = new tagStakeResult();

        if(StakeCalculate(elementPoint.dNorth, elementPoint.dEast, elementPoint.dHeight, stakeResult))
        {
            return Math.Abs(stakeResult.offset);
        }

        return 0;
    }

    /// <summary>
    /// Foot point on the arc, rebuilt from the stake deltas, so its height comes out as the center
    /// height. Returns null under the same conditions in which getLength gives 0.
    /// </summary>
    public override ElementPoint getLengthPoint(ElementPoint elementPoint)
    {
        if (!isFinished() || elementPoint == null)
        {
            return null;
        }

        ElementPoint vertex = null;

        tagStakeResult stakeResult = new tagStakeResult();

        if (StakeCalculate(elementPoint.dNorth, elementPoint.dEast, elementPoint.dHeight, stakeResult))
        {
            vertex = new ElementPoint();
            vertex.dNorth = elementPoint.dNorth + stakeResult.detalN;
            vertex.dEast = elementPoint.dEast + stakeResult.detalE;
            vertex.dHeight = elementPoint.dHeight + stakeResult.detalH;
        }

        return vertex;
    }

    /// <summary>
    /// Finished means all four elements are present, and every indexed cast in this class depends
    /// on that count and order.
    /// </summary>
    public override bool isFinished()
    {
        return elementObjects.Count == 4;
    }

    /// <summary>
    /// Layout, eight bytes per double: center north, east and height at 0, 8 and 16, radius at 24,
    /// start angle at 32, end angle at 40. Expects a finished arc, since it indexes all four
    /// elements.
    /// </summary>
    public override byte[] getValueBytes()
    {
        byte[] valueBytes = new byte[3 * 8 + 3 * 8];
        ElementPoint elementPoint = (ElementPoint)elementObjects[0];
        doubleToBytes(elementPoint.dNorth, valueBytes, 0);
        doubleToBytes(elementPoint.dEast, valueBytes, 8);
        doubleToBytes(elementPoint.dHeight, valueBytes, 16);

        doubleToBytes(((ElementLength)elementObjects[1]).dLength, valueBytes, 24);
        doubleToBytes(((ElementAngle)elementObjects[2]).dAzimuth, valueBytes, 32);
        doubleToBytes(((ElementAngle)elementObjects[3]).dAzimuth, valueBytes, 40);

        return valueBytes;
    }

    /// <summary>
    /// Accepts exactly 48 bytes in the getValueBytes layout. Elements are appended through
    /// addElementObject, so the entity must start empty to end with the four elements in the
    /// expected order.
    /// </summary>
    public override bool setValueBytes(byte[] valueBytes)
    {
        if (valueBytes == null || valueBytes.Length != 3 * 8 + 3 * 8)
        {
            return false;
        }

        ElementPoint elementPoint = new ElementPoint();
        elementPoint.dNorth = bytesToDouble(valueBytes, 0);
        elementPoint.dEast = bytesToDouble(valueBytes, 8);
        elementPoint.dHeight = bytesToDouble(valueBytes, 16);
        addElementObject(elementPoint);

        ElementLength elementLength = new ElementLength();
        elementLength.dLength = bytesToDouble(valueBytes, 24);
        addElementObject(elementLength);

        ElementAngle elementAngle = new ElementAngle();
        elementAngle.dAzimuth = bytesToDouble(valueBytes, 32);
        addElementObject(elementAngle);

        elementAngle = new ElementAngle();
        elementAngle.dAzimuth = bytesToDouble(valueBytes, 40);
        addElementObject(elementAngle);
        bChange = false;
        return true;
    }

    /// <summary>
    /// Turns clicked points into arc elements. With only the center present, one point yields both
    /// the radius (2D distance) and the start angle, raising the count from 1 to 3. With three
    /// elements present, a point yields the end angle. Other objects, including ready-made lengths
    /// and angles, go to the base list unchanged.
    /// </summary>
    public override bool addElementObject(ElementObject mObject)
    {
        if (elementObjects.Count == 1 && mObject.getElementType() == eElementType.ELEMENT_TYPE_POINT)
        {
            ElementLength elementLength = new ElementLength();
            elementLength.dLength = ((ElementPoint)elementObjects[0]).getLength2D(mObject);
            base.addElementObject(elementLength);

            ElementAngle elementAngle = new ElementAngle();
            // The stored angle is 450 minus the azimuth, modulo 360. Azimuth 30 gives 60, azimuth
            // 100 gives 350, and azimuth 0 gives 90.
            elementAngle.dAzimuth = (450 - ((ElementPoint)elementObjects[0]).getAzimuth(mObject)) % 360;
            return base.addElementObject(elementAngle);
        }
        else if (elementObjects.Count == 3 && mObject.getElementType() == eElementType.ELEMENT_TYPE_POINT)
        {
            ElementAngle elementAngle = new ElementAngle();
            elementAngle.dAzimuth = (450 - ((ElementPoint)elementObjects[0]).getAzimuth(mObject)) % 360;
            // An end angle that equals the start angle is refused, so the arc stays at three
            // elements and waits for another point.
            if (elementAngle.equals(elementObjects[2]))
            {
                return false;
            }
            return base.addElementObject(elementAngle);
        }
        else if (elementObjects.Count == 3 && mObject.equals(elementObjects[2]))
        {
            return false;
        }
        return base.addElementObject(mObject);
    }

    protected override void autoFinished()
    {
        if (!isFinished())
        {
            return;
        }

        // Builds the polyline only when none is cached, then copies its extent into the entity's
        // bounds. getRange fills the one-element arrays as output slots.
        if (entityPolyline == null)
        {
            entityPolyline = (EntityCadPolyline)getPolyline();
        }
        double[] minN = new double[1];
        double[] maxN = new double[1];
        double[] minE = new double[1];
        double[] maxE = new double[1];
        if (entityPolyline.getRange(minN, maxN, minE, maxE, false))
        {
            dMinNorth = minN[0];
            dMaxNorth = maxN[0];
            dMinEast = minE[0];
            dMaxEast = maxE[0];
        }
    }

    public override ElementPoint selectNodePoint(double dMinN, double dMaxN, double dMinE, double dMaxE)
    {
        return null;
    }

    public override bool isSelectObject(Geometry polygon)
    {
        // Selection tests run on the polyline approximation and report false until it exists.
        if (entityPolyline == null)
        {
            return false;
        }
        return entityPolyline.isSelectObject(polygon);
    }

    public override bool isSelectInRange(double dMinN, double dMaxN, double dMinE, double dMaxE)
    {
        if (entityPolyline == null)
        {
            return false;
        }
        return entityPolyline.isSelectInRange(dMinN, dMaxN, dMinE, dMaxE);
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
        // Offsets below −radius are refused, while an offset of exactly −radius gives a radius of
        // 0.
        if (!isFinished() || offset < -((ElementLength)get(1)).dLength)
        {
            return null;
        }
        // Builds a concentric arc with the same center and angles and a radius of radius plus
        // offset. If the end angle equals the start angle, addElementObject refuses the fourth
        // element and the copy stays unfinished.
        EntityCadArc newArc = new EntityCadArc();
        newArc.addElementObject(get(0));
        ElementLength length = new ElementLength();
        length.dLength = ((ElementLength)get(1)).dLength + offset;
        newArc.addElementObject(length);
        newArc.addElementObject(get(2));
        newArc.addElementObject(get(3));
        return newArc;
    }

    public override void onDrawEdit(Graphics canvas, ScreenMapConvert mapConvert, Color drawPaint, ElementPoint curPoint)
    {
        // While only the end angle is missing, this previews the result with a temporary arc that
        // takes the cursor point as its fourth input. addElementObject turns that point into the
        // end angle.
        if (elementObjects.Count == 3 && curPoint != null)
        {
            EntityCadArc entity = new EntityCadArc();
            entity.addElementObject(elementObjects[0]);
            entity.addElementObject(elementObjects[1]);
            entity.addElementObject(elementObjects[2]);
            entity.addElementObject(curPoint);
            entity.onDraw(canvas, mapConvert, drawPaint);
        }
        base.onDrawEdit(canvas, mapConvert, drawPaint, null);
    }

    public override void onDraw(Graphics canvas, ScreenMapConvert mapConvert, Color drawPaint, bool bSelected)
    {
        if (!isFinished() || entityPolyline == null)
        {
            return;
        }
        Color drawColor = Color.Black;
        // The entity's own color is used unless it is transparent or the arc is selected. A color
        // equal to the background is swapped for the background's inverse so the arc stays
        // visible.
        if (nColor != Color.Transparent && !bSelected)
        {
            drawColor = drawPaint;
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
            drawPaint = drawColor;
        }
    }

    public override EntityCadObject getPolyline()
    {
        if (!isFinished())
        {
            return null;
        }
        // Hands the center (north and east only), radius, angles and color to a DXF arc, which
        // performs the approximation, and wraps the lightweight polyline it returns. Returns null
        // when no polyline comes back.
        CDxfArc dxfArc = new CDxfArc();
        ElementPoint elementPoint = (ElementPoint)elementObjects[0];
        dxfArc.setCenterPoint(elementPoint.dNorth, elementPoint.dEast);
        dxfArc.setRadius(((ElementLength)elementObjects[1]).dLength);
        dxfArc.setStartAngle(((ElementAngle)elementObjects[2]).dAzimuth);
        dxfArc.setEndAngle(((ElementAngle)elementObjects[3]).dAzimuth);
        dxfArc.setColor(getColor().ToArgb());

        CDxfLWPolyline lwPolyline = dxfArc.getLWPolyline();
        if (lwPolyline == null)
        {
            return null;
        }
        return new EntityCadPolyline(lwPolyline);
    }

    public override ElementPoint getCentrePoint()
    {
        return null;
    }

    public override bool isObjectSmall(double displaySize)
    {
        return false;
    }

    public override int getDrawableId()
    {
        return -1;
    }

    public override String getElementTitle()
    {
        // Input prompts per step: center point (中心点), radius (半径), then azimuth (方位角) for both
        // angle steps. Returns an empty string once the arc is finished.
        switch (elementObjects.Count)
        {
            case 0:
                return "中心点";
            case 1:
                return "半径";
            case 2:
            case 3:
                return "方位角";
        }
        return "";
    }

    /// <summary>
    /// Rows are arc length, radius, start and end azimuth, a center-point heading with no value,
    /// then the center's north, east and height. The coordinates are converted to the configured
    /// length unit but shown without a unit suffix. Returns an empty list when the arc is
    /// unfinished.
    /// </summary>
    public override List<tagValueItem> getEntityInfoItems()
    {
        List<tagValueItem> valueItems = new List<tagValueItem>();
        if (!isFinished())
        {
            return valueItems;
        }
        LengthUnitType nLengthUnitType = ConfigSystem.getInstance().getLenghtUnitType();
        AngleFormatType angleFormatType = ConfigSystem.getInstance().getAngleFormatType();
        tagValueItem valueItem = new tagValueItem();
        valueItem.strTitle = "长度";
        valueItem.strValue = StringFunction.valueOf(nLengthUnitType.getLength(getLength2D())) + nLengthUnitType.getUnit();
        valueItems.Add(valueItem);

        ElementLength elementLength = (ElementLength)get(1);
        valueItem = new tagValueItem();
        valueItem.strTitle = "半径";
        valueItem.strValue = StringFunction.valueOf(nLengthUnitType.getLength(elementLength.dLength)) + nLengthUnitType.getUnit();
        valueItems.Add(valueItem);

        ElementAngle elementAngle = (ElementAngle)get(2);
        valueItem = new tagValueItem();
        valueItem.strTitle = "起始方位角";
        valueItem.strValue = angleFormatType.toString(elementAngle.dAzimuth);
        valueItems.Add(valueItem);

        elementAngle = (ElementAngle)get(3);
        valueItem = new tagValueItem();
        valueItem.strTitle = "结束方位角";
        valueItem.strValue = angleFormatType.toString(elementAngle.dAzimuth);
        valueItems.Add(valueItem);

        valueItem = new tagValueItem();
        valueItem.strTitle = "中心点";
        valueItems.Add(valueItem);

        ElementPoint elementPoint = (ElementPoint)get(0);
        valueItem = new tagValueItem();
        valueItem.strTitle = "北坐标";
        valueItem.strValue = StringFunction.valueOf(nLengthUnitType.getLength(elementPoint.dNorth));
        valueItems.Add(valueItem);

        valueItem = new tagValueItem();
        valueItem.strTitle = "东坐标";
        valueItem.strValue = StringFunction.valueOf(nLengthUnitType.getLength(elementPoint.dEast));
        valueItems.Add(valueItem);

        valueItem = new tagValueItem();
        valueItem.strTitle = "高程";
        valueItem.strValue = StringFunction.valueOf(nLengthUnitType.getLength(elementPoint.dHeight));
        valueItems.Add(valueItem);

        return valueItems;
    }

    public override eElementType getCurElementType()
    {
        // Mirrors getElementTitle (point, length, angle, angle) and returns NULL once all four
        // elements exist.
        switch (elementObjects.Count)
        {
            case 0:
                return eElementType.ELEMENT_TYPE_POINT;
            case 1:
                return eElementType.ELEMENT_TYPE_LENGTH;
            case 2:
            case 3:
                return eElementType.ELEMENT_TYPE_ANGLE;
        }
        return eElementType.ELEMENT_TYPE_NULL;
    }

    /// <summary>
    /// Arc length is the radius times the sweep. For example, stored start 0 (azimuth 90) and end
    /// 90 (azimuth 0) give 450° and 360°, a sweep of π/2, so radius 10 gives about 15.71. Equal
    /// start and end angles give 0.
    /// </summary>
    public override double getLength2D()
    {
        if (!isFinished())
        {
            return 0;
        }

        double dRadius = ((ElementLength)elementObjects[1]).dLength;

        double dStartAngle = (360 - ((ElementAngle)elementObjects[2]).dAzimuth) * Math.PI / 180 + Math.PI / 2;
        double dEndAngle = (360 - ((ElementAngle)elementObjects[3]).dAzimuth) * Math.PI / 180 + Math.PI / 2;
        if (dEndAngle > dStartAngle)
        {
            dEndAngle -= 2 * Math.PI;
        }

        return dRadius * (dStartAngle - dEndAngle);
    }

    /// <summary>
    /// The arc lies at a single height, so its 3D length equals its planar length.
    /// </summary>
    public override double getLength3D()
    {
        return getLength2D();
    }

    public double getRadius()
    {
        // A return of −1 flags an unfinished arc.
        if(!isFinished())
        {
            return -1;
        }
        return ((ElementLength)elementObjects[1]).dLength;
    }
}
