/*
 * Holds an ordered list of DXF layers, fills it by importing a CAD file, and passes drawing, range
 * and hit-test calls on to those layers. importDxf reads each layer and entity from a CDxfReader
 * and wraps every entity in its EntityCad type. It keeps only finished entities that lie inside
 * the file's own range, and appends each layer that ends up non-empty. Drawing walks the list from
 * first to last, while single picks walk it from last to first, so the layer drawn on top is tried
 * first. When mOnlyDispalyLayer is set, onDraw, selectEntity and selectEntityList use only that
 * layer; clear resets it together with the list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

public class DxfFileLayer
{
    /// <summary>
    /// Drops the display-only filter as well as every layer, so later draws and picks again cover
    /// all layers added afterwards.
    /// </summary>
    public void clear()
    {
        mOnlyDispalyLayer = null;

        mLayerManage.Clear();
    }

    public int size()
    {
        return mLayerManage.Count;
    }

    public DxfLayer getLayer(int index)
    {
        return mLayerManage[index];
    }

    /// <summary>
    /// Linear scan that returns the first layer whose ID matches, or null when none does; importDxf
    /// sets no ID, so its layers keep the DxfLayer default of -1.
    /// </summary>
    public DxfLayer getLayerById(long layerId)
    {
        foreach (DxfLayer layer in mLayerManage)
        {
            if (layer.getLayerID() == layerId)
            {
                return layer;
            }
        }

        return null;
    }

    /// <summary>
    /// Appends to the end, which puts the layer on top in drawing order; a layer added twice
    /// appears twice, and the result is always true.
    /// </summary>
    public virtual bool addLayer(DxfLayer dxfLayer)
    {
        mLayerManage.Add(dxfLayer);
        return true;
    }

    /// <summary>
    /// Collects entities from the last layer to the first, and each DxfLayer already lists its own
    /// entities newest first. A layer that is empty, hidden or not selectable returns null and adds
    /// nothing, and the display-only filter is not applied here.
    /// </summary>
    public List<EntityObject> getAllEntities()
    {
        List<EntityObject> allList = new List<EntityObject>();

        for (int i = mLayerManage.Count - 1; i >= 0; i--)
        {
            List<EntityObject> list = mLayerManage[i].getAllEntities();

            if (list != null && list.Count > 0)
            {
                allList.AddRange(list);
            }
        }

        return allList;
    }

    /// <summary>
    /// Finds a node near a screen click using a square pick box that reaches one twentieth of the
    /// screen width on each side of the point, e.g. an 800-pixel-wide screen gives nOffset 40 and
    /// an 80-pixel box. Returns null without a converter. Layers are searched from the top down and
    /// the first node found wins; every layer is searched, whatever mOnlyDispalyLayer holds.
    /// </summary>
    public ElementPoint selectNodePoint(Point point, ScreenMapConvert screenMapConvert)
    {
        if (screenMapConvert != null)
        {
            screenMapConvert.getScreenRect();
        }
        else
        {
            return null;
        }

        double dMaxE = 0, dMinE = 0, dMaxN = 0, dMinN = 0;

        float nOffset = screenMapConvert.getScreenRect().Width / 20.0f;

        // Two opposite corners of the screen box are mapped to survey coordinates, giving the east
        // and north bounds handed to the layers.
        screenMapConvert.ScreenToSurvey(point.X - nOffset, point.Y - nOffset, out dMinE, out dMinN);
        screenMapConvert.ScreenToSurvey(point.X + nOffset, point.Y + nOffset, out dMaxE, out dMaxN);

        ElementPoint selectObject = null;

        for (int i = mLayerManage.Count - 1; i >= 0; i--)
        {
            selectObject = mLayerManage[i].selectNodePoint(dMaxE, dMinE, dMinN, dMaxN);

            if (selectObject != null)
            {
                return selectObject;
            }
        }

        return null;
    }

    /// <summary>
    /// Uses the same pick box as selectNodePoint, but when a display-only layer is set only that
    /// layer is tried. The first entity found, searching from the top layer down, is returned
    /// paired with its layer so the caller knows which layer owns it; null when there is no
    /// converter or nothing is hit.
    /// </summary>
    public SelectedObject selectEntity(Point point, ScreenMapConvert screenMapConvert)
    {
        if (screenMapConvert != null)
        {
            screenMapConvert.getScreenRect();
        }
        else
        {
            return null;
        }

        double dMaxE = 0, dMinE = 0, dMaxN = 0, dMinN = 0;

        float nOffset = screenMapConvert.getScreenRect().Width / 20.0f;

        screenMapConvert.ScreenToSurvey(point.X - nOffset, point.Y - nOffset, out dMinE, out dMinN);
        screenMapConvert.ScreenToSurvey(point.X + nOffset, point.Y + nOffset, out dMaxE, out dMaxN);

        EntityObject selectObject = null;

        for (int i = mLayerManage.Count - 1; i >= 0; i--)
        {
            if (mOnlyDispalyLayer == null || mLayerManage[i] == mOnlyDispalyLayer)
            {
                selectObject = mLayerManage[i].selectEntity(dMaxE, dMinE, dMinN, dMaxN);
                if (selectObject != null)
                {
                    SelectedObject mSelect = new SelectedObject();

                    mSelect.layerObject = mLayerManage[i];
                    mSelect.entityObject = selectObject;

                    return mSelect;
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Selects every entity inside a dragged rectangle across all eligible layers, bottom layer
    /// first. Returns null only when no converter is given; otherwise returns a list, possibly
    /// empty.
    /// </summary>
    public List<SelectedObject> selectEntityList(Point StartPt, Point EndPt, ScreenMapConvert screenMapConvert)
    {
        if (screenMapConvert != null)
        {
            screenMapConvert.getScreenRect();
        }
        else
        {
            return null;
        }

        double dMaxE = 0, dMinE = 0, dMaxN = 0, dMinN = 0;

        float size = screenMapConvert.getScreenRect().Width / 20.0f;

        // A drag narrower than size on an axis is widened to 2*size pixels: with size 40, X from
        // 100 to 110 becomes 60 to 140, so a near-click still covers a usable area. Point is a
        // struct, so the caller's points are unchanged.
        if (Math.Abs(StartPt.X - EndPt.X) < size)
        {
            StartPt.X -= (int)size;
            EndPt.X = (int)(StartPt.X + size * 2);
        }

        if (Math.Abs(StartPt.Y - EndPt.Y) < size)
        {
            StartPt.Y -= (int)size;
            EndPt.Y = (int)(StartPt.Y + size * 2);
        }

        // Min and max are taken per axis so the rectangle comes out the same whichever way the
        // user dragged.
        screenMapConvert.ScreenToSurvey(Math.Min(StartPt.X, EndPt.X), Math.Min(StartPt.Y, EndPt.Y), out dMinE, out dMinN);
        screenMapConvert.ScreenToSurvey(Math.Max(StartPt.X, EndPt.X), Math.Max(StartPt.Y, EndPt.Y), out dMaxE, out dMaxN);

        List<SelectedObject> selectList = new List<SelectedObject>();
        List<SelectedObject> layerSelectList = null;

        for (int i = 0; i < mLayerManage.Count; i++)
        {
            if (mOnlyDispalyLayer == null || mLayerManage[i] == mOnlyDispalyLayer)
            {
                layerSelectList = mLayerManage[i].selectEntityList(dMaxE, dMinE, dMinN, dMaxN);
                // A layer returns null when it is empty or not selectable, or when its query
                // polygon cannot be built; such layers are skipped.
                if (layerSelectList != null)
                {
                    selectList.AddRange(layerSelectList);
                }
            }
        }

        return selectList;
    }

    /// <summary>
    /// Layers are drawn in list order, so later layers paint over earlier ones.
    /// </summary>
    public void onDraw(Graphics canvas, ScreenMapConvert mapConvert, double[] dSurveyRect)
    {
        for (int i = 0; i < mLayerManage.Count; i++)
        {
            if (mOnlyDispalyLayer == null || mLayerManage[i] == mOnlyDispalyLayer)
            {
                mLayerManage[i].onDraw(canvas, mapConvert, dSurveyRect);
            }
        }
    }

    /// <summary>
    /// Passes the found-range flag through every layer in turn, so each layer sees whether a range
    /// was already found before it. The arrays are handed on unchanged for the layers to update,
    /// and the flag returned is the one the last layer returned.
    /// </summary>
    public bool getRange(double[] dMinN, double[] dMaxN, double[] dMinE, double[] dMaxE, bool bGetRange)
    {
        for (int i = 0; i < mLayerManage.Count; i++)
        {
            bGetRange = mLayerManage[i].getRange(dMinN, dMaxN, dMinE, dMaxE, bGetRange);
        }

        return bGetRange;
    }

    /// <summary>
    /// Same accumulation as the array overload, with the bounds held in one Range3D.
    /// </summary>
    public bool getRange(Range3D range, bool bGetRange)
    {
        for (int i = 0; i < mLayerManage.Count; i++)
        {
            bGetRange = mLayerManage[i].getRange(range, bGetRange);
        }

        return bGetRange;
    }

    /// <summary>
    /// Builds layers from a CAD file and appends them after any layers already held. The extension
    /// test runs on an upper-cased name, so .dxf and .DXF both select the DXF reader.
    /// </summary>
    public bool importDxf(string strFileName, OnProgressUpdateListener listener)
    {
        if (listener != null)
        {
            listener.onProgressUpdate("开始导入!");
        }

        CCadReader cadReader = null;

        strFileName = strFileName.ToUpper();

        if (strFileName.EndsWith(".DXF"))
        {
            cadReader = new CDxfReader();
        }
        else if (strFileName.EndsWith(".DWG"))
        {

        }

        // If no reader was chosen or loading fails, the listener gets a failure message and a
        // finish call, and false is returned.
        if (cadReader == null || cadReader.loadFile(strFileName) == false)
        {
            if (listener != null)
            {
                listener.onProgressUpdate("数据文件解析失败!");
                listener.onProgressFinish();
            }

            return false;
        }

        double dMinE = 0, dMinN = 0, dMaxE = 0, dMaxN = 0;

        // When the reader reports a range, entities lying outside it are dropped below; otherwise
        // every finished entity is kept.
        bool bHaveRange = cadReader.getRange(out dMinE, out dMinN, out dMaxE, out dMaxN);
        bool bSucceed = false;

        for (int i = 0; i < cadReader.size(); i++)
        {
            CDxfLayer cDxfLayer = cadReader.get(i);

            DxfLayer dxfLayer = new DxfLayer();

            // Layer names are decoded with the system's default encoding, so names in the local
            // multi-byte encoding keep their characters.
            dxfLayer.setLayerName(System.Text.Encoding.Default.GetString(cDxfLayer.getName()));
            // The reader's color integer is read as packed 32-bit ARGB, so its top byte becomes
            // the alpha of the layer color.
            dxfLayer.setLayerColor(Color.FromArgb(cDxfLayer.getColor()));

            for (int k = 0; k < cDxfLayer.size(); k++)
            {
                eDxfEntityType nEntityType = cDxfLayer.getEntityType(k);

                // Each listed entity type is read into its matching reader object and wrapped. If
                // the read fails or the type is not listed, mEntityObject stays null and the
                // entity is skipped.
                EntityCadObject mEntityObject = null;

                switch (nEntityType)
                {
                    case eDxfEntityType.DXF_TYPE_POINT:
                        {
                            CDxfPoint cDxfPoint = new CDxfPoint();

                            if (cDxfLayer.get(k, cDxfPoint))
                            {
                                mEntityObject = new EntityCadPoint(cDxfPoint);
                            }
                            break;
                        }
                    case eDxfEntityType.DXF_TYPE_POLYLINE:
                        {
                            CDxfPolyline cDxfPolyline = new CDxfPolyline();

                            if (cDxfLayer.get(k, cDxfPolyline))
                            {
                                mEntityObject = new EntityCadPolyline(cDxfPolyline);
                            }
                            break;
                        }
                    case eDxfEntityType.DXF_TYPE_LWPOLYLINE:
                        {
                            CDxfLWPolyline cDxfLWPolyline = new CDxfLWPolyline();

                            if (cDxfLayer.get(k, cDxfLWPolyline))
                            {
                                mEntityObject = new EntityCadLWPolyline(cDxfLWPolyline);
                            }
                            break;
                        }
                    case eDxfEntityType.DXF_TYPE_LINE:
                        {
                            CDxfLine cDxfLine = new CDxfLine();

                            if (cDxfLayer.get(k, cDxfLine))
                            {
                                mEntityObject = new EntityCadLine(cDxfLine);
                            }
                            break;
                        }
                    case eDxfEntityType.DXF_TYPE_XLINE:
                        {
                            CDxfXLine cDxfXLine = new CDxfXLine();

                            if (cDxfLayer.get(k, cDxfXLine))
                            {
                                mEntityObject = new EntityCadXLine(cDxfXLine);
                            }
                            break;
                        }
                    case eDxfEntityType.DXF_TYPE_RAY:
                        {
                            CDxfRay cDxfRay = new CDxfRay();

                            if (cDxfLayer.get(k, cDxfRay))
                            {
                                mEntityObject = new EntityCadRay(cDxfRay);
                            }
                            break;
                        }
                    case eDxfEntityType.DXF_TYPE_POLYGON:
                        {
                            CDxfPolygon cDxfPolygon = new CDxfPolygon();

                            if (cDxfLayer.get(k, cDxfPolygon))
                            {
                                mEntityObject = new EntityCadPolygon(cDxfPolygon);
                            }
                            break;
                        }
                    case eDxfEntityType.DXF_TYPE_ARC:
                        {
                            CDxfArc cDxfArc = new CDxfArc();

                            if (cDxfLayer.get(k, cDxfArc))
                            {
                                mEntityObject = new EntityCadArc(cDxfArc);
                            }
                            break;
                        }
                    case eDxfEntityType.DXF_TYPE_CIRCLE:
                        {
                            CDxfCircle cDxfCircle = new CDxfCircle();

                            if (cDxfLayer.get(k, cDxfCircle))
                            {
                                mEntityObject = new EntityCadCircle(cDxfCircle);
                            }
                            break;
                        }
                    case eDxfEntityType.DXF_TYPE_TEXT:
                        {
                            CDxfText cDxfText = new CDxfText();

                            if (cDxfLayer.get(k, cDxfText))
                            {
                                mEntityObject = new EntityCadText(cDxfText);
                            }
                            break;
                        }
                    case eDxfEntityType.DXF_TYPE_MTEXT:
                        {
                            CDxfMText mCadMText = new CDxfMText();

                            if (cDxfLayer.get(k, mCadMText))
                            {
                                mEntityObject = new EntityCadMText(mCadMText);
                            }
                            break;
                        }
                    case eDxfEntityType.DXF_TYPE_ELLIPSE:
                        {
                            CDxfEllipse cDxfEllipse = new CDxfEllipse();

                            if (cDxfLayer.get(k, cDxfEllipse))
                            {
                                mEntityObject = new EntityCadEllipse(cDxfEllipse);
                            }
                            break;
                        }
                    case eDxfEntityType.DXF_TYPE_BSPLINE:
                        {
                            CDxfBSpline cDxfBSpline = new CDxfBSpline();

                            if (cDxfLayer.get(k, cDxfBSpline))
                            {
                                mEntityObject = new EntityCadBSpline(cDxfBSpline);
                            }
                            break;
                        }
                    case eDxfEntityType.DXF_TYPE_SPLINE:
                        {
                            CDxfSpline cDxfSpline = new CDxfSpline();

                            if (cDxfLayer.get(k, cDxfSpline))
                            {
                                mEntityObject = new EntityCadSpline(cDxfSpline);
                            }
                            break;
                        }
                    default:
                        break;
                }

                // Only entities reporting isFinished are kept, and addEntityObject stores what
                // getCadObject returns, not the wrapper itself.
                if (mEntityObject != null && mEntityObject.isFinished())
                {
                    if (bHaveRange)
                    {
                        if (mEntityObject.isObjectInRange(dMinE, dMaxE, dMinN, dMaxN))
                        {
                            dxfLayer.addEntityObject(mEntityObject);
                        }
                    }
                    else
                    {
                        dxfLayer.addEntityObject(mEntityObject);
                    }
                }
            }

            // Empty layers are never added; a single non-empty layer is enough for the success
            // message.
            if (dxfLayer.size() > 0)
            {
                bSucceed = true;
                addLayer(dxfLayer);
            }
        }

        // The reader's data is released once every layer has been copied out of it.
        cadReader.Clear();

        if (listener != null)
        {
            if (bSucceed)
            {
                listener.onProgressUpdate("导入成功!");
            }
            else
            {
                listener.onProgressUpdate("导入失败!");
            }

            listener.onProgressFinish();
        }

        // True whenever the file loaded, even if no layer was added; only the listener message
        // tells these two cases apart.
        return true;
    }

    /// <summary>
    /// Progress callbacks for importDxf: onProgressUpdate carries a status message, and
    /// onProgressFinish is called once the import ends, on failure as well as success.
    /// </summary>
    public interface OnProgressUpdateListener
    {
        void onProgressUpdate(string info);
        void onProgressFinish();
    }

    /// <summary>
    /// Order matters: index 0 is drawn first, and single picks search from the last index down.
    /// </summary>
    protected List<DxfLayer> mLayerManage = new List<DxfLayer>();
    /// <summary>
    /// When set, drawing and entity picking use only this layer, matched by reference; null means
    /// all layers are used.
    /// </summary>
    protected LayerObject mOnlyDispalyLayer = null;
}
