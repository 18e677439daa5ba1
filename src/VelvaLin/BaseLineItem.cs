/*
 * Manages the solving of GNSS baselines. A BaseLineItem pairs two observation records by key,
 * tracks solve state and progress, and reports both to one registered IDataLoadListener. The
 * static item runs its solver on a worker thread that takes a lock shared by all static items,
 * keeps the solved vector, and getEndCoord derives the end coordinate from the start coordinate
 * plus that vector. The PPK item hands its options to a PPK solver on its own thread.
 * RepeatBaseLineItem and ClosedRingItem group static lines to compute repeat differences and
 * three-line ring misclosures, with tolerances from ConfigControlLevel. Observation records are
 * looked up again from ObserveDataFileManage on every call, so results follow the current records.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Norrarix.Common;
using System.Threading;

namespace VelvaLin
{
    // 处理基线求解的管理类

    #region BaseLineItem
    public abstract class BaseLineItem : ProgressListener
    {
        // 同步图
        public int nSyncTime = -1;

        // 起始设备
        public int startPointKeyId = -1;

        // 结束设备
        public int endPointKeyId = -1;

        // 是否使用基线
        public bool bEnable = true;

        // 基线状态
        public eBaseLineState baseLineState = eBaseLineState.STATE_UNDO;

        // 中断标记
        protected bool mbAbort = false;

        // 进度条
        protected int nProgressPos = 0;

        // 数据加载回调
        protected IDataLoadListener dataLoadListener = null;

        // 线程锁
        protected static object sloveLocker = new object();


        /// <summary>
        /// Callers branch on this value; getEndCoord uses TYPE_GNSS_STATIC to decide whether a
        /// solved vector exists.
        /// </summary>
        public abstract eGnssDataType getBaseLineType();

        /// <summary>
        /// Implementations return at once and do the work on a new thread, so results arrive
        /// through the listener callbacks and baseLineState.
        /// </summary>
        public abstract void startSloveBaseLine();

        // 获得关键码
        public int getKeyId()
        {
            // Packs the ordered pair into one int used as the listener key, e.g. start 3, end 12
            // gives 30012. The reversed pair gives 120003, so swapEndPoint changes the key.
            // Distinct pairs give distinct codes only while endPointKeyId stays within 0 to 9999.
            return startPointKeyId * 10000 + endPointKeyId;
        }

        // 是否中断
        public override bool isAbort()
        {
            // The item is registered as the static solver's progress listener, so this flag is
            // reachable from inside the solve.
            return mbAbort;
        }

        // 中断解算
        public void stopSloveBaseLine()
        {
            // Only raises the flag. The static worker reads it after the solver returns, and a set
            // flag turns the outcome into STATE_UNDO whatever the return code.
            mbAbort = true;
        }

        // 进度改变
        public override void onProgressChanged(int pos)
        {
            // The stored position feeds the percentage in getSolutionState. The workers call this
            // with 0 before solving and 100 after.
            nProgressPos = pos;
            if (dataLoadListener != null)
            {
                // The key is computed at call time, so after a swap the listener receives the new
                // key.
                dataLoadListener.OnLoadProgressCallBack(getKeyId(), pos);
            }
        }

        /// <summary>
        /// Read by the UI. It is reset only by the next onProgressChanged call, so it still shows
        /// 100 after a solve ends.
        /// </summary>
        public int getProgressPos()
        {
            return nProgressPos;
        }

        // 注册进度条回调
        public void regDataLoadListener(IDataLoadListener listener)
        {
            // One listener per item. A new registration replaces the old one, and null stops all
            // callbacks.
            dataLoadListener = listener;
        }


        // 判断两设备是否匹配
        public bool equal(int keyId1, int keyId2)
        {
            // Direction is ignored here: the pair (3,12) matches both (3,12) and (12,3).
            if (startPointKeyId == keyId1 && endPointKeyId == keyId2)
            {
                return true;
            }
            if (startPointKeyId == keyId2 && endPointKeyId == keyId1)
            {
                return true;
            }
            return false;
        }

        // 获得基线名称
        public string getBaseLineName()
        {
            // Both names are looked up again on each call, so a renamed point shows at once. If
            // either key has no record, the result is "".
            tagObserveData startObserveData = ObserveDataFileManage.getInstance().getForKeyId(startPointKeyId);
            tagObserveData endObserveData = ObserveDataFileManage.getInstance().getForKeyId(endPointKeyId);
            if (startObserveData == null || endObserveData == null)
            {
                return "";
            }

            return string.Format("{0}-{1}",startObserveData.strPointName,endObserveData.strPointName);
        }

        // 获得起始设备的坐标
        public XYZCoord getStartCoord()
        {
            // Returns the record's datum coordinate with no pole height applied. It is null when
            // the key is unknown.
            tagObserveData startObserveData = ObserveDataFileManage.getInstance().getForKeyId(startPointKeyId);
            if (startObserveData != null)
            {
                return startObserveData.datumCoord;
            }
            return null;
        }

        // 获得结束设备的坐标
        public XYZCoord getEndCoord()
        {
            // A computed end point exists only for a static line whose solve succeeded. Any other
            // line falls back to the end record's own datum coordinate.
            if (getBaseLineType() == eGnssDataType.TYPE_GNSS_STATIC && eBaseLineState.STATE_SUCCEED == baseLineState)
            {
                tagObserveData startObserveData = ObserveDataFileManage.getInstance().getForKeyId(startPointKeyId);
                tagObserveData endObserveData = ObserveDataFileManage.getInstance().getForKeyId(endPointKeyId);
                if (startObserveData == null || endObserveData == null)
                {
                    return null;
                }

                // The solved vector joins the antennas, so the start point is first raised by its
                // pole height in BLH before the vector is added.
                BLHCoord startBLH = Norrarix.Common.CommonFunction.WGS84_XYZtoBLH(startObserveData.datumCoord);
                startBLH.dAltitude += startObserveData.AntennaParameter.getPoleHeight();
                XYZCoord startCoord = Norrarix.Common.CommonFunction.WGS84_BLHtoXYZ(startBLH);

                // This cast relies on the type check above; BaseLineStaticItem is the class here
                // that reports TYPE_GNSS_STATIC.
                StaticResult sr = ((BaseLineStaticItem)this).getSloveResult();
                XYZCoord endCoord = new XYZCoord();
                // The end antenna position is the raised start plus the solved vector DX, DY, DZ.
                endCoord.dX = startCoord.dX + sr.DX;
                endCoord.dY = startCoord.dY + sr.DY;
                endCoord.dZ = startCoord.dZ + sr.DZ;
                BLHCoord endBLH = CommonFunction.WGS84_XYZtoBLH(endCoord);
                // Lowers the end antenna position by the end record's pole height, so the returned
                // coordinate is at the end mark, matching the start side.
                endBLH.dAltitude -= endObserveData.AntennaParameter.getPoleHeight();
                return CommonFunction.WGS84_BLHtoXYZ(endBLH);
            }
            else
            {
                // An unsolved, failed or non-static line returns the stored coordinate, or null if
                // the key has no record.
                tagObserveData endObserveData = ObserveDataFileManage.getInstance().getForKeyId(endPointKeyId);
                if (endObserveData != null)
                {
                    return endObserveData.datumCoord;
                }
            }
            return null;
        }

        // 获得基线向量
        public XYZCoord getVectorCoord()
        {
            // Both coordinates must exist. If a key has no record, one getter returns null and the
            // subtraction throws NullReferenceException. For a solved static line this is end mark
            // minus start mark, with pole heights already taken out.
            XYZCoord startCoord = getStartCoord();
            XYZCoord endCoord = getEndCoord();
            XYZCoord vector = new XYZCoord();
            vector.dX = endCoord.dX - startCoord.dX;
            vector.dY = endCoord.dY - startCoord.dY;
            vector.dZ = endCoord.dZ - startCoord.dZ;
            return vector;
        }

        // 获得起始设备名
        public string getStartName()
        {
            // Returns "" for an unknown key. The ring and repeat-line code compares these strings
            // to match stations.
            tagObserveData startObserveData = ObserveDataFileManage.getInstance().getForKeyId(startPointKeyId);
            if (startObserveData == null)
            {
                return "";
            }

            return startObserveData.strPointName;
        }

        // 获得结束设备名
        public string getEndName()
        {
            // Same lookup as getStartName for the other end. An unknown key gives "".
            tagObserveData endObserveData = ObserveDataFileManage.getInstance().getForKeyId(endPointKeyId);
            if (endObserveData == null)
            {
                return "";
            }

            return endObserveData.strPointName;
        }

        // 获得解算是否成功
        public virtual bool isSolutionSucceed()
        {
            // The base rule is the state alone. BaseLineStaticItem adds a ratio condition.
            return eBaseLineState.STATE_SUCCEED == baseLineState;
        }
        // 获得解算状态
        public virtual string getSolutionState()
        {
            switch (baseLineState)
            {
                case eBaseLineState.STATE_UNDO:
                    return LanguageManage.getString("string_unsolved");
                case eBaseLineState.STATE_SOLVING:
                    // Shows the last stored progress, e.g. the localized solving text followed by
                    // "...45%".
                    return string.Format("{0}...{1}%",LanguageManage.getString("string_solving"), nProgressPos);
                case eBaseLineState.STATE_SUCCEED:
                        return LanguageManage.getString("string_succeed");
                case eBaseLineState.STATE_FAILED:
                    return LanguageManage.getString("string_failed");
                default:
                    return LanguageManage.getString("string_unkown");
            }
            
        }

        // 交换方向
        public virtual void swapEndPoint()
        {
        }
    }
    #endregion

    #region StaticLineItem
    /// <summary>
    /// A static baseline holds its own solve options and a result object that the solver fills in
    /// place. The result is meaningful only while baseLineState is STATE_SUCCEED.
    /// </summary>
    public class BaseLineStaticItem : BaseLineItem
    {
        // 静态基线解算结果
        private StaticResult staticResult = new StaticResult();

        // 基线解算参数
        private Static_ProcessOption processOption = new Static_ProcessOption();

        /// <summary>
        /// 返回基线类型
        /// </summary>
        /// <returns>基线类型</returns>
        public override eGnssDataType getBaseLineType()
        {
            return eGnssDataType.TYPE_GNSS_STATIC;
        }

        // 获得解算结果
        public StaticResult getSloveResult()
        {
            // The point names are refreshed on each read, so they follow a swap or a renamed
            // record.
            staticResult.strBasePointName = getStartName();
            staticResult.strRovePointName = getEndName();
            return staticResult;
        }

        // 获取处理参数
        public Static_ProcessOption getProcessOption()
        {
            return processOption;
        }

        // 设置处理参数
        public void setProcessOption(Static_ProcessOption option)
        {
            // 如果设置的基线解算参数有更改过，其对应的解算状态修改为未解
            if (baseLineState == eBaseLineState.STATE_SUCCEED)
            {
                // Applies only when the line is already solved. Any difference in a compared field
                // sends it back to STATE_UNDO so it must be solved again. Doubles count as equal
                // within 0.0001, e.g. a cutoff of 15.0 against 15.00005 keeps the result.
                // LimitedRatio and LimitedRms are not compared, because they only change how an
                // existing result is graded.
                if (processOption.SolveMode != option.SolveMode ||
                    Math.Abs(processOption.EleCutOff - option.EleCutOff) > 0.0001 ||
                    processOption.interval != option.interval ||
                    processOption.LeastEpoches != option.LeastEpoches ||
                    processOption.EphType != option.EphType ||
                    processOption.SatelliteSystem.bIsUseGPS != option.SatelliteSystem.bIsUseGPS ||
                    processOption.SatelliteSystem.bIsUseBDS != option.SatelliteSystem.bIsUseBDS ||
                    processOption.SatelliteSystem.bIsUseGalileo != option.SatelliteSystem.bIsUseGalileo ||
                    processOption.SatelliteSystem.bIsUseGlonass != option.SatelliteSystem.bIsUseGlonass ||
                    processOption.TropModel != option.TropModel ||
                    processOption.IonModel != option.IonModel ||
                    Math.Abs(processOption.LcModeDistance - option.LcModeDistance) > 0.0001 ||
                    processOption.RefGPSSat != option.RefGPSSat ||
                    processOption.RefGLOSat != option.RefGLOSat ||
                    processOption.RefCMPSat != option.RefCMPSat ||
                    processOption.RefGALSat != option.RefGALSat ||
                    Math.Abs(processOption.PeriodTime - option.PeriodTime) > 0.0001 ||
                    Math.Abs(processOption.dWeather_AirPressure - option.dWeather_AirPressure) > 0.0001 ||
                    Math.Abs(processOption.dWeather_Temperature - option.dWeather_Temperature) > 0.0001 ||
                    Math.Abs(processOption.dWeather_RelativeHumidity - option.dWeather_RelativeHumidity) > 0.0001)
                {
                    baseLineState = eBaseLineState.STATE_UNDO;
                }
            }
            // Copies field by field into the line's own option object rather than keeping the
            // caller's reference, so later edits to the argument do not reach this line.
            processOption.SolveMode = option.SolveMode;
            processOption.EleCutOff = option.EleCutOff;
            processOption.interval = option.interval;
            processOption.LeastEpoches = option.LeastEpoches;
            processOption.LimitedRatio = option.LimitedRatio;
            processOption.LimitedRms = option.LimitedRms;
            processOption.EphType = option.EphType;
            processOption.SatelliteSystem.bIsUseGPS = option.SatelliteSystem.bIsUseGPS;
            processOption.SatelliteSystem.bIsUseBDS = option.SatelliteSystem.bIsUseBDS;
            processOption.SatelliteSystem.bIsUseGalileo = option.SatelliteSystem.bIsUseGalileo;
            processOption.SatelliteSystem.bIsUseGlonass = option.SatelliteSystem.bIsUseGlonass;
            processOption.TropModel = option.TropModel;
            processOption.IonModel = option.IonModel;
            processOption.LcModeDistance = option.LcModeDistance;
            processOption.RefGPSSat = option.RefGPSSat;
            processOption.RefGLOSat = option.RefGLOSat;
            processOption.RefCMPSat = option.RefCMPSat;
            processOption.RefGALSat = option.RefGALSat;
            processOption.PeriodTime = option.PeriodTime;
            processOption.dWeather_AirPressure = option.dWeather_AirPressure;
            processOption.dWeather_Temperature = option.dWeather_Temperature;
            processOption.dWeather_RelativeHumidity = option.dWeather_RelativeHumidity;
        }

        // 获得解算是否成功
        public override bool isSolutionSucceed()
        {
            // Success here needs the state and the ratio limit only. The RMS limit enters the
            // qualified or unqualified text in getSolutionState.
            return eBaseLineState.STATE_SUCCEED == baseLineState &&staticResult.Ratio >=processOption.LimitedRatio ;
        }
        // 获得解算状态
        public override string getSolutionState()
        {
            // A succeeded line is graded against the limits in its current options, so a limit
            // change through setProcessOption regrades it without a new solve.
            if (eBaseLineState.STATE_SUCCEED == baseLineState)
            {
                // Qualified needs the ratio at or above its limit and the RMS within its limit. Otherwise the
                // line is shown as unqualified even though the solve itself succeeded.
                if(staticResult.Ratio >=processOption.LimitedRatio && staticResult.Rms <=processOption.LimitedRms)
                {
                    return LanguageManage.getString("string_qualified");
                }
                else
                {
                    return LanguageManage.getString("string_unqualified");
                }
            }
            else
            {
                // Non-succeeded states use the shared text, including the solving percentage.
                return base.getSolutionState();

            }
        }

        // 交换方向
        public override void swapEndPoint()
        {
            // After the swap, getKeyId, the names and getStartCoord all refer to the other
            // station.
            int temp = startPointKeyId;
            startPointKeyId = endPointKeyId;
            endPointKeyId = temp;

            if (baseLineState == eBaseLineState.STATE_SUCCEED)
            {
                // Negating the stored vector keeps getEndCoord consistent after the swap. An
                // unsolved result is left as it is, because it is not used until a new solve
                // overwrites it.
                staticResult.DX *= -1.0;
                staticResult.DY *= -1.0;
                staticResult.DZ *= -1.0;
            }
        }

        // 开启解算基线线程
        public override void startSloveBaseLine()
        {
            // Only the STATE_SOLVING state blocks here. That state is set inside the worker after
            // it takes the lock, so calls made before then each start a thread, and the lock runs
            // those threads one after another.
            if (baseLineState == eBaseLineState.STATE_SOLVING)     //处于正在解算状态，需要等待上次的结束
            {
                return;
            }

            try
            {
                // The item itself is the thread argument, since the worker is static.
                Thread sloveThread = new Thread(threadSloveStaticBaseLine);
                sloveThread.Start(this);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 基线解算线程
        /// </summary>
        /// <param name="item">基线实例</param>
        private static void threadSloveStaticBaseLine(object item)
        {
            BaseLineStaticItem baseLineStaticItem = (BaseLineStaticItem)item;
            // The flag is cleared before the worker waits on the lock, so a stop request made
            // while it waits still takes effect.
            baseLineStaticItem.mbAbort = false;
            // sloveLocker is static, so solves of all static lines run one at a time.
            lock (sloveLocker)
            {
                tagObserveData startObserveData = ObserveDataFileManage.getInstance().getForKeyId(baseLineStaticItem.startPointKeyId);
                tagObserveData endObserveData = ObserveDataFileManage.getInstance().getForKeyId(baseLineStaticItem.endPointKeyId);

                // A disabled line or a missing record ends as STATE_UNDO with a false finish
                // callback and no progress reports.
                if (!baseLineStaticItem.bEnable || startObserveData == null || endObserveData == null)
                {
                    baseLineStaticItem.baseLineState = eBaseLineState.STATE_UNDO;
                    if (baseLineStaticItem.dataLoadListener != null)
                    {
                        baseLineStaticItem.dataLoadListener.OnLoadFinishCallBack(baseLineStaticItem.getKeyId(), false);
                    }
                    return;
                }

                // The state is set under the lock, and progress 0 is reported before the ephemeris
                // and antenna data are read.
                baseLineStaticItem.baseLineState = eBaseLineState.STATE_SOLVING;
                baseLineStaticItem.onProgressChanged(0);
                // 读取星历
                tagEphVectors ephVectors = ObserveDataFileManage.getInstance().getEphemerisManage().getEphemeris();
                // Antenna data are read per end. The L1 and L2 offsets passed below are DH plus
                // DHl1 and DH plus DHl2 of each receiver.
                tagDeviceInfoAntenna startAntennaParam = startObserveData.AntennaParameter.getAntennaInfo();
                tagDeviceInfoAntenna endAntennaParam = endObserveData.AntennaParameter.getAntennaInfo();

                // 解算
                CStaticSlove staticSlove = new CStaticSlove();
                // Registers the item so that the solver can reach its onProgressChanged and
                // isAbort overrides during the solve.
                staticSlove.regProgressListener(baseLineStaticItem);
                int staticRet = -1;
                double temp = 0.0;
                try
                {
                    // The solver writes into staticResult in place and returns 0 for success. An
                    // exception is mapped to -1, which leaves the line STATE_FAILED.
                    staticRet = staticSlove.GetStaticResult(
                        startObserveData.strFilePathName,
                        endObserveData.strFilePathName,
                        ephVectors.ephemerisGPS,
                        ephVectors.ephemerisBDS,
                        ephVectors.ephemerisGAL,
                        ephVectors.ephemerisGlonass,
                        ephVectors.ephemerisSp3,
                        startAntennaParam.DH + startAntennaParam.DHl1,
                        endAntennaParam.DH + endAntennaParam.DHl1,
                        startAntennaParam.DH + startAntennaParam.DHl2,
                        endAntennaParam.DH + endAntennaParam.DHl2,
                        temp,
                        temp,
                        baseLineStaticItem.getProcessOption(),
                        baseLineStaticItem.staticResult);
                }
                catch (Exception ex)
                {
                    staticRet = -1;
                }

                // Abort takes priority over the return code. Otherwise a return of 0 means
                // STATE_SUCCEED, and any other value means STATE_FAILED.
                if (baseLineStaticItem.mbAbort)
                {
                    baseLineStaticItem.baseLineState = eBaseLineState.STATE_UNDO;
                }
                else if (staticRet == 0)
                {
                    baseLineStaticItem.baseLineState = eBaseLineState.STATE_SUCCEED;
                }
                else
                {
                    baseLineStaticItem.baseLineState = eBaseLineState.STATE_FAILED;
                }
                // 100 is reported before the finish callback, so a listener reading getProgressPos
                // in that callback sees the final value.
                baseLineStaticItem.onProgressChanged(100);
                //通知数据监听器
                if (baseLineStaticItem.dataLoadListener != null)
                {
                    baseLineStaticItem.dataLoadListener.OnLoadFinishCallBack(baseLineStaticItem.getKeyId(), 0 == staticRet);
                }
            }
        }
    }
    #endregion

    #region DynamicLineItem
    /// <summary>
    /// A kinematic (PPK) baseline holds an S_RTKConfig. It does not override the state or
    /// solution-text methods.
    /// </summary>
    public class BaseLinePPKItem : BaseLineItem
    {
        // 基线解算参数
        private S_RTKConfig ppkOption = new S_RTKConfig();

        /// <summary>
        /// 返回基线类型
        /// </summary>
        /// <returns>基线类型</returns>
        public override eGnssDataType getBaseLineType()
        {
            return eGnssDataType.TYPE_GNSS_DYNAMIC;
        }

        // 获取处理参数
        public S_RTKConfig getProcessOption()
        {
            return ppkOption;
        }

        // 设置处理参数
        public void setProcessOption(S_RTKConfig option)
        {
            // Start and end times are copied part by part into the line's own config object.
            ppkOption.StartTime.year = option.StartTime.year;
            ppkOption.StartTime.month = option.StartTime.month;
            ppkOption.StartTime.day = option.StartTime.day;
            ppkOption.StartTime.hour = option.StartTime.hour;
            ppkOption.StartTime.minute = option.StartTime.minute;
            ppkOption.StartTime.second = option.StartTime.second;

            ppkOption.EndTime.year = option.EndTime.year;
            ppkOption.EndTime.month = option.EndTime.month;
            ppkOption.EndTime.day = option.EndTime.day;
            ppkOption.EndTime.hour = option.EndTime.hour;
            ppkOption.EndTime.minute = option.EndTime.minute;
            ppkOption.EndTime.second = option.EndTime.second;

            ppkOption.interval = option.interval;
            ppkOption.EleCutOff = option.EleCutOff;

            ppkOption.SatelliteSystem.bIsUseGPS = option.SatelliteSystem.bIsUseGPS;
            ppkOption.SatelliteSystem.bIsUseBDS = option.SatelliteSystem.bIsUseBDS;
            ppkOption.SatelliteSystem.bIsUseGalileo = option.SatelliteSystem.bIsUseGalileo;
            ppkOption.SatelliteSystem.bIsUseGlonass = option.SatelliteSystem.bIsUseGlonass;

            ppkOption.EphType = option.EphType;
            ppkOption.TropModel = option.TropModel;
            ppkOption.IonModel = option.IonModel;

            ppkOption.LimitTime = option.LimitTime;
            ppkOption.soltype = option.soltype;
            ppkOption.mode = option.mode;
            ppkOption.refpos = option.refpos;
            ppkOption.solmode = option.solmode;

            ppkOption.LimitedRatio = option.LimitedRatio;
            ppkOption.LimitedRms = option.LimitedRms;
            ppkOption.LimitPDOP = option.LimitPDOP;
            ppkOption.LimitGDOP = option.LimitGDOP;

            // The excluded satellite list is cleared and refilled in the argument's order, so the
            // result holds exactly the argument's entries.
            ppkOption.Exsats.Clear();
            for (int index = 0; index < option.Exsats.Count; ++index)
            {
                ppkOption.Exsats.Add(option.Exsats[index]);
            }

            ppkOption.dWeather_AirPressure = option.dWeather_AirPressure;
            ppkOption.dWeather_Temperature = option.dWeather_Temperature;
            ppkOption.dWeather_RelativeHumidity = option.dWeather_RelativeHumidity;

            ppkOption.dInputBaseCoord_X = option.dInputBaseCoord_X;
            ppkOption.dInputBaseCoord_Y = option.dInputBaseCoord_Y;
            ppkOption.dInputBaseCoord_Z = option.dInputBaseCoord_Z;
            ppkOption.maxout = option.maxout;
            ppkOption.eratioL1 = option.eratioL1;
            ppkOption.eratioL2 = option.eratioL2;
            ppkOption.eratioL5 = option.eratioL5;
            ppkOption.err0 = option.err0;
            ppkOption.err1 = option.err1;
            ppkOption.err2 = option.err2;
            ppkOption.err3 = option.err3;
            ppkOption.err4 = option.err4;
            ppkOption.stdBias = option.stdBias;
            ppkOption.stdIono = option.stdIono;
            ppkOption.stdTrop = option.stdTrop;
            ppkOption.prnBias = option.prnBias;
            ppkOption.prnIono = option.prnIono;
            ppkOption.prnTrop = option.prnTrop;
            ppkOption.prnAcch = option.prnAcch;
            ppkOption.prnAccv = option.prnAccv;
            ppkOption.sclkstab = option.sclkstab;
            ppkOption.bUseBDSGEO = option.bUseBDSGEO;
        }

        // 开启解算基线线程
        public override void startSloveBaseLine()
        {
            // The same STATE_SOLVING guard as the static line. This worker never changes
            // baseLineState.
            if (baseLineState == eBaseLineState.STATE_SOLVING)     //处于正在解算状态，需要等待上次的结束
            {
                return;
            }

            try
            {
                Thread sloveThread = new Thread(threadSlovePPKBaseLine);
                sloveThread.Start(this);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 基线解算线程
        /// </summary>
        /// <param name="item">基线实例</param>
        private static void threadSlovePPKBaseLine(object item)
        {
            // This worker takes no lock and reports no progress or finish through the listener.
            BaseLinePPKItem baseLinePPKItem = (BaseLinePPKItem)item;

            tagObserveData startObserveData = ObserveDataFileManage.getInstance().getForKeyId(baseLinePPKItem.startPointKeyId);
            tagObserveData endObserveData = ObserveDataFileManage.getInstance().getForKeyId(baseLinePPKItem.endPointKeyId);

            // A missing record ends the thread with no state change and no callback.
            if (startObserveData == null || endObserveData == null)
            {
                return;
            }
            // 读取星历
            VectorString ephVectors = ObserveDataFileManage.getInstance().getEphemerisManage().getEphemerisList();
            tagDeviceInfoAntenna startAntennaParam = startObserveData.AntennaParameter.getAntennaInfo();
            tagDeviceInfoAntenna endAntennaParam = endObserveData.AntennaParameter.getAntennaInfo();

            VectorPPKResult ppkResults = new VectorPPKResult();
            VectorPostMarkPoint markPoints = new VectorPostMarkPoint();
            VectorPostExtEvent extEvents = new VectorPostExtEvent();
            // The grid file is expected under the application's base directory, e.g. "C:\App\"
            // gives "C:\App\gpt2_5w.grd".
            string gptfile = string.Format("{0}gpt2_5w.grd",AppDomain.CurrentDomain.BaseDirectory);
            C_PPKSolve ppkSolve = new C_PPKSolve();
            // The solver gets the whole ephemeris file list and fills the three result vectors
            // created above.
            ppkSolve.GetPPKResult(
                startObserveData.strFilePathName,
                endObserveData.strFilePathName,
                ephVectors,
                startAntennaParam.DH + startAntennaParam.DHl1,
                endAntennaParam.DH + endAntennaParam.DHl1,
                startAntennaParam.DH + startAntennaParam.DHl2,
                endAntennaParam.DH + endAntennaParam.DHl2,
                0.0, 0.0,
                baseLinePPKItem.getProcessOption(),
                gptfile,
                ppkResults, markPoints, extEvents
            );
        }
    }
    #endregion


    #region RepeatBaseLineItem
    /// <summary>
    /// 重复基线
    /// </summary>
    public class RepeatBaseLineItem
    {
        // 所属的静态基线
        public List<BaseLineStaticItem> baseLines = new List<BaseLineStaticItem>();

        // 获得名字
        public string getName()
        {
            // The group's name is the first line's name, or "" when the group is empty.
            if (baseLines.Count > 0)
            {
                return baseLines[0].getBaseLineName();
            }
            return "";
        }

        // 获得平均点位差值
        public XYZCoord getAverageDXYZ()
        {
            // Averages only enabled, succeeded lines. With no such line the result is (0,0,0).
            XYZCoord avgCoord = new XYZCoord();
            avgCoord.dX = avgCoord.dY = avgCoord.dZ = 0.0;

            int num = 0;
            for (int i = 0; i < baseLines.Count; i++)
            {
                BaseLineStaticItem baseLine = baseLines[i];
                // Only enabled and solved lines count, taken as end minus start, as the rows show
                // them, in the direction of the group's first line, as the group holds both
                // directions.
                if (baseLine.bEnable && baseLine.baseLineState == eBaseLineState.STATE_SUCCEED)
                {
                    // A line whose start name differs from the first line's start runs the other
                    // way, so its ends are taken swapped. Example: A→B gives dX 10.002, B→A read
                    // as A→B gives 9.998, and the average is 10.000.
                    bool reversed = !baseLine.getStartName().Equals(baseLines[0].getStartName());
                    XYZCoord start = reversed ? baseLine.getEndCoord() : baseLine.getStartCoord();
                    XYZCoord end = reversed ? baseLine.getStartCoord() : baseLine.getEndCoord();
                    ++num;
                    avgCoord.dX += end.dX - start.dX;
                    avgCoord.dY += end.dY - start.dY;
                    avgCoord.dZ += end.dZ - start.dZ;
                }
            }

            // The division is skipped when nothing was counted, which avoids 0/0.
            if (num > 0)
            {
                avgCoord.dX /= num;
                avgCoord.dY /= num;
                avgCoord.dZ /= num;
            }
            return avgCoord;
        }

        // 获得较差
        public XYZCoord getFXYZ()
        {
            XYZCoord fXYZ = new XYZCoord();
            fXYZ.dX = fXYZ.dY = fXYZ.dZ = 0.0;
            // This is the per-axis root mean square of each line's deviation from the average,
            // over the same lines. Example: 10.002 and 9.998 around 10.000 give
            // sqrt((0.000004+0.000004)/2) = 0.002.
            XYZCoord average = getAverageDXYZ();
            int num = 0;
            for (int i = 0; i < baseLines.Count; i++)
            {
                BaseLineStaticItem baseLine = baseLines[i];
                if (baseLine.bEnable && baseLine.baseLineState == eBaseLineState.STATE_SUCCEED)
                {
                    bool reversed = !baseLine.getStartName().Equals(baseLines[0].getStartName());
                    XYZCoord start = reversed ? baseLine.getEndCoord() : baseLine.getStartCoord();
                    XYZCoord end = reversed ? baseLine.getStartCoord() : baseLine.getEndCoord();
                    ++num;
                    fXYZ.dX += Math.Pow(Math.Abs(end.dX - start.dX - average.dX), 2.0);
                    fXYZ.dY += Math.Pow(Math.Abs(end.dY - start.dY - average.dY), 2.0);
                    fXYZ.dZ += Math.Pow(Math.Abs(end.dZ - start.dZ - average.dZ), 2.0);
                }
            }

            if (num > 0)
            {
                // With no counted line the result stays (0,0,0).
                fXYZ.dX = Math.Sqrt(fXYZ.dX / num);
                fXYZ.dY = Math.Sqrt(fXYZ.dY / num);
                fXYZ.dZ = Math.Sqrt(fXYZ.dZ / num);
            }
            return fXYZ;
        }

        // 获得较差
        public double getFS()
        {
            // The spread is the longest minus the shortest length among enabled, succeeded lines.
            // Direction does not change a length. Example: 1000.004 and 1000.001 give 0.003.
            double longestbaseLine = 0.0;
            double smallestbaseLine = 1e+10;
            for (int i = 0; i < baseLines.Count; i++)
            {
                BaseLineStaticItem baseLine = baseLines[i];
                if (baseLine.bEnable && baseLine.baseLineState == eBaseLineState.STATE_SUCCEED)
                {
                    XYZCoord start = baseLine.getStartCoord();
                    XYZCoord end = baseLine.getEndCoord();
                    double temp = Math.Sqrt(Math.Pow(end.dX - start.dX, 2.0) + Math.Pow(end.dY - start.dY, 2.0) + Math.Pow(end.dZ - start.dZ, 2.0));
                    longestbaseLine = Math.Max(longestbaseLine, temp);
                    smallestbaseLine = Math.Min(smallestbaseLine, temp);
                }
            }
            // With no counted line, longest 0 is below smallest 1e10, so the result is 0. A single
            // line also gives 0.
            if (longestbaseLine >= smallestbaseLine)
            {
                return longestbaseLine - smallestbaseLine;
            }
            return 0.0;
        }

        // 获得限差
        public double getFSLimit()
        {
            getFS();

            // The tolerance is computed from the averaged vector, so it shares that vector's rules
            // on which lines count.
            XYZCoord averageXYZ = getAverageDXYZ();
            // The length is the magnitude of the averaged end-minus-start vector over enabled,
            // solved lines.
            double length = Math.Sqrt(averageXYZ.dX * averageXYZ.dX + averageXYZ.dY * averageXYZ.dY + averageXYZ.dZ * averageXYZ.dZ);
            double ms = 100.0;
            tagControlLevelParameter parameter = ConfigControlLevel.getInstance().getControlLevelParameter();
            // The length is divided by 1000 before it is scaled by dRelativelyError, and the root
            // is divided by 1000 after. Example: fixed 5, relative 1, length 10000 gives
            // sqrt(25+100) = 11.18, so 0.01118.
            ms = Math.Sqrt(parameter.dFixedError * parameter.dFixedError + parameter.dRelativelyError * parameter.dRelativelyError * length / 1000.0 * length / 1000.0);
            ms /= 1000.0;
            // The limit is sqrt(8) times ms. With the numbers above, 2.828 × 0.01118 = 0.0316.
            return Math.Sqrt(8.0) * ms;
        }
    }
    #endregion

    #region ClosedRingItem
    /// <summary>
    /// 闭合环
    /// </summary>
    public class ClosedRingItem
    {
        // 所属的静态基线
        public List<BaseLineStaticItem> baseLines = new List<BaseLineStaticItem>();

         // 获得名字
        public string getName()
        {
            // Only a three-line ring has a name. Any other count gives "".
            if (baseLines.Count != 3)
            {
                return "";
            }
            string name1 = baseLines[0].getStartName();
            string name2 = baseLines[1].getStartName();
            // Each later line contributes the end that is not already named. Example: A-B, A-C,
            // B-C gives A, then C (since A is taken), then B, so the name is "A-C-B".
            if (name2.Equals(name1))
            {
                name2 = baseLines[1].getEndName();
            }
            string name3 = baseLines[2].getStartName();
            if (name3.Equals(name1) || name3.Equals(name2))
            {
                name3 = baseLines[2].getEndName();
            }

            return string.Format("{0}-{1}-{2}", name1, name2, name3);
        }

        // 是否是同步环
        public bool isSyncRing()
        {

            // Picks the three distinct points in the same way as getDXYZ, but by key, as each key
            // has its own observation window. This needs exactly three lines; fewer throws on the
            // index.
            int keyId0 = baseLines[0].startPointKeyId;
            // The same selection as getName, applied to keys instead of names.
            int keyId1 = baseLines[1].startPointKeyId;
            if (keyId1 == keyId0)
            {
                keyId1 = baseLines[1].endPointKeyId;
            }
            int keyId2 = baseLines[2].startPointKeyId;
            if (keyId2 == keyId0 || keyId2 == keyId1)
            {
                keyId2 = baseLines[2].endPointKeyId;
            }
            tagObserveData startObserveData = ObserveDataFileManage.getInstance().getForKeyId(keyId0);
            tagObserveData temp = ObserveDataFileManage.getInstance().getForKeyId(keyId1);
            tagObserveData endObserveData = ObserveDataFileManage.getInstance().getForKeyId(keyId2);
            // An unknown key means the ring is not treated as synchronous.
            if (startObserveData == null || temp == null || endObserveData == null)
            {
                return false;
            }

            // Two windows overlap when the later start comes before the earlier end. Example:
            // 08:00-10:00 and 09:00-11:00 overlap from 09:00 to 10:00. Point 0 is tested against
            // point 1 here and against point 2 below.
            if (TimeFunction.getTimeInterval(TimeFunction.Max(startObserveData.startDateTime, temp.startDateTime), TimeFunction.Min(startObserveData.endDateTime, temp.endDateTime)) <= 0)
            {
                return false;
            }
            if (TimeFunction.getTimeInterval(TimeFunction.Max(startObserveData.startDateTime, endObserveData.startDateTime), TimeFunction.Min(startObserveData.endDateTime, endObserveData.endDateTime)) <= 0)
            {
                return false;
            }

            return true;
        }

        // 获得总基线长度
        public double getTatolLength()
        {
            // 计算闭合差
            double totalLength = 0;
            // Only succeeded lines add their length, whatever their bEnable flag. An unsolved line
            // adds 0.
            foreach (BaseLineStaticItem baseline in baseLines)
            {
                if (baseline.baseLineState == eBaseLineState.STATE_SUCCEED)
                {
                    XYZCoord start = baseline.getStartCoord();
                    XYZCoord end = baseline.getEndCoord();
                    totalLength += Math.Sqrt(Math.Pow(end.dX - start.dX, 2) + Math.Pow(end.dY - start.dY, 2) + Math.Pow(end.dZ - start.dZ, 2));
                }
            }
            return totalLength;
        }
        

        // 获得坐标差
        public XYZCoord getDXYZ()
        {
            bool reversedirction0 = false;
            bool reversedirction1 = false;
            // Points are matched by name, as the ring search matches them, so a line of another
            // session joins the ring at its station.
            string name0 = baseLines[0].getStartName();
            string name1 = baseLines[1].getStartName();
            if(name1.Equals(name0))
            {
                reversedirction0 = true;
                name1 = baseLines[1].getEndName();
            }
            string name2 = baseLines[2].getStartName();
            if(name2.Equals(name0) || name2.Equals(name1))
            {
                reversedirction1 = true;
                name2 = baseLines[2].getEndName();
            }

            XYZCoord dxyz = new XYZCoord();
            dxyz.dX = dxyz.dY = dxyz.dZ = 0;

            // If any of the three lines is unsolved, the misclosure is reported as (0,0,0).
            if (baseLines[0].baseLineState != eBaseLineState.STATE_SUCCEED ||
                baseLines[1].baseLineState != eBaseLineState.STATE_SUCCEED ||
                baseLines[2].baseLineState != eBaseLineState.STATE_SUCCEED)
            {
                return dxyz;
            }

            XYZCoord XYZ1 = baseLines[0].getVectorCoord();
            XYZCoord XYZ2 = baseLines[1].getVectorCoord();
            XYZCoord XYZ3 = baseLines[2].getVectorCoord();

            // The misclosure is the signed sum of the three vectors. Example: A→B, A→C, B→C gives
            // (B−A) − (C−A) + (C−B) = 0 for error-free vectors, so any remainder is the ring's
            // closing error.
            dxyz.dX = XYZ1.dX + XYZ2.dX * (reversedirction0 ? -1 : 1) + XYZ3.dX * (reversedirction1 ? -1 : 1);
            dxyz.dY = XYZ1.dY + XYZ2.dY * (reversedirction0 ? -1 : 1) + XYZ3.dY * (reversedirction1 ? -1 : 1);
            dxyz.dZ = XYZ1.dZ + XYZ2.dZ * (reversedirction0 ? -1 : 1) + XYZ3.dZ * (reversedirction1 ? -1 : 1);
            return dxyz;
        }

        // 获得限差
        public double getDWXLimit()
        {
            double totalLength = getTatolLength();
            tagControlLevelParameter parameter = ConfigControlLevel.getInstance().getControlLevelParameter();
            // The total length divided by 3 is the mean side length; it is divided by 1000 before
            // scaling, and the root is multiplied by 0.001. Example: fixed 5, relative 1, total
            // 6000 gives sqrt(25+4) × 0.001 = 0.005385.
            double ms = Math.Sqrt(Math.Pow(parameter.dFixedError, 2) + Math.Pow(parameter.dRelativelyError * totalLength / 3 / 1000, 2)) * 0.001;
            if (isSyncRing())
            {
                if (totalLength < 20000)
                {
                    // A synchronous ring shorter than 20000 in total triples ms before the limit
                    // is formed.
                    ms *= 3;
                }

                // For a synchronous ring the limit is sqrt(3) × 0.2 × ms. Example: 0.3464 ×
                // 0.016155 = 0.005596.
                return Math.Sqrt(3) * 0.2 * ms;
            }
            
            // For an asynchronous ring the limit is 3 × sqrt(3) × ms. Example: 5.196 × 0.005385 =
            // 0.0280.
            return 3 * Math.Sqrt(3) * ms;
        }

        // 获得限差
        public double getDWCLimit()
        {
            double totalLength = getTatolLength();
            tagControlLevelParameter parameter = ConfigControlLevel.getInstance().getControlLevelParameter();
            // The same ms as getDWXLimit. Only the final factors differ.
            double ms = Math.Sqrt(Math.Pow(parameter.dFixedError, 2) + Math.Pow(parameter.dRelativelyError * totalLength / 3 / 1000, 2)) * 0.001;
            if (isSyncRing())
            {
                if (totalLength < 20000)
                {
                    ms *= 3;
                }
                // For a synchronous ring the limit is 0.6 × ms. Example: with the tripled 0.016155
                // it gives 0.00969.
                return 0.6 * ms;
            }
            
            // For an asynchronous ring the limit is 9 × ms. Example: 9 × 0.005385 = 0.0485.
            return 9 * ms;
        }
    };
    #endregion



}
