/*
 * Describes one observation data file and loads its header and single-point position on a
 * background thread. loadObserveData sets progress to 0 and starts threadLoadObserveData. That
 * thread reads the file header, computes an SPP coordinate from the shared ephemeris, and fills in
 * the point name, times, antenna settings and the three coordinate sets. Progress from the solver
 * arrives through onProgressChanged, which stores it and forwards it to the listener set by
 * regDataLoadListener. A progress of 100 means idle, so register the listener before loading to
 * receive progress and the final success or failure call.
 */
using System;
using System.Threading;
using Norrarix.Common;

namespace VelvaLin
{
    //观测数据单元结构数据
    public class tagObserveData : ProgressListener
	{
        /// <summary>
        /// Passed in every listener callback to identify this item; -1 until a caller assigns it.
        /// </summary>
        public int keyId = -1;
        public string strPointName = "";
        public string strFilePathName = "";
        /// <summary>
        /// After loading this is static unless the header state or the SPP static flag made it
        /// dynamic; a successful SPP result overrides the header.
        /// </summary>
        public eGnssDataType dataType;
        public AntennaHeightParam AntennaParameter = new AntennaHeightParam();
        public DateTime startDateTime;
        public DateTime endDateTime; 
        /// <summary>
        /// Taken from the header; if it is zero or negative after loading, it is computed from the
        /// start time instead.
        /// </summary>
        public int nLeapSeconds;

        public string strDataVersion = "";
        public string strDeviceSerial = "";
        public bool bWGS84Controled;
        public double dWGS84SpaPos_X;
        public double dWGS84SpaPos_Y;
        public double dWGS84SpaPos_Z;

        public bool bLocalControled_Plane;
        public bool bLocalControled_Height;
        public double dLocalPos_N;
        public double dLocalPos_E;
        public double dLocalPos_h;

        /// <summary>
        /// Datum used after loading. It is the recorded header coordinate, replaced by the SPP one
        /// when the two are more than 300 apart, or the SPP coordinate when no recorded one exists.
        /// </summary>
        public XYZCoord datumCoord = new XYZCoord();
        /// <summary>
        /// X/Y/Z read from the file header; all zero when the header gives none or could not be
        /// read.
        /// </summary>
        public XYZCoord recordCoord = new XYZCoord();
        /// <summary>
        /// Single-point (SPP) solution from the observation file; stays zero if the solve fails.
        /// </summary>
        public XYZCoord signgleCoord = new XYZCoord();
        /// <summary>
        /// Receives progress and completion callbacks; null means no callbacks are made.
        /// </summary>
        IDataLoadListener dataLoadListener = null;

        //进度条信息
        protected int nProgressPos = 100;

        //构造函数
        public tagObserveData()
        {
            // Starting at zero lets the load step's near-zero test (sum of absolute components at
            // most 0.0001) treat an unfilled coordinate as missing.
            datumCoord.dX = datumCoord.dY = datumCoord.dZ = 0.0;
            recordCoord.dX = recordCoord.dY = recordCoord.dZ = 0.0;
            signgleCoord.dX = signgleCoord.dY = signgleCoord.dZ = 0.0;
        }

        public string getFileName()
        {
            // Slashes are normalized first, so "data/a.21o" gives "a.21o", and so does a path
            // rooted at '/' as this host's are. A path with no separator gives "".
            string fullpath = strFilePathName.Replace('/', '\\');
            if (fullpath.IndexOf('\\') >= 0)
            {
                return fullpath.Substring(fullpath.LastIndexOf('\\') + 1);
            }
            return "";
        }

        public string getDataType()
        {
            // Maps the type to a display label for a static station or a dynamic station, and to
            // unknown for any other value.
            if (dataType == eGnssDataType.TYPE_GNSS_STATIC)
            {
                return "静态站";
            } 
            else if (dataType == eGnssDataType.TYPE_GNSS_DYNAMIC)
            {
                return "动态站";
            } 
            return "未知";
        }

        /// <summary>
        /// Always false, so no abort is requested through this listener.
        /// </summary>
        public override bool isAbort()
        {
            return false;
        }

        public bool isDataLoading()
        {
            // Any value other than 100 counts as loading: a new object (100) is idle, and a
            // running load stays busy until its final report of 100.
            return (nProgressPos != 100);
        }

        public override void onProgressChanged(int pos) 
        {
            // Stored before forwarding, so getProgressPos and isDataLoading match what the
            // listener just received.
            nProgressPos = pos;
            if (dataLoadListener != null)
            {
                dataLoadListener.OnLoadProgressCallBack(keyId, pos);
            }
        }

        public int getProgressPos()
        {
            return nProgressPos;
        }

        public void regDataLoadListener(IDataLoadListener listener)
        {
            // Replaces any earlier listener; passing null turns callbacks off, since each use
            // checks for null.
            dataLoadListener = listener;
        }

        //加载观测数据(多线程)
        public void loadObserveData() 
        {
            //开始载入数据
            nProgressPos = 0;
            // Progress was set to 0 just before, so isDataLoading is true at once; if the thread
            // cannot be created or started, progress goes back to 100 so the item does not stay
            // marked as loading.
            try 
            {
                // The worker gets this instance as its argument and writes every result back into
                // it.
                Thread testThread = new Thread(threadLoadObserveData);
                testThread.Start(this);
            } 
            catch(Exception) 
            {
                nProgressPos = 100;
            }
        }

        static void threadLoadObserveData(object item) 
        {
            tagObserveData pThis = (tagObserveData)item;

            // The solver reports progress to this item, so its progress reaches the registered
            // listener through onProgressChanged.
            CStaticSlove solveFun = new CStaticSlove();
            solveFun.regProgressListener(pThis);

            RinexStaticHeadInfo rinexHeadInfo = new RinexStaticHeadInfo();
            // Stays -1 if the header read throws; like any non-zero return, that counts as
            // failure.
            int nRet = -1;
            try
            {
                nRet = solveFun.GetFileHeadInfo(pThis.strFilePathName, rinexHeadInfo);
            }
            catch (Exception ex)
            {
                nRet = -1;
                CommonFunction.log(eLogType.TYPE_BASELINE, "Exception:", ex.ToString());
            }

            CommonFunction.log(eLogType.TYPE_BASELINE, String.Format("GetFileHeadInfo ({0})...", nRet), pThis.strFilePathName);
            SPPCoordInfo spp_coord = new SPPCoordInfo();
            int ret1 = -1;
            // The SPP solve uses the GPS, BDS, Galileo and GLONASS ephemerides currently held by
            // the shared file manager.
            tagEphVectors ephemeris = ObserveDataFileManage.getInstance().getEphemerisManage().getEphemeris();
            try
            {
                ret1 = solveFun.GetSPPCoord(pThis.strFilePathName, ephemeris.ephemerisGPS, ephemeris.ephemerisBDS,
                    ephemeris.ephemerisGAL, ephemeris.ephemerisGlonass, spp_coord);
            }
            catch (Exception ex)
            {
                CommonFunction.log(eLogType.TYPE_BASELINE, "Exception:", ex.ToString());
            }

            CommonFunction.log(eLogType.TYPE_BASELINE, String.Format("GetSPPCoord ({0})...", ret1), pThis.strFilePathName);
            // Loading fails only when both the header read and the SPP solve fail; either one
            // alone is enough to go on. On failure, progress still ends at 100 and the listener
            // gets false.
            if (nRet != 0 && ret1 != 0)
            {
                CommonFunction.log(eLogType.TYPE_BASELINE, "LoadData Failed...", pThis.strFilePathName);
                pThis.onProgressChanged(100);
                if (pThis.dataLoadListener != null)
                {
                    pThis.dataLoadListener.OnLoadFinishCallBack(pThis.keyId, false);
                }
                return;
            }

            string strStartTime = "";
            string strEndTime = "";
            if (nRet == 0)
            {
                pThis.strPointName = rinexHeadInfo.strPointName.Trim();
                strStartTime = rinexHeadInfo.strStartDateTime;
                strEndTime = rinexHeadInfo.strEndDateTime;
                pThis.strDataVersion = rinexHeadInfo.strRecVersion.Trim();
                pThis.nLeapSeconds = rinexHeadInfo.nLeapSeconds;
                // nRecState is cast straight to the enum, so its numbers must match eGnssDataType
                // values.
                pThis.dataType = (eGnssDataType)(rinexHeadInfo.nRecState);

                tagDeviceInfoAntenna antenna = new tagDeviceInfoAntenna();
                antenna.StrType = rinexHeadInfo.antennaInfo.strAntennaType.Trim();
                antenna.DH = rinexHeadInfo.antennaInfo.dH;
                antenna.DR = rinexHeadInfo.antennaInfo.dR;
                antenna.DHl1 = rinexHeadInfo.antennaInfo.dHl1;
                antenna.DHl2 = rinexHeadInfo.antennaInfo.dHl2;

                // Measure modes 0 to 3 map to pole, altimetry tablet, slanting and upright; any
                // other value keeps the pole default.
                EAntennaMeasureType type = EAntennaMeasureType.Pole;
                if (rinexHeadInfo.antennaParam.nMeasureMode == 0)
                {
                    type = EAntennaMeasureType.Pole;
                } 
                else if (rinexHeadInfo.antennaParam.nMeasureMode == 1)
                {
                    type = EAntennaMeasureType.AltimetryTablet;
                } 
                else if (rinexHeadInfo.antennaParam.nMeasureMode == 2)
                {
                    type = EAntennaMeasureType.Slanting;
                }
                else if (rinexHeadInfo.antennaParam.nMeasureMode == 3)
                {
                    type = EAntennaMeasureType.Upright;
                }
                
                pThis.AntennaParameter.setType(type);
                pThis.AntennaParameter.setMeasureHeight(rinexHeadInfo.antennaParam.dMeasureHeight);
                pThis.AntennaParameter.setAntennaInfo(antenna);

                pThis.recordCoord.dX = rinexHeadInfo.dX; 
                pThis.recordCoord.dY = rinexHeadInfo.dY; 
                pThis.recordCoord.dZ = rinexHeadInfo.dZ;
            }
            
            // A name of at most one character, including the empty name left when the header
            // failed, is replaced by the file name cut at its first dot and capped at 4
            // characters. For example, "abcd0010.21o" gives "abcd" and "ab.21o" gives "ab"; a name
            // with no dot or a leading dot is kept whole.
            if (pThis.strPointName.Length <= 1) 
            {
                pThis.strPointName = pThis.getFileName();
                int nPos = pThis.strPointName.IndexOf('.');
                if (nPos > 0) 
                {
                    pThis.strPointName = pThis.strPointName.Substring(0, Math.Min(4, nPos));
                }
            }

            // When SPP succeeded, its static flag and time span take precedence over the header
            // values.
            if (ret1 == 0)
            {
                pThis.dataType = (spp_coord.bIsStatic == true) ? eGnssDataType.TYPE_GNSS_STATIC : eGnssDataType.TYPE_GNSS_DYNAMIC;
                strStartTime = spp_coord.strStartTime;
                strEndTime = spp_coord.strEndTime;
                pThis.signgleCoord.dX = spp_coord.dCoordX;
                pThis.signgleCoord.dY = spp_coord.dCoordY;
                pThis.signgleCoord.dZ = spp_coord.dCoordZ;
            }
            // Any type other than dynamic, including an unknown header state, is treated as
            // static.
            if (pThis.dataType != eGnssDataType.TYPE_GNSS_DYNAMIC)
                pThis.dataType = eGnssDataType.TYPE_GNSS_STATIC;
            // A coordinate counts as present when |X|+|Y|+|Z| exceeds 0.0001, so a header
            // coordinate of (0,0,0) means none was recorded.
            if (Math.Abs(pThis.recordCoord.dX) + Math.Abs(pThis.recordCoord.dY) + Math.Abs(pThis.recordCoord.dZ) > 0.0001) 
            {
                // 有记录坐标
                if (Math.Abs(pThis.signgleCoord.dX) + Math.Abs(pThis.signgleCoord.dY) + Math.Abs(pThis.signgleCoord.dZ) > 0.0001) 
                {
                    // When both coordinates exist and lie more than 300 apart, the SPP position
                    // overwrites the recorded one before it becomes the datum.
                    if (CommonFunction.GetDistance(pThis.signgleCoord, pThis.recordCoord) > 300) 
                    {
                        // 误差大于300米
                        pThis.recordCoord.dX = pThis.signgleCoord.dX;
                        pThis.recordCoord.dY = pThis.signgleCoord.dY;
                        pThis.recordCoord.dZ = pThis.signgleCoord.dZ;
                    }
                }
                pThis.datumCoord.dX = pThis.recordCoord.dX;
                pThis.datumCoord.dY = pThis.recordCoord.dY;
                pThis.datumCoord.dZ = pThis.recordCoord.dZ;
            }
            else
            {
                // 无记录坐标
                pThis.datumCoord.dX = pThis.signgleCoord.dX;
                pThis.datumCoord.dY = pThis.signgleCoord.dY;
                pThis.datumCoord.dZ = pThis.signgleCoord.dZ;
            }

            // Times come from SPP if it succeeded and otherwise from the header, since one of the
            // two has succeeded by this point.
            pThis.startDateTime = TimeFunction.praseDateTime(strStartTime);
            pThis.endDateTime = TimeFunction.praseDateTime(strEndTime);
            if (pThis.nLeapSeconds <= 0)
            {
                // The leap-second count is computed from the start date and time's year, month,
                // day, hour, minute and second.
                pThis.nLeapSeconds = solveFun.GetLeapSeconds(pThis.startDateTime.Year, pThis.startDateTime.Month, pThis.startDateTime.Day,
                    pThis.startDateTime.Hour, pThis.startDateTime.Minute, pThis.startDateTime.Second);
            }
            CommonFunction.log(eLogType.TYPE_BASELINE, "LoadData Succeed...", pThis.strFilePathName);
            // The final report of 100 marks the item idle before the success callback, so the
            // listener already sees isDataLoading as false.
            pThis.onProgressChanged(100);
            if (pThis.dataLoadListener != null)
            {
                pThis.dataLoadListener.OnLoadFinishCallBack(pThis.keyId, true);
            }
        }
	} //end.class tagObserveData
}
