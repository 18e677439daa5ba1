/*
 * Splits one line on a chosen separator and hands out its pieces by zero-based index as text,
 * numbers, a first byte, or escaped text. Each split call replaces the stored pieces, so every
 * getter reads the most recent line. clearEmpty drops empty pieces and shifts later indexes down.
 * The getters do not throw for a bad index or bad text; they return 0 or an empty string instead.
 */
using System;
using System.Text;
using System.Collections.Generic;

namespace Norrarix.Common
{
    public class CParseString
    {
        private List<string> mSplitStringList = new List<string>();

        public int split(string strByte, char ch)
        {
            mSplitStringList.Clear();
            // String.Split keeps empty pieces, so ",a," gives three pieces: "", "a" and "". The
            // method returns that count.
            string[] strArray = strByte.Split(ch);
            if (strArray != null)
            {
                for (int i = 0; i < strArray.Length; i++)
                {
                    mSplitStringList.Add(strArray[i].ToString());
                }
            }
            return mSplitStringList.Count;
        }

        public void clearEmpty()
        {
            // 去掉空白元素
            for (int i = mSplitStringList.Count - 1; i >= 0; i--)
            {
                // The loop walks backward so that RemoveAt does not skip the element that slides
                // into the removed slot.
                if (mSplitStringList[i].Length <= 0)
                {
                    mSplitStringList.RemoveAt(i);
                }
            }
        }

        public byte getValueChar(int nIndex)
        {
            if (nIndex >= 0 && nIndex < mSplitStringList.Count)
            {
                try
                {
                    //将字符串转换为字节数组
                    byte[] array = System.Text.Encoding.GetEncoding("GB2312").GetBytes(mSplitStringList[nIndex]);
                    // Only the first encoded byte is returned, which is the lead byte for a
                    // two-byte character. An empty piece throws here and falls through to return
                    // 0.
                    return array[0];
                }
                catch (System.Exception) { }
            }
            return 0;
        }

        public int getValueInt(int nIndex)
        {
            int nValue = 0;
            if (nIndex >= 0 && nIndex < mSplitStringList.Count)
            {
                try
                {
                    // int.Parse follows the current culture, while getValueDouble always expects
                    // '.' as the decimal point.
                    nValue = int.Parse(mSplitStringList[nIndex]);
                }
                catch (System.Exception)
                {
                    nValue = 0;
                }
            }
            return nValue;
        }

        public Int64 getValueInt64(int nIndex)
        {
            Int64 nValue = 0;
            if (nIndex >= 0 && nIndex < mSplitStringList.Count)
            {
                try
                {
                    nValue = Int64.Parse(mSplitStringList[nIndex]);
                }
                catch (System.Exception)
                {
                    nValue = 0;
                }
            }
            return nValue;
        }
        public double getValueDouble(int nIndex)
        {
            double nValue = 0.0f;
            if (nIndex >= 0 && nIndex < mSplitStringList.Count)
            {
                try
                {
                    nValue = double.Parse(mSplitStringList[nIndex], System.Globalization.CultureInfo.InvariantCulture);
                }
                catch (System.Exception)
                {
                    nValue = 0.0f;
                }
            }
            return nValue;
        }

        public string getValueString(int nIndex)
        {
            string strValue = "";
            if (nIndex >= 0 && nIndex < mSplitStringList.Count)
            {
                strValue = mSplitStringList[nIndex];
            }
            return strValue;
        }

        /// <summary>
        /// A name or path as one piece of a comma-separated line: '%' and ',' are written as %25
        /// and %2C, so a comma in it does not split it. getValueText reads it back.
        /// </summary>
        public static string toValueText(string strValue)
        {
            return strValue.Replace("%", "%25").Replace(",", "%2C");
        }

        public string getValueText(int nIndex)
        {
            // %2C is decoded before %25, so a stored "x%252Cy" comes back as "x%2Cy" and not as
            // "x,y".
            return getValueString(nIndex).Replace("%2C", ",").Replace("%25", "%");
        }

        public bool Contains(string strItem)
        {
            // Matches a whole piece, exactly and case-sensitively.
            return mSplitStringList.Contains(strItem);
        }
    }
}
