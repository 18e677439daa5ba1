/*
 * Base for CAD entities. It holds an ordered element list, an own colour, a change flag and a
 * cached north/east/height bounding box. addElementObject is the gate for growing the list: it
 * checks the finished state, the element type the subclass expects next, a minimum length and a
 * repeat of the last element. When the subclass reports the entity as finished, autoFinished
 * recomputes the box. Range tests, the centre point and the size test all read that cached box.
 * The byte helpers give subclasses a shared encoding for their records.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using SharpMap.Geometries;

public abstract class EntityCadObject : EntityObject
{
    /// <summary>
    /// Transparent means the entity has no own colour, so subclasses draw with the caller's paint.
    /// </summary>
    protected Color nColor = Color.Transparent;
    /// <summary>
    /// Order matters: subclasses read elements by fixed index.
    /// </summary>
    protected List<ElementObject> elementObjects = new List<ElementObject>();

    /// <summary>
    /// Min bounds start at 1e10 and max bounds at -1e10, so the first Math.Min/Math.Max replaces
    /// them. Until a range is computed, the box is inverted, and isObjectInRange fails for any
    /// window inside ±1e10.
    /// </summary>
    protected double dMinNorth = 1e10;
    protected double dMaxNorth = -1e10;
    protected double dMinEast = 1e10;
    protected double dMaxEast = -1e10;
    protected double dMinHeight = 1e10;
    protected double dMaxHeight = -1e10;

    /// <summary>
    /// Set by setColor, addElementObject and back; cleared by setSaved and by subclasses after
    /// loading bytes.
    /// </summary>
    protected bool bChange = false;

    public Color getColor()
    {
        return nColor;
    }

    public void setColor(Color color)
    {
        nColor = color;
        bChange = true;
    }

    public bool isChange()
    {
        return bChange;
    }

    public void setSaved()
    {
        bChange = false;
    }

    public abstract bool isClosed();
    public abstract byte[] getValueBytes();
    public abstract bool setValueBytes(byte[] valueBytes);
    public abstract override bool StakeCalculate(double dNorth, double dEast, double dHeight, tagStakeResult stakeResult);
    public abstract EntityCadObject getPolyline();
    public abstract override ElementPoint selectNodePoint(double dMinN, double dMaxN, double dMinE, double dMaxE);


    /// <summary>
    /// An out-of-range index throws, as with any List indexer.
    /// </summary>
    public virtual ElementObject get(int index)
    {
        return elementObjects[index];
    }

    public virtual int size()
    {
        return elementObjects.Count;
    }

    public abstract bool isFinished();
    public abstract bool finish();

    /// <summary>
    /// Rejects the element if the entity is already finished, if its type differs from
    /// getCurElementType, if it is a length element under 0.0001, or if it equals the current last
    /// element. Only the immediately preceding element is compared, so non-adjacent repeats are
    /// accepted. On success it marks a change and lets autoFinished compute the range.
    /// </summary>
    public virtual bool addElementObject(ElementObject mObject)
    {
        if (isFinished())
        {
            return false;
        }
        if (getCurElementType() != mObject.getElementType())
        {
            return false;
        }
        if (mObject.getElementType() == eElementType.ELEMENT_TYPE_LENGTH)
        {
            if (((ElementLength)mObject).dLength < 0.0001)
            {
                return false;
            }
        }
        if (elementObjects.Count > 0)
        {
            if (mObject.equals(elementObjects[elementObjects.Count - 1]))
            {
                return false;
            }
        }
        elementObjects.Add(mObject);
        bChange = true;
        autoFinished();
        return true;
    }

    /// <summary>
    /// Recomputes the box only at the moment the entity is finished.
    /// </summary>
    protected virtual void autoFinished()
    {
        if (isFinished())
        {
            calculateRange();
        }
    }

    public abstract bool continueEdit();

    public abstract void invert();

    public abstract EntityCadObject getOffsetEntity(double offset);

    /// <summary>
    /// Intersects through the polyline form of this entity; an LW polyline is converted one step
    /// further. An empty list is returned when either conversion yields null.
    /// </summary>
    public virtual List<ElementPoint> getIntersectPoints(EntityCadObject cadObject)
    {
        EntityCadPolyline plineObject = (EntityCadPolyline)getPolyline();
        if (plineObject == null)
        {
            return new List<ElementPoint>();
        }
        if (plineObject is EntityCadLWPolyline)
        {
            plineObject = (EntityCadPolyline)plineObject.getPolyline();
        }
        if (plineObject == null)
        {
            return new List<ElementPoint>();
        }
        return plineObject.getIntersectPoints(cadObject);
    }

    public virtual EntityCadObject getCadObject()
    {
        return this;
    }

    /// <summary>
    /// Boxes overlap unless one lies wholly past the other. Touching edges count as overlap: a box
    /// with max north 5 meets a window whose min north is 5.
    /// </summary>
    public override bool isObjectInRange(double dMinN, double dMaxN, double dMinE, double dMaxE)
    {
        if (dMaxNorth < dMinN || dMinNorth > dMaxN || dMaxEast < dMinE || dMinEast > dMaxE)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Takes the middle of the cached box. With the untouched sentinels, each coordinate is (1e10 −
    /// 1e10) / 2 = 0.
    /// </summary>
    public override ElementPoint getCentrePoint()
    {
        ElementPoint elementPoint = new ElementPoint();
        elementPoint.dNorth = (dMaxNorth + dMinNorth) / 2;
        elementPoint.dEast = (dMaxEast + dMinEast) / 2;
        elementPoint.dHeight = (dMaxHeight + dMinHeight) / 2;
        return elementPoint;
    }

    /// <summary>
    /// Compares the larger of the north and east extents with displaySize; height is ignored.
    /// </summary>
    public virtual bool isObjectSmall(double displaySize)
    {
        return Math.Max(dMaxNorth - dMinNorth, dMaxEast - dMinEast) < displaySize;
    }

    public virtual bool canFinished()
    {
        return isFinished();
    }

    /// <summary>
    /// Removes the last element and marks a change; returns false when the list is empty.
    /// </summary>
    public virtual bool back()
    {
        if (elementObjects.Count <= 0)
        {
            return false;
        }
        elementObjects.RemoveAt(elementObjects.Count - 1);
        bChange = true;
        return true;
    }

    public void CoordinateConvertToProject(CCoordinateConvert coordinateConvert)
    {
    }

    /// <summary>
    /// Marks each point element with an 8-pixel orange disc and a 2-pixel red centre at its screen
    /// position, then draws the entity itself once it is finished.
    /// </summary>
    public virtual void onDrawEdit(System.Drawing.Graphics canvas, ScreenMapConvert mapConvert, Color drawPaint, ElementPoint curPoint)
    {
        for (int index = 0; index < elementObjects.Count; index++)
        {
            if (elementObjects[index].getElementType() == eElementType.ELEMENT_TYPE_POINT)
            {
                ElementPoint pnt = (ElementPoint)elementObjects[index];
                double[] mTar = new double[2];
                mTar[0] = pnt.dNorth;
                mTar[1] = pnt.dEast;
                float[] mRes = mapConvert.SurveyToScreen(mTar);
                canvas.FillEllipse(new SolidBrush(Color.FromArgb(255, 153, 0)), mRes[0] - 4, mRes[1] - 4, 8, 8);
                canvas.FillEllipse(new SolidBrush(Color.Red), mRes[0] - 1, mRes[1] - 1, 2, 2);
            }
        }
        if (isFinished())
        {
            onDraw(canvas, mapConvert, drawPaint);
        }
    }

    public abstract override void onDraw(System.Drawing.Graphics canvas, ScreenMapConvert mapConvert, Color drawPaint, bool bSelected);

    public override void onDrawSelected(System.Drawing.Graphics canvas, ScreenMapConvert mapConvert, Color drawPaint)
    {
        onDraw(canvas, mapConvert, drawPaint, true);
    }

    /// <summary>
    /// bGetRange false means the caller's range is still empty, so this entity's box overwrites it;
    /// true merges the two boxes. An unfinished entity passes the flag through unchanged, so
    /// callers can chain calls starting from false and feed each result into the next.
    /// </summary>
    public override bool getRange(Range3D range, bool bGetRange)
    {
        if (!isFinished())
        {
            return bGetRange;
        }
        if (!bGetRange)
        {
            range.dMinN[0] = dMinNorth;
            range.dMinE[0] = dMinEast;
            range.dMinH[0] = dMinHeight;
            range.dMaxN[0] = dMaxNorth;
            range.dMaxE[0] = dMaxEast;
            range.dMaxH[0] = dMaxHeight;
        }
        else
        {
            range.dMinN[0] = Math.Min(range.dMinN[0], dMinNorth);
            range.dMaxN[0] = Math.Max(range.dMaxN[0], dMaxNorth);
            range.dMinE[0] = Math.Min(range.dMinE[0], dMinEast);
            range.dMaxE[0] = Math.Max(range.dMaxE[0], dMaxEast);
            range.dMinH[0] = Math.Min(range.dMinH[0], dMinHeight);
            range.dMaxH[0] = Math.Max(range.dMaxH[0], dMaxHeight);
        }
        return true;
    }

    /// <summary>
    /// Same chaining rule as the Range3D overload, in north and east only.
    /// </summary>
    public override bool getRange(double[] dMinN, double[] dMaxN, double[] dMinE, double[] dMaxE, bool bGetRange)
    {
        if (!isFinished())
        {
            return bGetRange;
        }
        if (!bGetRange)
        {
            dMinN[0] = dMinNorth;
            dMinE[0] = dMinEast;
            dMaxN[0] = dMaxNorth;
            dMaxE[0] = dMaxEast;
        }
        else
        {
            dMinN[0] = Math.Min(dMinN[0], dMinNorth);
            dMaxN[0] = Math.Max(dMaxN[0], dMaxNorth);
            dMinE[0] = Math.Min(dMinE[0], dMinEast);
            dMaxE[0] = Math.Max(dMaxE[0], dMaxEast);
        }
        return true;
    }

    /// <summary>
    /// Resets the sentinels, then folds only point elements into the box; other element types are
    /// skipped. If there are no points, the sentinels remain.
    /// </summary>
    protected virtual void calculateRange()
    {
        if (!isFinished())
        {
            return;
        }
        dMaxNorth = dMaxEast = dMaxHeight = -1e10;
        dMinNorth = dMinEast = dMinHeight = 1e10;
        for (int i = 0; i < elementObjects.Count; i++)
        {
            if (elementObjects[i].getElementType() != eElementType.ELEMENT_TYPE_POINT)
            {
                continue;
            }
            ElementPoint point = (ElementPoint)elementObjects[i];
            dMinNorth = Math.Min(dMinNorth, point.dNorth);
            dMaxNorth = Math.Max(dMaxNorth, point.dNorth);
            dMinEast = Math.Min(dMinEast, point.dEast);
            dMaxEast = Math.Max(dMaxEast, point.dEast);
            dMinHeight = Math.Min(dMinHeight, point.dHeight);
            dMaxHeight = Math.Max(dMaxHeight, point.dHeight);
        }
    }

    public abstract int getDrawableId();
    public abstract string getElementTitle();
    public abstract List<tagValueItem> getEntityInfoItems();
    public abstract eElementType getCurElementType();


    /// <summary>
    /// Writes the least significant byte first: 0x01020304 becomes 04 03 02 01.
    /// </summary>
    protected bool intToBytes(int value, byte[] bytes, int index)
    {
        bytes[index] = (byte)(value & 0xFF);
        bytes[index + 1] = (byte)((value >> 8) & 0xFF);
        bytes[index + 2] = (byte)((value >> 16) & 0xFF);
        bytes[index + 3] = (byte)((value >> 24) & 0xFF);
        return true;
    }

    /// <summary>
    /// Reads four bytes least significant first, matching intToBytes on any platform: 10 00 00 00
    /// gives 16.
    /// </summary>
    public int bytesToInt(byte[] bytes, int index)
    {
        int value = 0;
        value = (int)((bytes[index] & 0xFF)
                | ((bytes[index + 1] & 0xFF) << 8)
                | ((bytes[index + 2] & 0xFF) << 16)
                | ((bytes[index + 3] & 0xFF) << 24));
        return value;
    }

    /// <summary>
    /// Copies the eight bytes of BitConverter.GetBytes, which are in platform byte order.
    /// bytesToDouble reads back in the same order, and the target needs eight free bytes from
    /// index.
    /// </summary>
    protected bool doubleToBytes(double value, byte[] bytes, int index)
    {
        byte[] b = BitConverter.GetBytes(value);
        bytes[index] = b[0];
        bytes[index + 1] = b[1];
        bytes[index + 2] = b[2];
        bytes[index + 3] = b[3];
        bytes[index + 4] = b[4];
        bytes[index + 5] = b[5];
        bytes[index + 6] = b[6];
        bytes[index + 7] = b[7];
        return true;
    }

    public double bytesToDouble(byte[] bytes, int index)
    {
        return BitConverter.ToDouble(bytes, index);
    }
}
