/*
 * Keeps the current project's ephemeris entries (point name, ephemeris file path and raw file
 * path) in memory, persists them to EphemerisData.cfg in the project config directory, and serves
 * a cached set of loaded ephemeris vectors. loadConfig rebuilds the list from that file. RemoveAt
 * and reName rewrite the file through saveConfig, but add does not. getEphemeris reloads the
 * shared vectors only when the list of ephemeris paths has changed. Listeners are notified after
 * loads, removals by raw path and renames.
 */
using Norrarix.Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace VelvaLin
{
    class EphemerisFileManage
    {
        /// <summary>
        /// Entries stay in insertion order. add rejects duplicate ephemeris paths, but loadConfig
        /// adds lines without that check.
        /// </summary>
        List<tagEphemerisData> mEphemerisDataList = new List<tagEphemerisData>();
        /// <summary>
        /// This one cache is reused by every getEphemeris call and returned by reference, so all
        /// callers share it.
        /// </summary>
        private tagEphVectors mEphemerisVectors = new tagEphVectors();

        public EphemerisFileManage()
        {
        }

        public int size()
        {
            return mEphemerisDataList.Count;
        }
        public tagEphemerisData get(int index)
        {
            return mEphemerisDataList[index];
        }
        /// <summary>
        /// Each removal rewrites the whole config file at once.
        /// </summary>
        public void RemoveAt(int index)
        {
            mEphemerisDataList.RemoveAt(index);
            saveConfig();
        }

        public void Remove(string strRawFilePath)
        {
            // The loop runs backwards so a removal shifts only entries already checked. With
            // matches at 1 and 3, it removes 3 and then 1 without skipping any. Each match saves
            // the file separately.
            for (int i = mEphemerisDataList.Count-1; i >=0; i--)
            {
                tagEphemerisData item = mEphemerisDataList[i];
                if (strRawFilePath.Equals(item.strRawFilePathName))
                {
                    RemoveAt(i);
                }
            }
            // Listeners are notified even when no entry matched.
            FormUINotify.getInstance().eventGetObserveDataListUpdate();
        }

        public bool reName(string strRawFilePath,string strPointName)
        {
            bool result = false;
            // Every entry with this raw path is renamed, not just the first.
            for (int i = mEphemerisDataList.Count - 1; i >= 0; i--)
            {
                tagEphemerisData item = mEphemerisDataList[i];
                if (strRawFilePath.Equals(item.strRawFilePathName))
                {
                    item.strPointName = strPointName;
                    result = true;
                }
            }
            FormUINotify.getInstance().eventGetObserveDataListUpdate();
            // The file is saved only if something matched, though listeners were already notified
            // either way.
            if (result)
            {
                saveConfig();
            }
            return result;
        }
        public bool isExist(string strFilePath)
        {
            foreach (var item in mEphemerisDataList)
            {
                if (strFilePath.Equals(item.strFilePathName))
                {
                    return true;
                }
            }
            return false;
        }
        public void add(tagEphemerisData item)
        {
            // Duplicates are judged by the ephemeris file path, not the raw path. A duplicate is
            // dropped silently.
            if (isExist(item.strFilePathName))
            {
                return;
            }
            mEphemerisDataList.Add(item);
        }
        
        public VectorString getEphemerisList()
        {
            VectorString vectorString = new VectorString();
            foreach (tagEphemerisData item in mEphemerisDataList)
            {
                vectorString.Add(item.strFilePathName);
            }
            return vectorString;
        }

        private static object ephemerisLocker = new object();
        public tagEphVectors getEphemeris()
        {
            // The lock keeps one thread from reloading while another compares, within every
            // instance of this class.
            lock (ephemerisLocker)
            {
                List<string> list = new List<string>();
                foreach (tagEphemerisData ephemerisData in mEphemerisDataList)
                {
                    list.Add(ephemerisData.strFilePathName);
                }
                // The vectors reload only when equal reports a mismatch with the current path
                // list, so repeated calls with an unchanged list skip loading.
                if (!mEphemerisVectors.equal(list))
                {
                    mEphemerisVectors.loadEph(list);
                }
            }
            return mEphemerisVectors;
        }


        public void loadConfig()
        {
            // The list is cleared first, so an unreadable file leaves it empty.
            mEphemerisDataList.Clear();
            string strEphemerisDataConfig = string.Format(@"{0}\EphemerisData.cfg", ProjectManage.GetInstance().getProjectConfigDirectory());
            string[] lines = null;
            try
            {
                lines = File.ReadAllLines(strEphemerisDataConfig, Encoding.GetEncoding("UTF-8"));
            }
            catch (IOException)
            {
                FormUINotify.getInstance().eventGetEphemerisDataListUpdate();
                return;
            }
            CParseString parseString = new CParseString();
            foreach (var item in lines)
            {
                tagEphemerisData data = new tagEphemerisData();
                // Each line holds point name, ephemeris file path and raw file path, separated by
                // commas (their own commas escaped), in the order saveConfig writes them.
                parseString.split(item, ',');
                data.strPointName = parseString.getValueText(0);
                data.strFilePathName = parseString.getValueText(1);
                data.strRawFilePathName = parseString.getValueText(2);
                // Entries whose ephemeris file no longer exists are dropped, and they vanish from
                // the config at the next save.
                if (File.Exists(data.strFilePathName))
                {
                    mEphemerisDataList.Add(data);
                }
            }
            FormUINotify.getInstance().eventGetEphemerisDataListUpdate();
        }

        private static object saveConfigLocker = new object();
        public void saveConfig()
        {
            string strEphemerisDataConfig = string.Format(@"{0}\EphemerisData.cfg", ProjectManage.GetInstance().getProjectConfigDirectory());
            lock (saveConfigLocker)
            {
                // FileMode.Create truncates the file, so it is fully rewritten from the current
                // list.
                FileStream fs = new FileStream(strEphemerisDataConfig, FileMode.Create);
                StreamWriter w = new StreamWriter(fs, Encoding.GetEncoding("UTF-8"));
                for (int i = 0; i < mEphemerisDataList.Count; i++)
                {
                    tagEphemerisData item = mEphemerisDataList[i];
                    // toValueText escapes each field so the split in loadConfig reads the same
                    // three values back.
                    w.Write("{0},{1},{2}\r\n", CParseString.toValueText(item.strPointName), CParseString.toValueText(item.strFilePathName), CParseString.toValueText(item.strRawFilePathName));
                }
                w.Close();
                fs.Close();
            }
        }
    }
}
