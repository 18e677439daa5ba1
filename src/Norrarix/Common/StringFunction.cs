using System;

namespace Norrarix.Common
{
    /// <summary>
    /// String function.
    /// </summary>
    public class StringFunction
    {
        /// <summary>
        /// 整数格式进行转换为字符串类型 
        /// </summary>
        /// <returns>字符串类型</returns>
        /// <param name="iValue">整数类型.</param>
        public static string valueOf(int iValue)
        {
            return format("{0}", iValue);
        }

        /// <summary>
        /// 小数格式进行转换为字符串类型
        /// </summary>
        /// <returns>字符串类型.</returns>
        /// <param name="dValue">小数类型.</param>
        public static string valueOf(double dValue)
        {
            // The number of decimals comes from the distance setting, and trailing zeros are
            // removed.
            return valueOf(dValue, ConfigSystem.getInstance().getDistanceDecimal(), true);
        }

        /// <summary>
        /// 小数格式进行转换为字符串类型
        /// </summary>
        /// <returns>字符串类型.</returns>
        /// <param name="dValue">小数类型.</param>
        /// <param name="dDigit">位数.</param>
        public static string valueOf(double dValue, int dDigit)
        {
            return valueOf(dValue, dDigit, true);
        }

        /// <summary>
        /// 小数格式进行转换为字符串类型
        /// </summary>
        /// <returns>字符串类型.</returns>
        /// <param name="dValue">小数类型.</param>
        /// <param name="dDigit">位数.</param>
        /// <param name="bSimple">是否去掉末尾的零.</param>
        public static string valueOf(double dValue, int dDigit, bool bSimple)
        {
            // For example, dDigit 3 gives "{0:F3}", and 1.5 is formatted as "1.500".
            string strFormat = "{0:F" + dDigit + "}";
            if (bSimple)
            {
                // A string first argument picks the trimming overload. With trimming, "1.500"
                // becomes "1.5".
                return valueOf(strFormat, dValue);
            }

            return format(strFormat, dValue);
        }

        /// <summary>
        /// 小数格式化并去掉末尾的零.
        /// </summary>
        /// <returns>字符串.</returns>
        /// <param name="format">格式.</param>
        /// <param name="args">参数.</param>
        public static string valueOf(string format, params object[] args)
        {
            string res = StringFunction.format(format, args);
            // Trimming only happens when a '.' comes after the first character. Cultures that use
            // ',' as the decimal separator keep their trailing zeros.
            if (res.IndexOf('.') > 0)
            {
                int pos = res.Length;
                // A '.' is known to exist at an index above zero, so the loop stops there at the
                // latest and res[pos - 1] stays in range.
                for (; pos > 0 && res[pos - 1] == '0'; pos--) ;
                // The separator is dropped when no decimals are left, so "3.000" becomes "3".
                if (res[pos - 1] == '.') pos--;
                res = res.Substring(0, pos);
            }
            return res;
        }

        /// <summary>
        /// 对字符串进行格式化
        /// </summary>
        /// <returns>字符串.</returns>
        /// <param name="format">格式.</param>
        /// <param name="arg0">Argument 0.</param>
        public static string format(string format, params object[] arg0)
        {
            return String.Format(format, arg0);
        }

        /// <summary>
        /// 取字符串中子串
        /// </summary>
        /// <returns>字符串.</returns>
        /// <param name="strResource">字符串.</param>
        /// <param name="iSub">索引.</param>
        /// <param name="ch">子串分隔符.</param>
        public static string subString(string strResource, int iSub, char ch)
        {
            // A null string or a negative index gives an empty string, not an exception.
            if (strResource == null || iSub < 0)
            {
                return "";
            }
            // Empty fields are kept by Split, so index 1 of "a,,b" is an empty string.
            string[] subStr = strResource.Trim().Split(ch);
            if (subStr == null || subStr.Length <= iSub)
                return "";
            else
                return subStr[iSub];
        }

        /// <summary>
        /// 根据名称.
        /// </summary>
        /// <returns>字符串.</returns>
        /// <param name="strName">名称.</param>
        #region 名称
        public static string getNextName(string strName)
        {
            return getNextName(strName, 1, false);
        }

        /// <summary>
        /// 根据名称和步长.
        /// </summary>
        /// <returns>字符串.</returns>
        /// <param name="strName">名称.</param>
        /// <param name="nStep">步长.</param>
        public static string getNextName(string strName, int nStep)
        {
            return getNextName(strName, nStep, false);
        }

        /// <summary>
        /// 取下一个名称根据当前名称. ..
        /// </summary>
        /// <returns>字符串.</returns>
        /// <param name="strName">名称.</param>
        /// <param name="nStep">步长.</param>
        /// <param name="bIsUseLetter">是否使用字母.</param>
        public static string getNextName(string strName, int nStep, bool bIsUseLetter)
        {
            return strName;
        }
        #endregion
    }
}
