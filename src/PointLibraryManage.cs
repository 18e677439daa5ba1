/*
 * Keeps the project's points in memory as a map layer. The list is filled from the project
 * database and edited by adding, replacing, renaming or removing entries. Drawing, range, hit-test
 * and stakeout code all read the same list. Deletes and restores go to the database first; a
 * delete also drops the entry from the list, but a restore changes only the database, so the list
 * shows it again only after loadAllPoint runs. The stakeout target is an index into this list, so
 * any change to its order or length changes which point is the target. PointNode is a separate
 * flat record of point fields with accessors and a box test.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

public class PointLibraryManage : LayerObject
{
    /// <summary>
    /// Single shared instance, created on the first getInstance call and reused after that.
    /// </summary>
    private static PointLibraryManage mLibraryManage;
 
    /// <summary>
    /// Backing list in insertion or query order. Several methods treat later entries as newer and
    /// scan from the end.
    /// </summary>
    private List<EntityPoint> surveyPointList = new List<EntityPoint>();

    /// <summary>
    /// Index of the current stakeout target in surveyPointList, or -1 for none. getTargetNode
    /// resets it to -1 whenever it falls outside the list.
    /// </summary>
    private int mnStakePointIndex = -1;   
    private tagStakeResult mTagStakeResult;       
    /// <summary>
    /// Last position passed to StakeCalculate. The nearest and farthest searches measure from it,
    /// and it stays at the origin until that call is made.
    /// </summary>
    private double mCurCoordNorth = 0;
    private double mCurCoordEast =0;
    private double mCurCoordHeight = 0;

    public static PointLibraryManage getInstance()
    {
        if (mLibraryManage == null)
        {
            mLibraryManage = new PointLibraryManage();
        }

        return mLibraryManage;
    }

 
    /// <summary>
    /// Appends without checking IDs, so the same ID can appear twice. update then replaces every
    /// such entry, while deletePointAtPosition removes only the first.
    /// </summary>
    public void add(EntityPoint entityPoint)
    {
        surveyPointList.Add(entityPoint);
    }

    /// <summary>
    /// 更新点点（坐标改变）
    /// </summary>
    /// <param name="entityPoint"></param>
    public void update(EntityPoint entityPoint)
    {

        // The loop does not stop at the first match, so every entry with the same object ID is
        // replaced. A point whose ID is absent is not added.
        for (int i = 0; i < surveyPointList.Count; i++)
        {
            if (surveyPointList[i].getObjectID() == entityPoint.getObjectID())
            {
                surveyPointList[i] = entityPoint;
            }
        }
    }

    public List<EntityPoint> loadAllPoint()
    {
        // Replaces the list object itself, so references returned earlier by getPointList keep the
        // old list. The stakeout index is kept, so it now refers to whatever point sits at that
        // position in the new list.
        surveyPointList = ProjectDbFileManage.getInstance().Querry_Filter_From_Table_Point("");
        // Raised after the list is replaced, so handlers already see the new points.
        VelvaLin.FormUINotify.getInstance().eventProjectLoadDataUpdate();
        return surveyPointList;
    }

    public List<EntityPoint> getPointList()
    {
        // Returns the live list, not a copy; changing it changes this layer and the stakeout
        // indexing.
        return surveyPointList;
    }

    public EntityPoint getLastPoint()
    {
        if(surveyPointList == null || surveyPointList.Count == 0)
        {
            return null;
        }

        return surveyPointList[surveyPointList.Count - 1];
 
    }

    public List<EntityPoint> getDeDeletedPointList()
    {
        // Deleted points come only from the database, since deletes here also remove the entry
        // from the in-memory list.
        return ProjectDbFileManage.getInstance().Query_Deleted_Point_From_Table();
    }


    public List<EntityPoint> getSurveyPointList()
    {
        // New list holding only POINT_TYPE_SURVEY entries, in list order. The stored list is not
        // changed.
        List<EntityPoint> surveyList = new List<EntityPoint>();
        for (int i = 0; i < surveyPointList.Count; i++)
        {
            EntityPoint entityPoint = surveyPointList[i];
            if (entityPoint.nPointType == ePointType.POINT_TYPE_SURVEY)
            {
                surveyList.Add(entityPoint);
            }
        }

        return surveyList;
    }

    public EntityPoint getLastSurveyPoint()
    {
        int nCount = surveyPointList.Count;
        // Scans backward so the newest survey-type point wins. Other point types are skipped, and
        // null comes back when there is no survey point.
        while ((--nCount) >= 0)
        {
            if (surveyPointList[nCount].nPointType == ePointType.POINT_TYPE_SURVEY)
            {
                return surveyPointList[nCount];
            }
        }
        return null;
    }

    public EntityPoint getLastSurveyPoint_two()
    {
        int nCount = surveyPointList.Count;
        // Returns the second survey-type point counted from the end. The first match only sets
        // this flag, and the next match is returned. Example with types [S, X, S, S]: index 3 sets
        // the flag and index 2 is returned. With fewer than two survey points the result is null.
        bool bIsGetTwo = false;
        while ((--nCount) >= 0)
        {
            if (bIsGetTwo)
            {
                if (surveyPointList[nCount].nPointType == ePointType.POINT_TYPE_SURVEY)
                {
                    return surveyPointList[nCount];
                }
            }
            else
            {
                if (surveyPointList[nCount].nPointType == ePointType.POINT_TYPE_SURVEY)
                {
                    bIsGetTwo = true;
                }
            }
        }
        return null;
    }
    
    public void deletePointAtPosition(long id)
    {
        // The database row is marked first, even when the ID is not in the list. After that, only
        // the first list entry with that ID is removed.
        ProjectDbFileManage.getInstance().Delete_From_Point_By_DeleteSign(id);
        for (int i = 0; i < surveyPointList.Count; i++)
        {
            if (surveyPointList[i].getObjectID() == id)
            {
                surveyPointList.RemoveAt(i);
                return;
            }
        }
    }

    public void deleteAllPoint()
    {
        ProjectDbFileManage.getInstance().Delete_All_From_Point_By_DeleteSign();
        // The stakeout index is left as is, but getTargetNode resets it to -1 on its next call
        // because the list is empty.
        surveyPointList.Clear();
    }

    public void restorePointAtPosition(long id)
    {
        // Only the database is restored. The list gains the point again on the next loadAllPoint.
        ProjectDbFileManage.getInstance().Restore_Deleted_Point_From_Table(id);
    }

    public void updateNameAndCode(long id, string strName, string strCode)
    {
        // Changes only the first matching in-memory entry; nothing is written to the database
        // here, and an unknown ID is ignored.
        EntityPoint ep = getNodeForId(id);
        if (ep != null)
        {
            ep.strName = strName;
            ep.strCode = strCode;
        }
    }

    /// <summary>
    /// 设置仪器高
    /// </summary>
    /// <param name="id"></param>
    /// <param name="Antenna_temp"></param>
    public void UpdateAntenna(long id,double Antenna_temp)
    {
        EntityPoint ep = getNodeForId(id);
        if (ep != null)
        {
            // Subtracts the given value from the stored height on each call, so calling twice
            // subtracts twice. For example, height 12.5 with 1.8 becomes 10.7. Only the in-memory
            // point changes.
            double pointHeight = ep.dHeight - Antenna_temp;
          
            ep.dHeight = pointHeight;
        }
    }

    private EntityPoint getNodeForId(long id)
    {
        // Linear search that returns the first entry with the ID, or null.
        for (int i = 0; i < surveyPointList.Count; i++)
        {
            EntityPoint en = surveyPointList[i];
            if (en.getObjectID() == id)
            {
                return en;
            }
        }
        return null;
    }

    public override eMapDataType getMapDataType()
    {
        return eMapDataType.DATA_TYPE_LAYER_SURVEY_POINT;
    }

    public override bool isBackgroundLayer()
    {
        return false;
    }

    public override bool getRange(double[] dxMin, double[] dyMin, double[] dxMax, double[] dyMax, bool bGetRange)
    {
        // Grows the bounds over the points that would be shown. With display type 2 only the last
        // getLastPtCount points are included. For example, 50 points with a count of 20 start at
        // index 30, and a count above 50 is clamped to start at 0.
        int nStartIndex = 0;
        //局部显示
        if (ConfigShow.getInstance().getType() == 2)
        {
            nStartIndex = surveyPointList.Count - ConfigShow.getInstance().getLastPtCount();
            if (nStartIndex < 0)
            {
                nStartIndex = 0;
            }
        }
        for (int i = nStartIndex; i < surveyPointList.Count; i++)
        {
            bGetRange = surveyPointList[i].getRange(dxMin, dxMax, dyMin, dyMax, bGetRange);
        }

        // The stakeout target is always included, even when it lies before the start index. The
        // bGetRange flag is threaded through each point call and returned.
        EntityPoint tagPoint = getTargetNode();
        if (tagPoint != null)
        {
            bGetRange = tagPoint.getRange(dxMin, dxMax, dyMin, dyMax, bGetRange);
        }

        return bGetRange;
    }
        
    public override bool getRange(Range3D range, bool bGetRange)
    {
        // Uses the same point selection as the array overload, but applies it to a Range3D.
        int nStartIndex = 0;
        //局部显示
        if (ConfigShow.getInstance().getType() == 2)
        {
            nStartIndex = surveyPointList.Count - ConfigShow.getInstance().getLastPtCount();
            if (nStartIndex < 0)
            {
                nStartIndex = 0;
            }
        }
        for (int i = nStartIndex; i < surveyPointList.Count; i++)
        {
            bGetRange = surveyPointList[i].getRange(range, bGetRange);
        }

        EntityPoint tagPoint = getTargetNode();
        if (tagPoint != null)
        {
            bGetRange = tagPoint.getRange(range, bGetRange);
        }

        return bGetRange;
    }

    public override string getLayerName()
    {
        return "Survey Point";
    }

    public override Color getLayerColor()
    {
        return Color.Black;
    }

    public override void onDraw(Graphics canvas, ScreenMapConvert mapConvert, double[] dSurveyRect)
    {
        // With display type 2 the count limits drawing to the newest in-view points. Otherwise the
        // count is the whole list, so every in-view point qualifies.
        int nCount = surveyPointList.Count;
        if (ConfigShow.getInstance().getType() == 2)
        {
            nCount = ConfigShow.getInstance().getLastPtCount();
        }

        List<int> listRect = new List<int>();
        //倒序，遍历，添加，最后只画范围内部点点
        for (int i = surveyPointList.Count - 1; i >= 0; i--)
        {

            if (surveyPointList[i].isObjectInRange(dSurveyRect[0], dSurveyRect[2], dSurveyRect[1], dSurveyRect[3]))
            {
                listRect.Add(i);
           
                // The check runs after the add, so a limit of zero or less still lets the first
                // in-range point through. The count then reaches 1, the loop stops, and one point
                // is drawn.
                if (listRect.Count >= nCount)
                {
                    break;
                }
            }
        }

        EntityPoint en = null;
        for (int i = 0; i < listRect.Count; i++)
        {
            en = surveyPointList[listRect[i]];
            //局部显示
            if (ConfigShow.getInstance().getType() == 1)
            {
                if (en.strCode.IndexOf(ConfigShow.getInstance().getCode()) == -1)
                {
                    continue;
                }
            }
            en.onDraw(canvas, mapConvert, ConfigShow.getInstance().getContent());
        }
    }


    /// <summary>
    /// 根据坐标查询被点击的节点数据
    /// </summary>
    /// <param name="fX"></param>
    /// <param name="fY"></param>
    /// <param name="screenMapConvert"></param>
    /// <returns></returns>
    public ElementPoint selectNodePoint(float fX, float fY, ScreenMapConvert screenMapConvert)
    {
        // The hit box is 24 screen pixels wide, centred on the tap, and is converted to survey
        // coordinates. Points are tried newest first, so the most recent point whose node matches
        // wins.
        float a = 12f;
        RectangleF rect = new RectangleF(fX - a, fY - a, a * 2f, a * 2f);
        double[] rangeArray = screenMapConvert.ScreenToSurvey(rect);
        ElementPoint ep = null;
        for (int i = surveyPointList.Count - 1; i >= 0; i--)
        {
            ep = surveyPointList[i].selectNodePoint(rangeArray[0], rangeArray[2], rangeArray[1], rangeArray[3]);
            if (ep != null)
            {
                return ep;
            }
        }

        return null;
    }

    public EntityPoint selectEntity(float fX, float fY, ScreenMapConvert screenMapConvert)
    {
        if (screenMapConvert == null)
        {
            return null;
        }
        // Uses a 16-pixel box, smaller than the one selectNodePoint uses. A null converter gives
        // null. The cast holds because the override returns only list entries or null.
        float a = 8f;
        double[] rangeArray = screenMapConvert.ScreenToSurvey(new RectangleF(fX - a, fY - a, a * 2, a * 2));
        EntityObject eo = selectEntity(rangeArray[0], rangeArray[2], rangeArray[1], rangeArray[3]);
        return (EntityPoint)eo;
    }

    public override EntityObject selectEntity(double dMinN, double dMaxN, double dMinE, double dMaxE)
    {
        // Returns the newest point inside the box, or null.
        EntityPoint ep = null;
        for (int i = surveyPointList.Count - 1; i >= 0; i--)
        {
            ep = surveyPointList[i];
            if (ep.isObjectInRange(dMinN, dMaxN, dMinE, dMaxE))
            {
                return ep;
            }
        }
        return null;
    }

    public List<SelectedObject> selectEntityList(PointF StartPt, PointF EndPt, ScreenMapConvert screenMapConvert)
    {
        if (screenMapConvert == null)
        {
            return null;
        }

        // A drag shorter than a twentieth of the screen width on either axis is widened to twice
        // that size, starting one limit before the start point. For example, a width of 800 gives
        // 40 px, so a tap at X=300 becomes 260 to 340. PointF is a struct, so the caller's points
        // are not changed.
        float nLimitRange = screenMapConvert.getScreenRect().Width / 20f;

        if (Math.Abs(StartPt.X - EndPt.X) < nLimitRange)
        {
            StartPt.X -= nLimitRange;
            EndPt.X = StartPt.X + nLimitRange*2f;
        }
        if (Math.Abs(StartPt.Y - EndPt.Y) < nLimitRange)
        {
            StartPt.Y -= nLimitRange;
            EndPt.Y = StartPt.Y + nLimitRange*2f;
        }

        double Northmax = 0, Northmin = 0, Eastmax = 0, Eastmin = 0;

        screenMapConvert.ScreenToSurvey(Math.Min(StartPt.X, EndPt.X), Math.Min(StartPt.Y, EndPt.Y), out Northmin, out Eastmin);//屏幕坐标转成测量坐标
        screenMapConvert.ScreenToSurvey(Math.Max(StartPt.X, EndPt.X), Math.Max(StartPt.Y, EndPt.Y), out Northmax, out Eastmax);

        return selectEntityList(Northmax, Northmin, Eastmin, Eastmax);
    }

    public override List<SelectedObject> selectEntityList(double dMinN, double dMaxN, double dMinE, double dMaxE)
    {
        // Collects every point in the box, newest first, and tags each one with this layer so
        // callers can tell which layer owns the selection.
        List<SelectedObject> selectList = new List<SelectedObject>();
        EntityPoint ep = null;
        for (int i = surveyPointList.Count - 1; i >= 0; i--)
        {
            ep = surveyPointList[i];
            if (ep.isObjectInRange(dMinN, dMaxN, dMinE, dMaxE))
            {
                SelectedObject so = new SelectedObject();
                so.layerObject = this;
                so.entityObject = ep;
                selectList.Add(so);
            }
        }
        return selectList;
    }

    public tagStakeResult StakeCalculate(double dCoorN, double dCoorE, double dCoorH)
    {
        // Stores the current position for StakeLeastPoint and StakeFarthestPoint, then returns the
        // stored result field.
        mCurCoordNorth = dCoorN;
        mCurCoordEast = dCoorE;
        mCurCoordHeight = dCoorH;
        return mTagStakeResult;
    }

    public EntityPoint getTargetNode()
    {
        // Checks the index on every call. An index left outside the list after it shrinks or
        // reloads shorter is reset to -1, and null is returned.
        if (mnStakePointIndex >= 0 && mnStakePointIndex < surveyPointList.Count)
        {
            return surveyPointList[mnStakePointIndex];
        }
        else
        {
            mnStakePointIndex = -1;
            return null;
        }
    }

    public bool IsStakeoutSelected()
    {
        return getTargetNode() != null;
    }

    public tagStakeResult getStakeResult()
    {
        return mTagStakeResult;
    }

    public void SetStakeIndex(int index)
    {
        // The index is not checked here; getTargetNode discards an invalid one later.
        mnStakePointIndex = index;
        resetStakePoint();
    }

    public void SetStakeEntity(EntityPoint entityPoint)
    {
        if(entityPoint == null)
        {
            return;
        }

        // The target is cleared first, so an entity whose ID is not in the list leaves no target.
        // A null argument returns early and keeps the current target.
        mnStakePointIndex = -1;

        for (int i = 0; i < surveyPointList.Count; i++)
        {
            if(entityPoint.getObjectID() == surveyPointList[i].getObjectID())
            {
                mnStakePointIndex = i;
                resetStakePoint();
                return;
            }
        }
    }

    public void StakeNextPoint()
    {
        // Wraps past the end back to 0, and -1 also moves to 0. With an empty list the index
        // becomes 0, which getTargetNode then resets.
        mnStakePointIndex += 1;
        if (mnStakePointIndex >= surveyPointList.Count)
        {
            mnStakePointIndex = 0;
        }

        resetStakePoint();
    }

    public void StakePrePoint()
    {
        // Wraps below 0 to the last index, so -1 goes to Count-1. With an empty list this gives
        // -1, which means no target.
        mnStakePointIndex -= 1;
        if (mnStakePointIndex < 0)
        {
            mnStakePointIndex = surveyPointList.Count - 1;
        }

        resetStakePoint();
    }

    private void resetStakePoint()
    {
  
    }

    public void StakeLeastPoint()
    {
        ElementPoint ep = new ElementPoint();
        ep.dNorth = mCurCoordNorth;
        ep.dEast = mCurCoordEast;
        ep.dHeight = mCurCoordHeight;
        // The nearest point to the StakeCalculate position wins. A point farther than 1E+10 is
        // never chosen, and an empty list leaves the index unchanged. Because the comparison is
        // strict, the earlier index is kept on ties.
        double pointDistance = 1E+10;
        for (int i = 0; i < surveyPointList.Count; i++)
        {
            double tmpDis = surveyPointList[i].getLength(ep);
            if (tmpDis < pointDistance)
            {
                pointDistance = tmpDis;
                mnStakePointIndex = i;
                resetStakePoint();
            }
        }
        if (pointDistance > 1E+10)
        {
            resetStakePoint();
        }
    }

    public void StakeFarthestPoint()
    {
        ElementPoint ep = new ElementPoint();
        ep.dNorth = mCurCoordNorth;
        ep.dEast = mCurCoordEast;
        ep.dHeight = mCurCoordHeight;
        // The farthest point wins, using the same distance as StakeLeastPoint. Because the
        // comparison is strict, the first of equal distances is kept. An empty list leaves the
        // index unchanged.
        double pointDistance = -1E+10;
        for (int i = 0; i < surveyPointList.Count; i++)
        {
            double tmpDis = surveyPointList[i].getLength(ep);
            if (tmpDis > pointDistance)
            {
                pointDistance = tmpDis;
                mnStakePointIndex = i;
            }
        }
        if (pointDistance > 1E+10)
        {
            resetStakePoint();
        }
    }

}

/// <summary>
/// Flat point record holding geodetic (BLH), plane (NEH) and measurement fields behind get/set
/// pairs. None of the setters validate their values.
/// </summary>
public class PointNode
{
    private static long serialVersionUID = 1L;

    private long ID = -1;
    private string NAME = "";
    private string CODE = "";
    private double Latitude = 0;           /**< 纬度 (BLH)*/
    private double Longitude = 0;          /**< 经度 (BLH)*/
    private double Altitude = 0;           /**< 高程WGS84 (BLH)*/
    private double North = 0;              /**< 北 (NEH)*/
    private double East = 0;               /**< 东 (NEH)*/
    private double Height = 0;             /**< 高 (NEH)*/
    private int CoordinateType = 0;        /**< 坐标类型*/
    private ePointType PointType;          /**< 坐标类型*/
    private int DeleteSign = 0;            /**< 删除标记*/
    private string GPSID = "";             /**< GPSID标记*/
    private long EntityID = 0;             /**< 实体ID*/
    private int NetConvertType = -1;       /**< 兼容网络坐标转换状态，SP-1非网络模式，SP-0网络模式正常，SP-1网络模式其它错误（转进度错误等）*/
    //设计模式计算所需
    private double dTotalxyhDis = 0;       /**< 水平+高程里程*/
    private double dLastxyhDis = 0;        /**< 上一个水平+高程里程*/
    private double dTotalspaceDis = 0;     /**< 空间总里程*/
    private double dLastspaceDis = 0;      /**< 上一个空间里程*/
    private double dMileage = 0;           /**< 里程*/
    private double dOffset = 0;            /**< 偏距*/
    private String StartTime = "";         /**<测量开始时间 */
    private String EndTime = "";           /**<测量结束时间 */
    private String HostIMEI = "";          /**<主机IMEI （对于DH3数据）*/
    private int nElevMask = 0;             /**< 高度角截至角，RTK时GPS高度角截止角。倾斜后新增参数 */

    public long getID()
    {
        return ID;
    }

    public void setID(long iD)
    {
        ID = iD;
    }

    public string getNAME()
    {
        return NAME;
    }

    public void setNAME(string nAME)
    {
        NAME = nAME;
    }

    public string getCODE()
    {
        return CODE;
    }

    public void setCODE(string cODE)
    {
        CODE = cODE;
    }

    public double getLatitude()
    {
        return Latitude;
    }

    public void setLatitude(double latitude)
    {
        Latitude = latitude;
    }

    public double getLongitude()
    {
        return Longitude;
    }

    public void setLongitude(double longitude)
    {
        Longitude = longitude;
    }

    public double getAltitude()
    {
        return Altitude;
    }

    public void setAltitude(double altitude)
    {
        Altitude = altitude;
    }

    public double getNorth()
    {
        return North;
    }

    public void setNorth(double north)
    {
        North = north;
    }

    public double getEast()
    {
        return East;
    }

    public void setEast(double east)
    {
        East = east;
    }

    public double getHeight()
    {
        return Height;
    }

    public void setHeight(double height)
    {
        Height = height;
    }

    public int getCoordinateType()
    {
        return CoordinateType;
    }

    public void setCoordinateType(int coordinateType)
    {
        CoordinateType = coordinateType;
    }

    public ePointType getPointType()
    {
        return PointType;
    }

    public void setPointType(ePointType pointType)
    {
        PointType = pointType;
    }

    public int getDeleteSign()
    {
        return DeleteSign;
    }

    public void setDeleteSign(int deleteSign)
    {
        DeleteSign = deleteSign;
    }

    public string getGPSID()
    {
        return GPSID;
    }

    public void setGPSID(string gPSID)
    {
        GPSID = gPSID;
    }

 
    public long getEntityID()
    {
        return EntityID;
    }

    public void setEntityID(long entityID)
    {
        EntityID = entityID;
    }

    public int getNetConvertType()
    {
        return NetConvertType;
    }

    public void setNetConvertType(int netConvertType)
    {
        NetConvertType = netConvertType;
    }

    public double getTotalxyhDistance()
    {
        return dTotalxyhDis;
    }

    public void setTotalxyhDistance(double TotalxyhDistance)
    {
        dTotalxyhDis = TotalxyhDistance;
    }

    public double getLastxyhDistance()
    {
        return dLastxyhDis;
    }

    public void setLastxyhDistance(double LastxyhDistance)
    {
        dLastxyhDis = LastxyhDistance;
    }

    public double getTotalSpaceDistance()
    {
        return dTotalspaceDis;
    }

    public void setTotalSpaceDistance(double TotalspaceDistance)
    {
        dTotalspaceDis = TotalspaceDistance;
    }

    public double getLastSpaceDistance()
    {
        return dLastspaceDis;
    }

    public void setLastSpaceDistance(double LastspaceDistance)
    {
        dLastspaceDis = LastspaceDistance;
    }

    public string getHostIMEI()
    {
        // A null value is replaced with an empty string on read, and the replacement is stored.
        // setHostIMEI can still store null again.
        if (HostIMEI == null)
        {
            HostIMEI = "";
        }
        return HostIMEI;
    }

    public void setHostIMEI(string StrHostIMEI)
    {
        this.HostIMEI = StrHostIMEI;
    }

    public double getMileage()
    {
        return dMileage;
    }

    public void setMileage(double Mileage)
    {
        dMileage = Mileage;
    }

    public double getOffset()
    {
        return dOffset;
    }

    public void setOffset(double Distance)
    {
        dOffset = Distance;
    }

    public int getElevMask()
    {
        return nElevMask;
    }

    public void setElevMask(int nEleveMask)
    {
        this.nElevMask = nEleveMask;
    }

    public string getStartTime()
    {
        return StartTime;
    }

    public void setStartTime(string time)
    {
        this.StartTime = time;
    }

    public string getEndTime()
    {
        return EndTime;
    }

    public void setEndTime(string time)
    {
        this.EndTime = time;
    }

    public bool IsPointInRange(double dMinN, double dMaxN, double dMinE, double dMaxE)
    {
        // Bounds are inclusive, so a point exactly on an edge counts as inside. Only North and
        // East are tested, not height. If a minimum exceeds its maximum, no point is inside.
        bool bInRange = true;
        if ((this.North < dMinN || this.North > dMaxN) || (this.East < dMinE || this.East > dMaxE))
        {
            bInRange = false;
        }

        return bInRange;
    }
}
