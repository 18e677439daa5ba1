/*
 * Keeps one process-wide list of antenna records, each identified by its type string, and stores
 * that list in a comma-separated config file in the program config folder. GetInstance creates the
 * object on its first call and loads the file at once. After that, add, remove and get work only
 * on the in-memory list, and the disk changes only when saveConfig rewrites the whole file. An
 * empty type is never stored, and a record whose type is already present is refused.
 */
using System;
using System.Collections.Generic;
using Norrarix.Common;
using System.IO;


namespace VelvaLin
{
    class AntennaInfoManage
    {
        /// <summary>
        /// Set on the first GetInstance call and reused afterwards.
        /// </summary>
        private static AntennaInfoManage mAntennaInfoManage = null;
        public static AntennaInfoManage GetInstance()
        {
            if (null == mAntennaInfoManage)
            {
                mAntennaInfoManage = new AntennaInfoManage();
                mAntennaInfoManage.loadConfig();
            }
            return mAntennaInfoManage;
        }
        private List<tagDeviceInfoAntenna> mAntennaInfoList = new List<tagDeviceInfoAntenna>();

        public int size()
        {
            return mAntennaInfoList.Count;
        }
        /// <summary>
        /// A negative index returns a new default record and does not read the list; any other
        /// index goes straight to the list.
        /// </summary>
        public tagDeviceInfoAntenna get(int index)
        {
            if (index < 0)
            {
                return new tagDeviceInfoAntenna();
            }
            return mAntennaInfoList[index];
        }
        public void remove(int index)
        {
            mAntennaInfoList.RemoveAt(index);
        }
        /// <summary>
        /// Matches by StrType rather than by reference and removes only the first match. Because
        /// add refuses duplicates, there is at most one match.
        /// </summary>
        public void remove(tagDeviceInfoAntenna infoAntenna)
        {
            for (int i = 0; i < mAntennaInfoList.Count; i++)
            {
                if (mAntennaInfoList[i].StrType.Equals(infoAntenna.StrType))
                {
                    mAntennaInfoList.RemoveAt(i);
                    return;
                }
            }
        }
        /// <summary>
        /// Linear, case-sensitive search. Returns null for an empty type or when nothing matches.
        /// </summary>
        public tagDeviceInfoAntenna get(String strType)
        {
            if (strType.Length <= 0)
            {
                return null;
            }
            foreach (tagDeviceInfoAntenna item in mAntennaInfoList)
            {
                if (strType.Equals(item.StrType))
                {
                    return item;
                }
            }
            return null;
        }
        /// <summary>
        /// Stores a copy of the five fields, not the caller's object, so later changes to the
        /// argument do not reach the list. For example, two config lines both typed "A" leave only
        /// the first in the list.
        /// </summary>
        public bool add(tagDeviceInfoAntenna infoAntenna)
        {
            if (null != get(infoAntenna.StrType) || infoAntenna.StrType.Length <= 0)
            {
                return false;
            }

            tagDeviceInfoAntenna info = new tagDeviceInfoAntenna();
            info.StrType = infoAntenna.StrType;
            info.DR = infoAntenna.DR;
            info.DH = infoAntenna.DH;
            info.DHl1 = infoAntenna.DHl1;
            info.DHl2 = infoAntenna.DHl2;
            mAntennaInfoList.Add(info);
            return true;
        }
        public  void loadConfig()
        {
            // Cleared first so that a reload replaces the list instead of appending to it.
            mAntennaInfoList.Clear();
            String fileName = String.Format("{0}\\antennaInfo.cfg", ProjectManage.GetInstance().getProgramConfigPath());
            String[] arrayLine = null;
            try
            {
                // A missing file or directory raises an IOException, which is caught here and
                // leaves the list empty.
                arrayLine = File.ReadAllLines(fileName, System.Text.Encoding.GetEncoding("GB2312"));
            }
            catch (IOException)
            {
                return;
            }

            CParseString parseString = new CParseString();
            foreach (String strLine in arrayLine)
            {
                // Columns are read as type, DH, DR, DHl1, DHl2, the same order that saveConfig
                // writes. Lines whose first column is blank are skipped.
                parseString.split(strLine, ',');
                tagDeviceInfoAntenna infoAntenna = new tagDeviceInfoAntenna();
                infoAntenna.StrType = parseString.getValueString(0).Trim();
                if (infoAntenna.StrType.Length <= 0)
                {
                    continue;
                }
                infoAntenna.DH = parseString.getValueDouble(1);
                infoAntenna.DR = parseString.getValueDouble(2);
                infoAntenna.DHl1 = parseString.getValueDouble(3);
                infoAntenna.DHl2 = parseString.getValueDouble(4);
                add(infoAntenna);
            }
        }
        public void saveConfig()
        {
            String fileName = String.Format("{0}\\antennaInfo.cfg", ProjectManage.GetInstance().getProgramConfigPath());
            // The old file is deleted before anything is written, so an empty list leaves no file,
            // and loadConfig then reads back an empty list.
            if (File.Exists(fileName))
            {
                File.Delete(fileName);
            }

            if (mAntennaInfoList.Count <= 0)
            {
                return;
            }

            FileStream fileStream = new FileStream(fileName, FileMode.Create);
            StreamWriter steamWriter = new StreamWriter(fileStream, System.Text.Encoding.GetEncoding("GB2312"));
            for (int i = 0; i < mAntennaInfoList.Count; i++)
            {
                tagDeviceInfoAntenna infoAntenna = mAntennaInfoList[i];

                // The invariant culture keeps the decimal separator a dot whatever the system
                // locale. Each record ends with CRLF.
                steamWriter.Write(String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0},{1},{2},{3},{4}\r\n", infoAntenna.StrType, infoAntenna.DH, infoAntenna.DR, infoAntenna.DHl1, infoAntenna.DHl2));
            }
            steamWriter.Close();
            fileStream.Close();
        }
    }
}
