/*
 * Plain data holders with no behaviour: RefreshBaseItem keeps a base station's ID, latitude,
 * longitude, altitude and time text, and RefreshStationData keeps one position as both geodetic
 * and north/east/height values with its time text.
 */
namespace VelvaLin
{
    public class RefreshBaseItem
    {
        public int nBaseID;
        public double nBaseLatitude;
        public double nBaseLongitude;
        public double nBaseAltitude;
        public string StrDateTime = "";
    }

    public class RefreshStationData
    {
        public double Latitude;
        public double Longitude;
        public double Altitude;

        public double North;
        public double East;
        public double Height;

        public string StrDataTime = "";
    }

}
