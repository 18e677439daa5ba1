/*
 * Keeps one shared catalogue of control-level accuracy parameters in two lists: built-in entries
 * that initConfig fills in code, and user entries that loadConfig reads from
 * controlLevelParamList.cfg in the program config folder and saveConfig writes back. GetInstance
 * creates the catalogue on first use and runs initConfig before loadConfig. Callers see one
 * combined index in which built-in entries come first and user entries follow; size and get(int)
 * both use that order. Only user entries can be added or removed. add and remove change memory
 * alone, so saveConfig must run for a change to last past a restart. Names act as keys: add
 * rejects a name already present in either list.
 */
using geo.basic;
using Norrarix.Common;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace VelvaLin
{
    public class ControlLevelParamManage
    {
        /// <summary>
        /// Single shared instance; it stays null until the first GetInstance call.
        /// </summary>
        private static ControlLevelParamManage mControlLevelParamManage = null;
        /// <summary>
        /// Creates the instance lazily. initConfig runs first so the built-in entries exist before
        /// the user file is read. Later calls return the same object and do not reload the file.
        /// </summary>
        public static ControlLevelParamManage GetInstance()
        {
            if (mControlLevelParamManage == null)
            {
                mControlLevelParamManage = new ControlLevelParamManage();
                mControlLevelParamManage.initConfig();
                mControlLevelParamManage.loadConfig();
            }
            return mControlLevelParamManage;
        }

        /// <summary>
        /// Built-in entries from initConfig; they are never written to the file and neither remove
        /// method touches them.
        /// </summary>
        List<tagControlLevelParameter> mFixControlLevelParamList = new List<tagControlLevelParameter>();
        /// <summary>
        /// User entries from the file or from add; this is the only list saveConfig writes.
        /// </summary>
        List<tagControlLevelParameter> mControlLevelParamList = new List<tagControlLevelParameter>();

        /// <summary>
        /// Total of both lists, and the upper bound for get(int).
        /// </summary>
        public int size()
        {
            return mFixControlLevelParamList.Count + mControlLevelParamList.Count;
        }
        /// <summary>
        /// Maps a combined index onto the two lists. With 19 built-in entries and 2 user entries,
        /// size is 21, get(5) returns the sixth built-in entry and get(20) returns user entry 20 -
        /// 19 = 1.
        /// </summary>
        public tagControlLevelParameter get(int index)
        {
            if (index < mFixControlLevelParamList.Count)
            {
                return mFixControlLevelParamList[index];
            }
            return mControlLevelParamList[index - mFixControlLevelParamList.Count];
        }
        /// <summary>
        /// Takes a combined index but removes only from the user list, so the index must be at
        /// least the built-in count. A smaller index becomes negative and List.RemoveAt throws
        /// ArgumentOutOfRangeException. Example: with 19 built-in entries, remove(19) removes the
        /// first user entry.
        /// </summary>
        public void remove(int index)
        {
            mControlLevelParamList.RemoveAt(index - mFixControlLevelParamList.Count);
        }

        /// <summary>
        /// Removes only the first user entry whose name matches exactly, using a case-sensitive
        /// ordinal comparison; a built-in entry with that name is untouched and an unknown name
        /// does nothing.
        /// </summary>
        public void remove(string strName)
        {
            for (int i = 0; i < mControlLevelParamList.Count; i++)
            {
                tagControlLevelParameter param = mControlLevelParamList[i];
                if (strName.Equals(param.strName))
                {
                    mControlLevelParamList.RemoveAt(i);
                    return;
                }
            }
        }

        /// <summary>
        /// Returns null for an empty name. Otherwise it searches built-in entries before user
        /// entries, so a built-in entry wins when both lists hold the same name, and it returns
        /// null when nothing matches.
        /// </summary>
        public tagControlLevelParameter get(string strName)
        {
            if (strName.Length <= 0)
            {
                return null;
            }
            foreach (tagControlLevelParameter param in mFixControlLevelParamList)
            {
                if (strName.Equals(param.strName))
                {
                    return param;
                }
            }
            foreach (tagControlLevelParameter param1 in mControlLevelParamList)
            {
                if (strName.Equals(param1.strName))
                {
                    return param1;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns false and changes nothing when the name is empty or already used in either list.
        /// The get call treats an empty name as not found, so the length test is what rejects it.
        /// </summary>
        public bool add(tagControlLevelParameter param)
        {
            if (get(param.strName) != null || param.strName.Length <= 0)
            {
                return false;
            }
            // Stores a field-by-field copy in a new object, so later edits to the caller's object
            // do not change the stored entry.
            tagControlLevelParameter configParam = new tagControlLevelParameter();
            configParam.strName = param.strName;
            configParam.dFixedError = param.dFixedError;
            configParam.dRelativelyError = param.dRelativelyError;
            configParam.dAverageLength = param.dAverageLength;
            configParam.dHorizontalComponentError = param.dHorizontalComponentError;
            configParam.dVerticalComponentError = param.dVerticalComponentError;
            configParam.dWeakestBaselineProportionalError = param.dWeakestBaselineProportionalError;
            configParam.nMeasurementSpecification = param.nMeasurementSpecification;
            configParam.dSynchronizerRing_RelativeClosureErrorofCoordinateComponent = param.dSynchronizerRing_RelativeClosureErrorofCoordinateComponent;
            configParam.dSynchronizerRing_RelativeClosureErrorofTotalLength = param.dSynchronizerRing_RelativeClosureErrorofTotalLength;
            // New entries go to the end of the user list, which gives them the highest combined
            // indexes.
            mControlLevelParamList.Add(configParam);
            return true;
        }

        /// <summary>
        /// Rebuilds the built-in list from constants; clearing it first keeps a repeated call from
        /// duplicating entries.
        /// </summary>
        public void initConfig()
        {
            mFixControlLevelParamList.Clear();
            // Built-in entries exist only when isLanguageZh returns true. Otherwise the built-in
            // list stays empty and combined index 0 is the first user entry.
            if (AppFinalUtil.isLanguageZh())
            {
                #region gps 2009
                //格网点二等技术要求：相邻点间基线长度中误差不大于10mm+1×10-6D,点位中误差：水平方向≤5mm，垂直方向≤10mm,最弱边长相对中误差≤1/170000
                //15	GPS测量规范-2009-B 2级	10	1	50	5	10	170000
                tagControlLevelParameter param = new tagControlLevelParameter();
                // Each block fills a fresh object before adding it. The list holds references, so
                // reusing one object would leave every slot showing the last values written.
                param.strName = "《全球定位系统(GPS)测量规范》2009版-B级";
                param.dFixedError = 10;
                param.dRelativelyError = 1;
                param.dAverageLength = 50;
                param.dHorizontalComponentError = 5;
                param.dVerticalComponentError = 10;
                param.dWeakestBaselineProportionalError = 170000;
                param.nMeasurementSpecification = eSpecificationType.CONTROLLEVEL_MEASUREMENTSPECIFICATION_GPS_2009;
                // The order of the adds fixes the combined index: the four GPS entries take 0 to
                // 3, the five city entries 4 to 8, road 9 to 13 and railway 14 to 18, 19 built-in
                // entries in all.
                mFixControlLevelParamList.Add(param);

                //GPS测量规范-2009-C 3级	10	1	20	10	20	120000
                param = new tagControlLevelParameter();
                param.strName = "《全球定位系统(GPS)测量规范》2009版-C级";
                param.dFixedError = 10;
                param.dRelativelyError = 1;
                param.dAverageLength = 20;
                param.dHorizontalComponentError = 10;
                param.dVerticalComponentError = 20;
                param.dWeakestBaselineProportionalError = 120000;
                param.nMeasurementSpecification = eSpecificationType.CONTROLLEVEL_MEASUREMENTSPECIFICATION_GPS_2009;
                mFixControlLevelParamList.Add(param);

                //GPS测量规范-2009-D 4级	10	1	5	20	40	45000
                param = new tagControlLevelParameter();
                param.strName = "《全球定位系统(GPS)测量规范》2009版-D级";
                param.dFixedError = 10;
                param.dRelativelyError = 1;
                param.dAverageLength = 5;
                param.dHorizontalComponentError = 20;
                param.dVerticalComponentError = 40;
                param.dWeakestBaselineProportionalError = 45000;
                param.nMeasurementSpecification = eSpecificationType.CONTROLLEVEL_MEASUREMENTSPECIFICATION_GPS_2009;
                mFixControlLevelParamList.Add(param);

                //GPS测量规范-2009-E 5级	10	1	3	20	40	30000
                param = new tagControlLevelParameter();
                param.strName = "《全球定位系统(GPS)测量规范》2009版-E级";
                param.dFixedError = 10;
                param.dRelativelyError = 1;
                param.dAverageLength = 3;
                param.dHorizontalComponentError = 20;
                param.dVerticalComponentError = 40;
                param.dWeakestBaselineProportionalError = 30000;
                param.nMeasurementSpecification = eSpecificationType.CONTROLLEVEL_MEASUREMENTSPECIFICATION_GPS_2009;
                mFixControlLevelParamList.Add(param);
                #endregion

                #region city 2010
                //GPS-C级网精度
                param = new tagControlLevelParameter();
                // City entries set the horizontal and vertical component errors to 0. They are the
                // only built-in entries that set the two dSynchronizerRing_ fields; the other
                // groups leave those fields at whatever a new tagControlLevelParameter holds.
                param.strName = "《卫星定位城市测量技术规范》2010版-二等";
                param.dFixedError = 10;
                param.dRelativelyError = 2;
                param.dAverageLength = 9;
                param.dHorizontalComponentError = 0;
                param.dVerticalComponentError = 0;
                param.dWeakestBaselineProportionalError = 120000;
                param.nMeasurementSpecification = eSpecificationType.CONTROLLEVEL_MEASUREMENTSPECIFICATION_CITY_2010;
                param.dSynchronizerRing_RelativeClosureErrorofCoordinateComponent = 2;
                param.dSynchronizerRing_RelativeClosureErrorofTotalLength = 3;
                mFixControlLevelParamList.Add(param);
                
                //GPS-D级网精度
                param = new tagControlLevelParameter();
                param.strName = "《卫星定位城市测量技术规范》2010版-三等";
                param.dFixedError = 10;
                param.dRelativelyError = 2;
                param.dAverageLength = 5;
                param.dHorizontalComponentError = 0;
                param.dVerticalComponentError = 0;
                param.dWeakestBaselineProportionalError = 80000;
                param.nMeasurementSpecification = eSpecificationType.CONTROLLEVEL_MEASUREMENTSPECIFICATION_CITY_2010;
                param.dSynchronizerRing_RelativeClosureErrorofCoordinateComponent = 3;
                param.dSynchronizerRing_RelativeClosureErrorofTotalLength = 5;
                mFixControlLevelParamList.Add(param);

                //GPS-E级网精度
                param = new tagControlLevelParameter();
                param.strName = "《卫星定位城市测量技术规范》2010版-四等";
                param.dFixedError = 10;
                param.dRelativelyError = 5;
                param.dAverageLength = 2;
                param.dHorizontalComponentError = 0;
                param.dVerticalComponentError = 0;
                param.dWeakestBaselineProportionalError = 45000;
                param.nMeasurementSpecification = eSpecificationType.CONTROLLEVEL_MEASUREMENTSPECIFICATION_CITY_2010;
                param.dSynchronizerRing_RelativeClosureErrorofCoordinateComponent = 6;
                param.dSynchronizerRing_RelativeClosureErrorofTotalLength = 10;
                mFixControlLevelParamList.Add(param);

                param = new tagControlLevelParameter();
                param.strName = "《卫星定位城市测量技术规范》2010版-一级";
                param.dFixedError = 10;
                param.dRelativelyError = 5;
                param.dAverageLength = 1;
                param.dHorizontalComponentError = 0;
                param.dVerticalComponentError = 0;
                param.dWeakestBaselineProportionalError = 20000;
                param.nMeasurementSpecification = eSpecificationType.CONTROLLEVEL_MEASUREMENTSPECIFICATION_CITY_2010;
                param.dSynchronizerRing_RelativeClosureErrorofCoordinateComponent = 9;
                param.dSynchronizerRing_RelativeClosureErrorofTotalLength = 15;
                // The two city entries below the numbered grades differ only in name and in
                // dWeakestBaselineProportionalError.
                mFixControlLevelParamList.Add(param);

                param = new tagControlLevelParameter();
                param.strName = "《卫星定位城市测量技术规范》2010版-二级";
                param.dFixedError = 10;
                param.dRelativelyError = 5;
                param.dAverageLength = 1;
                param.dHorizontalComponentError = 0;
                param.dVerticalComponentError = 0;
                param.dWeakestBaselineProportionalError = 10000;
                param.nMeasurementSpecification = eSpecificationType.CONTROLLEVEL_MEASUREMENTSPECIFICATION_CITY_2010;
                param.dSynchronizerRing_RelativeClosureErrorofCoordinateComponent = 9;
                param.dSynchronizerRing_RelativeClosureErrorofTotalLength = 15;
                mFixControlLevelParamList.Add(param);
                #endregion

                #region road 2007
                param = new tagControlLevelParameter();
                // Like the GPS group, the road entries leave the dSynchronizerRing_ fields unset;
                // their component errors are 0.
                param.strName = "《公路勘测规范》2007版-二等";
                param.dFixedError = 5;
                param.dRelativelyError = 1;
                param.dAverageLength = 3;
                param.dHorizontalComponentError = 0;
                param.dVerticalComponentError = 0;
                param.dWeakestBaselineProportionalError = 100000;
                param.nMeasurementSpecification = eSpecificationType.CONTROLLEVEL_MEASUREMENTSPECIFICATION_ROAD_2007;
                mFixControlLevelParamList.Add(param);

                param = new tagControlLevelParameter();
                param.strName = "《公路勘测规范》2007版-三等";
                param.dFixedError = 5;
                param.dRelativelyError = 2;
                param.dAverageLength = 2;
                param.dHorizontalComponentError = 0;
                param.dVerticalComponentError = 0;
                param.dWeakestBaselineProportionalError = 70000;
                param.nMeasurementSpecification = eSpecificationType.CONTROLLEVEL_MEASUREMENTSPECIFICATION_ROAD_2007;
                mFixControlLevelParamList.Add(param);

                param = new tagControlLevelParameter();
                param.strName = "《公路勘测规范》2007版-四等";
                param.dFixedError = 5;
                param.dRelativelyError = 3;
                param.dAverageLength = 1;
                param.dHorizontalComponentError = 0;
                param.dVerticalComponentError = 0;
                param.dWeakestBaselineProportionalError = 35000;
                param.nMeasurementSpecification = eSpecificationType.CONTROLLEVEL_MEASUREMENTSPECIFICATION_ROAD_2007;
                mFixControlLevelParamList.Add(param);

                param = new tagControlLevelParameter();
                param.strName = "《公路勘测规范》2007版-一级";
                param.dFixedError = 10;
                param.dRelativelyError = 3;
                param.dAverageLength = 0.5;
                param.dHorizontalComponentError = 0;
                param.dVerticalComponentError = 0;
                param.dWeakestBaselineProportionalError = 20000;
                param.nMeasurementSpecification = eSpecificationType.CONTROLLEVEL_MEASUREMENTSPECIFICATION_ROAD_2007;
                mFixControlLevelParamList.Add(param);

                param = new tagControlLevelParameter();
                param.strName = "《公路勘测规范》2007版-二级";
                param.dFixedError = 10;
                param.dRelativelyError = 5;
                param.dAverageLength = 0.3;
                param.dHorizontalComponentError = 0;
                param.dVerticalComponentError = 0;
                param.dWeakestBaselineProportionalError = 10000;
                param.nMeasurementSpecification = eSpecificationType.CONTROLLEVEL_MEASUREMENTSPECIFICATION_ROAD_2007;
                mFixControlLevelParamList.Add(param);
                #endregion

                //铁路工程测量规范2009
                #region rail 2009
                param = new tagControlLevelParameter();
                // The railway entries set dAverageLength to 0, unlike every other group.
                param.strName = "《铁路工程测量规范》2009版-一等";
                param.dFixedError = 5;
                param.dRelativelyError = 1;
                param.dAverageLength = 0;
                param.dHorizontalComponentError = 0;
                param.dVerticalComponentError = 0;
                param.dWeakestBaselineProportionalError = 250000;
                param.nMeasurementSpecification = eSpecificationType.CONTROLLEVEL_MEASUREMENTSPECIFICATION_RAILWAY_2009;
                mFixControlLevelParamList.Add(param);

                param = new tagControlLevelParameter();
                param.strName = "《铁路工程测量规范》2009版-二等";
                param.dFixedError = 5;
                param.dRelativelyError = 1;
                param.dAverageLength = 0;
                param.dHorizontalComponentError = 0;
                param.dVerticalComponentError = 0;
                param.dWeakestBaselineProportionalError = 180000;
                param.nMeasurementSpecification = eSpecificationType.CONTROLLEVEL_MEASUREMENTSPECIFICATION_RAILWAY_2009;
                mFixControlLevelParamList.Add(param);

                param = new tagControlLevelParameter();
                param.strName = "《铁路工程测量规范》2009版-三等";
                param.dFixedError = 5;
                param.dRelativelyError = 1;
                param.dAverageLength = 0;
                param.dHorizontalComponentError = 0;
                param.dVerticalComponentError = 0;
                param.dWeakestBaselineProportionalError = 100000;
                param.nMeasurementSpecification = eSpecificationType.CONTROLLEVEL_MEASUREMENTSPECIFICATION_RAILWAY_2009;
                mFixControlLevelParamList.Add(param);

                param = new tagControlLevelParameter();
                param.strName = "《铁路工程测量规范》2009版-四等";
                param.dFixedError = 5;
                param.dRelativelyError = 2;
                param.dAverageLength = 0;
                param.dHorizontalComponentError = 0;
                param.dVerticalComponentError = 0;
                param.dWeakestBaselineProportionalError = 70000;
                param.nMeasurementSpecification = eSpecificationType.CONTROLLEVEL_MEASUREMENTSPECIFICATION_RAILWAY_2009;
                mFixControlLevelParamList.Add(param);

                param = new tagControlLevelParameter();
                param.strName = "《铁路工程测量规范》2009版-五等";
                param.dFixedError = 10;
                param.dRelativelyError = 2;
                param.dAverageLength = 0;
                param.dHorizontalComponentError = 0;
                param.dVerticalComponentError = 0;
                param.dWeakestBaselineProportionalError = 40000;
                param.nMeasurementSpecification = eSpecificationType.CONTROLLEVEL_MEASUREMENTSPECIFICATION_RAILWAY_2009;
                mFixControlLevelParamList.Add(param);
                #endregion
            }
        }

        /// <summary>
        /// 加载设置
        /// </summary>
        public void loadConfig()
        {
            // Clears the user entries first, so a missing or unreadable file leaves the user list
            // empty instead of keeping stale entries.
            mControlLevelParamList.Clear();
            // This is the same path saveConfig builds; the two must match for saved entries to
            // load again.
            string strPath = string.Format("{0}\\controlLevelParamList.cfg", ProjectManage.GetInstance().getProgramConfigPath());
            string[] lineArr = null;
            try
            {
                // FileNotFoundException and DirectoryNotFoundException derive from IOException, so
                // a missing file simply ends the load; other exception types reach the caller.
                lineArr = File.ReadAllLines(strPath, Encoding.GetEncoding(("UTF-8")));
            }
            catch (IOException)
            {
                return;
            }

            // One parser is reused for every line, and split runs for each line before any value
            // is read from it.
            CParseString parse = new CParseString();
            foreach (string line in lineArr)
            {
                // Each line holds ten comma-separated columns in the order saveConfig writes them;
                // a comma inside a name would shift all later columns.
                parse.split(line, ',');
                tagControlLevelParameter param = new tagControlLevelParameter();
                param.strName = parse.getValueString(0);
                // Lines whose first column is empty, such as blank lines, are skipped.
                if (param.strName.Length <= 0)
                {
                    continue;
                }
                param.dFixedError = parse.getValueDouble(1);
                param.dRelativelyError = parse.getValueDouble(2);
                param.dAverageLength = parse.getValueDouble(3);
                param.dHorizontalComponentError = parse.getValueDouble(4);
                param.dVerticalComponentError = parse.getValueDouble(5);
                param.dWeakestBaselineProportionalError = parse.getValueDouble(6);
                // Column 7 holds the enum's integer value, as written by saveConfig, and is cast
                // back here.
                param.nMeasurementSpecification = (eSpecificationType)parse.getValueInt(7);
                param.dSynchronizerRing_RelativeClosureErrorofCoordinateComponent = parse.getValueDouble(8);
                param.dSynchronizerRing_RelativeClosureErrorofTotalLength = parse.getValueDouble(9);
                mControlLevelParamList.Add(param);
            }
        }

        /// <summary>
        /// 保存一些Config中
        /// </summary>
        public void saveConfig()
        {
            //路径
            string strPath = string.Format("{0}\\controlLevelParamList.cfg", ProjectManage.GetInstance().getProgramConfigPath());
            // Deletes the old file first. With no user entries nothing new is created, so the next
            // loadConfig finds no file and loads an empty list.
            if (File.Exists(strPath))
            {
                File.Delete(strPath);
            }
            if (mControlLevelParamList.Count <= 0)
                return;

            FileStream fs = new FileStream(strPath, FileMode.Create);
            StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("UTF-8"));

            // Only user entries are written; built-in ones come from initConfig on every start.
            for (int i = 0; i < mControlLevelParamList.Count; i++)
            {
                tagControlLevelParameter param = mControlLevelParamList[i];
                // InvariantCulture keeps '.' as the decimal separator, so a value such as 0.5
                // never gains a comma that loadConfig would split as an extra column. The enum is
                // written as an int to match the cast in loadConfig. A city entry yields
                // name,10,2,9,0,0,120000,N,2,3, where N is the enum's integer.
                sw.Write(string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3},{4},{5},{6},{7},{8},{9}\r\n", param.strName, param.dFixedError, param.dRelativelyError,
                    param.dAverageLength, param.dHorizontalComponentError, param.dVerticalComponentError, param.dWeakestBaselineProportionalError, (int)param.nMeasurementSpecification, param.dSynchronizerRing_RelativeClosureErrorofCoordinateComponent, param.dSynchronizerRing_RelativeClosureErrorofTotalLength));
            }

            //2、清理缓存区
            sw.Close();
            //3、关闭文件
            fs.Close();
        }
    }
}
