/*
 * Holds one layer's CAD entities together with its name, color, visibility and selectability, and
 * answers drawing, range and hit-test requests for them. Entities are stored in insertion order,
 * but lists and picks read them newest first. A hidden layer draws nothing and gives no range, and
 * a layer that is not selectable returns no picks and refuses removals. Drawing samples the list
 * in strides and stops after 501 entities per call.
 */
using System;
using System.Collections.Generic;

using System.Drawing;

using SharpMap.Geometries;

public class DxfLayer : LayerObject
{
    private List<EntityCadObject> mEntityObjects = new List<EntityCadObject>();
    /// <summary>
    /// Entities taken out by removeEntityObject are collected here for callers of getRemoveObjects;
    /// nothing in this class empties it.
    /// </summary>
    private List<EntityCadObject> mRemoveObjects = new List<EntityCadObject>();

    private string strLayerName = "";
    private Color nLayerColor = Color.Black;

    private long nLayerID = -1;

    private bool bDisplay = true;
    private bool bSelectable = true;

    public static int LINE_STYLE_SOLID = 1;
    public static int LINE_STYLE_DOTTED = 2;
    /// <summary>
    /// Only stored and returned; onDraw here does not read it.
    /// </summary>
    private int nLineStyle = LINE_STYLE_SOLID;

    public void setLayerName(String strName)
    {
        strLayerName = strName;
    }

    /// <summary>
    /// An unset or empty name is reported as "0".
    /// </summary>
    public override String getLayerName()
    {
        if (string.IsNullOrEmpty(strLayerName))
        {
            return "0";
        }

        return strLayerName;
    }

    public void setLayerColor(Color color)
    {
        nLayerColor = color;
    }

    public override Color getLayerColor()
    {
        return nLayerColor;
    }

    public void setLayerId(long layerId)
    {
        nLayerID = layerId;
    }

    public long getLayerID()
    {
        return nLayerID;
    }

    public void setVisible(bool bEnable)
    {
        bDisplay = bEnable;
    }

    public bool isVisible()
    {
        return bDisplay;
    }

    public void setSelectable(bool bEnable)
    {
        bSelectable = bEnable;
    }

    public bool isSelectable()
    {
        return bSelectable;
    }

    public void setLineStyle(int nStyle)
    {
        nLineStyle = nStyle;
    }

    public int getLineStyle()
    {
        return nLineStyle;
    }

    public int size()
    {
        return mEntityObjects.Count;
    }

    public EntityCadObject get(int index)
    {
        return mEntityObjects[index];
    }

    /// <summary>
    /// Returns null when the layer is empty, hidden or not selectable; otherwise returns a new list
    /// with the newest entity first.
    /// </summary>
    public List<EntityObject> getAllEntities()
    {
        if (mEntityObjects.Count <= 0 || bSelectable == false || bDisplay == false)
        {
            return null;
        }

        List<EntityObject> arrayList = new List<EntityObject>();

        for (int i = mEntityObjects.Count - 1; i >= 0; i--)
        {
            arrayList.Add(mEntityObjects[i]);
        }

        return arrayList;
    }

    /// <summary>
    /// Stores what getCadObject returns rather than mObject itself, and silently drops a null
    /// result.
    /// </summary>
    public void addEntityObject(EntityCadObject mObject)
    {
        EntityCadObject mChangedObject = mObject.getCadObject();

        if (mChangedObject != null)
        {
            mEntityObjects.Add(mChangedObject);
        }
    }

    /// <summary>
    /// Linear scan comparing with ==, returning true on the first match.
    /// </summary>
    public bool objectInLayer(EntityObject entityObject)
    {
        for (int i = 0; i < mEntityObjects.Count; i++)
        {
            if (entityObject == mEntityObjects[i])
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Does nothing on a layer that is not selectable. List.Remove drops only the first occurrence,
    /// and the object is recorded in mRemoveObjects whether or not it was found.
    /// </summary>
    public void removeEntityObject(EntityCadObject mObject)
    {
        if (!bSelectable)
        {
            return;
        }

        mEntityObjects.Remove(mObject);
        mRemoveObjects.Add(mObject);
    }

    public List<EntityCadObject> getRemoveObjects()
    {
        return mRemoveObjects;
    }

    public ElementPoint selectNodePoint(double dMinN, double dMaxN, double dMinE, double dMaxE)
    {
        if (mEntityObjects.Count <= 0 || bSelectable == false || bDisplay == false)
        {
            return null;
        }

        ElementPoint elementPoint = null;

        for (int i = mEntityObjects.Count - 1; i >= 0; i--)
        {
            elementPoint = mEntityObjects[i].selectNodePoint(dMinN, dMaxN, dMinE, dMaxE);
            if (elementPoint != null)
            {
                return elementPoint;
            }
        }

        return null;
    }

    /// <summary>
    /// Returns the newest entity hit by the pick rectangle. Each candidate must first pass
    /// isObjectInRange, after which a point-type entity counts as hit. The exception is text not at
    /// direction 0, which, like every non-point entity, must also pass isSelectObject against the
    /// rectangle polygon.
    /// </summary>
    public override EntityObject selectEntity(double dMinN, double dMaxN, double dMinE, double dMaxE)
    {
        if (mEntityObjects.Count <= 0 || bSelectable == false || bDisplay == false)
        {
            return null;
        }

        // The WKT ring lists the four corners with north before east and repeats the first corner
        // to close the polygon; if parsing yields null, nothing is selected.
        Geometry geo = Geometry.GeomFromText("POLYGON((" + StringFunction.valueOf(dMinN) + " " + StringFunction.valueOf(dMinE) + "," + StringFunction.valueOf(dMaxN) + " " + StringFunction.valueOf(dMinE) + "," + StringFunction.valueOf(dMaxN) + " " + StringFunction.valueOf(dMaxE) + "," + StringFunction.valueOf(dMinN) + " " + StringFunction.valueOf(dMaxE) + "," + StringFunction.valueOf(dMinN) + " " + StringFunction.valueOf(dMinE) + "))");

        if (geo == null)
        {
            return null;
        }

        EntityObject mEntityObject = null;

        for (int i = mEntityObjects.Count - 1; i >= 0; i--)
        {
            mEntityObject = mEntityObjects[i];

            if (mEntityObject.isObjectInRange(dMinN, dMaxN, dMinE, dMaxE))
            {
                if (mEntityObject.isPointType())
                {
                    if (mEntityObject is EntityCadText)
                    {
                        EntityCadText mEntityCadText = (EntityCadText)mEntityObject;
                        if (mEntityCadText.isDirection0())
                        {
                            return mEntityObject;
                        }
                        else if (mEntityCadText.isSelectObject(geo))
                        {
                            return mEntityObject;
                        }
                    }
                    else
                    {
                        return mEntityObject;
                    }
                }
                else if (mEntityObject.isSelectObject(geo))
                {
                    return mEntityObject;
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Collects every hit, newest first, with this layer attached. Unlike selectEntity it does not
    /// check bDisplay, and text gets no special case: any point-type entity inside the range is
    /// taken.
    /// </summary>
    public override List<SelectedObject> selectEntityList(double dMinN, double dMaxN, double dMinE, double dMaxE)
    {
        if (mEntityObjects.Count <= 0 || bSelectable == false)
        {
            return null;
        }

        Geometry geo = Geometry.GeomFromText("POLYGON((" + StringFunction.valueOf(dMinN) + " " + StringFunction.valueOf(dMinE) + "," + StringFunction.valueOf(dMaxN) + " " + StringFunction.valueOf(dMinE) + "," + StringFunction.valueOf(dMaxN) + " " + StringFunction.valueOf(dMaxE) + "," + StringFunction.valueOf(dMinN) + " " + StringFunction.valueOf(dMaxE) + "," + StringFunction.valueOf(dMinN) + " " + StringFunction.valueOf(dMinE) + "))");

        if (geo == null)
        {
            return null;
        }

        List<SelectedObject> selectList = new List<SelectedObject>();
        EntityObject mEntityObject = null;

        for (int i = mEntityObjects.Count - 1; i >= 0; i--)
        {
            mEntityObject = mEntityObjects[i];

            if (mEntityObject.isObjectInRange(dMinN, dMaxN, dMinE, dMaxE))
            {
                if (mEntityObject.isPointType())
                {
                    SelectedObject mSelect = new SelectedObject();

                    mSelect.layerObject = this;
                    mSelect.entityObject = mEntityObject;

                    selectList.Add(mSelect);
                }
                else if (mEntityObject.isSelectObject(geo))
                {
                    SelectedObject mSelect = new SelectedObject();

                    mSelect.layerObject = this;
                    mSelect.entityObject = mEntityObject;

                    selectList.Add(mSelect);
                }
            }
        }

        return selectList;
    }

    public override void onDraw(Graphics canvas, ScreenMapConvert mapConvert, double[] dSurveyRect)
    {
        if (bDisplay == false)
        {
            return;
        }

        // size is one fiftieth of the span between dSurveyRect[1] and dSurveyRect[3], and serves
        // as the threshold for isObjectSmall.
        double size = (dSurveyRect[3] - dSurveyRect[1]) / 50;
        int nDrawCount = 0;

        int nMaxDrawCount = 500;

        // mSurplus is the stride, count/500 rounded up. With 1200 entities it is 3, so pass 0
        // visits 0, 3, 6 and so on, and pass 1 visits 1, 4, 7, spreading the drawn entities over
        // the whole list. An empty list gives no passes.
        int mSurplus = (mEntityObjects.Count + nMaxDrawCount - 1) / nMaxDrawCount;

        for (int j = 0; j < mSurplus; j++)
        {
            for (int i = j; i < mEntityObjects.Count; i += mSurplus)
            {
                EntityCadObject mEntityObject = mEntityObjects[i];

                if (mEntityObject.isObjectInRange(dSurveyRect[0], dSurveyRect[2], dSurveyRect[1], dSurveyRect[3]))
                {
                    // The first three in-range entities are drawn even if small; after that, small
                    // ones are skipped and do not count.
                    if (nDrawCount > 2 && mEntityObject.isObjectSmall(size))
                    {
                        continue;
                    }

                    nDrawCount++;
                    // At most 501 entities are drawn. Once the count passes that, each remaining
                    // pass breaks at its first in-range entity that is not skipped as small.
                    if (nDrawCount > nMaxDrawCount + 1)
                    {
                        break;
                    }
                    mEntityObject.onDraw(canvas, mapConvert, nLayerColor);
                }
            }
        }
    }

    public override eMapDataType getMapDataType()
    {
        return eMapDataType.DATA_TYPE_LAYER_DXF;
    }

    public override bool isBackgroundLayer()
    {
        return false;
    }

    public override bool getRange(double[] dMinN, double[] dMaxN, double[] dMinE, double[] dMaxE, bool bGetRange)
    {
        // A hidden layer leaves the bounds and the flag untouched.
        if (bDisplay == false)
        {
            return bGetRange;
        }

        for (int i = 0; i < mEntityObjects.Count; i++)
        {
            bGetRange = mEntityObjects[i].getRange(dMinN, dMaxN, dMinE, dMaxE, bGetRange);
        }

        return bGetRange;
    }

    public override bool getRange(Range3D range, bool bGetRange)
    {
        if (bDisplay == false)
        {
            return bGetRange;
        }

        for (int i = 0; i < mEntityObjects.Count; i++)
        {
            bGetRange = mEntityObjects[i].getRange(range, bGetRange);
        }

        return bGetRange;
    }
}
