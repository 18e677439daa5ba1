/*
 * Mutable latitude, longitude and altitude triple of doubles, with no range checks or unit
 * conversion.
 */
namespace Sky.BaseTypes
{
    /// <summary>
    /// 椭球坐标系坐标，自定义用于计算，如GPS协议
    /// </summary>
    public class BLHCoord
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double Altitude { get; set; }

        public BLHCoord() { }
        /// <summary>
        /// Arguments come longitude first, then latitude, then altitude.
        /// </summary>
        public BLHCoord(double Longitude, double Latitude, double Altitude)
        {
            this.Longitude = Longitude;
            this.Latitude = Latitude;
            this.Altitude = Altitude;
        }
    }
}
