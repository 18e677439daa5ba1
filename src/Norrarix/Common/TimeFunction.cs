/*
 * Converts between date-time strings, DateTime values and week plus second-of-week pairs, and
 * formats durations as text. praseDateTime and formatDateTime read and write a year-month-day
 * hour:minute:second form. getTimeInterval gives a millisecond difference that getTimeString turns
 * into text, and the two week methods translate calendar fields to and from whole weeks and
 * seconds within the week. All members are static and share no state.
 */
using System;

using System.Windows.Forms;


namespace Norrarix.Common
{
    // 时间函数
    class TimeFunction
    {
        static public DateTime praseDateTime(String strDateTime)
        {
            // Slashes become dashes so that both date spellings split the same way; the date and
            // the time are the first two space-separated parts.
            strDateTime = strDateTime.Replace('/', '-');
            CParseString parseString = new CParseString();
            parseString.split(strDateTime, ' ');
            String strDate = parseString.getValueString(0);
            String strTime = parseString.getValueString(1);

            parseString.split(strTime, ':');
            int nHour = (int)parseString.getValueInt(0);
            int nMinute = (int)parseString.getValueInt(1);
            double dSecond = parseString.getValueDouble(2);
            // A seconds value of 60 or more is reduced by 60 without carrying into the minute, so
            // 12:30:60 parses as 12:30:00.
            if (dSecond >= 60)
            {
                dSecond = dSecond - 60;
            }

            parseString.split(strDate, '-');
            DateTime dateTime;
            try
            {
                // Milliseconds come from the fraction: 12.345 seconds gives second 12 and 12345 %
                // 1000 = 345.
                dateTime = new DateTime(parseString.getValueInt(0),
                    (int)parseString.getValueInt(1),
                    (int)parseString.getValueInt(2),
                    nHour, nMinute, (int)dSecond, (int)(dSecond * 1000) % 1000);
            }
            catch
            {
                // Out-of-range fields make the constructor throw, and the default DateTime is
                // returned instead.
                dateTime = new DateTime();
            }
            return dateTime;
        }
        static public String formatDateTime(DateTime dateTime)
        {
            // Milliseconds are dropped, so a parsed 12.345 seconds is written back as 12.
            return String.Format("{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}",
                dateTime.Year, dateTime.Month, dateTime.Day, dateTime.Hour, dateTime.Minute, dateTime.Second);
        }
        static public DateTime Min(DateTime dateTime1, DateTime dateTime2)
        {
            if (dateTime1.Ticks <= dateTime2.Ticks)
            {
                return dateTime1;
            }
            return dateTime2;
        }
        static public DateTime Max(DateTime dateTime1, DateTime dateTime2)
        {
            if (dateTime1.Ticks < dateTime2.Ticks)
            {
                return dateTime2;
            }
            return dateTime1;
        }
        static public long getTimeInterval(DateTime dateTime1, DateTime dateTime2)
        {
            // Ticks are 100 ns, so dividing by 10000 gives milliseconds; the result is negative
            // when dateTime2 is earlier.
            return (dateTime2.Ticks - dateTime1.Ticks) / 10000;
        }
        static public String getTimeString(long timeLength)
        {
            // One whole second is added after truncating, so 60000 ms shows as 1 minute 1 second
            // and 3600000 ms as 1 hour 0 minutes 1 second.
            int nSecond = (int)(timeLength / 1000) + 1;
            int nMinute = nSecond / 60;
            nSecond = nSecond % 60;
            if (nMinute >= 60)
            {
                return String.Format("{0}小时{1}分{2}秒", nMinute / 60, nMinute % 60, nSecond);
            }
            return String.Format("{0}分{1}秒", nMinute, nSecond);
        }

        static public bool WeekSecondtoTime(int week, long second,
            out int nYear, out int nMonth, out int nDay,
            out int nHour, out int nMinute, out int nSecond)
        {
            if (week <= 0)
            {
                nYear = nMonth = nDay = nHour = nMinute = nSecond = 0;
                return false;
            }
            // Whole days are moved out of second first, so only the time of day is left in second.
            int dayFromWeek = (int)(second / 86400);
            second -= (dayFromWeek * 86400);
            dayFromWeek += week * 7 + 44244;

            int l = (int)(dayFromWeek + second / 86400 + 2400000.5 + 0.5) + 1537;
            int n = (int)((l - 122.1) / 365.25);
            int i = (int)(365.25 * n);
            int j = (int)((l - i) / 30.6001);
            nDay = l - i - (int)(30.6001 * j);
            // A j of 14 or 15 maps to January or February, and those months take year n - 4715;
            // all other months take n - 4716.
            nMonth = j - 1 - 12 * (j / 14);
            nYear = n - 4715 - ((7 + nMonth) / 10);
            nHour = (int)(second / 3600);
            nMinute = (int)((second - nHour * 3600) / 60);
            nSecond = (int)(second) - nHour * 3600 - nMinute * 60;
            return true;
        }
        static public bool TimetoWeekSecond(
           int nYear, int nMonth, int nDay, int nHour, int nMinute, int nSecond,
           out int week, out long secondOfweek)
        {
            int days, dismonth, i;

            days = 0;
            dismonth = 0;

            // 算出已经过几年:
            for (i = 1980; i < nYear; i++)
            {
                if (((i % 4 == 0) && (i % 100 != 0)) || (i % 400 == 0))
                {
                    days += 366;
                }
                else
                {
                    days += 365;
                }
            }
            // 计算这一年到该月月已过几天:
            for (i = 1; i < nMonth; i++)
            {
                switch (i)		// 确定大月份。小月份天数另算
                {
                    case 1:
                    case 3:
                    case 5:
                    case 7:
                    case 8:
                    case 10:
                    case 12:
                        dismonth += 31;
                        break;
                    case 4:
                    case 6:
                    case 9:
                    case 11:
                        dismonth += 30;
                        break;
                    default:
                        if (((nYear % 4 == 0) && (nYear % 100 != 0)) || (nYear % 400 == 0))
                        {
                            dismonth += 29;
                        }
                        else
                        {
                            dismonth += 28;
                        }
                        break;
                }
            }
            // Subtracting 6 puts day zero at 6 January 1980: midnight that day gives week 0 and
            // second 0, and 13 January gives week 1.
            days = days + dismonth + nDay - 6; //加上从月初开始到现在过去多少天数:
            week = days / 7;
            secondOfweek = ((days % 7) * 86400 + nHour * 3600 + nMinute * 60 + nSecond); //求出现在是本周第几秒:

            // Division truncates toward zero, so 1 January 1980 gives days -5, week 0 and -432000
            // seconds, which is corrected here to week -1 and 172800 seconds. The upper branch
            // runs only when the time fields overflow a day, such as hour 24 on the week's last
            // day.
            if (secondOfweek >= 86400 * 7)
            {
                secondOfweek = secondOfweek - 86400 * 7;
                week = week + 1;
            }
            else if (secondOfweek < 0)
            {
                secondOfweek = secondOfweek + 86400 * 7;
                week = week - 1;
            }
            return true;
        }
    }
}
