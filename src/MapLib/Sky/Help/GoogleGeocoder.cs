/*
 * Looks up places by a text key: seekCoords fetches a KML search result and keeps its longitude,
 * latitude, address and coordinates nodes. getCoords then copies one indexed result into the
 * latitude and longitude properties.
 */
using System;
using System.Net;
using System.IO;
using System.Xml;

namespace MapLib.Sky.Help
{
    public class GoogleGeocoder
    {
        private double _latitude;
        private double _longitude;
        public XmlNodeList longitudes, latitudes, addresses, coordinates; 

        public double latitude
        {
            get { return _latitude; }
        }
        public double longitude
        {
            get { return _longitude; }
        }
        public GoogleGeocoder()
        {
            _latitude = 0d; _longitude = 0d;
        }

        public void getCoords(int idx)
        {
            // A '.' separator makes the XML numbers parse the same way under any current culture.
            System.Globalization.NumberFormatInfo provider = new System.Globalization.NumberFormatInfo();
            provider.NumberDecimalSeparator = ".";

            // An index outside the lists leaves the previous coordinates, initially 0 and 0;
            // seekCoords has to run first, or longitudes is still null.
            if (idx >= 0 && idx < longitudes.Count)
            {
                this._latitude = double.Parse(latitudes[idx].InnerText, provider);
                this._longitude = double.Parse(longitudes[idx].InnerText, provider);
            }
        }
        public void seekCoords(string seckKey)//根据地址关键字匹配坐标位置
        {
            XmlDocument xmlDoc;

            // An empty key sends no request and keeps the lists from the previous search.
            if (seckKey != "")
            {
                string sURL = @"http://maps.google.com/maps?output=kml&q=" + seckKey;
                StreamReader reader = new StreamReader(((HttpWebResponse)((HttpWebRequest)WebRequest.Create(sURL)).GetResponse()).GetResponseStream());

                string sResponse = "";
                sResponse = reader.ReadToEnd();
                reader.Close();

                xmlDoc = new XmlDocument();
                // With XmlResolver set to null, no external resources are resolved while the
                // response is parsed.
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(sResponse);

                longitudes = xmlDoc.GetElementsByTagName("longitude");
                latitudes = xmlDoc.GetElementsByTagName("latitude");
                addresses = xmlDoc.GetElementsByTagName("address");
                this.coordinates = xmlDoc.GetElementsByTagName("coordinates");
            }
        }
    }
}
