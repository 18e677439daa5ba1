/*
 * Models a B-spline by its control points, its degree (3 unless set) and a closed flag. Points
 * come from a DXF spline, a byte block or interactive input. finish() marks the spline done, calls
 * calculateRange and caches a polyline approximation produced by CDxfBSpline, and continueEdit()
 * drops that cache to reopen input. Staking, mileage, length, drawing and selection delegate to
 * the cached polyline and give false, 0 or null until finish has run. selectNodePoint and
 * getOffsetEntity build a fresh polyline on each call instead.
 */
using System.Collections.Generic;
using System.Drawing;
using SharpMap.Geometries;
using System;
using System.Linq;

public class EntityCadBSpline : EntityCadObject
{
    private int nDegree = 3;
    private bool bClosed = false;
    /// <summary>
    /// Set by finish and cleared by continueEdit. isFinished reports only this flag, not the point
    /// count.
    /// </summary>
    private bool bFinished = false;
    /// <summary>
    /// Cache filled by finish; it is null when getPolyline yields nothing.
    /// </summary>
    private EntityCadPolyline entityPolyline;

    public EntityCadBSpline()
    { }

    /// <summary>
    /// Copies color, degree, closed flag and every control point with its height, then finishes, so
    /// the polyline is ready at once.
    /// </summary>
    public EntityCadBSpline(CDxfBSpline dxfSpline)
    {
        nColor = Color.FromArgb(dxfSpline.getColor());
        nDegree = dxfSpline.getDegree();
        bClosed = dxfSpline.isClosed();
        for (int i = 0; i < dxfSpline.size(); i++)
        {
            tagDxfNode node = dxfSpline.get(i);
            ElementPoint elementPoint = new ElementPoint();
            elementPoint.dNorth = node.dN;
            elementPoint.dEast = node.dE;
            elementPoint.dHeight = node.dh;
            addElementObject(elementPoint);
        }
        this.finish();
    }

    public void setDegree(int degree)
    {
        nDegree = degree;
    }

    public int getDegree()
    {
        return nDegree;
    }

    /// <summary>
    /// Layout: point count, degree and closed flag (1 or 0) as 4-byte ints, then 24 bytes per point
    /// for north, east and height. For example, 4 points take 12 + 96 = 108 bytes.
    /// </summary>
    public override byte[] getValueBytes()
    {
        int size = elementObjects.Count;
        byte[] valueBytes = new byte[3 * 4 + size * 3 * 8];
        intToBytes(size, valueBytes, 0);
        intToBytes(nDegree, valueBytes, 4);
        int isClose = isClosed() ? 1 : 0;
        intToBytes(isClose, valueBytes, 8);
        for (int i = 0; i < size; i++)
        {
            int offset = 3 * 4 + i * 3 * 8;
            ElementPoint elementPoint = (ElementPoint)elementObjects[i];
            doubleToBytes(elementPoint.dNorth, valueBytes, offset);
            doubleToBytes(elementPoint.dEast, valueBytes, offset + 8);
            doubleToBytes(elementPoint.dHeight, valueBytes, offset + 16);
        }
        return valueBytes;
    }

    /// <summary>
    /// Reads the getValueBytes layout, needs at least 12 + 24 × count bytes and ignores anything
    /// after that. Points are appended to any already present, then the spline is finished.
    /// </summary>
    public override bool setValueBytes(byte[] valueBytes)
    {
        if (valueBytes == null || valueBytes.Length <= 4)
        {
            return false;
        }

        int size = bytesToInt(valueBytes, 0);
        if (valueBytes.Length < 3 * 4 + size * 3 * 8)
        {
            return false;
        }
        nDegree = bytesToInt(valueBytes, 4);
        bClosed = bytesToInt(valueBytes, 8) > 0;
        for (int i = 0; i < size; i++)
        {
            int offset = 3 * 4 + i * 3 *8;
            ElementPoint elementPoint = new ElementPoint();
            elementPoint.dNorth = bytesToDouble(valueBytes, offset);
            elementPoint.dEast = bytesToDouble(valueBytes, offset + 8);
            elementPoint.dHeight = bytesToDouble(valueBytes, offset + 16);
            addElementObject(elementPoint);
        }
        finish();
        bChange = false;
        return true;
    }

    public override bool isClosed()
    {
        return bClosed;
    }

    public override bool isFinished()
    {
        return bFinished;
    }
    /// <summary>
    /// Does not consult canFinished. The cache holds whatever getPolyline returns, which can be
    /// null.
    /// </summary>
    public override bool finish()
    {
        bFinished = true;

        calculateRange();
        entityPolyline = (EntityCadPolyline)getPolyline();

        return bFinished;
    }

    public override bool canFinished()
    {
        // At least two control points are required before the spline can be finished.
        return elementObjects.Count >= 2;
    }

    public override bool continueEdit()
    {
        // Dropping the cache keeps stale geometry from being drawn or queried while points change.
        entityPolyline = null;
        bFinished = false;
        return true;
    }

    public override void invert()
    {
    }

    public override eEntityType getEntityType()
    {
        return eEntityType.ENTITY_TYPE_CAD_BSPLINE;
    }

    public override bool isPointType()
    {
        return false;
    }

    public override double getLength(ElementPoint elementPoint)
    {
        if(entityPolyline == null)
        {
            return 0;
        }
        return entityPolyline.getLength(elementPoint);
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
        if(entityPolyline == null)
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
        // Prompts for the first point (第一点), then the next point (下一点) for every later one.
        switch (elementObjects.Count)
        {
            case 0:
                return "第一点";
            default:
                return "下一点";
        }
    }

    /// <summary>
    /// Rows are degree (阶数), planar length (平面长度) and vertex count (顶点数). Then each point gets a
    /// heading row (点 plus its 1-based number), followed by its north, east and height in the
    /// configured length unit without a suffix.
    /// </summary>
    public override List<tagValueItem> getEntityInfoItems()
    {
        List<tagValueItem> valueItems = new List<tagValueItem>();
        if (!isFinished())
        {
            return valueItems;
        }
        LengthUnitType nLengthUnitType = ConfigSystem.getInstance().getLenghtUnitType();
        tagValueItem valueItem = new tagValueItem();

        valueItem.strTitle = "阶数";
        valueItem.strValue = StringFunction.valueOf(getDegree());
        valueItems.Add(valueItem);

        valueItem = new tagValueItem();
        valueItem.strTitle = "平面长度";
        valueItem.strValue = StringFunction.valueOf(nLengthUnitType.getLength(getLength2D()))
            + nLengthUnitType.getUnit();
        valueItems.Add(valueItem);

        valueItem = new tagValueItem();
        valueItem.strTitle = "顶点数";
        valueItem.strValue = StringFunction.valueOf(size());
        valueItems.Add(valueItem);

        for (int i = 0; i < size(); i++)
        {
            valueItem = new tagValueItem();
            valueItem.strTitle = StringFunction.format("{0}{1:D}", "点", i + 1);
            valueItems.Add(valueItem);

            ElementPoint elementPoint = (ElementPoint)get(i);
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
        }
        return valueItems;
    }

    public override eElementType getCurElementType()
    {
        return eElementType.ELEMENT_TYPE_POINT;
    }

    public override void onDrawEdit(Graphics canvas, ScreenMapConvert mapConvert, Color drawPaint, ElementPoint curPoint)
    {
        // Preview: a temporary spline with the same degree, but not the closed flag, gets all
        // placed points plus the cursor and is finished so it has a polyline. If no polyline comes
        // back, its onDraw draws nothing.
        EntityCadBSpline egdeSpline = new EntityCadBSpline();
        egdeSpline.setDegree(getDegree());
        for (int i = 0; i < elementObjects.Count; i++)
        {
            egdeSpline.addElementObject(elementObjects[i]);
        }
        if (curPoint != null)
        {
            egdeSpline.addElementObject(curPoint);
        }
        egdeSpline.finish();
        egdeSpline.onDraw(canvas, mapConvert, drawPaint);
        base.onDrawEdit(canvas, mapConvert, drawPaint, curPoint);
    }

    public override void onDraw(Graphics canvas, ScreenMapConvert mapConvert, Color drawPaint, bool bSelected)
    {
        if(entityPolyline == null)
        {
            return;
        }
        Color drawColor = Color.Black;
        // The entity's own color is used unless it is transparent or the spline is selected. A
        // background-colored entity is drawn in the background's inverse color.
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
        // Passes degree, closed flag, all control points with height, and color to a DXF spline,
        // whose getPolyline does the approximation. Returns null while unfinished or when that
        // yields nothing.
        CDxfBSpline splineLines = new CDxfBSpline();
        splineLines.setDegree(getDegree());
        splineLines.close(isClosed());
        for (int i = 0; i < size(); i++)
        {
            ElementPoint elementPoint = ((ElementPoint)get(i));
            splineLines.add(elementPoint.dNorth, elementPoint.dEast, elementPoint.dHeight);
        }
        splineLines.setColor(getColor().ToArgb());
        CDxfPolyline polyline = splineLines.getPolyline();
        if (polyline == null)
        {
            return null;
        }
        return new EntityCadPolyline(polyline);
    }

    /// <summary>
    /// 求解线性方程
    /// </summary>
    protected double[] getSolveLinearEq(double[] mat, double[] val, int num)
    {
        // Solves the num × num tridiagonal system with 1 on both off-diagonals, 4 on the inner
        // diagonal, and mat[0] and mat[num*num−1] as the first and last diagonal entries; no other
        // entry of mat is read. The factor recurrence reduces the system to one equation for the
        // last unknown, then back substitution goes row by row. For num 2: m[1] = (mat[0]·val[1] −
        // val[0]) / (mat[0]·mat[3] − 1) and m[0] = val[1] − mat[3]·m[1]. Needs num ≥ 2.
        double[] factor = new double[num];
        factor[0] = num % 2 == 0 ? -1 : 1;
        factor[1] = -1 * factor[0] * mat[0];
        for (int i = 2; i < num; i++)
        {
            factor[i] = -4 * factor[i - 1] - factor[i - 2];
        }
        // d is the coefficient of the last unknown after elimination; when it is zero the result
        // is non-finite.
        double d = mat[num * num - 1] * factor[num - 1] + factor[num - 2];
        double[] m = new double[num];
        for (int i = 0; i < num; i++)
        {
            m[num - 1] += factor[i] * val[i];
        }
        m[num - 1] /= d;
        m[num - 2] = -1 * mat[num * num - 1] * m[num - 1] + val[num - 1];
        for (int j = num - 3; j > -1; j--)
        {
            // Row j+1 reads m[j] + 4·m[j+1] + m[j+2] = val[j+1], solved here for m[j].
            m[j] = val[j + 1] - m[j + 2] - 4 * m[j + 1];
        }
        return m;
    }

    public override ElementPoint selectNodePoint(double dMinN, double dMaxN, double dMinE, double dMaxE)
    {
        // Builds a fresh polyline rather than using the cache, and returns null while the spline
        // is unfinished.
        EntityCadPolyline polyline = (EntityCadPolyline)getPolyline();
        if (polyline == null)
        {
            return null;
        }
        return polyline.selectNodePoint(dMinN, dMaxN, dMinE, dMaxE);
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
        // Offsets the polyline approximation, so the result is a polyline, not a spline. Returns
        // null while the spline is unfinished.
        EntityCadPolyline polyline = (EntityCadPolyline)getPolyline();
        if (polyline == null)
        {
            return null;
        }
        return polyline.getOffsetEntity(offset);
    }
}
