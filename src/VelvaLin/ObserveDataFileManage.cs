/*
 * Keeps the project's loaded GNSS observation files, the navigation (ephemeris) files linked to
 * them and the baselines built between stations, and draws and hit-tests all of them on a map.
 * loadObserveData sorts the incoming paths by extension, registers navigation files with the
 * shared EphemerisFileManage and starts each observation load. Each load's finish callback
 * rebuilds the baselines through BaseLineManage.recombinationBaseLine and rewrites
 * observeData.cfg. The index-based setters either rebuild the baselines or reset the ones that
 * touch an edited station. onDraw projects every station around one common origin and caches the
 * screen positions in pointItems, and selectEntity hit-tests against that cache, so a draw has to
 * come before a selection. loadConfig and saveConfig read and write the same 34-field comma line
 * for each station.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Norrarix.Common;

namespace VelvaLin
{
    /// <summary>
    /// Reached through getInstance. loadObserveData registers this object as the load listener of
    /// each new observation item, and the callbacks find that item again by its keyId.
    /// </summary>
    class ObserveDataFileManage : IDataLoadListener
    {
        /// <summary>
        /// Source of station keyIds. It is pre-incremented, so the first id handed out is 1.
        /// loadConfig raises it to the largest id read from the file, so later loads get ids above
        /// every id read.
        /// </summary>
        private static int keyIdAutoCount = 0;
        /// <summary>
        /// Created lazily by getInstance; there is no locking around the creation.
        /// </summary>
        private static ObserveDataFileManage mObserveDataFileManage = null;
        /// <summary>
        /// Serializes writes to observeData.cfg, since saveConfig can run from load-finish
        /// callbacks as well as from other callers.
        /// </summary>
        private static object saveConfigLocker = new object();
        private static object loadFinishLocker = new object();
        /// <summary>
        /// Static, so it is shared by every instance. Its entries are keyed by file path through
        /// add, isExist, Remove and reName.
        /// </summary>
        private static EphemerisFileManage mEphemerisFileManage = new EphemerisFileManage();
        /// <summary>
        /// Baselines refer to stations by startPointKeyId and endPointKeyId, not by list index.
        /// </summary>
        private BaseLineManage mBaseLineManage = new BaseLineManage();

        public static ObserveDataFileManage getInstance()
        {
            if (mObserveDataFileManage == null)
            {
                mObserveDataFileManage = new ObserveDataFileManage();
            }
            return mObserveDataFileManage;
        }

        /// <summary>
        /// Stops any baseline solving in progress through the baseline manager's stopSlove.
        /// </summary>
        public void Dispose()
        {
            mBaseLineManage.stopSlove();
        }

        /// <summary>
        /// Kept in the order items were added. The index taken by get, the setters and RemoveAt is
        /// a position in this list, and it shifts down by one for later items after each RemoveAt.
        /// </summary>
        List<tagObserveData> mObserveDataList = new List<tagObserveData>();

        public int size()
        {
            return mObserveDataList.Count;
        }

        /// <summary>
        /// Only TYPE_GNSS_STATIC items are listed. A station counts as located when any one of its
        /// three control flags is set. Mode 1 drops located stations, mode 2 keeps only located
        /// stations, and every other mode value behaves like 0 and returns all static stations.
        /// </summary>
        public List<string> getPointList(int mode) //0 所以点，1，未定位的点，2，已定位的点
        {
            List<string> pointList = new List<string>();
            for (int i = 0; i < mObserveDataList.Count; i++)
            {
                // Goes through the singleton, so in normal use this is the same object as
                // mObserveDataList[i].
                tagObserveData item = ObserveDataFileManage.getInstance().get(i);
                if (mObserveDataList[i].dataType != eGnssDataType.TYPE_GNSS_STATIC) continue;

                if (mode == 1 && (item.bWGS84Controled || item.bLocalControled_Plane || item.bLocalControled_Height))
                    continue;

                if (mode == 2)
                {
                    if (item.bWGS84Controled || item.bLocalControled_Plane || item.bLocalControled_Height)
                        pointList.Add(item.strPointName);
                }
                else
                {
                    pointList.Add(item.strPointName);
                }
            }

            return pointList;
        }

        /// <summary>
        /// An index at or past the end returns null instead of throwing.
        /// </summary>
        public tagObserveData get(int index)
        {
            if (index >= mObserveDataList.Count)
                return null;
            return mObserveDataList[index];
        }

        /// <summary>
        /// Linear scan. Returns null when no station has this id, for example after it was removed.
        /// </summary>
        public tagObserveData getForKeyId(int keyId)
        {
            foreach (tagObserveData item in mObserveDataList)
            {
                if (item.keyId == keyId)
                    return item;
            }
            return null;
        }

        public int indexOf(tagObserveData item)
        {
            return mObserveDataList.IndexOf(item);
        }

        /// <summary>
        /// An unchanged name returns at once, so no rename or UI event happens. Otherwise the
        /// ephemeris entries for this file path are renamed to the new point name and the baseline
        /// list view is refreshed. The config file is not saved here.
        /// </summary>
        public void setPointName(int index, string strPointName)
        {
            if (index >= mObserveDataList.Count || mObserveDataList[index].strPointName.Equals(strPointName))
                return;

            mObserveDataList[index].strPointName = strPointName;
            mEphemerisFileManage.reName(mObserveDataList[index].strFilePathName, strPointName);
            FormUINotify.getInstance().eventGetBaseLineListUpdate();

        }


        /// <summary>
        /// Setting the same type again is a no-op. A real change reruns recombinationBaseLine so
        /// the baseline set is rebuilt for the new type.
        /// </summary>
        public void setDataType(int index, eGnssDataType dataType)
        {
            if (index >= mObserveDataList.Count || mObserveDataList[index].dataType == dataType)
                return;

            mObserveDataList[index].dataType = dataType;
            mBaseLineManage.recombinationBaseLine();
        }

        /// <summary>
        /// Type and measured height are always overwritten. Only a change in antenna info, compared
        /// with Equals, resets every baseline with this station at either end to STATE_UNDO. A
        /// change to type or height alone leaves the baseline states as they are.
        /// </summary>
        public void setAntennaParameter(int index, AntennaHeightParam antennaHeight)
        {
            if (index >= mObserveDataList.Count)
                return;

            mObserveDataList[index].AntennaParameter.setType(antennaHeight.getType());
            mObserveDataList[index].AntennaParameter.setMeasureHeight(antennaHeight.getMeasureHeight());

            if (!mObserveDataList[index].AntennaParameter.getAntennaInfo().Equals(antennaHeight.getAntennaInfo()))
            {
                mObserveDataList[index].AntennaParameter.setAntennaInfo(antennaHeight.getAntennaInfo());

                for (int i = 0; i < mBaseLineManage.size(); i++)
                {
                    BaseLineItem baseLineItem = mBaseLineManage.get(i);
                    if (baseLineItem.startPointKeyId == mObserveDataList[index].keyId ||
                        baseLineItem.endPointKeyId == mObserveDataList[index].keyId)
                    {
                        baseLineItem.baseLineState=eBaseLineState.STATE_UNDO;
                    }
                }
            }
        }

        /// <summary>
        /// The file's ephemeris entries are dropped by path before the item itself is removed. The
        /// baselines are then rebuilt from the shortened list.
        /// </summary>
        public void RemoveAt(int index)
        {
            if (index >= mObserveDataList.Count)
                return;

            tagObserveData item = mObserveDataList[index];
            mEphemerisFileManage.Remove(item.strFilePathName);
            
            mObserveDataList.RemoveAt(index);
            mBaseLineManage.recombinationBaseLine();
        }

        /// <summary>
        /// Exact, case-sensitive string match. loadObserveData uses it to skip paths that are
        /// already loaded, so the same file given with a different spelling of its path is taken as
        /// new.
        /// </summary>
        public tagObserveData getForPath(string strFilePath)
        {
            foreach (tagObserveData item in mObserveDataList)
            {
                if (strFilePath.Equals(item.strFilePathName))
                    return item;
            }
            return null;
        }

        /// <summary>
        /// Returns the first station with this name. Names are not made unique here.
        /// </summary>
        public tagObserveData get(string strPointName)
        {

            foreach (tagObserveData item in mObserveDataList)
            {
                if (strPointName.Equals(item.strPointName))
                    return item;
            }
            return null;
        }

        /// <summary>
        /// Each progress report only refreshes the observation list view.
        /// </summary>
        public void OnLoadProgressCallBack(int keyId, int pos)
        {
            FormUINotify.getInstance().eventGetObserveDataListUpdate();
        }

        public void OnLoadFinishCallBack(int keyId, bool bSucceed)
        {
            // Loads started together finish on their own threads; one at a time, so a pair of
            // stations is not given a baseline by each of them.
            lock (loadFinishLocker)
            {
                // The item can be missing if it was removed before its load finished. In that case
                // the rename is skipped, but the baselines are still rebuilt and the config is
                // still saved.
                tagObserveData item = getForKeyId(keyId);
                if (item != null)
                {
                    // Ties the ephemeris entries recorded under this file path to the station's
                    // current point name.
                    mEphemerisFileManage.reName(item.strFilePathName, item.strPointName);
                }

                mBaseLineManage.recombinationBaseLine();

                // Runs after every finished load, whatever bSucceed says, so the config file
                // always matches the list once each load ends.
                saveConfig();
            }

            // Outside the lock, so the UI refresh does not hold up other finishing loads.
            FormUINotify.getInstance().eventGetObserveDataListUpdate();
        }

        /// <summary>
        /// A navigation file given directly is linked to no station: both its point name and its
        /// raw observation path are empty.
        /// </summary>
        public void loadEphemerisData(string strFilePath)
        {
            tagEphemerisData tagEphemerisDataItem = new tagEphemerisData();
            tagEphemerisDataItem.strPointName = "";
            tagEphemerisDataItem.strFilePathName = strFilePath;
            tagEphemerisDataItem.strRawFilePathName = "";


            mEphemerisFileManage.add(tagEphemerisDataItem);
        }

        /// <summary>
        /// Finds navigation files that sit next to an observation file and share its name, and
        /// returns only the ones that exist on disk. The extension is taken from the last dot. A
        /// path without a dot makes Substring receive -1 and throw.
        /// </summary>
        public static List<string> getEphemerisList(string strFilePath)
        {
            var ephFiles = new List<string>();
            string strtype = strFilePath.Substring(strFilePath.LastIndexOf('.')).ToUpper();

            // Rinex 2及以下为  观测文件.O \ 导航文件(与O文件同名) .n/.c/.l/.f/.r/.p
            if (strtype.Length == 4 && strtype.EndsWith("O")) {
                var exts = new List<string> {"N", "C", "L", "F", "R", "P"};
                foreach (var ext in exts)
                {
                    string navFilePath = strFilePath.Substring(0, strFilePath.Length - 1) + ext;
                    if (File.Exists(navFilePath))
                    {
                        ephFiles.Add(navFilePath);
                    }
                }
            }

            // Rinex 3版本为  文件O.rnx \ GN/RN/CN/EN/MN.rnx
            else if (strFilePath.ToUpper().EndsWith("O.RNX"))
            {
                var exts = new List<string> {"GN.RNX", "RN.RNX", "CN.RNX", "EN.RNX", "MN.RNX"};
                foreach (var ext in exts)
                {
                    string navFilePath = strFilePath.Substring(0, strFilePath.Length - 5) + ext;
                    if (File.Exists(navFilePath))
                    {
                        ephFiles.Add(navFilePath);
                    }
                }
            }

            return ephFiles;
        }

        /// <summary>
        /// Paths that are already loaded are skipped. Observation files get a keyId and wait in a
        /// queue while their navigation files are registered. Navigation files given directly are
        /// registered on their own. Any other extension is ignored.
        /// </summary>
        public void loadObserveData(string[] filePathList)
        {
            List<tagObserveData> loadOBDataQuery = new List<tagObserveData>();

            var ephInFileListChanged = false;
            foreach (var filepath in filePathList)
            {
                if (getForPath(filepath) != null)
                    continue;

                var fileName = filepath.ToUpper();

                // 观测数据文件
                if (fileName.EndsWith(".DAT") || fileName.EndsWith(".BIN") ||
                    fileName.EndsWith("O") || fileName.EndsWith("O.RNX") || 
                    fileName.EndsWith(".RT27") || fileName.EndsWith(".CDU"))
                {
                    var tagObserveDataItem = new tagObserveData();
                    tagObserveDataItem.keyId = ++keyIdAutoCount;
                    tagObserveDataItem.strFilePathName = filepath;
                    loadOBDataQuery.Add(tagObserveDataItem);

                    var ephemFiles = getEphemerisList(filepath);
                    foreach (var ephm in ephemFiles)
                    {
                        // A navigation file already managed, whether found through another
                        // observation file or given directly, is not added twice. New entries
                        // record the observation file that led to them in strRawFilePathName.
                        if (mEphemerisFileManage.isExist(ephm)) continue; // 已经加入管理

                        tagEphemerisData loadEphmFile = new tagEphemerisData();
                        loadEphmFile.strPointName = "";
                        loadEphmFile.strFilePathName = ephm;
                        loadEphmFile.strRawFilePathName = filepath;
                        mEphemerisFileManage.add(loadEphmFile);
                        ephInFileListChanged = true;
                    }
                }
                else if (fileName.EndsWith("N") || fileName.EndsWith("C") || fileName.EndsWith("L") ||
                    fileName.EndsWith("F") || fileName.EndsWith("R") || fileName.EndsWith("P") ||
                    fileName.EndsWith("N.RNX"))
                {
                    loadEphemerisData(filepath);
                    ephInFileListChanged = true;
                }
                
            }

            // Loads start only after the whole path list has been scanned, so every navigation
            // file found is already registered when any load begins. The listener is registered
            // before loadObserveData so that this instance receives that load's progress and
            // finish callbacks.
            for (int i = 0; i < loadOBDataQuery.Count; i++)
            {
                var tagObserveDataItem = loadOBDataQuery[i];
                tagObserveDataItem.regDataLoadListener(this);
                tagObserveDataItem.loadObserveData();
                mObserveDataList.Add(tagObserveDataItem);
            }

            // The ephemeris config is rewritten only when this call added at least one navigation
            // entry.
            if (ephInFileListChanged)
                mEphemerisFileManage.saveConfig();

            FormUINotify.getInstance().eventGetObserveDataListUpdate();
        }

        public EphemerisFileManage getEphemerisManage()
        {
            return mEphemerisFileManage;
        }

        public BaseLineManage getBaseLineManage()
        {
            return mBaseLineManage;
        }

        /// <summary>
        /// Adds up the stations' WGS84 datumCoord XYZ values without dividing by the count and
        /// converts the result to BLH. Callers use only its longitude and latitude, as the
        /// projection origin.
        /// </summary>
        public BLHCoord getCenterBLHCoord()
        {
            XYZCoord centerPoint = new XYZCoord();
            centerPoint.dX = centerPoint.dY = centerPoint.dZ = 0;

            for (int i = 0; i < mObserveDataList.Count; i++)
            {
                centerPoint.dX = centerPoint.dX + mObserveDataList[i].datumCoord.dX;
                centerPoint.dY = centerPoint.dY + mObserveDataList[i].datumCoord.dY;
                centerPoint.dZ = centerPoint.dZ + mObserveDataList[i].datumCoord.dZ;
            }
            return CommonFunction.WGS84_XYZtoBLH(centerPoint);
        }

        /// <summary>
        /// The four arrays act as out parameters through their element 0. When bGetRange is false
        /// on entry, the first station seeds min and max and later stations widen them. When it is
        /// true, the caller's existing values are widened. An empty list returns false and leaves
        /// the arrays unchanged.
        /// </summary>
        public bool getRange(double[] dMinN, double[] dMinE, double[] dMaxN, double[] dMaxE, bool bGetRange)
        {
            if (mObserveDataList.Count <= 0)
                return false;

            BLHCoord blhCoord = getCenterBLHCoord();
            for (int i = 0; i < mObserveDataList.Count; i++)
            {

                BLHCoord BLHCoord = CommonFunction.WGS84_XYZtoBLH(mObserveDataList[i].datumCoord);

                // Every station is projected around the same origin. The projected dx is used as
                // north and dy as east.
                xyhCoord xyhCoord = ProjectCoordSystem.getInstance().BLHtoxyh(BLHCoord, blhCoord.dLongitude, blhCoord.dLatitude);

                if (!bGetRange)
                {
                    dMinN[0] = dMaxN[0] = xyhCoord.dx;
                    dMinE[0] = dMaxE[0] = xyhCoord.dy;
                }
                else
                {
                    dMinN[0] = Math.Min(dMinN[0], xyhCoord.dx);
                    dMaxN[0] = Math.Max(dMaxN[0], xyhCoord.dx);
                    dMinE[0] = Math.Min(dMinE[0], xyhCoord.dy);
                    dMaxE[0] = Math.Max(dMaxE[0], xyhCoord.dy);
                }
                bGetRange = true;
            }
            return bGetRange;
        }

        /// <summary>
        /// Screen positions from the latest onDraw, one per station keyed by keyId. selectEntity
        /// reads these values, so hits follow what was last drawn.
        /// </summary>
        private List<drawPointItem> pointItems = new List<drawPointItem>();

        /// <summary>
        /// Draws in three passes: project every station to screen coordinates, draw the baselines,
        /// then draw the station markers and labels on top of the lines.
        /// </summary>
        public void onDraw(Graphics canvas, ScreenMapConvert mapConvert, double[] dSurveyRect)
        {
            BLHCoord blhCoord = getCenterBLHCoord();
            canvas.SmoothingMode = SmoothingMode.AntiAlias;
            pointItems.Clear();
            for (int i = 0; i < mObserveDataList.Count; i++)
            {
                tagObserveData dataItem = mObserveDataList[i];

                BLHCoord BLHCoordItem = CommonFunction.WGS84_XYZtoBLH(dataItem.datumCoord);
                xyhCoord xyhCoordItem = ProjectCoordSystem.getInstance().BLHtoxyh(BLHCoordItem, blhCoord.dLongitude, blhCoord.dLatitude);

                float fX = 0, fY = 0;
                mapConvert.SurveyToScreen(xyhCoordItem.dx, xyhCoordItem.dy, out fX, out fY);
                pointItems.Add(new drawPointItem(dataItem.keyId, fX, fY));
            }

            for (int i = 0; i < mBaseLineManage.size(); i++)
            {
                BaseLineItem baseLineItem = mBaseLineManage.get(i);
                int keyIdStart = baseLineItem.startPointKeyId;
                int keyIdEnd = baseLineItem.endPointKeyId;

                PointF[] points = new PointF[2];

                // An end whose keyId has no cached position stays at the PointF default of (0, 0).
                for (int j = 0; j < pointItems.Count; j++)
                {
                    if (pointItems[j].keyId == keyIdStart)
                    {
                        points[0] = new PointF(pointItems[j].dx, pointItems[j].dy);
                    }
                    else if (pointItems[j].keyId == keyIdEnd)
                    {
                        points[1] = new PointF(pointItems[j].dx, pointItems[j].dy);
                    }
                }



                // The default colour is the inverse of the background, used for states not matched
                // below. STATE_SUCCEED is green when isSolutionSucceed holds and red otherwise,
                // STATE_FAILED is red and STATE_SOLVING is yellow.
                Color color = ConfigSystem.getInstance().getBackgroundInverseColor();

                if (baseLineItem.baseLineState == eBaseLineState.STATE_SUCCEED)
                {
                    if (baseLineItem.isSolutionSucceed())
                    {
                        color = Color.FromArgb(0, 255, 0);
                    }
                    else
                    {
                        color = Color.Red;
                    }
                }
                else if (baseLineItem.baseLineState == eBaseLineState.STATE_FAILED)
                {
                    color = Color.Red;
                }
                else if (baseLineItem.baseLineState == eBaseLineState.STATE_SOLVING)
                {
                    color = Color.Yellow;
                }

                Pen pen = new Pen(color);
                
                // A disabled baseline is grey and dotted with 2 px on and 5 px off, and this
                // overrides the 4/4 dash used for dynamic baselines.
                if (!baseLineItem.bEnable)
                {
                    pen.Color = Color.Gray;
                    pen.DashStyle = DashStyle.Custom;
                    pen.DashPattern = new float[] { 2.0F, 5.0F };
                }
                else if ((baseLineItem.getBaseLineType() == eGnssDataType.TYPE_GNSS_DYNAMIC))
                {
                    pen.DashStyle = DashStyle.Custom;
                    pen.DashPattern = new float[] { 4.0F, 4.0F };
                }

                if (baseLineItem == mSelectEntity)
                {
                    pen.Width = 2;
                }
                canvas.DrawLine(pen, points[0].X, points[0].Y, points[1].X, points[1].Y);

                // The midpoint arrow is drawn only for enabled lines longer than 30 px on screen.
                // For example, ends at (0,0) and (30,40) give a length of 50, so the arrow is
                // centred at (15,20).
                if (baseLineItem.bEnable && Math.Sqrt(Math.Pow(points[1].X - points[0].X, 2.0)+Math.Pow(points[1].Y-points[0].Y,2.0))>30)
                {
                    // GetAzimuth's degrees are turned into radians, and a quarter turn is added
                    // before the angle is passed to getTrianglePoints. The selected line gets a
                    // larger arrow of 20 by 6 instead of 15 by 4.
                    double dAzimuth = CommonFunction.GetAzimuth(points[0].X, points[0].Y, points[1].X, points[1].Y) * Math.PI / 180 + (Math.PI / 2);
                    float nup = 15, n = 4;
                    if (baseLineItem == mSelectEntity)
                    {
                        nup += 5;
                        n += 2;
                    }
                    points = getTrianglePoints((points[1].X + points[0].X) / 2, (points[1].Y + points[0].Y) / 2, dAzimuth, nup, n);
                    canvas.FillPolygon(new SolidBrush(color), points);
                }
            }

            for (int i = 0; i < mObserveDataList.Count; i++)
            {
                tagObserveData dataItem = mObserveDataList[i];
                float fX = 0, fY = 0;
                for (int j = 0; j < pointItems.Count; j++)
                {
                    if (pointItems[j].keyId == dataItem.keyId)
                    {
                        fX = pointItems[j].dx;
                        fY = pointItems[j].dy;
                    }
                }
                Color color = Color.Gray;
                // The first clause is covered by the second, so any one set control flag turns the
                // marker green. Otherwise it is grey.
                if ((dataItem.bWGS84Controled && dataItem.bLocalControled_Plane && dataItem.bLocalControled_Height) || (dataItem.bWGS84Controled || dataItem.bLocalControled_Plane || dataItem.bLocalControled_Height))
                {
                    color = Color.FromArgb(0, 255, 0);
                }

                float nup = 9, w = 6;
                if (dataItem == mSelectEntity)
                {
                    nup += 4;
                    w += 2;
                }
                // Static stations are drawn as an upward triangle and other types as a circle with
                // diameter nup. The selected station grows from 9/6 to 13/8.
                if (dataItem.dataType == eGnssDataType.TYPE_GNSS_STATIC)
                {
                    PointF[] points = getTrianglePoints(fX, fY, 0, nup, w);
                    canvas.FillPolygon(new SolidBrush(color), points);
                }
                else
                {
                    canvas.FillEllipse(new SolidBrush(color), fX - nup / 2, fY - nup / 2, nup, nup);
                }

                Font font = GeoFont.AppAssistFont;

                float fW = canvas.MeasureString(dataItem.strPointName, font).Width;
                float fH = canvas.MeasureString(dataItem.strPointName, font).Height;

                // The name is centred horizontally just below the marker.
                canvas.DrawString(dataItem.strPointName, font, new SolidBrush(color), new PointF(fX - fW / 2, fY + nup / 2));
            }
        }


        /// <summary>
        /// The apex lies rup away in the direction azimuth, measured clockwise from screen up (x +
        /// sin, y − cos). The two base corners lie r away at ±120°. For (100,100) with azimuth 0,
        /// rup 9 and r 6, the corners are (100,91), (94.80,103) and (105.20,103).
        /// </summary>
        private PointF[] getTrianglePoints(float fx, float fy, double azimuth, float rup, float r)
        {
            PointF[] fPoints = new PointF[3];
            fPoints[0].X = fx + (float)(rup * Math.Sin(azimuth));
            fPoints[0].Y = fy - (float)(rup * Math.Cos(azimuth));
            fPoints[1].X = fx + (float)(r * Math.Sin(azimuth - 2 * Math.PI / 3));
            fPoints[1].Y = fy - (float)(r * Math.Cos(azimuth - 2 * Math.PI / 3));
            fPoints[2].X = fx + (float)(r * Math.Sin(azimuth + 2 * Math.PI / 3));
            fPoints[2].Y = fy - (float)(r * Math.Cos(azimuth + 2 * Math.PI / 3));
            return fPoints;
        }

        private bool mbFixSelectEntity = false;
        private object mSelectEntity = null;

        /// <summary>
        /// Pinning takes effect only when something is already selected.
        /// </summary>
        public void setFixSelectEntity(bool bFix)
        {
            mbFixSelectEntity = bFix && mSelectEntity != null;
        }

        /// <summary>
        /// Selecting programmatically also pins the selection, so clicks return it until
        /// setFixSelectEntity(false) is called.
        /// </summary>
        public void setSelectEntity(object entity)
        {
            mSelectEntity = entity;
            mbFixSelectEntity = true;
        }

        /// <summary>
        /// A pinned selection is returned without any hit test. Otherwise the selection is cleared,
        /// stations are tested first, and baselines are tested only when no station was hit.
        /// Returns null when nothing is hit.
        /// </summary>
        public object selectEntity(float fX, float fY, ScreenMapConvert screenMapConvert)
        {
            if (screenMapConvert == null)
                return null;

            if (mSelectEntity != null && mbFixSelectEntity)
            {
                return mSelectEntity;
            }

            //选点
            mSelectEntity = null;
            for (int i = 0; i < mObserveDataList.Count; i++)
            {
                tagObserveData dataItem = mObserveDataList[i];

                float fdx = 0, fdy = 0;
                for (int j = 0; j < pointItems.Count; j++)
                {
                    if (pointItems[j].keyId == dataItem.keyId)
                    {
                        fdx = pointItems[j].dx;
                        fdy = pointItems[j].dy;
                        break;
                    }
                }

                // A station is hit when its cached position lies strictly inside a 16 by 16 px
                // square centred on the click. The first station in list order wins.
                if ((fX - 8 < fdx && fdx < fX + 8) && (fY - 8 < fdy && fdy < fY + 8))
                {
                    mSelectEntity = dataItem;
                    break;
                }
            }

            if (mSelectEntity != null)
                return mSelectEntity;

            //选基线
            for (int baselineIndex = 0; baselineIndex < mBaseLineManage.size(); baselineIndex++)
            {
                BaseLineItem baselineItem = mBaseLineManage.get(baselineIndex);
                int keyIdStart = baselineItem.startPointKeyId;
                int keyIdEnd = baselineItem.endPointKeyId;

                float startX = 0, startY = 0, endX = 0, endY = 0;
                for (int j = 0; j < pointItems.Count; j++)
                {
                    if (pointItems[j].keyId == keyIdStart)
                    {
                        startX = pointItems[j].dx;
                        startY = pointItems[j].dy;
                    }
                    else if (pointItems[j].keyId == keyIdEnd)
                    {
                        endX = pointItems[j].dx;
                        endY = pointItems[j].dy;
                    }
                }

                double dAzimuthBase = CommonFunction.GetAzimuth(startX, startY, endX, endY);
                // The click's bearing is taken relative to the line's bearing and wrapped into (0,
                // 360].
                double dAzimuth = CommonFunction.GetAzimuth(startX, startY, fX, fY) - dAzimuthBase;
                if (dAzimuth <= 0)
                    dAzimuth = dAzimuth + 360;

                double dDistanceToBase = CommonFunction.GetDistance(startX, startY, fX, fY);

                // These split the start-to-click distance into a part along the line and a part
                // across it. With start (0,0), end (100,0) and click (50,3), the along part is
                // about 50 and the across magnitude is 3, which is inside 6 px and between 0 and
                // 100, so the line is hit.
                double dDistanceX = dDistanceToBase * Math.Cos(dAzimuth * Math.PI / 180);
                double dDistanceY = dDistanceToBase * Math.Sin(dAzimuth * Math.PI / 180);

                dDistanceToBase = CommonFunction.GetDistance(startX, startY, endX, endY);
                if (Math.Abs(dDistanceY) < 6 && dDistanceX > 0 &&
                    dDistanceX < dDistanceToBase)
                {
                    mSelectEntity = baselineItem;
                }
            }

            return mSelectEntity;
        }

        /// <summary>
        /// Replaces the station list with the contents of the project's observeData.cfg. The
        /// ephemeris config is reloaded first, and the baselines are loaded and recombined after
        /// the stations, so they see the full list.
        /// </summary>
        public void loadConfig()
        {

            mObserveDataList.Clear();
            mEphemerisFileManage.loadConfig();

            string strPath = string.Format("{0}\\observeData.cfg", ProjectManage.GetInstance().getProjectConfigDirectory());

            string[] configString;
            try
            {
                configString = File.ReadAllLines(strPath, Encoding.GetEncoding("UTF-8"));
            }
            catch (IOException)
            {
                // A new project has no files yet: its baselines are read the same way, so none of
                // the previous project's are left.
                mBaseLineManage.loadConfig();
                FormUINotify.getInstance().eventGetObserveDataListUpdate();
                return;
            }

            tagDeviceInfoAntenna tagDeviceInfoAntenna = new tagDeviceInfoAntenna();
            CParseString parseString = new CParseString();

            for (int i = 0; i < configString.Length; i++)
            {
                tagObserveData tagObserveDataItem = new tagObserveData();

                // Fields are split on commas; the point name and path are written with their
                // commas escaped (CParseString.toValueText). Indexes 0 to 33 follow the order
                // written by saveConfig.
                parseString.split(configString[i], ',');

                tagObserveDataItem.keyId = parseString.getValueInt(0);
                // The id is counted before the file-existence check, so the ids of rows that are
                // skipped are still never handed out again.
                keyIdAutoCount = Math.Max(tagObserveDataItem.keyId, keyIdAutoCount);
                tagObserveDataItem.strPointName = parseString.getValueText(1);
                tagObserveDataItem.strFilePathName = parseString.getValueText(2);
                // Rows whose data file no longer exists are dropped, and the next saveConfig
                // leaves them out of the file.
                if (!File.Exists(tagObserveDataItem.strFilePathName))
                    continue;

                tagObserveDataItem.dataType = (eGnssDataType)parseString.getValueInt(3);
                tagObserveDataItem.startDateTime = TimeFunction.praseDateTime(parseString.getValueString(4));
                tagObserveDataItem.endDateTime = TimeFunction.praseDateTime(parseString.getValueString(5));
                tagObserveDataItem.strDataVersion = parseString.getValueString(6);
                tagObserveDataItem.strDeviceSerial = parseString.getValueString(7);
                tagObserveDataItem.AntennaParameter.setType((EAntennaMeasureType)parseString.getValueInt(8));
                tagObserveDataItem.AntennaParameter.setMeasureHeight(parseString.getValueDouble(9));
                tagDeviceInfoAntenna.StrType = parseString.getValueString(10);
                tagDeviceInfoAntenna.DH = parseString.getValueDouble(11);
                tagDeviceInfoAntenna.DR = parseString.getValueDouble(12);
                tagDeviceInfoAntenna.DHl1 = parseString.getValueDouble(13);
                tagDeviceInfoAntenna.DHl2 = parseString.getValueDouble(14);
                tagObserveDataItem.AntennaParameter.setAntennaInfo(tagDeviceInfoAntenna);
                tagObserveDataItem.nLeapSeconds = parseString.getValueInt(15);
                tagObserveDataItem.datumCoord.dX = parseString.getValueDouble(16);
                tagObserveDataItem.datumCoord.dY = parseString.getValueDouble(17);
                tagObserveDataItem.datumCoord.dZ = parseString.getValueDouble(18);
                tagObserveDataItem.recordCoord.dX = parseString.getValueDouble(19);
                tagObserveDataItem.recordCoord.dY = parseString.getValueDouble(20);
                tagObserveDataItem.recordCoord.dZ = parseString.getValueDouble(21);
                tagObserveDataItem.signgleCoord.dX = parseString.getValueDouble(22);
                tagObserveDataItem.signgleCoord.dY = parseString.getValueDouble(23);
                tagObserveDataItem.signgleCoord.dZ = parseString.getValueDouble(24);

                tagObserveDataItem.bWGS84Controled = (parseString.getValueInt(25) == 1);
                tagObserveDataItem.dWGS84SpaPos_X = parseString.getValueDouble(26);
                tagObserveDataItem.dWGS84SpaPos_Y = parseString.getValueDouble(27);
                tagObserveDataItem.dWGS84SpaPos_Z = parseString.getValueDouble(28);

                tagObserveDataItem.bLocalControled_Plane = (parseString.getValueInt(29) == 1);
                tagObserveDataItem.bLocalControled_Height = (parseString.getValueInt(30) == 1);
                tagObserveDataItem.dLocalPos_N = parseString.getValueDouble(31);
                tagObserveDataItem.dLocalPos_E = parseString.getValueDouble(32);
                tagObserveDataItem.dLocalPos_h = parseString.getValueDouble(33);

                mObserveDataList.Add(tagObserveDataItem);
            }

            // Stations read from the config are not reloaded from their data files. Only the
            // stored fields are restored.
            mBaseLineManage.loadConfig();

            mBaseLineManage.recombinationBaseLine();

            FormUINotify.getInstance().eventGetObserveDataListUpdate();

        }

        /// <summary>
        /// Rewrites the whole file with one line per station, in list order, using the field order
        /// that loadConfig reads back.
        /// </summary>
        public void saveConfig()
        {
            string strPath = string.Format("{0}\\observeData.cfg", ProjectManage.GetInstance().getProjectConfigDirectory());
            lock (saveConfigLocker)
            {
                // FileMode.Create truncates any existing file, so stations that were removed
                // disappear from it.
                FileStream fs = new FileStream(strPath, FileMode.Create);
                StreamWriter srPrinter = new StreamWriter(fs, Encoding.GetEncoding("UTF-8"));
                for (int i = 0; i < mObserveDataList.Count; i++)
                {
                    tagObserveData tagObserveDataItem = mObserveDataList[i];
                    tagDeviceInfoAntenna tagDeviceInfoAntennaItem = tagObserveDataItem.AntennaParameter.getAntennaInfo();

                    // The invariant culture keeps '.' as the decimal separator whatever the system
                    // locale is. The control flags are written as "1" or "0", and loadConfig reads
                    // them back with == 1.
                    srPrinter.Write(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10},{11},{12},{13},{14},{15},{16},{17},{18},{19},{20},{21},{22},{23},{24},{25},{26},{27},{28},{29},{30},{31},{32},{33}\r\n",
                        tagObserveDataItem.keyId,
                        CParseString.toValueText(tagObserveDataItem.strPointName),
                        CParseString.toValueText(tagObserveDataItem.strFilePathName),
                        (int)tagObserveDataItem.dataType,
                        TimeFunction.formatDateTime(tagObserveDataItem.startDateTime),
                        TimeFunction.formatDateTime(tagObserveDataItem.endDateTime),
                        tagObserveDataItem.strDataVersion,
                        tagObserveDataItem.strDeviceSerial,
                        (int)tagObserveDataItem.AntennaParameter.getType(),
                        tagObserveDataItem.AntennaParameter.getMeasureHeight(),
                        tagDeviceInfoAntennaItem.StrType,
                        tagDeviceInfoAntennaItem.DH,
                        tagDeviceInfoAntennaItem.DR,
                        tagDeviceInfoAntennaItem.DHl1,
                        tagDeviceInfoAntennaItem.DHl2,
                        tagObserveDataItem.nLeapSeconds,
                        tagObserveDataItem.datumCoord.dX,
                        tagObserveDataItem.datumCoord.dY,
                        tagObserveDataItem.datumCoord.dZ,
                        tagObserveDataItem.recordCoord.dX,
                        tagObserveDataItem.recordCoord.dY,
                        tagObserveDataItem.recordCoord.dZ,
                        tagObserveDataItem.signgleCoord.dX,
                        tagObserveDataItem.signgleCoord.dY,
                        tagObserveDataItem.signgleCoord.dZ,
                        tagObserveDataItem.bWGS84Controled ? "1" : "0",
                        tagObserveDataItem.dWGS84SpaPos_X,
                        tagObserveDataItem.dWGS84SpaPos_Y,
                        tagObserveDataItem.dWGS84SpaPos_Z,
                        tagObserveDataItem.bLocalControled_Plane ? "1" : "0",
                        tagObserveDataItem.bLocalControled_Height ? "1" : "0",
                        tagObserveDataItem.dLocalPos_N,
                        tagObserveDataItem.dLocalPos_E,
                        tagObserveDataItem.dLocalPos_h
                        ));
                }
                srPrinter.Close();
                fs.Close();
            }
        }

    }

    /// <summary>
    /// A plain holder for control-level tolerance values with no behaviour. Only strName has an
    /// initializer; the numeric fields start at 0 and the enum at its zero value.
    /// </summary>
    public class tagControlLevelParameter
    {
        public string strName = "";     //等级
        public double dFixedError;    //固定误差
        public double dRelativelyError;   //相对误差
        public double dAverageLength;       //平均基线长度
        public double dHorizontalComponentError;  //水平分量固定误差
        public double dVerticalComponentError;  //垂直分量的固定误差
        public double dWeakestBaselineProportionalError;    //所有基线长度的最弱边比例误差(1+10E)
        public eSpecificationType nMeasurementSpecification;  //执行的测量规范
        public double dSynchronizerRing_RelativeClosureErrorofCoordinateComponent;//同步环坐标分量相对闭合差
        public double dSynchronizerRing_RelativeClosureErrorofTotalLength;//同步环全长相对闭合差
    }
}
