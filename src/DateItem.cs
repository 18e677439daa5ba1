/*
 * Holds one date with a start time and an end time, all as strings that start empty.
 */
using System.Collections.Concurrent;
using System.Data.SQLite;
using System.Windows.Forms;

public class DateItem
{
    public string StrDate = "";
    public string StrStartTime = "";
    public string StrEndTime = "";
    public DateItem()
    {
    }
}
