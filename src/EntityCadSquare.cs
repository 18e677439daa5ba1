/*
 * Makes a square from two picked points taken as opposite corners. It finishes at two points, and
 * the other two corners lie on the perpendicular diagonal through their midpoint. Drawing and the
 * delegating queries come from EntityCadRectBase.
 */
using System;
using System.Drawing;

public class EntityCadSquare : EntityCadRectBase
{
    public override eEntityType getEntityType()
    {
        return eEntityType.ENTITY_TYPE_SQUARE;
    }

    public override bool isFinished()
    {
        return elementObjects.Count == 2;
    }

    public override int getDrawableId()
    {
        return -1;
    }

    public override string getElementTitle()
    {
        switch (elementObjects.Count)
        {
            case 0:
                return "角点1";
            case 1:
                return "角点2";
            default:
                return "";
        }
    }

    public override eElementType getCurElementType()
    {
        int nPointNum = elementObjects.Count;
        if (nPointNum == 0 || nPointNum == 1)
        {
            return eElementType.ELEMENT_TYPE_POINT;
        }
        return eElementType.ELEMENT_TYPE_NULL;
    }

    public override void onDrawEdit(Graphics canvas, ScreenMapConvert mapConvert, Color drawPaint, ElementPoint curPoint)
    {
        // After the first point, previews the square with the cursor as the opposite corner.
        if (elementObjects.Count == 1 && curPoint != null)
        {
            EntityCadSquare entityTmp = new EntityCadSquare();
            entityTmp.addElementObject(elementObjects[0]);
            entityTmp.addElementObject(curPoint);
            entityTmp.onDraw(canvas, mapConvert, drawPaint);
        }
        base.onDrawEdit(canvas, mapConvert, drawPaint, null);
    }

    public override EntityCadObject getPolyline()
    {
        if (!isFinished())
        {
            return null;
        }

        ElementPoint p1 = (ElementPoint)elementObjects[0];
        ElementPoint p2 = (ElementPoint)elementObjects[1];
        // angle is the azimuth of the picked diagonal, and dLength is half its length.
        double angle = Math.Atan2(p2.dEast - p1.dEast, p2.dNorth - p1.dNorth);
        double dLength = p1.getLength2D(p2) / 2.0;
        EntityCadPolyline polyline = new EntityCadPolyline();
        polyline.addElementObject(elementObjects[0]);
        ElementPoint point = new ElementPoint();
        // The other corners sit half a diagonal from the midpoint, along (sin, −cos) and its
        // opposite, which is the perpendicular diagonal. Example: (0,0) and (N2,E2) give angle π/4
        // and half-diagonal √2, so the corners are (2,0) and (0,2).
        point.dNorth = (p1.dNorth + p2.dNorth) / 2.0 + Math.Sin(angle) * dLength;
        point.dEast = (p1.dEast + p2.dEast) / 2.0 - Math.Cos(angle) * dLength;
        // New corners take the average height of the two picked points.
        point.dHeight = (p1.dHeight + p2.dHeight) / 2.0;
        polyline.addElementObject(point);
        // The order p1, corner, p2, corner walks around the square rather than across it.
        polyline.addElementObject(elementObjects[1]);
        point = new ElementPoint();
        point.dNorth = (p1.dNorth + p2.dNorth) / 2.0 - Math.Sin(angle) * dLength;
        point.dEast = (p1.dEast + p2.dEast) / 2.0 + Math.Cos(angle) * dLength;
        point.dHeight = (p1.dHeight + p2.dHeight) / 2.0;
        polyline.addElementObject(point);
        polyline.close();
        return polyline;
    }
}
