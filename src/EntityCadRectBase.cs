/*
 * Builds a rectangle from three picked points: a first corner, a point that fixes the direction
 * and length of the first side, and a point whose offset from that side sets the rectangle's
 * height. Points collect in elementObjects, and the shape counts as finished once three are
 * placed. getPolyline then turns them into a closed four-corner polyline. Drawing, length and
 * offset queries all go through getCadObject, which builds that polyline anew on each call, so an
 * unfinished shape answers with 0 or null. Subclasses reuse this plumbing by overriding
 * isFinished, the prompts, the preview and getPolyline.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using SharpMap.Geometries;

public class EntityCadRectBase : EntityCadObject
{
    public override eEntityType getEntityType()
    {
        return eEntityType.ENTITY_TYPE_RECT_BASE;
    }

    public override bool isPointType()
    {
        return false;
    }

    /// <summary>
    /// Closed exactly when finished, because only a finished shape yields the closed polyline.
    /// </summary>
    public override bool isClosed()
    {
        return isFinished();
    }

    public override bool getNodeForMileage(double dMileage, double dOffset, tagStakeNode node)
    {
        return false;
    }

    /// <summary>
    /// Length is measured on the rebuilt polyline; before the third point getCadObject returns null
    /// and the result is 0.
    /// </summary>
    public override double getLength(ElementPoint elementPoint)
    {
        EntityCadObject entityCadObj = getCadObject();
        if (entityCadObj != null)
        {
            return entityCadObj.getLength(elementPoint);
        }
        return 0.0;
    }

    public override ElementPoint getLengthPoint(ElementPoint elementPoint)
    {
        EntityCadObject entityCadObj = getCadObject();
        if (entityCadObj != null)
        {
            return entityCadObj.getLengthPoint(elementPoint);
        }
        return null;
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

    /// <summary>
    /// Finished only at exactly three points, so any other count, including more than three, reads
    /// as unfinished and the shape stops drawing.
    /// </summary>
    public override bool isFinished()
    {
        return elementObjects.Count == 3;
    }

    /// <summary>
    /// Finishing follows from the point count alone, so an explicit finish request reports false.
    /// </summary>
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
        EntityCadObject entityCadObj = getCadObject();
        if (entityCadObj != null)
        {
            return entityCadObj.getOffsetEntity(offset);
        }
        return null;
    }

    /// <summary>
    /// With two points placed, previews the rectangle by drawing a throwaway shape whose third
    /// point is the cursor; the base call receives null instead of the cursor.
    /// </summary>
    public override void onDrawEdit(Graphics canvas, ScreenMapConvert mapConvert, Color drawPaint, ElementPoint curPoint)
    {
        if (!isFinished() && elementObjects.Count == 2 && curPoint != null)
        {
            EntityCadRectBase entityTmp = new EntityCadRectBase();
            entityTmp.addElementObject(elementObjects[0]);
            entityTmp.addElementObject(elementObjects[1]);
            entityTmp.addElementObject(curPoint);
            entityTmp.onDraw(canvas, mapConvert, drawPaint);
        }
        base.onDrawEdit(canvas, mapConvert, drawPaint, null);
    }

    public override void onDraw(Graphics canvas, ScreenMapConvert mapConvert, Color drawPaint, bool bSelected)
    {
        if (!isFinished())
        {
            return;
        }
        EntityCadObject entityCadObj = getCadObject();
        if (entityCadObj != null)
        {
            entityCadObj.onDraw(canvas, mapConvert, drawPaint, bSelected);
        }
    }

    public override EntityCadObject getPolyline()
    {
        if (!isFinished())
        {
            return null;
        }
        ElementPoint baseP = (ElementPoint)elementObjects[0];
        ElementPoint xLimit = (ElementPoint)elementObjects[1];
        // angleX is the azimuth of the first side, measured from north toward east because Atan2
        // takes the east difference first; (cos, sin) of it is the unit step along the side in
        // (north, east).
        double angleX = Math.Atan2(xLimit.dEast - baseP.dEast, xLimit.dNorth - baseP.dNorth);
        EntityCadLine lineTmp = new EntityCadLine();
        lineTmp.addElementObject(elementObjects[0]);
        lineTmp.addElementObject(elementObjects[1]);
        tagStakeResult stakeResult = new tagStakeResult();
        ElementPoint yLimit = (ElementPoint)elementObjects[2];
        // The line's stake calculation for the third point fills stakeResult.offset, which becomes
        // the rectangle's height; a negative value puts the far side on the opposite side of the
        // first side.
        lineTmp.StakeCalculate(yLimit.dNorth, yLimit.dEast, yLimit.dHeight, stakeResult);
        double height = stakeResult.offset;
        EntityCadPolyline polyline = new EntityCadPolyline();
        polyline.addElementObject(elementObjects[0]);
        polyline.addElementObject(elementObjects[1]);
        yLimit = new ElementPoint();
        // (−sin, cos) is the first side's direction turned 90° clockwise on a north-up map, and
        // both far corners move by height along it. Example: base (N0,E0) and width point (N0,E10)
        // give angleX = π/2, so a height of 5 yields far corners (N−5,E10) and (N−5,E0).
        yLimit.dNorth = xLimit.dNorth - Math.Sin(angleX) * height;
        yLimit.dEast = xLimit.dEast + Math.Cos(angleX) * height;
        // Each far corner copies the height of the corner it is offset from.
        yLimit.dHeight = xLimit.dHeight;
        polyline.addElementObject(yLimit);
        yLimit = new ElementPoint();
        yLimit.dNorth = baseP.dNorth - Math.Sin(angleX) * height;
        yLimit.dEast = baseP.dEast + Math.Cos(angleX) * height;
        yLimit.dHeight = baseP.dHeight;
        polyline.addElementObject(yLimit);
        polyline.close();
        return polyline;
    }

    /// <summary>
    /// Each call builds a new polyline from the current points; nothing is cached.
    /// </summary>
    public override EntityCadObject getCadObject()
    {
        return getPolyline();
    }

    public override int getDrawableId()
    {
        return -1;
    }

    /// <summary>
    /// Prompt for the next point, chosen by how many are already placed: origin, width limit point,
    /// then height limit point. Once all three are placed the prompt is empty.
    /// </summary>
    public override string getElementTitle()
    {
        switch (elementObjects.Count)
        {
            case 0:
                return "原点";
            case 1:
                return "宽限制点";
            case 2:
                return "高限制点";
            default:
                return "";
        }
    }

    public override List<tagValueItem> getEntityInfoItems()
    {
        return new List<tagValueItem>();
    }

    /// <summary>
    /// A point is requested while fewer than three are placed, and nothing after that.
    /// </summary>
    public override eElementType getCurElementType()
    {
        int nPointNum = elementObjects.Count;
        if (nPointNum == 0 || nPointNum == 1 || nPointNum == 2)
        {
            return eElementType.ELEMENT_TYPE_POINT;
        }
        return eElementType.ELEMENT_TYPE_NULL;
    }
}
