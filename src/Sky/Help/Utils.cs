/*
 * Converts between degrees, Web Mercator tile indices and global pixel coordinates, and measures
 * distances and areas. Tiles are 256 pixels square with 2^zoom tiles per axis, and rows count down
 * from the top. LonlatToProjectPixelPoint and ProjectPixelPointToLonLat form the pixel-level pair,
 * coord_to_tile turns a pixel into a tile index, and GetTilePath turns column and row text into a
 * folder path. The measuring side uses a series-expansion geodesic for distance and azimuth,
 * builds polyline length and triangle-fan area on it, and offers a polygon area on a sphere or a
 * plane.
 */
using Sky.BaseTypes;
using System;
using System.Collections;
using System.Linq;
using System.Text;

namespace Sky.Help
{
    public class Utils
    {
	/// <summary>
	/// 根据x,y获取瓦片的路径
	/// </summary>
	/// <param name="x">第几列瓦片</param>
	/// <param name="y">第几行瓦片</param>
	/// <returns></returns>
	public static string GetTilePath(String x, String y){
		// Concatenates the column and row text and cuts it into three-character chunks, each
		// followed by a backslash, the last chunk possibly shorter; x "12" and y "345" give
		// "123\45\". Empty input gives an empty string.
		String xy = x + y;
		StringBuilder sb = new StringBuilder();
		for (int i = 0; i < xy.Length; i += 3) {
			int length = xy.Length - i >= 3 ? 3 : xy.Length - i;
		    string s = xy.Substring(i, length);
		    sb.Append(s).Append(@"\");
		}
		return sb.ToString();
	}

        /// <summary>
        /// 通过投影的类获取标准Lat
        /// </summary>
        /// <param name="mLat">投影的Lat</param>
        /// <param name="zoom"></param>
        /// <returns></returns>
        public static double getWGS84Latitude(double mLat, int zoom)
        {
            // The world is 2^zoom tiles, and so 256·2^zoom pixels, on a side.
            double tilesPerAxis = Math.Pow(2, zoom);
            // mLat is a pixel row counted from the top. yFraction is 2·y divided by the world
            // height, so mercatorY runs from π at the top to -π at the bottom, and from 2π to
            // -2π once doubled.
            double yFraction = mLat * 2 / tilesPerAxis / 256;
            double mercatorY = (1 - yFraction) * Math.PI;
            mercatorY *= 2;
            // (e^m − 1)/(e^m + 1) is tanh(m/2), and asin of that undoes the Mercator projection,
            // giving latitude in radians. At zoom 0, mLat 128 (mid-height) gives yFraction 1,
            // mercatorY 0 and latitude 0°; mLat 0 gives about 85.05°, the top edge of the map.
            double expMercatorY = Math.Pow(Math.E, mercatorY);
            double latRad = Math.Asin((expMercatorY - 1) / (expMercatorY + 1));
            return latRad * 180 / Math.PI;
        }

        /// <summary>
        /// 获取web墨卡托
        /// </summary>
        /// <param name="lati"></param>
        /// <param name="zoom"></param>
        /// <returns></returns>
        public static double getMercatordlat(double lati, int zoom)
        {
            // Values outside ±90 are shifted by 180 once, so 100 becomes -80; values beyond ±270
            // stay out of range.
            double lat = lati;
            if (lat > 90)
                lat -= 180;
            if (lat < -90)
                lat += 180;
            double latRad = Math.PI * lat / 180;
            // Mercator ordinate atanh(sin φ), written as half the log of (1+sin φ)/(1−sin φ); it
            // is infinite at ±90°.
            double mercatorY = 0.5 * Math.Log((1 + Math.Sin(latRad)) / (1 - Math.Sin(latRad)));
            double tilesPerAxis = Math.Pow(2, zoom);
            // Rescales the ordinate from π..−π to 0..1 and multiplies by the tile count, giving a
            // fractional row counted from the top; latitude 0 at zoom 2 gives 2.0.
            double tileRow = (1 - mercatorY / Math.PI) / 2 * tilesPerAxis;
            return tileRow;
        }
        public static int getMercatorLatitude(double lati, int zoom)
        {
            double tileRow = getMercatordlat(lati, zoom);
            // The int cast truncates toward zero, which equals the floor for the non-negative rows
            // inside the map.
            return (int)tileRow;
        }
        public static int getMercatorLongitude(double longi, int zoom)
        {
            double tileColumn;
            // Longitude is wrapped by 360 once, so 190 becomes -170.
            if (longi > 180)
                longi -= 360;
            if (longi < -180)
                longi += 360;
            // Maps -180..180 to 0..1 and scales by 2^zoom; longitude 0 at zoom 3 gives column 4,
            // and exactly 180 gives 2^zoom, one past the last column index.
            double lonFraction = (longi + 180) / 360;
            tileColumn = lonFraction * Math.Pow(2, zoom);
            return (int)tileColumn;
        }
        public static double getWGS84Longitude(double mLon, int zoom)
        {
            // Inverse of the pixel x mapping: x over the 256·2^zoom world width, times 360, minus
            // 180; zoom 1 and mLon 256 give 0°.
            double lon = (((mLon / Math.Pow(2, zoom)) * 360d) / 256d) - 180d;
            return lon;
        }
        
        public static LonLat ProjectPixelPointToLonLat(Pixel pixel, int zoom)
        {
            // Pixel values are global at this zoom, counted from the top-left of the whole map,
            // not from one tile.
            double lon = getWGS84Longitude(pixel.X, zoom);
            double lat = getWGS84Latitude(pixel.Y, zoom);
            return new LonLat(lon, lat);
        }
        public static Pixel LonlatToProjectPixelPoint(LonLat lonlat, int zoom)
        {
            double size = Math.Pow(2, zoom);
            // Same column fraction as getMercatorLongitude but without the ±180 wrap, times 256
            // for pixels; the int casts below drop the sub-pixel part. At zoom 0, (0°, 0°) gives
            // pixel (128, 128), which ProjectPixelPointToLonLat maps back to (0°, 0°).
            double dblX = 256 * ((1f * (lonlat.Lon + 180) / 360) * size);
            double dblY = 256 * getMercatordlat(lonlat.Lat, zoom);
            return new Pixel((int)dblX, (int)dblY);
        }
        /// <summary>
        /// 将平铺位置（x,y）转换为平铺坐标（i，j）
        /// 因为基本的单个平铺数组的大小是256乘256，所以OSM系统实际采用的平铺坐标除以256得到平铺位置
        /// 依赖于放大级别
        /// </summary>
        /// <param name="pixel"></param>
        /// <returns></returns>
        public static int[] coord_to_tile(Pixel pixel)
        {
            // Dividing in double before Math.Floor keeps negative pixels in the tile to their
            // left: -1 gives -1 where integer division would give 0. Pixel (300, 520) gives tile
            // (1, 2).
            return new int[] { (int)Math.Floor(pixel.X / 256d), (int)Math.Floor(pixel.Y / 256d) };
        }

        /// <summary>
        /// 计算地理学大地线长度和方位角
        /// </summary>
        /// <param name="latStart"></param>
        /// <param name="lonStart"></param>
        /// <param name="latEnd"></param>
        /// <param name="lonEnd"></param>
        /// <param name="dist"></param>
        /// <param name="angle"></param>
        public static void GeodesicLine(double latStart, double lonStart, double latEnd, double lonEnd, ref double dist, ref double angle)
        {
            // This overload uses its four angles directly as radians, while the LonLat overload
            // converts from degrees first; dist comes out in the units of a.
            double e2 = 0.0066943799013; //椭球的第一偏心率平方
            double ee = Math.Sqrt(e2 / (1 - e2)); //椭球的第二偏心率
            double a = 6378137.0; //椭球的长半径
            double latMean = 0.5 * (latStart + latEnd); //平均纬度
            double DeltaLon = lonEnd - lonStart; //经度差
            double DeltaLat = latEnd - latStart; //纬度差
            // Everything up to B12 depends only on the mean latitude; N0·DeltaLon is the leading
            // east–west arc and B20·DeltaLat the leading north–south one.
            double tanu = Math.Tan(latMean);
            double eta = ee * Math.Cos(latMean);
            double w11 = Math.Sqrt(1 - e2 * Math.Pow(Math.Sin(latMean), 2.0));
            double R = a / w11;  //卯酉圈曲率半径
            double w03 = Math.Sqrt(w11 * (1 + ee * ee));
            double N0 = R * Math.Cos(latMean); //平行圈半径
            double A20 = N0 * (1 - eta * eta - 9 * eta * eta * tanu * tanu) / 24;
            double A02 = R * Math.Pow(Math.Cos(latMean), 3.0) * tanu * tanu / 24;
            double B20 = R / (w03 * w03);
            double B02 = R * Math.Pow(Math.Cos(latMean), 2.0) * (-2.0 - 3.0 * tanu * tanu + 3.0 * tanu * tanu * eta * eta) / 24;
            double B12 = R * (eta * eta - tanu * tanu * eta * eta) / 8;
            // DeltaXLen is the east–west and DeltaYLen the north–south component, each its leading
            // arc plus third-order terms in the two differences; A coefficients feed the first and
            // B coefficients the second.
            double DeltaXLen = N0 * DeltaLon + A20 * DeltaLat * DeltaLat * DeltaLon + A02 * Math.Pow(DeltaLon, 3.0);
            double DeltaYLen = B20 * DeltaLat + B02 * DeltaLat * DeltaLon * DeltaLon + B12 * Math.Pow(DeltaLat, 3.0);
            double UTemp = tanu * Math.Cos(latMean);
            double VTemp = Math.Cos(latMean) * tanu * (3.0 + 2.0 * eta * eta - 2.0 * Math.Pow(eta, 4.0)) / 24;
            double WTemp = Math.Pow(Math.Cos(latMean), 3.0) * tanu * (1 + eta * eta) / 12;
            double Ddelta = UTemp * DeltaLon + VTemp * DeltaLat * DeltaLat * DeltaLon + WTemp * Math.Pow(DeltaLon, 3);
            // Atan2(east, north) gives an azimuth clockwise from north in −π..π, and
            // north/cos(azimuth) is the straight-line length, positive because the cosine shares
            // the sign of DeltaYLen.
            double azimuth = Math.Atan2(DeltaXLen, DeltaYLen);
            dist = DeltaYLen / Math.Cos(azimuth);
            // When DeltaYLen is 0 the division would yield 0 even for a purely east–west line, so
            // the absolute east length is taken instead; identical points give distance 0.
            if (DeltaYLen == 0) dist = Math.Abs(DeltaXLen);
            // The returned angle is the azimuth minus half of Ddelta, a series in the same
            // differences, in radians.
            angle = azimuth - Ddelta * 0.5;
        }

        /// <summary>
        /// 计算平面多边形面积(需自动将地理坐标系统换算成投影坐标系统)
        /// </summary>
        /// <param name="lonlats"></param>
        /// <returns>平方米</returns>
        public static double calcArea(LonLat[] lonlats, string MapUnits)
        {
            // Copies longitudes and latitudes into boxed ArrayLists for the overload below, which
            // reads them back with (double) casts.
            ArrayList PointX = new ArrayList();
            ArrayList PointY = new ArrayList();
            for (int i = 0; i < lonlats.Length; i++)
            {
                PointX.Add(lonlats[i].Lon);
                PointY.Add(lonlats[i].Lat);
            }
            return calcArea(PointX, PointY, MapUnits);
        }

        /// <summary>
        /// 计算平面多边形面积(需自动将地理坐标系统换算成投影坐标系统)
        /// </summary>
        /// <param name="PointX"></param>
        /// <param name="PointY"></param>
        /// <param name="MapUnits"></param>
        /// <returns>平方米</returns>
        public static double calcArea(ArrayList PointX, ArrayList PointY, string MapUnits)
        {
            // Both lists must hold boxed doubles, and PointY needs at least PointX.Count items;
            // fewer than three points give 0.
            int PointCount = PointX.Count;
            if (PointCount > 2)
            {
                double Area = 0;
                // Only the exact string "DEGREES" selects the spherical method on longitudes and
                // latitudes in degrees, giving square metres; any other value, null included, runs
                // the planar shoelace formula in squared input units.
                if (MapUnits == "DEGREES")
                {
                    double x0 = 0;
                    double y0 = 0;
                    double x1 = 0;
                    double y1 = 0;
                    double x2 = 0;
                    double y2 = 0;
                    double Nx0 = 0;
                    double Ny0 = 0;
                    double Nz0 = 0;
                    double Nx1 = 0;
                    double Ny1 = 0;
                    double Nz1 = 0;
                    double Nx2 = 0;
                    double Ny2 = 0;
                    double Nz2 = 0;
                    double kk1 = 0;
                    double kk2 = 0;
                    double Dx1 = 0;
                    double Dy1 = 0;
                    double Dz1 = 0;
                    double Dx2 = 0;
                    double Dy2 = 0;
                    double Dz2 = 0;
                    double Fx = 0;
                    double Fy = 0;
                    double Fz = 0;
                    double d_alpha = 0;
                    double zf = 0;
                    double alpha = 0;
                    double alpha_p = 0;
                    double alpha_n = 0;
                    int alpha_p_count = 0;
                    int alpha_n_count = 0;

                    //椭球的长半径  
                    const double R = 6378137;

                    // Each pass takes the previous, current and next vertex, wrapping from first
                    // to last and last to first, and converts them to radians; x is longitude and
                    // y latitude.
                    for (int i = 0; i < PointCount; i++)
                    {
                        if (i == 0)
                        {
                            x0 = ((double)PointX[PointCount - 1]) * Math.PI / 180.0d;
                            y0 = ((double)PointY[PointCount - 1]) * Math.PI / 180.0d;
                            x1 = ((double)PointX[0]) * Math.PI / 180.0d;
                            y1 = ((double)PointY[0]) * Math.PI / 180.0d;
                            x2 = ((double)PointX[1]) * Math.PI / 180.0d;
                            y2 = ((double)PointY[1]) * Math.PI / 180.0d;
                        }
                        else if (i == PointCount - 1)
                        {
                            x0 = ((double)PointX[PointCount - 2]) * Math.PI / 180.0d;
                            y0 = ((double)PointY[PointCount - 2]) * Math.PI / 180.0d;
                            x1 = ((double)PointX[PointCount - 1]) * Math.PI / 180.0d;
                            y1 = ((double)PointY[PointCount - 1]) * Math.PI / 180.0d;
                            x2 = ((double)PointX[0]) * Math.PI / 180.0d;
                            y2 = ((double)PointY[0]) * Math.PI / 180.0d;
                        }
                        else
                        {
                            x0 = ((double)PointX[i - 1]) * Math.PI / 180.0d;
                            y0 = ((double)PointY[i - 1]) * Math.PI / 180.0d;
                            x1 = ((double)PointX[i]) * Math.PI / 180.0d;
                            y1 = ((double)PointY[i]) * Math.PI / 180.0d;
                            x2 = ((double)PointX[i + 1]) * Math.PI / 180.0d;
                            y2 = ((double)PointY[i + 1]) * Math.PI / 180.0d;
                        }
                        //计算地理坐标转换到地心坐标的转换系数值  
                        Nx0 = Math.Cos(y0) * Math.Cos(x0);
                        Ny0 = Math.Cos(y0) * Math.Sin(x0);
                        Nz0 = Math.Sin(y0);
                        Nx1 = Math.Cos(y1) * Math.Cos(x1);
                        Ny1 = Math.Cos(y1) * Math.Sin(x1);
                        Nz1 = Math.Sin(y1);
                        Nx2 = Math.Cos(y2) * Math.Cos(x2);
                        Ny2 = Math.Cos(y2) * Math.Sin(x2);
                        Nz2 = Math.Sin(y2);
                        //求左右交点  
                        kk1 = (Nx1 * Nx1 + Ny1 * Ny1 + Nz1 * Nz1) / (Nx1 * Nx0 + Ny1 * Ny0 + Nz1 * Nz0);
                        // N0, N1 and N2 are unit vectors to the three vertices. kk1 and kk2 scale
                        // N0 and N2 until their dot product with N1 equals |N1|², so D1 and D2 lie
                        // in the plane tangent at the current vertex, pointing towards the
                        // previous and next vertex.
                        kk2 = (Nx1 * Nx1 + Ny1 * Ny1 + Nz1 * Nz1) / (Nx1 * Nx2 + Ny1 * Ny2 + Nz1 * Nz2);
                        Dx1 = kk1 * Nx0 - Nx1;
                        Dy1 = kk1 * Ny0 - Ny1;
                        Dz1 = kk1 * Nz0 - Nz1;
                        Dx2 = kk2 * Nx2 - Nx1;
                        Dy2 = kk2 * Ny2 - Ny1;
                        Dz2 = kk2 * Nz2 - Nz1;
                        // zf is the corner angle between D1 and D2, taken from their normalised
                        // dot product, so it lies in 0..π.
                        zf = (Dx1 * Dx2 + Dy1 * Dy2 + Dz1 * Dz2) / (Math.Sqrt(Dx1 * Dx1 + Dy1 * Dy1 + Dz1 * Dz1) * Math.Sqrt(Dx2 * Dx2 + Dy2 * Dy2 + Dz2 * Dz2));
                        zf = Math.Acos(zf);
                        Fx = Dy2 * Dz1 - Dz2 * Dy1;
                        Fy = -(Dx2 * Dz1 - Dz2 * Dx1);
                        Fz = Dx2 * Dy1 - Dy2 * Dx1;
                        // F = D2 × D1 is parallel to N1, so dividing by the first non-zero
                        // component of N1 gives it as a signed multiple of N1; the sign says which
                        // way the boundary turns here.
                        if (Nx1 != 0)
                            alpha = Fx / Nx1;
                        else if (Ny1 != 0)
                            alpha = Fy / Ny1;
                        else
                            alpha = Fz / Nz1;
                        // Positive turns collect into alpha_p and zero or negative ones into
                        // alpha_n, each with a count used for the 2π replacement below.
                        if (alpha > 0)
                        {
                            alpha_p += zf;
                            alpha_p_count++;
                        }
                        else
                        {
                            alpha_n += zf;
                            alpha_n_count++;
                        }
                    }
                    // The turn direction that gives the smaller total corner sum is taken as the
                    // interior.
                    // Angles of the other direction are replaced by 2π minus the angle.
                    if (alpha_p + (2.0 * Math.PI * alpha_n_count - alpha_n) < 2.0 * Math.PI * alpha_p_count - alpha_p + alpha_n)
                        d_alpha = alpha_p + (2.0 * Math.PI * alpha_n_count - alpha_n);
                    else
                        d_alpha = 2.0 * Math.PI * alpha_p_count - alpha_p + alpha_n;
                    // Spherical excess: angle sum minus (n−2)π, times R². A triangle with three
                    // right angles has d_alpha 3π/2, excess π/2 and area πR²/2, one eighth of the
                    // sphere.
                    Area = (d_alpha - (PointCount - 2) * Math.PI) * R * R;
                }
                else
                {
                    // Shoelace formula with j trailing i, so the first pair is (last, first). The
                    // halved sum keeps its sign, positive for counter-clockwise order with y up:
                    // (0,0), (1,0), (0,1) gives 0.5.
                    int j = PointCount - 1;
                    for (int i = 0; i < PointCount; i++)
                    {
                        double x0 = (double)PointX[j];
                        double y0 = (double)PointY[j];
                        double x1 = (double)PointX[i];
                        double y1 = (double)PointY[i];
                        Area += x0 * y1 - x1 * y0;
                        j = i;
                    }
                    Area = Area / 2.0d;
                }
                return Area;
            }
            else
                return 0;
        }

        public static void GeodesicLine(LonLat lonlatStart, LonLat lonlatEnd, ref double dist, ref double angle)
        {
            // Same series as the radian overload after converting the degree inputs; dist is in
            // metres and angle in radians.
            double latStart = lonlatStart.Lat * Math.PI / 180.0;
            double lonStart = lonlatStart.Lon * Math.PI / 180.0;
            double latEnd = lonlatEnd.Lat * Math.PI / 180.0;
            double lonEnd = lonlatEnd.Lon * Math.PI / 180.0;

            double e2 = 0.0066943799013;
            double ee = Math.Sqrt(e2 / (1 - e2));
            double a = 6378137.0;
            double latMean = 0.5 * (latStart + latEnd);
            double DeltaLon = lonEnd - lonStart;
            double DeltaLat = latEnd - latStart;
            //平均纬度计算相应的矩阵元素
            double tanu = Math.Tan(latMean);
            double eta = ee * Math.Cos(latMean);
            double w11 = Math.Sqrt(1 - e2 * Math.Pow(Math.Sin(latMean), 2));
            double R = a / w11;
            double w03 = Math.Sqrt(w11 * (1 + ee * ee));
            double N0 = R * Math.Cos(latMean);
            double A20 = N0 * (1 - eta * eta - 9 * eta * eta * tanu * tanu) / 24;
            double A02 = R * Math.Pow(Math.Cos(latMean), 3) * tanu * tanu / 24;
            double B20 = R / (w03 * w03);
            double B02 = R * Math.Pow(Math.Cos(latMean), 2) * (-2 - 3 * tanu * tanu + 3 * tanu * tanu * eta * eta) / 24;
            double B12 = R * (eta * eta - tanu * tanu * eta * eta) / 8;
            //计算大地线        
            double DeltaXLen = N0 * DeltaLon + A20 * DeltaLat * DeltaLat * DeltaLon + A02 * Math.Pow(DeltaLon, 3);
            double DeltaYLen = B20 * DeltaLat + B02 * DeltaLat * DeltaLon * DeltaLon + B12 * Math.Pow(DeltaLat, 3);
            //计算大地线方位及纬度与其投影纬度的夹角
            double UTemp = tanu * Math.Cos(latMean);
            double VTemp = Math.Cos(latMean) * tanu * (3 + 2 * eta * eta - 2 * Math.Pow(eta, 4)) / 24;
            double WTemp = Math.Pow(Math.Cos(latMean), 3) * tanu * (1 + eta * eta) / 12;
            double Ddelta = UTemp * DeltaLon + VTemp * DeltaLat * DeltaLat * DeltaLon + WTemp * Math.Pow(DeltaLon, 3);
            double azimuth = Math.Atan2(DeltaXLen, DeltaYLen);
            dist = DeltaYLen / Math.Cos(azimuth);
            angle = azimuth - Ddelta * 0.5; //求解方位角
            // Distance fallbacks run in order: a zero east length takes the north length, a zero
            // north length takes the east length, and Abs then makes the result non-negative.
            if (DeltaXLen == 0) dist = DeltaYLen;
            if (DeltaYLen == 0) dist = DeltaXLen;
            dist = Math.Abs(dist);
        }

        /// <summary>
        /// Distance-only form used by the area and length helpers: degrees in, metres out, same
        /// series as the public overloads.
        /// </summary>
        private static double GeodesicLine(LonLat lonlatStart, LonLat lonlatEnd)
        {
            double latStart = lonlatStart.Lat * Math.PI / 180.0;
            double lonStart = lonlatStart.Lon * Math.PI / 180.0;
            double latEnd = lonlatEnd.Lat * Math.PI / 180.0;
            double lonEnd = lonlatEnd.Lon * Math.PI / 180.0;

            double e2 = 0.0066943799013;
            double ee = Math.Sqrt(e2 / (1 - e2));
            double a = 6378137.0;
            double latMean = 0.5 * (latStart + latEnd);
            double DeltaLon = lonEnd - lonStart;
            double DeltaLat = latEnd - latStart;
            //平均纬度计算相应的矩阵元素
            double tanu = Math.Tan(latMean);
            double eta = ee * Math.Cos(latMean);
            double w11 = Math.Sqrt(1 - e2 * Math.Pow(Math.Sin(latMean), 2));
            double R = a / w11;
            double w03 = Math.Sqrt(w11 * (1 + ee * ee));
            double N0 = R * Math.Cos(latMean);
            double A20 = N0 * (1 - eta * eta - 9 * eta * eta * tanu * tanu) / 24;
            double A02 = R * Math.Pow(Math.Cos(latMean), 3) * tanu * tanu / 24;
            double B20 = R / (w03 * w03);
            double B02 = R * Math.Pow(Math.Cos(latMean), 2) * (-2 - 3 * tanu * tanu + 3 * tanu * tanu * eta * eta) / 24;
            double B12 = R * (eta * eta - tanu * tanu * eta * eta) / 8;
            //计算大地线        
            double DeltaXLen = N0 * DeltaLon + A20 * DeltaLat * DeltaLat * DeltaLon + A02 * Math.Pow(DeltaLon, 3);
            double DeltaYLen = B20 * DeltaLat + B02 * DeltaLat * DeltaLon * DeltaLon + B12 * Math.Pow(DeltaLat, 3);
            double azimuth = Math.Atan2(DeltaXLen, DeltaYLen);
            // A zero north component returns |east|; otherwise north/cos(azimuth) is already
            // non-negative.
            if (DeltaYLen == 0) return Math.Abs(DeltaXLen);

            return DeltaYLen / Math.Cos(azimuth);
        }

        public static void GeodesicArea(LonLat p1, LonLat p2, LonLat p3, ref double area)
        {
            double a = GeodesicLine(p1, p2);
            double b = GeodesicLine(p1, p3);
            double c = GeodesicLine(p2, p3);
            // Heron's formula on the three geodesic sides, treating the triangle as flat; sides 3,
            // 4, 5 give p = 6 and area √(6·3·2·1) = 6. A negative product makes Math.Sqrt return
            // NaN.
            double p = (a + b + c) / 2;
            area = Math.Sqrt(p * (p - a) * (p - b) * (p - c));
        }
        public static void GeodesicArea(LonLat[] lonlats, ref double area)
        {
            area = 0;
            if (lonlats.Length < 3) return;
            // Fans triangles out of vertex 0 as (0, i+1, i+2), so 4 points give 0-1-2 and 0-2-3.
            // Areas add unsigned, so the total equals the polygon area when the fan triangles do
            // not overlap, as for a convex polygon.
            for (int i = 0; i < lonlats.Length - 2; i++)
            {
                double a = GeodesicLine(lonlats[0], lonlats[i + 1]);
                double b = GeodesicLine(lonlats[0], lonlats[i + 2]);
                double c = GeodesicLine(lonlats[i + 1], lonlats[i + 2]);
                double p = (a + b + c) / 2;
                area += Math.Sqrt(p * (p - a) * (p - b) * (p - c));
            }
        }
        public static void GeodesicLine(LonLat[] lonlats, ref double Length)
        {
            Length = 0;
            if (lonlats.Length < 2) return;
            LonLat lonlatStart = lonlats[0];
            // Starting at index 0 makes the first term the first point to itself, which is 0; each
            // later term is the segment from the previous point. The path stays open: last to
            // first is not added.
            for (int i = 0; i < lonlats.Length; i++)
            {
                Length += GeodesicLine(lonlatStart, lonlats[i]);
                lonlatStart = lonlats[i];
            }
        }
    }
}
