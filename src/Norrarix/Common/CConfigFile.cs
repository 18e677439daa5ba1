/*
 * Keeps key=value settings in memory as an ordered list and moves them to and from GB2312 text
 * files. openFile replaces the list with the file's lines, the getters search it, and setValue
 * edits or appends. saveFile writes the whole list back, so setValue changes reach disk only after
 * saveFile. Lookups are linear and case-sensitive.
 */
using System.Collections.Generic;
using System.Text;
using Sky.BaseTypes;

namespace Norrarix.Common
{
    class CConfigFile
    {
        /// <summary>
        /// Kept in file order, with duplicate keys kept; each getter and setValue act on the first
        /// entry with the key.
        /// </summary>
        private List<tagConfigItem> m_ValueList = new List<tagConfigItem>();

        public bool openFile(string strFileName)
        {
            // The list is cleared before the read, so a failed open leaves it empty rather than
            // holding older values.
            m_ValueList.Clear();
            CParseString parse = new CParseString();
            string[] strFileArray = null;
            try
            {
                strFileArray = System.IO.File.ReadAllLines(strFileName, Encoding.GetEncoding("GB2312"));
            }
            catch (System.IO.IOException) { }
            // A missing file or folder raises an IOException subclass, which is caught and ends
            // here with false. Other exceptions, such as denied access, go on to the caller.
            if (strFileArray == null)
                return false;

            foreach (string str in strFileArray)
            {
                // Only the first two pieces are used, so a value containing '=' is cut there:
                // "a=b=c" gives key "a" and value "b". A line with no '=' becomes a key with an
                // empty value, and a blank line gives an empty key that is dropped.
                parse.split(str, '=');
                tagConfigItem item;
                item.strKey = parse.getValueString(0);
                item.strValue = parse.getValueString(1);
                if (item.strKey.Length > 0)
                {
                    m_ValueList.Add(item);
                }
            }
            // A file that reads fine but has no usable key still returns false.
            return m_ValueList.Count > 0;
        }

        public bool saveFile(string strFileName)
        {
            // FileMode.Create empties an existing file first. Each entry is written as key=value
            // with a CRLF ending.
            System.IO.FileStream fs = new System.IO.FileStream(strFileName, System.IO.FileMode.Create);
            System.IO.StreamWriter sw = new System.IO.StreamWriter(fs, Encoding.GetEncoding("GB2312"));

            for (int i = 0; i < m_ValueList.Count; i++)
            {
                tagConfigItem item = m_ValueList[i];
                sw.Write("{0}={1}\r\n", item.strKey, item.strValue);
            }

            sw.Close();
            fs.Close();

            return true;
        }

        public int getValueInt(string strKey)
        {
            foreach (tagConfigItem item in m_ValueList)
            {
                if (item.strKey == strKey)
                    return CommonFunction.parseInt(item.strValue);
            }
            return 0;
        }

        public double getValueDouble(string strKey)
        {
            foreach (tagConfigItem item in m_ValueList)
            {
                if (item.strKey == strKey)
                    return CommonFunction.parseDouble(item.strValue);
            }
            return 0;
        }

        public string getValueString(string strKey)
        {
            foreach (tagConfigItem item in m_ValueList)
            {
                if (item.strKey == strKey)
                    return item.strValue;
            }
            return "";
        }

        public void setValue(string strKey, int nValue)
        {
            setValue(strKey, nValue.ToString());
        }

        public void setValue(string strKey, double dValue)
        {
            setValue(strKey, dValue.ToString());
        }

        public void setValue(string strKey, string strValue)
        {
            bool find = false;
            for (int i = 0; i < m_ValueList.Count; i++)
            {
                tagConfigItem item = m_ValueList[i];
                if (item.strKey == strKey)
                {
                    item.strValue = strValue;
                    find = true;
                    // tagConfigItem is a struct, so item is a copy, and only storing it back
                    // changes the list.
                    m_ValueList[i] = item;
                    break;
                }
            }

            if (!find)
            {
                tagConfigItem item;
                item.strKey = strKey;
                item.strValue = strValue;
                m_ValueList.Add(item);
            }
        }

    }
}
