/*
 * Makes a square centred on the first picked point, with the second point at the middle of one
 * side. It finishes at two points and reuses EntityCadRectBase for drawing and the delegating
 * queries.
 */
using System;
using System.Drawing;

public class EntityCadSquareCenter : EntityCadRectBase
{
    public override eEntityType getEntityType()
    {
        return eEntityType.ENTITY_TYPE_SQUARE_CENTER;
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
                return "中心点";
            case 1:
                return "边框点";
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
        if (elementObjects.Count == 1 && curPoint != null)
        {
            EntityCadSquareCenter entityTmp = new EntityCadSquareCenter();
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

        ElementPoint centerP = (ElementPoint)elementObjects[0];
        ElementPoint borderP = (ElementPoint)elementObjects[1];
        // angle is the azimuth to the border point plus 45°. dLengthX is the centre-to-corner
        // distance: dividing the centre-to-side distance by sin 45° multiplies it by √2.
        double angle = Math.Atan2(borderP.dEast - centerP.dEast, borderP.dNorth - centerP.dNorth) + (Math.PI / 4.0);
        double dLengthX = centerP.getLength2D(borderP) / Math.Sin((Math.PI / 4.0));
        EntityCadPolyline polyline = new EntityCadPolyline();
        ElementPoint point = new ElementPoint();

        // Each corner lies dLengthX from the centre along the (−sin, cos) step of angle, which
        // points 90° clockwise of it. The corners therefore fall 45° either side of the border
        // point's azimuth and of its opposite. Example: centre (0,0) and border (N0,E1) give
        // corners (−1,−1), (1,−1), (1,1) and (−1,1). The border point is the middle of the side
        // from (1,1) to (−1,1).
        point.dNorth = centerP.dNorth - Math.Sin(angle) * dLengthX;
        point.dEast = centerP.dEast + Math.Cos(angle) * dLengthX;
        // Every corner takes the centre's height.
        point.dHeight = centerP.dHeight;
        polyline.addElementObject(point);

        // Each later corner turns a further 90° about the centre.
        angle = angle + Math.PI / 2.0;
        point = new ElementPoint();
        point.dNorth = centerP.dNorth - Math.Sin(angle) * dLengthX;
        point.dEast = centerP.dEast + Math.Cos(angle) * dLengthX;
        point.dHeight = centerP.dHeight;
        polyline.addElementObject(point);

        angle = angle + Math.PI / 2.0;
        point = new ElementPoint();
        point.dNorth = centerP.dNorth - Math.Sin(angle) * dLengthX;
        point.dEast = centerP.dEast + Math.Cos(angle) * dLengthX;
        point.dHeight = centerP.dHeight;
        polyline.addElementObject(point);

        angle = angle + Math.PI / 2.0;
        point = new ElementPoint();
        point.dNorth = centerP.dNorth - Math.Sin(angle) * dLengthX;
        point.dEast = centerP.dEast + Math.Cos(angle) * dLengthX;
        point.dHeight = centerP.dHeight;
        polyline.addElementObject(point);
        polyline.close();
        return polyline;
    }
}
