/*
 * Builds a rectangle centred on the first picked point. The second point sets the direction and
 * half-width, and the third sets the half-height. Point collection, drawing and the delegating
 * queries come from EntityCadRectBase; only the prompts, the live preview and the corner geometry
 * change here.
 */
using System;
using System.Drawing;

public class EntityCadRectCenter : EntityCadRectBase
{
    public override eEntityType getEntityType()
    {
        return eEntityType.ENTITY_TYPE_RECT_BASE;
    }

    public override bool isFinished()
    {
        return elementObjects.Count == 3;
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
                return "宽限制点";
            case 2:
                return "高限制点";
            default:
                return "";
        }
    }

    public override eElementType getCurElementType()
    {
        int nPointNum = elementObjects.Count;
        if (nPointNum == 0 || nPointNum == 1 || nPointNum == 2)
        {
            return eElementType.ELEMENT_TYPE_POINT;
        }
        return eElementType.ELEMENT_TYPE_NULL;
    }

    public override void onDrawEdit(Graphics canvas, ScreenMapConvert mapConvert, Color drawPaint, ElementPoint curPoint)
    {
        // Previews whenever exactly two points are placed and a cursor exists, using the cursor as
        // the temporary third point.
        if (elementObjects.Count == 2 && curPoint != null)
        {
            EntityCadRectCenter entityTmp = new EntityCadRectCenter();
            entityTmp.addElementObject(elementObjects[0]);
            entityTmp.addElementObject(elementObjects[1]);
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
        ElementPoint baseP = (ElementPoint)elementObjects[0];
        ElementPoint xLimit = (ElementPoint)elementObjects[1];
        double angleX = Math.Atan2(xLimit.dEast - baseP.dEast, xLimit.dNorth - baseP.dNorth);
        // dLengthX is the distance from the centre to the second point, which is half the
        // rectangle's width along angleX.
        double dLengthX = baseP.getLength2D(xLimit);

        EntityCadLine lineTmp = new EntityCadLine();
        lineTmp.addElementObject(elementObjects[0]);
        lineTmp.addElementObject(elementObjects[1]);
        // dLengthY, the value EntityCadLine.getLength gives for the third point against the
        // centre-to-second-point line, is used as half the height.
        double dLengthY = lineTmp.getLength((ElementPoint)elementObjects[2]);

        EntityCadPolyline polyline = new EntityCadPolyline();
        ElementPoint yLimit = new ElementPoint();
        // The first corner is the second point moved dLengthY to the right of angleX, turned 90°
        // clockwise.
        yLimit.dNorth = xLimit.dNorth - Math.Sin(angleX) * dLengthY;
        yLimit.dEast = xLimit.dEast + Math.Cos(angleX) * dLengthY;
        yLimit.dHeight = xLimit.dHeight;
        polyline.addElementObject(yLimit);
        // Each later corner turns the heading a further 90° and steps a full side length,
        // 2·dLengthX or 2·dLengthY. Example: centre (0,0), second point (N0,E4) and dLengthY 3
        // give corners (−3,4), (−3,−4), (3,−4) and (3,4).
        angleX = angleX + Math.PI / 2.0;
        ElementPoint point = yLimit;
        yLimit = new ElementPoint();
        yLimit.dNorth = point.dNorth - Math.Sin(angleX) * dLengthX * 2;
        yLimit.dEast = point.dEast + Math.Cos(angleX) * dLengthX * 2;
        // Every corner inherits the second point's height through the chain.
        yLimit.dHeight = point.dHeight;
        polyline.addElementObject(yLimit);
        angleX = angleX + Math.PI / 2.0;
        point = yLimit;
        yLimit = new ElementPoint();
        yLimit.dNorth = point.dNorth - Math.Sin(angleX) * dLengthY * 2;
        yLimit.dEast = point.dEast + Math.Cos(angleX) * dLengthY * 2;
        yLimit.dHeight = point.dHeight;
        polyline.addElementObject(yLimit);
        angleX = angleX + Math.PI / 2.0;
        point = yLimit;
        yLimit = new ElementPoint();
        yLimit.dNorth = point.dNorth - Math.Sin(angleX) * dLengthX * 2;
        yLimit.dEast = point.dEast + Math.Cos(angleX) * dLengthX * 2;
        yLimit.dHeight = point.dHeight;
        polyline.addElementObject(yLimit);
        polyline.close();

        return polyline;
    }
}
