/*
 * Describes an arc by three input points: one end, a point on the arc and the other end. Only the
 * points are stored. getCadObject recomputes the circle through them on every call and returns an
 * equivalent center-radius EntityCadArc, and length, foot point, polyline, offset and drawing are
 * all forwarded to that arc. Staking by coordinates or by mileage, byte serialization, selection
 * and info rows are not provided here and return false, null or empty results.
 */
using SharpMap.Geometries;
using System;
using System.Collections.Generic;
using System.Drawing;

public class EntityCadArc3P :EntityCadObject
{
    public override eEntityType getEntityType()
    {
        return eEntityType.ENTITY_TYPE_ARC_3P;
    }

    public override bool isPointType()
    {
        return false;
    }

    public override bool isClosed()
    {
        return false;
    }

    public override bool getNodeForMileage(double dMileage, double dOffset, tagStakeNode node)
    {
        return false;
    }

    public override double getLength(ElementPoint elementPoint)
    {
        // Forwarded to the arc built from the three points. Returns 0 while the input is
        // unfinished or when the points are collinear.
        EntityCadObject cadObject = getCadObject();
        if (cadObject != null)
        {
            return cadObject.getLength(elementPoint);
        }
        return 0;
    }
    public override ElementPoint getLengthPoint(ElementPoint elementPoint)
    {
        EntityCadObject cadObject = getCadObject();
        if (cadObject != null)
        {
            return cadObject.getLengthPoint(elementPoint);
        }
        return null;
    }

    public override bool isFinished()
    {
        // Three points complete the input; there is no separate finish step.
        return elementObjects.Count == 3;
    }

    public override byte[] getValueBytes()
    {
        return null;
    }

    public override bool setValueBytes(byte[] valueBytes)
    {
        return false;
    }

    public override bool StakeCalculate(double dNorth, double dEast, double dHeight, tagStakeResult stakeResult)
    {
        return false;
    }

    public override EntityCadObject getPolyline()
    {
        EntityCadObject cadObject = getCadObject();
        if (cadObject != null)
        {
            return cadObject.getPolyline();
        }
        return null;
    }

    public override ElementPoint selectNodePoint(double dMinN, double dMaxN, double dMinE, double dMaxE)
    {
        return null;
    }

    public override bool isSelectInRange(double dMinN, double dMaxN, double dMinE, double dMaxE)
    {
        return false;
    }

    public override bool isSelectObject(Geometry polygon)
    {
        return false;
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
        EntityCadObject cadObject = getCadObject();
        if (cadObject != null)
        {
            return cadObject.getOffsetEntity(offset);
        }
        return null;
    }

    public override void onDrawEdit(Graphics canvas, ScreenMapConvert mapConvert, Color drawPaint, ElementPoint curPoint)
    {
        // With two points placed, the cursor serves as the third point to preview the arc.
        if (elementObjects.Count == 2 && curPoint != null)
        {
            EntityCadArc3P entity = new EntityCadArc3P();
            entity.addElementObject(elementObjects[0]);
            entity.addElementObject(elementObjects[1]);
            entity.addElementObject(curPoint);
            entity.onDraw(canvas, mapConvert, drawPaint);
        }
        base.onDrawEdit(canvas, mapConvert, drawPaint, null);
    }

    public override void onDraw(Graphics canvas, ScreenMapConvert mapConvert, Color drawPaint, bool bSelected)
    {
        if (!isFinished())
        {
            return;
        }
        EntityCadObject cadObject = getCadObject();
        if (cadObject != null)
        {
            cadObject.onDraw(canvas, mapConvert, drawPaint, bSelected);
        }
    }

    /// <summary>
    /// Builds the EntityCadArc through the three points. Returns null when unfinished, when
    /// point2 and point3 lie in the same or opposite direction from point1 to within 1E-08 degrees,
    /// or when the bisectors give no finite center.
    /// </summary>
    public override EntityCadObject getCadObject()
    {
        if (!isFinished())
        {
            return null;
        }

        ElementPoint point1 = (ElementPoint)elementObjects[0];
        ElementPoint point2 = (ElementPoint)elementObjects[1];
        ElementPoint point3 = (ElementPoint)elementObjects[2];
        double dAngle1 = point1.getAzimuth(point2);
        double dAngle2 = point1.getAzimuth(point3);
        // Equal azimuths from point1 to the other two points, or azimuths 180° apart, put all
        // three points on one line, through which no circle passes.
        if (Math.Abs(dAngle2 - dAngle1) < 1E-08 || Math.Abs(Math.Abs(dAngle2 - dAngle1) - 180) < 1E-08)
        {
            return null;
        }

        double dRadiusX, dRadiusY, dMidX, dMidY;

        // Each dTan is −ΔN/ΔE of a chord, which is the east-per-north slope of that chord's
        // perpendicular bisector. The midpoints (dRadiusX, dRadiusY) and (dMidX, dMidY) are north,
        // east pairs.
        double dTan = 0, dTan2 = 0;
        // A north–south chord from point1 to point2 (east difference under 0.0001) would give an
        // infinite bisector slope, so this branch uses chords 2–3 and 1–3 instead. The next branch
        // does the same for chord 1–3, using chords 1–2 and 3–2.
        if (Math.Abs(point2.dEast - point1.dEast) < 0.0001)
        {
            dTan = -(point2.dNorth - point3.dNorth) / (point2.dEast - point3.dEast);
            dTan2 = -(point1.dNorth - point3.dNorth) / (point1.dEast - point3.dEast);

            dRadiusX = (point3.dNorth + point2.dNorth) / 2;
            dRadiusY = (point3.dEast + point2.dEast) / 2;

            dMidX = (point1.dNorth + point3.dNorth) / 2;
            dMidY = (point1.dEast + point3.dEast) / 2;
        }
        else if (Math.Abs(point3.dEast - point1.dEast) < 0.0001)
        {
            dTan = -(point1.dNorth - point2.dNorth) / (point1.dEast - point2.dEast);
            dTan2 = -(point3.dNorth - point2.dNorth) / (point3.dEast - point2.dEast);

            dRadiusX = (point1.dNorth + point2.dNorth) / 2;
            dRadiusY = (point1.dEast + point2.dEast) / 2;

            dMidX = (point2.dNorth + point3.dNorth) / 2;
            dMidY = (point2.dEast + point3.dEast) / 2;
        }
        else
        {
            dTan = -(point2.dNorth - point1.dNorth) / (point2.dEast - point1.dEast);
            dTan2 = -(point3.dNorth - point1.dNorth) / (point3.dEast - point1.dEast);

            dRadiusX = (point1.dNorth + point2.dNorth) / 2;
            dRadiusY = (point1.dEast + point2.dEast) / 2;

            dMidX = (point1.dNorth + point3.dNorth) / 2;
            dMidY = (point1.dEast + point3.dEast) / 2;
        }

        ElementPoint center = new ElementPoint();
        // Intersects bisector 1, through (dRadiusX, dRadiusY) with slope dTan, and bisector 2,
        // through (dMidX, dMidY) with slope dTan2. For example, points (0,0), (10,10) and (20,0)
        // as north, east take the second branch with dTan −1, dTan2 1 and midpoints (5,5) and
        // (15,5), which gives center (10,0) and radius 10.
        center.dNorth = (dMidY - dRadiusY - dTan2 * dMidX + dTan * dRadiusX) / (dTan - dTan2);
        center.dEast = dRadiusY + dTan * (dMidY - dRadiusY - dTan2 * dMidX + dTan2 * dRadiusX) / (dTan - dTan2);
        // Parallel bisectors or an infinite slope give a non-finite center, which is refused.
        if (double.IsNaN(center.dNorth) || double.IsInfinity(center.dNorth) || double.IsNaN(center.dEast) || double.IsInfinity(center.dEast))
        {
            return null;
        }
        // The arc carries one height: the mean of the three point heights.
        center.dHeight = (point1.dHeight + point2.dHeight + point3.dHeight) / 3;
        double radius = center.getLength2D(point1);
        dAngle1 = center.getAzimuth(point1);
        dAngle2 = center.getAzimuth(point2);
        double dAngle3 = center.getAzimuth(point3);
        // Both later azimuths are unwrapped to be at least dAngle1. If point2 then lies beyond
        // point3, the arc through point2 runs from point3 around to point1, so the ends are
        // swapped. Afterward the arc covers azimuths from dAngle1 up to dAngle3.
        if (dAngle2 < dAngle1)
        {
            dAngle2 += 360;
        }
        if (dAngle3 < dAngle1)
        {
            dAngle3 += 360;
        }
        if (dAngle2 > dAngle3)
        {
            dAngle3 = dAngle1;
            dAngle1 = center.getAzimuth(point3);
        }
        else
        {
            dAngle3 = center.getAzimuth(point3);
        }

        EntityCadArc entity = new EntityCadArc();
        entity.addElementObject(center);
        ElementLength length = new ElementLength();
        length.dLength = radius;
        entity.addElementObject(length);

        ElementAngle angle = new ElementAngle();
        // EntityCadArc runs from its start by decreasing azimuth, so dAngle3 becomes the start and
        // dAngle1 the end, each stored as 450 minus the azimuth. For example, with center azimuths
        // 180, 90 and 0 for point1 to point3, the unwrapped 450 exceeds 360 and forces the swap.
        // That leaves dAngle1 at 0 and dAngle3 at 180, giving stored start 270 and stored end 90.
        angle.dAzimuth = 360 - (dAngle3 - 90);
        if (angle.dAzimuth < 0)
        {
            angle.dAzimuth = angle.dAzimuth + 360;
        }
        if (angle.dAzimuth >= 360)
        {
            angle.dAzimuth = angle.dAzimuth - 360;
        }
        entity.addElementObject(angle);

        angle = new ElementAngle();
        angle.dAzimuth = 360 - (dAngle1 - 90);
        if (angle.dAzimuth >= 360)
        {
            angle.dAzimuth = angle.dAzimuth - 360;
        }
        entity.addElementObject(angle);
        return entity;
    }

    public override int getDrawableId()
    {
        return -1;
    }

    public override String getElementTitle()
    {
        switch (elementObjects.Count)
        {
            case 0:
                return "第一点";
            case 1:
                return "第二点";
            case 2:
                return "第三点";
        }
        return "";
    }

    public override List<tagValueItem> getEntityInfoItems()
    {
        return new List<tagValueItem>();
    }

    public override eElementType getCurElementType()
    {
        // A point is requested until three exist.
        if (elementObjects.Count <= 2)
        {
            return eElementType.ELEMENT_TYPE_POINT;
        }
        return eElementType.ELEMENT_TYPE_NULL;
    }

    public override double getLength2D()
    {
        EntityCadObject cadObject = getCadObject();
        if(cadObject != null)
        {
            return cadObject.getLength2D();
        }
        return 0;
    }

    public override double getLength3D()
    {
        EntityCadObject cadObject = getCadObject();
        if (cadObject != null)
        {
            // The built arc is flat, so its planar length doubles as the 3D length.
            return cadObject.getLength2D();
        }
        return 0;
    }

    public double getRadius()
    {
        // Returns −1 when the input is unfinished, when the points are collinear, or when they
        // give no finite center.
        if(!isFinished())
        {
            return -1;
        }
        EntityCadArc arc = getCadObject() as EntityCadArc;
        if (arc == null)
        {
            return -1;
        }
        return arc.getRadius();
    }
}
