/*
 * Longitude and latitude in decimal degrees, plus static conversion between a decimal value and a
 * degree-and-decimal-minute string; GetLonLat reads the same °…′ layout that GetDegrees writes.
 */
using System;
using System.Linq;

namespace Sky.BaseTypes
{
    /// <summary>
    /// 地理坐标
    /// </summary>
    public class LonLat
    {
        //经度值
        private double lon;
        //纬度值
        private double lat;
        /// <summary>
        /// 经度值
        /// </summary>
        public double Lon
        {
            get { return lon; }
            set { lon = value; }
        }
        /// <summary>
        /// 纬度值
        /// </summary>
        public double Lat
        {
            get { return lat; }
            set { lat = value; }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="lon"></param>
        /// <param name="lat"></param>
        public LonLat(double lon, double lat)
        {
            this.lon = lon;
            this.lat = lat;
        }
	/// <summary>
	/// 把经纬度转為“度分秒”
	/// </summary>
	/// <param name="lonlat"></param>
	/// <returns></returns>
	public static string GetDegrees(double lonlat){
		// Round, then step down one if the value lies below the result: this is the floor, so -3.5
		// gives degrees -4 and minutes 30, and 116.75 gives 116°45′.
		int lon_lat_intValue = (int)Math.Round(lonlat);
		if (lonlat < lon_lat_intValue) {
		    lon_lat_intValue = lon_lat_intValue -1;
		}
		double lon_lat_min = (lonlat - lon_lat_intValue) * 60;
		// Minutes under 10 get a leading zero and exactly 0 becomes "00", so 2.1 gives 2°06′.
		if (lon_lat_min < 10) {
		    if (lon_lat_min == 0) {
			return lon_lat_intValue + "°" + "00" + "′";
		    }
		    return lon_lat_intValue + "°" + "0" + Math.Round(lon_lat_min, 4) + "′";
		}
		return lon_lat_intValue + "°" + (Math.Round(lon_lat_min, 4)) + "′";
	}
	/// <summary>
	/// 把度分秒的字符串转换成正常的坐标值
	/// 度分秒则为“度”部分+“分”部分/60+“秒”部分/3600
	/// </summary>
	/// <param name="Degrees"></param>
	/// <returns></returns>
	public static double GetLonLat(String Degrees){
	    // Text needs a ° and a trailing ′, otherwise 0 is returned, the same as for 0°00′. Minutes
	    // over 60 are added to the degrees, so "-4°30′" gives -3.5, matching GetDegrees.
	    if (Degrees.Contains("°") && Degrees.EndsWith("′")) {
		String[] Degree = Degrees.Split('°');
		double lon_lat_intValue = Double.Parse(Degree[0]);
		String lon_lat_minValue = Degree[1].Split('′')[0];
		if (lon_lat_minValue.StartsWith("0")) {
		    lon_lat_minValue = lon_lat_minValue.Substring(1);
		}
		double lon_lat_minDoubleValue = Double.Parse(lon_lat_minValue) / 60;
		return System.Math.Round((lon_lat_intValue + lon_lat_minDoubleValue),10);
	    }
	    return 0;
	}
        /// <summary>
        /// 转换为字符串
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Both numbers use the current culture's number format.
            return lon.ToString() + "," + lat.ToString();
        }
    }
}
