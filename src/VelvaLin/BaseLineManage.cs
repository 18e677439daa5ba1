/*
 * Keeps the project's list of GNSS baselines, builds it from the loaded observation files, and
 * stores it in BaseLineList.cfg in the project config directory. recombinationBaseLine pairs each
 * static observation with every other static or dynamic observation that overlaps it in time, and
 * drops lines whose observations are gone. It then rebuilds the derived repeat-line groups and
 * three-line closed rings, saves, and tells the UI. The manager registers itself as the load
 * listener of each item it creates or loads, so progress and finish events flow back through it to
 * the UI and trigger a save. loadConfig restores the list from the comma-separated layout written
 * by saveConfig, and the two must stay in step.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Norrarix.Common;

namespace VelvaLin
{
    /// <summary>
    /// Acts as the IDataLoadListener handed to every item it creates or loads, so the two callbacks
    /// below receive events from all of them.
    /// </summary>
    class BaseLineManage : IDataLoadListener
    {
        /// <summary>
        /// The master list; the two lists below are derived from it and are only refreshed by the
        /// recombination methods, not by loadConfig or removeAll.
        /// </summary>
        private List<BaseLineItem> mBaseLineList = new List<BaseLineItem>();
        /// <summary>
        /// Groups of two or more static lines joining the same two point names, whether enabled or
        /// not; rebuilt by recombinationRepeatBaseLine.
        /// </summary>
        private List<RepeatBaseLineItem> mRepeatBaseLineList = new List<RepeatBaseLineItem>();
        /// <summary>
        /// Triangles of three enabled static lines; rebuilt by recombinationClosedRing.
        /// </summary>
        private List<ClosedRingItem> mClosedRingList = new List<ClosedRingItem>();
        public int size()
        {
            return mBaseLineList.Count;
        }
        /// <summary>
        /// Only the upper bound is checked: an index at or past Count gives null.
        /// </summary>
        public BaseLineItem get(int index)
        {
            if (index >= mBaseLineList.Count)
                return null;
            return mBaseLineList[index];
        }

        /// <summary>
        /// Linear scan by the item's own key id, not its point key ids; returns the first match or
        /// null.
        /// </summary>
        public BaseLineItem getForKeyId(int keyId)
        {
            foreach(BaseLineItem tmp in mBaseLineList)
            {
                if (tmp.getKeyId() == keyId)
                    return tmp;
            }
            return null;
        }

        /// <summary>
        /// Clears only the master list; the repeat and ring lists keep their old contents until the
        /// next recombination, and nothing is saved.
        /// </summary>
        public void removeAll()
        {
            mBaseLineList.Clear();
        }
        public void recombinationBaseLine()
        {
            // dataKeyIdList gets every static and dynamic observation as a possible line end,
            // baseKeyIdList only the static ones as possible line starts; other data types are
            // ignored.
            List<int> dataKeyIdList = new List<int>();
            List<int> baseKeyIdList = new List<int>();
            for(int i=0;i< ObserveDataFileManage.getInstance().size();i++)
            {
                tagObserveData temp = ObserveDataFileManage.getInstance().get(i);
                if (temp.dataType == eGnssDataType.TYPE_GNSS_STATIC)
                {
                    dataKeyIdList.Add(temp.keyId);
                    baseKeyIdList.Add(temp.keyId);
                }
                else if (temp.dataType == eGnssDataType.TYPE_GNSS_DYNAMIC)
                {
                    dataKeyIdList.Add(temp.keyId);
                }
            }
            //移除不存在的观测数据
            for (int i=mBaseLineList.Count-1;i>=0;i--)
            {
                // Walking backwards lets RemoveAt run without skipping the next item. A line
                // survives only if its start is still a static observation and its end observation
                // still exists with the same data type as the line, so a line whose end changed
                // type is dropped and may be created again below with the new type.
                BaseLineItem item = mBaseLineList[i];
                if(baseKeyIdList.Contains(item.startPointKeyId))
                {
                    tagObserveData temp2 = ObserveDataFileManage.getInstance().getForKeyId(item.endPointKeyId);
                    if (temp2==null || temp2.dataType!= item.getBaseLineType())
                    {
                        mBaseLineList.RemoveAt(i);
                    }
                }
                else
                {
                    mBaseLineList.RemoveAt(i);
                }
            }
            //基线为同时叠加的观测数据
            for (int i=0;i< baseKeyIdList.Count;i++)
            {
                // Pairs each static start with every other observation; for statics A and B and
                // dynamic C the candidates are (A,B), (A,C), (B,A) and (B,C), and a pair that an
                // existing line matches through equal is skipped.
                for (int j=0;j< dataKeyIdList.Count;j++)
                {
                    if (baseKeyIdList[i] == dataKeyIdList[j])
                        continue;
                    bool bExist = false;
                    for(int k=0;k< mBaseLineList.Count;k++)
                    {
                        if (mBaseLineList[k].equal(baseKeyIdList[i], dataKeyIdList[j]))
                        {
                            bExist = true; 
                            break;
                        }
                    }
                    if (bExist)
                        continue;
                    tagObserveData item1 = ObserveDataFileManage.getInstance().getForKeyId(baseKeyIdList[i]);
                    tagObserveData item2 = ObserveDataFileManage.getInstance().getForKeyId(dataKeyIdList[j]);
                    if (item1 == null || item2 == null)
                        continue;
                    // The common window runs from the later start to the earlier end; 10:00 to
                    // 12:00 against 11:00 to 13:00 gives 11:00 to 12:00, while disjoint sessions
                    // give zero or less and no line is made. The interval is cast to int for
                    // nSyncTime.
                    long mTime = TimeFunction.getTimeInterval(TimeFunction.Max(item1.startDateTime, item2.startDateTime), TimeFunction.Min(item1.endDateTime, item2.endDateTime));
                    if (mTime <= 0)
                        continue;
                    // The line's type follows its end observation: a static end gives a static
                    // line using the current global static process options, a dynamic end gives a
                    // PPK line.
                    if (item2.dataType == eGnssDataType.TYPE_GNSS_STATIC)
                    {
                        BaseLineStaticItem tmp = new BaseLineStaticItem();
                        tmp.regDataLoadListener(this);
                        tmp.setProcessOption(ConfigStaticOption.getInstance().getProcessOption());
                        tmp.startPointKeyId = baseKeyIdList[i];
                        tmp.endPointKeyId = dataKeyIdList[j];
                        tmp.nSyncTime = (int)mTime;
                        mBaseLineList.Add((BaseLineItem)tmp);
                    }
                    else if (item2.dataType == eGnssDataType.TYPE_GNSS_DYNAMIC)
                    {
                        BaseLinePPKItem tmp = new BaseLinePPKItem();
                        tmp.regDataLoadListener(this);
                        tmp.startPointKeyId = baseKeyIdList[i];
                        tmp.endPointKeyId = dataKeyIdList[j];
                        tmp.nSyncTime = (int)mTime;
                        mBaseLineList.Add((BaseLineItem)tmp);
                    }
                }
            }
            // The derived lists are rebuilt from the finished master list before it is saved and
            // the UI is told to refresh.
            recombinationRepeatBaseLine();
            recombinationClosedRing();
            saveConfig();
            FormUINotify.getInstance().eventGetBaseLineListUpdate();
        }
        /// <summary>
        /// 查找重复基线
        /// </summary>
        private void recombinationRepeatBaseLine()
        {
            mRepeatBaseLineList.Clear();
            // The seed stops one short of the end because the last line has no later partner. With
            // three A to B lines at 0, 1 and 2, seed 0 collects [0,1,2]; seeds 1 and 2 then skip
            // those members and yield single-member groups that are discarded. bEnable is not
            // consulted here.
            for (int i = 0; i < mBaseLineList.Count-1; i++)
            {
                if (!(mBaseLineList[i] is BaseLineStaticItem))
                    continue;

                RepeatBaseLineItem repeatItem = new RepeatBaseLineItem();
                BaseLineStaticItem curStaticItem = (BaseLineStaticItem)mBaseLineList[i];
                repeatItem.baseLines.Add(curStaticItem);
                for(int j=i+1;j< mBaseLineList.Count;j++)
                {
                    if (!(mBaseLineList[j] is BaseLineStaticItem))
                        continue;
                    BaseLineStaticItem item2 = (BaseLineStaticItem)mBaseLineList[j];
                    bool isExist = false;
                    for(int k=0;k< mRepeatBaseLineList.Count;k++)
                    {
                        // Skips a candidate that is already in a group kept for an earlier seed,
                        // so no line is placed in two groups.
                        if(mRepeatBaseLineList[k].baseLines.Contains(item2))
                        {
                            isExist = true;
                            break;
                        }
                    }
                    if (isExist)
                        continue;
                    // Names must match in the same direction or reversed, so A to B and B to A
                    // count as repeats of one another.
                    if ((curStaticItem.getStartName().Equals(item2.getStartName())
                        && curStaticItem.getEndName().Equals(item2.getEndName()))
                        || (curStaticItem.getStartName().Equals(item2.getEndName())
                        && curStaticItem.getEndName().Equals(item2.getStartName())))
                    {
                        repeatItem.baseLines.Add(item2);
                    }
                }
                if (repeatItem.baseLines.Count > 1)
                {
                    mRepeatBaseLineList.Add(repeatItem);
                }
            }
        }
        public List<RepeatBaseLineItem> getRepeatBaseLineList()
        {
            return mRepeatBaseLineList;
        }
        /// <summary>
        /// 查找不闭合
        /// </summary>
        public void recombinationClosedRing()
        {
            mClosedRingList.Clear();
            // Scans index triples i < j < k over enabled static lines only, so each triangle is
            // built in index order; the loop bounds leave room for j and k after i. Line j must
            // share one end point name with line i, and line k must join the two end points that
            // are left, in either direction.
            for(int i=0;i< mBaseLineList.Count-2;i++)
            {
                if (!(mBaseLineList[i] is BaseLineStaticItem) || !mBaseLineList[i].bEnable)
                    continue;

                BaseLineStaticItem curStaticItem1 = (BaseLineStaticItem)mBaseLineList[i];
                string curStart1 = curStaticItem1.getStartName();
                string curEnd1 = curStaticItem1.getEndName();
                for (int j=i+1;j< mBaseLineList.Count-1;j++)
                {
                    if (!(mBaseLineList[j] is BaseLineStaticItem) || !mBaseLineList[j].bEnable)
                        continue;
                    BaseLineStaticItem curStaticItem2 = (BaseLineStaticItem)mBaseLineList[j];
                    // When a line's two names differ, a j joining the same two names as i, in
                    // either direction, falls through every branch below, so repeated lines never
                    // form two sides of one ring.
                    string curStart2 = curStaticItem2.getStartName();
                    string curEnd2 = curStaticItem2.getEndName();
                    // Both lines start at the same point: i is A to B, j is A to C, so k must join
                    // C and B. The second test rejects j as a copy of i.
                    if(curStart2.Equals(curStart1) && !curEnd2.Equals(curEnd1))
                    {
                        for (int k = j + 1; k < mBaseLineList.Count; k++)
                        {
                            if (!(mBaseLineList[k] is BaseLineStaticItem) || !mBaseLineList[k].bEnable)
                                continue;
                            BaseLineStaticItem item = (BaseLineStaticItem)mBaseLineList[k];
                            string start = item.getStartName();
                            string end = item.getEndName();
                            if( (start.Equals(curEnd2) && end.Equals(curEnd1))
                                || (start.Equals(curEnd1) && end.Equals(curEnd2)))
                            {
                                ClosedRingItem ringItem = new ClosedRingItem();
                                ringItem.baseLines.Add(curStaticItem1);
                                ringItem.baseLines.Add(curStaticItem2);
                                ringItem.baseLines.Add(item);
                                mClosedRingList.Add(ringItem);
                            }
                        }
                    }
                    else if(curStart2.Equals(curEnd1) && !curEnd2.Equals(curStart1))
                    {
                        for (int k = j + 1; k < mBaseLineList.Count; k++)
                        {
                            if (!(mBaseLineList[k] is BaseLineStaticItem) || !mBaseLineList[k].bEnable)
                                continue;
                            BaseLineStaticItem item = (BaseLineStaticItem)mBaseLineList[k];
                            string start = item.getStartName();
                            string end = item.getEndName();
                            if ((start.Equals(curEnd2) && end.Equals(curStart1))
                                || (start.Equals(curStart1) && end.Equals(curEnd2)))
                            {
                                ClosedRingItem ringItem = new ClosedRingItem();
                                ringItem.baseLines.Add(curStaticItem1);
                                ringItem.baseLines.Add(curStaticItem2);
                                ringItem.baseLines.Add(item);
                                mClosedRingList.Add(ringItem);
                            }
                        }
                    }
                    else if (curEnd2.Equals(curStart1) && !curStart2.Equals(curEnd1))
                    {
                        for (int k = j + 1; k < mBaseLineList.Count; k++)
                        {
                            if (!(mBaseLineList[k] is BaseLineStaticItem) || !mBaseLineList[k].bEnable)
                                continue;
                            BaseLineStaticItem item = (BaseLineStaticItem)mBaseLineList[k];
                            string start = item.getStartName();
                            string end = item.getEndName();
                            if ((start.Equals(curStart2) && end.Equals(curEnd1))
                                || (start.Equals(curEnd1) && end.Equals(curStart2)))
                            {
                                ClosedRingItem ringItem = new ClosedRingItem();
                                ringItem.baseLines.Add(curStaticItem1);
                                ringItem.baseLines.Add(curStaticItem2);
                                ringItem.baseLines.Add(item);
                                mClosedRingList.Add(ringItem);
                            }
                        }
                    }
                    else if(curEnd2.Equals(curEnd1) && !curStart2.Equals(curStart1))
                    {
                        for (int k = j + 1; k < mBaseLineList.Count; k++)
                        {
                            if (!(mBaseLineList[k] is BaseLineStaticItem) || !mBaseLineList[k].bEnable)
                                continue;
                            BaseLineStaticItem item = (BaseLineStaticItem)mBaseLineList[k];
                            string start = item.getStartName();
                            string end = item.getEndName();
                            if ((start.Equals(curStart2) && end.Equals(curStart1))
                                || (start.Equals(curStart1) && end.Equals(curStart2)))
                            {
                                // ClosedRingItem turns its second line only when it starts where
                                // the first starts; line j ends where line i ends, so it goes last.
                                ClosedRingItem ringItem = new ClosedRingItem();
                                ringItem.baseLines.Add(curStaticItem1);
                                ringItem.baseLines.Add(item);
                                ringItem.baseLines.Add(curStaticItem2);
                                mClosedRingList.Add(ringItem);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Returns the live list, which the next rebuild clears and refills in place.
        /// </summary>
        public List<ClosedRingItem> getClosedRingList()
        {
            return mClosedRingList;
        }
        /// <summary>
        /// Progress for a key id not in the list is dropped; otherwise the item's current state and
        /// pos go to the UI.
        /// </summary>
        public void OnLoadProgressCallBack(int keyId, int pos)
        {
            BaseLineItem temp = getForKeyId(keyId);
            if (temp != null)
                FormUINotify.getInstance().eventGetBaseLineItemUpdate(temp.getKeyId(), temp.baseLineState, pos);
        }
        /// <summary>
        /// Saves and refreshes on every finish, whatever the keyId or bSucceed, so each item's
        /// final state and result reach BaseLineList.cfg.
        /// </summary>
        public void OnLoadFinishCallBack(int keyId, bool bSucceed)
        {
            saveConfig();
            FormUINotify.getInstance().eventGetBaseLineListUpdate();
        }
        /// <summary>
        /// Starts every item in turn, disabled ones included.
        /// </summary>
        public void sloveBaseLine()
        {
            foreach(BaseLineItem item in mBaseLineList)
            {
                item.startSloveBaseLine();
            }
        }
        /// <summary>
        /// Asks every item to stop, without checking bEnable.
        /// </summary>
        public void stopSlove()
        {
            foreach(BaseLineItem item in mBaseLineList)
            {
                item.stopSloveBaseLine();
            }
        }
        /// <summary>
        /// Rebuilds only the master list; the repeat and ring lists are not refreshed here. A
        /// missing file or directory surfaces as an IOException subclass, which leaves the list
        /// empty and still notifies the UI.
        /// </summary>
        public void loadConfig()
        {
            mBaseLineList.Clear();
            string path = string.Format("{0}\\BaseLineList.cfg", ProjectManage.GetInstance().getProjectConfigDirectory());
            string[] readText = null;
            try
            {
                readText = File.ReadAllLines(path, Encoding.GetEncoding("UTF-8"));
            }
            catch (IOException)
            {
                FormUINotify.getInstance().eventGetBaseLineListUpdate();
                return;
            }

            CParseString parseString = new CParseString();
            foreach (string text in readText)
            {
                parseString.split(text, ',');
                eGnssDataType type = (eGnssDataType)parseString.getValueInt(0);
                BaseLineItem item = null;
                // Rows whose type is neither static nor dynamic are skipped.
                if (type == eGnssDataType.TYPE_GNSS_STATIC)
                {
                    item = new BaseLineStaticItem();
                    item.regDataLoadListener(this);
                    item.baseLineState = (eBaseLineState)parseString.getValueInt(5);
                    // A line saved while solving is reset to STATE_UNDO, so it is not shown as
                    // running after a reload.
                    if (item.baseLineState == eBaseLineState.STATE_SOLVING)
                    {
                        item.baseLineState = eBaseLineState.STATE_UNDO;
                    }
                    Static_ProcessOption processOption = ((BaseLineStaticItem)item).getProcessOption();
                    StaticResult sloveResult = ((BaseLineStaticItem)item).getSloveResult();
                    int pos = 6;
                    processOption.SolveMode = parseString.getValueInt(pos);
                    processOption.EleCutOff = parseString.getValueDouble(pos + 1);
                    processOption.interval = parseString.getValueInt(pos + 2);
                    processOption.LeastEpoches = parseString.getValueInt(pos + 3);
                    processOption.LimitedRatio = parseString.getValueDouble(pos + 4);
                    processOption.LimitedRms = parseString.getValueDouble(pos + 5);
                    processOption.EphType = parseString.getValueInt(pos + 6);
                    processOption.TropModel = parseString.getValueInt(pos + 7);
                    processOption.IonModel = parseString.getValueInt(pos + 8);
                    processOption.LcModeDistance = parseString.getValueDouble(pos + 9);
                    processOption.RefGPSSat = parseString.getValueInt(pos + 10);
                    processOption.RefGLOSat = parseString.getValueInt(pos + 11);
                    processOption.RefCMPSat = parseString.getValueInt(pos + 12);
                    processOption.RefGALSat = parseString.getValueInt(pos + 13);
                    processOption.PeriodTime = parseString.getValueDouble(pos + 14);
                    processOption.SatelliteSystem.bIsUseGPS = parseString.getValueInt(pos + 15) == 1;
                    processOption.SatelliteSystem.bIsUseBDS = parseString.getValueInt(pos + 16) == 1;
                    processOption.SatelliteSystem.bIsUseGalileo = parseString.getValueInt(pos + 17) == 1;
                    processOption.SatelliteSystem.bIsUseGlonass = parseString.getValueInt(pos + 18) == 1;
                    // pos + 19 is field 25, a slot with no option behind it; saveConfig writes a
                    // constant 1 there, so the result block starts at 6 + 23 = 29.
                    parseString.getValueInt(pos + 19);
                    processOption.dWeather_AirPressure = parseString.getValueDouble(pos + 20);
                    processOption.dWeather_Temperature = parseString.getValueDouble(pos + 21);
                    processOption.dWeather_RelativeHumidity = parseString.getValueDouble(pos + 22);


                    // 29 is 6 common fields plus 23 option fields; the result block has 16 fields,
                    // 29 to 44.
                    pos = 29;
                    sloveResult.state = parseString.getValueInt(pos);
                    sloveResult.Ratio = parseString.getValueDouble(pos + 1);
                    sloveResult.Rms = parseString.getValueDouble(pos + 2);
                    sloveResult.nError = parseString.getValueInt(pos + 3);
                    sloveResult.DX = parseString.getValueDouble(pos + 4);
                    sloveResult.DY = parseString.getValueDouble(pos + 5);
                    sloveResult.DZ = parseString.getValueDouble(pos + 6);
                    sloveResult.RX = parseString.getValueDouble(pos + 7);
                    sloveResult.RY = parseString.getValueDouble(pos + 8);
                    sloveResult.RZ = parseString.getValueDouble(pos + 9);
                    sloveResult.Q11 = parseString.getValueDouble(pos + 10);
                    sloveResult.Q22 = parseString.getValueDouble(pos + 11);
                    sloveResult.Q33 = parseString.getValueDouble(pos + 12);
                    sloveResult.Q12 = parseString.getValueDouble(pos + 13);
                    sloveResult.Q13 = parseString.getValueDouble(pos + 14);
                    sloveResult.Q23 = parseString.getValueDouble(pos + 15);
                }
                else if (type == eGnssDataType.TYPE_GNSS_DYNAMIC)
                {
                    // PPK rows carry only the six common fields, and their state ends up as
                    // STATE_UNDO.
                    item = new BaseLinePPKItem();
                    item.regDataLoadListener(this);
                    item.baseLineState = (eBaseLineState)parseString.getValueInt(5);
                    item.baseLineState = eBaseLineState.STATE_UNDO;

                    ((BaseLinePPKItem)item).getProcessOption();
                }
                else
                {
                    continue;
                }

                // The common fields are applied after the type branch for both kinds; the enable
                // flag is true only for the literal 1.
                item.startPointKeyId = parseString.getValueInt(1);
                item.endPointKeyId = parseString.getValueInt(2);
                item.bEnable = parseString.getValueInt(3) == 1;
                item.nSyncTime = parseString.getValueInt(4);
                mBaseLineList.Add(item);
            }


            FormUINotify.getInstance().eventGetBaseLineListUpdate();
        }
        /// <summary>
        /// Static, so every instance shares one lock and two saves in this process do not write the
        /// file at the same time.
        /// </summary>
        private static object saveConfigLocker = new object();
        public void saveConfig()
        {
            string path = string.Format("{0}\\BaseLineList.cfg", ProjectManage.GetInstance().getProjectConfigDirectory());
            lock (saveConfigLocker)
            {
                // FileMode.Create creates or truncates the file, so the whole list is rewritten on
                // each save.
                FileStream fileStream = new FileStream(path, FileMode.Create);
                StreamWriter sw = new StreamWriter(fileStream, System.Text.Encoding.GetEncoding("UTF-8"));
                for (int j = 0; j < mBaseLineList.Count; j++)
                {
                    BaseLineItem item = mBaseLineList[j];
                    // The six common fields. Every field, the last one included, is followed by a
                    // comma, so each row ends with a trailing comma before the line break.
                    sw.Write("{0},{1},{2},{3},{4},{5},", (int)item.getBaseLineType(), item.startPointKeyId,
                        item.endPointKeyId, item.bEnable ? 1 : 0, item.nSyncTime, (int)item.baseLineState);
                    if (item.getBaseLineType() == eGnssDataType.TYPE_GNSS_STATIC)
                    {
                        Static_ProcessOption processOption = ((BaseLineStaticItem)item).getProcessOption();
                        StaticResult sloveResult = ((BaseLineStaticItem)item).getSloveResult();
                        // InvariantCulture keeps a dot as the decimal mark; a comma decimal
                        // separator would split one number into two fields on load. The value at
                        // {19}, the constant 1, fills field 25.
                        sw.Write(string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10},{11},{12},{13},{14},{15},{16},{17},{18},{19},{20},{21},{22},",
                            processOption.SolveMode, processOption.EleCutOff, processOption.interval, processOption.LeastEpoches,
                            processOption.LimitedRatio, processOption.LimitedRms, processOption.EphType, processOption.TropModel,
                            processOption.IonModel, processOption.LcModeDistance, processOption.RefGPSSat, processOption.RefGLOSat,
                            processOption.RefCMPSat, processOption.RefGALSat, processOption.PeriodTime,
                            processOption.SatelliteSystem.bIsUseGPS ? 1 : 0, processOption.SatelliteSystem.bIsUseBDS ? 1 : 0,
                            processOption.SatelliteSystem.bIsUseGalileo ? 1 : 0, processOption.SatelliteSystem.bIsUseGlonass ? 1 : 0,
                            1, processOption.dWeather_AirPressure, processOption.dWeather_Temperature,
                            processOption.dWeather_RelativeHumidity));
                        // The 16 result fields, 29 to 44, in the order loadConfig reads them.
                        sw.Write(string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10},{11},{12},{13},{14},{15},",
                            sloveResult.state, sloveResult.Ratio, sloveResult.Rms, sloveResult.nError, sloveResult.DX, sloveResult.DY,
                            sloveResult.DZ, sloveResult.RX, sloveResult.RY, sloveResult.RZ, sloveResult.Q11, sloveResult.Q22,
                            sloveResult.Q33, sloveResult.Q12, sloveResult.Q13, sloveResult.Q23));
                    }
                    else if (item.getBaseLineType() == eGnssDataType.TYPE_GNSS_DYNAMIC)
                    {
                        ((BaseLinePPKItem)item).getProcessOption();
                    }
                    // Rows end with CRLF, which File.ReadAllLines splits on.
                    sw.Write("\r\n");
                }

                // Closing the writer flushes its buffered text to the file.
                sw.Close();
                fileStream.Close();
            }
        }
    }
}
