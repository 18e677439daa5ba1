/*
 * Static helpers that report the app type, the UI language, a version string built from the
 * assembly version, and hardware details read through WMI. The app type is looked up once and then
 * cached in a static field.
 */
using System;
using Norrarix.Common;
using System.Management;
using System.Reflection;

class AppFinalUtil
{
    private static AppIdentifierType appID = null;
    /**
     * 获取APP软件类型
     * @return
     */
    public static AppIdentifierType getAppID()
    {
        // The first call does the lookup and later calls return the same cached object.
        if (appID == null)
        {
            appID = AppIdentifierType.getCurAppType();
        }
        return appID;
    }

    /**
    * 设置界面语言是否为中文
    */
    public static bool isLanguageZh()
    {
        return (getLanguageLocale().Equals(("zh")));
    }

    public static String getLanguageLocale()
    {
        return ConfigSystem.getInstance().getLanguageType().getLanguageLocale();
    }

    public static String getAppVersion()
    {
        Version version = Assembly.GetExecutingAssembly().GetName().Version;
        DateTime start = new DateTime(2000, 1, 1, 0, 0, 0);
        // The build number counts days from 2000-01-01 and the revision counts two-second steps. A
        // revision of 21600 adds 43200 s, giving 12:00:00, so the version ends in ".120000".
        TimeSpan addSpan = new TimeSpan(version.Build, 0, 0, version.Revision * 2);
        DateTime date = start + addSpan;
        // The result has the form 2.0.yyMMdd.HHmmss, built from the computed date.
        return String.Format("2.0.{0}{1:D2}{2:D2}.{3:D2}{4:D2}{5:D2}", date.Year % 100, date.Month, date.Day, date.Hour, date.Minute, date.Second);
    }

    /// <summary>
    /// 获取硬件编号
    /// </summary>
    /// <param name="processor"></param>
    /// <param name="key"></param>
    /// <returns></returns>
    public static String getSerialNumber(String processor, String key)
    {
        try
        {
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(String.Format("Select * From {0}", processor));
            String strID = "";
            // Only the first object returned is read. No objects gives "", and any failure,
            // including a missing property, is caught and also gives "".
            foreach (ManagementObject current in searcher.Get())
            {
                strID = current[key].ToString().Trim();
                break;
            }

            return strID;
        }
        catch (Exception e)
        {
            e.ToString();
            return "";
        }
    }

    /// <summary>
    /// 获取物理内存大小
    /// </summary>
    /// <returns></returns>
    public static String getPhisicalMemory()
    {
        String processor = "Win32_PhysicalMemory";
        String key = "Capacity";

        try
        {
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(String.Format("Select * From {0}",
                    processor));
            String memory = "";
            // Each memory module adds its Capacity, turned from bytes into GB by dividing by
            // 1024³, and the entries are joined with '|', so two modules give two GB entries.
            foreach (ManagementObject current in searcher.Get())
            {
                if (memory.Length > 0) memory += "|";
                memory += StringFunction.format("{0}GB", (CommonFunction.parseDouble(current[key].ToString().Trim()) / 1024.0 / 1024 / 1024));
            }
            return memory;
        }
        catch (Exception e)
        {
            e.ToString();
            return "";
        }
    }
}
