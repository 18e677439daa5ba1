/*
 * Static helpers shared across the program: folder and file removal, a replace-on-save for XML
 * documents, and parsers that return 0 instead of throwing. It also holds planar distance and
 * azimuth, WGS84 geodetic–Cartesian conversion, a coordinate offset transform, a daily log writer
 * and two checksums. The only shared data are constants, the crc8 lookup table and a public
 * dictionary, so the methods can be called in any order. The planar helpers take northing before
 * easting, and the WGS84 pair take and return degrees but work in radians inside.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using Sky.BaseTypes;

namespace Norrarix.Common
{
    class CommonFunction
    {
        // 生成的文件目录
        public static Dictionary<string, string> writeFilePathHashMap = new Dictionary<string,string>();

        public static void CreateDirectory(string strFilePath)
        {
            if (!Directory.Exists(strFilePath))
            {
                // Directory.CreateDirectory also makes any missing parent folders.
                Directory.CreateDirectory(strFilePath);
            }
        }

        public static void DeleteDirectory(string strFilePath)
        {
            try
            {
                // 清除文件夹只读属性
                 DirectoryInfo dirinfo = new DirectoryInfo(strFilePath);
                 dirinfo.Attributes = FileAttributes.Normal & FileAttributes.Directory;
                            
                 File.SetAttributes(strFilePath, FileAttributes.Normal);
                
                // The method deletes files, recurses into each subfolder, then removes the emptied
                // folder itself. Any exception, including one for a folder that does not exist, is
                // swallowed, so a failure can leave part of the tree already removed.
                if (Directory.Exists(strFilePath))  
                {
                    string[] fileList = Directory.GetFileSystemEntries(strFilePath);
                    foreach (string file in fileList)
                    {
                        // Entries that are not files are treated as folders and handled by the
                        // recursive call.
                        if (File.Exists(file))
                        {
                            File.Delete(file);                    
                        }
                        else
                        {
                            DeleteDirectory(file);                  
                        }
                    }
                    Directory.Delete(strFilePath);                   
                }
            }
            catch(Exception e)
            {
                
            }
        }

        public static void DeleteFile(string strFileName)
        {
            try
            {
                // File.Delete does nothing when the file is absent, and any other error is
                // ignored.
                File.Delete(strFileName);
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Saves the document to a temporary file beside the target and only then puts it in the
        /// target's place, so a failed save leaves the old file as it was. Exceptions reach the
        /// caller.
        /// </summary>
        public static void SaveXmlFile(System.Xml.XmlDocument doc, string strFileName)
        {
            doc.Save(strFileName + ".tmp");
            // File.Move fails when the target exists, so the old file is deleted first.
            if (File.Exists(strFileName))
            {
                File.Delete(strFileName);
            }
            File.Move(strFileName + ".tmp", strFileName);
        }

        public static double parseDouble(string strValue)
        {
            double dValue = 0;
            try
            {
                // Parses with the current culture, so the decimal separator depends on machine
                // settings. Null or bad text gives 0, the same as a real zero.
                dValue = double.Parse(strValue);

            }
            catch (Exception e) { }
            return dValue;
        }

        public static int parseInt(string strValue)
        {
            int nValue = 0;
            try
            {
                // Same rule as parseDouble: any failure gives 0.
                nValue = int.Parse(strValue);

            }
            catch (Exception e) { }
            return nValue;
        }

        public static int ToInt32(string strValue, int fromBase)
        {
            int nValue = 0;
            try
            {
                // fromBase must be 2, 8, 10 or 16; other bases and bad digits are caught and give
                // 0. Example: ("1A", 16) gives 26.
                nValue = Convert.ToInt32(strValue, fromBase);

            }
            catch (Exception e) { }
            return nValue;
        }


        //计算两点间距离(地图坐标系里或东北天坐标)
        public static double GetDistance(double N1, double E1, double N2, double E2)
        {
            // Example: from (0, 0) to (3, 4) gives 5, in the inputs' own unit.
            return Math.Sqrt(Math.Pow(N2 - N1, 2) + Math.Pow(E2 - E1, 2));
        }

        // 计算方位角(地图坐标系里或东北天坐标)
        private const double pi = 3.1415926535897932384;
        /// <summary>
        /// a and ee are used only by transform, where they serve as an ellipsoid's semi-major axis
        /// and squared eccentricity. The WGS84 methods declare their own local a.
        /// </summary>
        private const double a = 6378245.0;
        private const double ee = 0.006693421622965943;
        public static double GetAzimuth(double N1, double E1, double N2, double E2)
        {
            // Atan2 takes the east difference first, so 0 is north and angles grow clockwise; a
            // target 1 north and 1 east gives 45. Negative results get 360 added, so the range is
            // [0, 360). Example: N2-N1 = -1 and E2-E1 = -1 give -135, returned as 225. Identical
            // points give 0.
            double azimuth = Math.Atan2(E2 - E1, N2 - N1) * 180 / pi;
            if (azimuth < 0) 
            {
                azimuth += 360;
            }
            return azimuth;
        }

        //计算两点间距离(空间直角坐标系)
        public static double GetDistance(XYZCoord xyzCoord1, XYZCoord xyzCoord2)
        {
            // Straight-line distance in three dimensions, in the unit of the inputs.
            return Math.Sqrt(Math.Pow(xyzCoord1.dX - xyzCoord2.dX, 2) + 
                             Math.Pow(xyzCoord1.dY - xyzCoord2.dY, 2) +
                             Math.Pow(xyzCoord1.dZ - xyzCoord2.dZ, 2));
        }

        public static XYZCoord WGS84_BLHtoXYZ(BLHCoord BLHCor)
        {
            XYZCoord xyzCoord = new XYZCoord();

            // A position of 0, 0, 0 within these tolerances is treated as no position and returns
            // a new XYZCoord without computing.
            if (Math.Abs(BLHCor.dLatitude) < 0.00000001 &&
                Math.Abs(BLHCor.dLongitude) < 0.00000001 &&
                Math.Abs(BLHCor.dAltitude) < 0.000001)
            {
                return xyzCoord; 
            }
            double e2, cosB, sinB, N;

            //6378137.0 : semimajor axis of ellipsoid, in metres
            //298.257223563 : 1/f, Reciprocal of flattening
            double f = 1 / 298.257223563;
            // This local a hides the class constant of the same name, so the conversion uses
            // 6378137.0.
            double a = 6378137.0;

            // Latitude and longitude arrive in degrees and are turned into radians here. Altitude
            // is used as given.
            BLHCor.dLatitude = BLHCor.dLatitude * pi / 180;
            BLHCor.dLongitude = BLHCor.dLongitude * pi / 180;

            e2 = (2 * f - f * f);
            cosB = Math.Cos(BLHCor.dLatitude);
            sinB = Math.Sin(BLHCor.dLatitude);
            // N is the prime-vertical radius of curvature at latitude B. Example: B = 0, L = 90, H
            // = 0 gives sinB = 0 and N = 6378137, so X is about 0, Y = 6378137 and Z = 0.
            N = a / (Math.Sqrt(1 - e2 * sinB * sinB));

            xyzCoord.dX = (N + BLHCor.dAltitude) * cosB * Math.Cos(BLHCor.dLongitude);
            xyzCoord.dY = (N + BLHCor.dAltitude) * cosB * Math.Sin(BLHCor.dLongitude);
            xyzCoord.dZ = (N * (1 - e2) + BLHCor.dAltitude) * sinB;
            return xyzCoord;
        }

        public static BLHCoord WGS84_XYZtoBLH(XYZCoord XYZCor)
        {
            BLHCoord BLHCoord = new BLHCoord();
            // An input within 1e-6 of the origin on every axis returns a new BLHCoord without
            // iterating.
            if (Math.Abs(XYZCor.dX) < 0.000001 &&
                Math.Abs(XYZCor.dY) < 0.000001 &&
                Math.Abs(XYZCor.dZ) < 0.000001)
            {
                return BLHCoord;
            }
            //298.257223563 : 1/f, Reciprocal of flattening
            double invf = 298.257223563, a = 6378137.0;
            double f, e2, N, B, L, h;
            double lastB, lastH;

            f = 1 / invf;
            e2 = (2 * f - f * f);
            /* Computation of Longitude */
            L = Math.Atan2(XYZCor.dY, XYZCor.dX);
            // Longitude comes straight from Atan2 and needs no iteration. It stays in radians
            // until the end.
            BLHCoord.dLongitude = L;

            /* Computation of Latitude (iterative) */
            h = Math.Sqrt(Math.Pow(XYZCor.dX, 2) + Math.Pow(XYZCor.dY, 2) + Math.Pow(XYZCor.dZ, 2)) - a;
            // The first height guess is the distance from the centre minus a, and the first
            // latitude is computed from that guess.
            B = Math.Atan2(XYZCor.dZ / Math.Sqrt(XYZCor.dX * XYZCor.dX + XYZCor.dY * XYZCor.dY), 1 - e2 * a / (a + h));
            // Each pass recomputes N from the latest B, then h, then B. The loop ends only when,
            // in one pass, B moves by no more than 1e-11 radians and h by no more than 1e-5.
            do
            {
                N = a / Math.Sqrt(1 - e2 * Math.Sin(B) * Math.Sin(B));
                lastH = h;
                lastB = B;
                h = Math.Sqrt(XYZCor.dX * XYZCor.dX + XYZCor.dY * XYZCor.dY) * Math.Cos(B) + XYZCor.dZ * Math.Sin(B) - a * a / N;
                B = Math.Atan2(XYZCor.dZ / Math.Sqrt(XYZCor.dX * XYZCor.dX + XYZCor.dY * XYZCor.dY), 1 - e2 * N / (N + h));
            } while (Math.Abs(lastB - B) > Math.Pow(10, -11) || Math.Abs(lastH - h) > Math.Pow(10, -5));

            BLHCoord.dLatitude = B;
            // Height is recomputed from the final B so that it matches the latitude returned.
            N = a / Math.Sqrt(1 - e2 * Math.Sin(B) * Math.Sin(B));
            BLHCoord.dAltitude = Math.Sqrt(XYZCor.dX * XYZCor.dX + XYZCor.dY * XYZCor.dY) * Math.Cos(B) + XYZCor.dZ * Math.Sin(B) - a * a / N;
            // Both angles are returned in degrees, and altitude keeps the input's length unit.
            BLHCoord.dLatitude = BLHCoord.dLatitude * 180 / pi;
            BLHCoord.dLongitude = BLHCoord.dLongitude * 180 / pi;
            return BLHCoord;
        }

        // GPS维度经度转化为火星坐标系
        public static Sky.BaseTypes.LonLat transform(double wgLon, double wgLat) 
        {
            // Latitude is passed first, matching outOfChina's order. Outside its rectangle the
            // input comes back unchanged.
            if (outOfChina(wgLat, wgLon))
            {
                double lat = wgLat;
                return new Sky.BaseTypes.LonLat(wgLon, lat);
            }
            // Both shift series are evaluated at offsets from longitude 105 and latitude 35.
            double dLat = transformLat(wgLon - 105.0, wgLat - 35.0);
            double dLon = transformLon(wgLon - 105.0, wgLat - 35.0);
            double radLat = wgLat / 180.0 * pi;
            double magic = Math.Sin(radLat);
            magic = 1 - ee * magic * magic;
            double sqrtMagic = Math.Sqrt(magic);
            // The shifts are turned into degrees. The latitude shift is divided by the meridian
            // radius of curvature a(1-ee)/(1-ee·sin²B)^1.5 and the longitude shift by the parallel
            // radius a·cosB/√(1-ee·sin²B), each with a factor of 180/π.
            dLat = (dLat * 180.0) / ((a * (1 - ee)) / (magic * sqrtMagic) * pi);
            dLon = (dLon * 180.0) / (a / sqrtMagic * Math.Cos(radLat) * pi);
            double mgLat = wgLat + dLat;

            return new Sky.BaseTypes.LonLat(wgLon + dLon, mgLat);
        }

        public static bool outOfChina(double lat, double lon)
        {
            // This is a rectangle test only, and values on the bounds count as inside. Example:
            // lat 39.9, lon 116.4 returns false.
            if (lon < 72.004 || lon > 137.8347)
                return true;
            if (lat < 0.8293 || lat > 55.8271)
                return true;
            return false;
        }

        public static double transformLat(double x, double y)
        {
            // A polynomial in x and y plus three sine series. Math.Abs keeps the square root
            // defined when x is negative.
            double ret = -100.0 + 2.0 * x + 3.0 * y + 0.2 * y * y + 0.1 * x * y + 0.2 * Math.Sqrt(Math.Abs(x));
            ret += (20.0 * Math.Sin(6.0 * x * pi) + 20.0 * Math.Sin(2.0 * x * pi)) * 2.0 / 3.0;
            ret += (20.0 * Math.Sin(y * pi) + 40.0 * Math.Sin(y / 3.0 * pi)) * 2.0 / 3.0;
            ret += (160.0 * Math.Sin(y / 12.0 * pi) + 320 * Math.Sin(y * pi / 30.0)) * 2.0 / 3.0;
            return ret;
        }

        public static double transformLon(double x, double y)
        {
            // Same shape as transformLat but with its own coefficients; here the third and fourth
            // series depend on x, not y.
            double ret = 300.0 + x + 2.0 * y + 0.1 * x * x + 0.1 * x * y + 0.1 * Math.Sqrt(Math.Abs(x));
            ret += (20.0 * Math.Sin(6.0 * x * pi) + 20.0 * Math.Sin(2.0 * x * pi)) * 2.0 / 3.0;
            ret += (20.0 * Math.Sin(x * pi) + 40.0 * Math.Sin(x / 3.0 * pi)) * 2.0 / 3.0;
            ret += (150.0 * Math.Sin(x / 12.0 * pi) + 300.0 * Math.Sin(x / 30.0 * pi)) * 2.0 / 3.0;
            return ret;
        }

        // 日志文件记录
        public static void log(eLogType logType, string par1)
        {
            log(logType, par1, "", "", "");
        }

        public static void log(eLogType logType, string par1, string par2)
        {
            log(logType, par1, par2, "", "");
        }

        public static void log(eLogType logType, string par1, string par2, string par3)
        {
            log(logType, par1, par2, par3, "");
        }

        public static void log(eLogType logType, string par1, string par2, string par3, string par4)
        {
            try
            {
                // A single read of the clock both names the file and stamps the line. The file
                // sits in log\ under the application folder and is named from the four-digit year
                // and two-digit month and day, so each day gets its own file.
                DateTime dt = DateTime.Now;

                // 保存日志
                string strFileName = string.Format("{0}log\\{1}{2:D4}{3:D2}{4:D2}.log", AppDomain.CurrentDomain.BaseDirectory, "",
                                                                                      dt.Year, dt.Month, dt.Day);

                string strLogType = "";
                // Only TYPE_BASELINE adds a tag; every other type writes none.
                if (logType == eLogType.TYPE_BASELINE)
                    strLogType = "(BaseLine)";

                // FileMode.Append creates the file when it is absent, but the log folder is not
                // created here. If the folder is missing, the exception is caught and printed to
                // the console.
                FileStream fs = new FileStream(strFileName, FileMode.Append);
                // Each line is hours:minutes:seconds:, then the tag, then the four parts joined
                // with no separator, ending in CRLF.
                string strLog = string.Format("{0:D2}:{1:D2}:{2:D2}:{3}{4}{5}{6}{7}\r\n", dt.Hour, dt.Minute, dt.Second, strLogType, par1, par2, par3, par4);
                byte[] data = System.Text.Encoding.GetEncoding("GB2312").GetBytes(strLog);

                fs.Write(data, 0, data.Length);
                fs.Close();
            }
            catch(Exception ex)
            {
                System.Console.WriteLine("error: " + ex.ToString());
            }
        }

        /// <summary>
        /// 输入参数 日志名称 日志内容
        /// </summary>
        /// <param name="strLogName"></param>
        /// <param name="strLog"></param>
        public static void log(string strLogName , string strLog)
        {
            // The name is wrapped in parentheses and logged as TYPE_NULL, so no tag precedes it:
            // name "gps" and text "ok" give "hh:mm:ss:(gps)ok".
            log(eLogType.TYPE_NULL, string.Format("({0})", strLogName), strLog);

        }
        // ---------------------------------------计算CRC32 -----------------------------------------
        private static ulong CRC32_POLYNOMIAL = 0xEDB88320;
        // crc32查表函数(牵涉到ulong溢出问题暂时通过此办法计算)
        private static ulong CRC32Value(int i)
        {
            int j;
            ulong ulCRC;
            ulCRC = (ulong)i;
            // Builds one table entry on demand with eight right shifts, XORing in the polynomial
            // after each shift whose dropped low bit was 1. Input 0 stays 0 through all eight
            // steps.
            for (j = 8; j > 0; j--)
            {
                if ((ulCRC & 1) > 0)
                    ulCRC = (ulCRC >> 1) ^ CRC32_POLYNOMIAL;
                else
                    ulCRC >>= 1;
            }
            return ulCRC;
        }

        // crc32校验和计算函数
        public static ulong CalculateBlockCRC32(long ulCount, byte[] ucBuffer)
        {
            ulong temp1 = 0, temp2 = 0, ulCRC = 0;
            int i = 0;

            // Processes the first ulCount bytes of ucBuffer, one per pass. The register starts at
            // 0 and is returned without a final inversion, and a count larger than the buffer
            // throws IndexOutOfRangeException.
            while (ulCount-- != 0)
            {
                // The register shifts right by 8, then is XORed with the entry for its low byte
                // XORed with the data byte.
                temp1 = (ulCRC >> 8) & 0x00FFFFFFL;
                temp2 = CRC32Value(((int)ulCRC ^ ucBuffer[i++]) & 0xff);
                ulCRC = temp1 ^ temp2;
            }
            return ulCRC;
        }

        // --------------------------------------- cmd crc 校验(BIN格式)--------------------

        private static byte[] crc8table = {
            (byte)0x00, (byte)0x91, (byte)0xE3, (byte)0x72, (byte)0x07, (byte)0x96, (byte)0xE4, (byte)0x75, 
            (byte)0x0E, (byte)0x9F, (byte)0xED, (byte)0x7C, (byte)0x09, (byte)0x98, (byte)0xEA, (byte)0x7B, 
            (byte)0x1C, (byte)0x8D, (byte)0xFF, (byte)0x6E, (byte)0x1B, (byte)0x8A, (byte)0xF8, (byte)0x69, 
            (byte)0x12, (byte)0x83, (byte)0xF1, (byte)0x60, (byte)0x15, (byte)0x84, (byte)0xF6, (byte)0x67, 
            (byte)0x38, (byte)0xA9, (byte)0xDB, (byte)0x4A, (byte)0x3F, (byte)0xAE, (byte)0xDC, (byte)0x4D, 
            (byte)0x36, (byte)0xA7, (byte)0xD5, (byte)0x44, (byte)0x31, (byte)0xA0, (byte)0xD2, (byte)0x43,
            (byte)0x24, (byte)0xB5, (byte)0xC7, (byte)0x56, (byte)0x23, (byte)0xB2, (byte)0xC0, (byte)0x51,
            (byte)0x2A, (byte)0xBB, (byte)0xC9, (byte)0x58, (byte)0x2D, (byte)0xBC, (byte)0xCE, (byte)0x5F,

            (byte)0x70, (byte)0xE1, (byte)0x93, (byte)0x02, (byte)0x77, (byte)0xE6, (byte)0x94, (byte)0x05, 
            (byte)0x7E, (byte)0xEF, (byte)0x9D, (byte)0x0C, (byte)0x79, (byte)0xE8, (byte)0x9A, (byte)0x0B,
            (byte)0x6C, (byte)0xFD, (byte)0x8F, (byte)0x1E, (byte)0x6B, (byte)0xFA, (byte)0x88, (byte)0x19, 
            (byte)0x62, (byte)0xF3, (byte)0x81, (byte)0x10, (byte)0x65, (byte)0xF4, (byte)0x86, (byte)0x17,
            (byte)0x48, (byte)0xD9, (byte)0xAB, (byte)0x3A, (byte)0x4F, (byte)0xDE, (byte)0xAC, (byte)0x3D, 
            (byte)0x46, (byte)0xD7, (byte)0xA5, (byte)0x34, (byte)0x41, (byte)0xD0, (byte)0xA2, (byte)0x33, 
            (byte)0x54, (byte)0xC5, (byte)0xB7, (byte)0x26, (byte)0x53, (byte)0xC2, (byte)0xB0, (byte)0x21, 
            (byte)0x5A, (byte)0xCB, (byte)0xB9, (byte)0x28, (byte)0x5D, (byte)0xCC, (byte)0xBE, (byte)0x2F,

            (byte)0xE0, (byte)0x71, (byte)0x03, (byte)0x92, (byte)0xE7, (byte)0x76, (byte)0x04, (byte)0x95,
            (byte)0xEE, (byte)0x7F, (byte)0x0D, (byte)0x9C, (byte)0xE9, (byte)0x78, (byte)0x0A, (byte)0x9B, 
            (byte)0xFC, (byte)0x6D, (byte)0x1F, (byte)0x8E, (byte)0xFB, (byte)0x6A, (byte)0x18, (byte)0x89, 
            (byte)0xF2, (byte)0x63, (byte)0x11, (byte)0x80, (byte)0xF5, (byte)0x64, (byte)0x16, (byte)0x87, 
            (byte)0xD8, (byte)0x49, (byte)0x3B, (byte)0xAA, (byte)0xDF, (byte)0x4E, (byte)0x3C, (byte)0xAD, 
            (byte)0xD6, (byte)0x47, (byte)0x35, (byte)0xA4, (byte)0xD1, (byte)0x40, (byte)0x32, (byte)0xA3, 

            (byte)0xC4, (byte)0x55, (byte)0x27, (byte)0xB6, (byte)0xC3, (byte)0x52, (byte)0x20, (byte)0xB1, 
            (byte)0xCA, (byte)0x5B, (byte)0x29, (byte)0xB8, (byte)0xCD, (byte)0x5C, (byte)0x2E, (byte)0xBF,

            (byte)0x90, (byte)0x01, (byte)0x73, (byte)0xE2, (byte)0x97, (byte)0x06, (byte)0x74, (byte)0xE5, 
            (byte)0x9E, (byte)0x0F, (byte)0x7D, (byte)0xEC, (byte)0x99, (byte)0x08, (byte)0x7A, (byte)0xEB, 
            (byte)0x8C, (byte)0x1D, (byte)0x6F, (byte)0xFE, (byte)0x8B, (byte)0x1A, (byte)0x68, (byte)0xF9, 
            (byte)0x82, (byte)0x13, (byte)0x61, (byte)0xF0, (byte)0x85, (byte)0x14, (byte)0x66, (byte)0xF7, 
            (byte)0xA8, (byte)0x39, (byte)0x4B, (byte)0xDA, (byte)0xAF, (byte)0x3E, (byte)0x4C, (byte)0xDD, 
            (byte)0xA6, (byte)0x37, (byte)0x45, (byte)0xD4, (byte)0xA1, (byte)0x30, (byte)0x42, (byte)0xD3, 
            (byte)0xB4, (byte)0x25, (byte)0x57, (byte)0xC6, (byte)0xB3, (byte)0x22, (byte)0x50, (byte)0xC1, 
            (byte)0xBA, (byte)0x2B, (byte)0x59, (byte)0xC8, (byte)0xBD, (byte)0x2C, (byte)0x5E, (byte)0xCF 
        };

        public static byte cmd_crc8(byte[] input, int index, int count) 
        {
            // The checksum starts at 0xFF, and each byte from index to index + count - 1 picks the
            // next value from crc8table at checksum XOR byte. A count of 0 returns 0xFF, and a
            // range past the end of input throws IndexOutOfRangeException.
            byte checksum = 0XFF;
            for (int i = index; i < index + count; ++i) 
            {
                int checked_data = (byte)(checksum ^ input[i]) & 0xFF;
                checksum = crc8table[checked_data];
            }
            return checksum;
        }
    }
}
