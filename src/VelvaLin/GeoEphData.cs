/*
 * Loads and holds the ephemeris data used for GNSS processing. tagEphemerisData pairs a point name
 * with file paths and can pull out the bare file name. tagEphVectors keeps the parsed broadcast
 * ephemerides (GPS, BDS, Galileo, GLONASS) and the SP3 precise ephemerides, together with the file
 * lists they came from. loadEph sorts the given files into SP3 and broadcast lists by extension,
 * clears all five containers, and then has a CStaticSlove fill them from those lists. equal lets a
 * caller check whether a file list matches the one that was last loaded.
 */
using Norrarix.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VelvaLin
{
    /**详细说明了待处理的星历数据信息*/
    public class tagEphemerisData
    {
        /**@brief 关联的名字*/
        public string strPointName = "";
        //文件名
        public string strFilePathName = "";
        public string strRawFilePathName = "";

        /**@brief 获到文件名称*/
        public String getFileName()
        {
            string filePath = this.strFilePathName.Replace('/', '\\');
            // Returns the part after the last separator once '/' becomes '\', also for a path
            // rooted at '/' as this host's are. A path without a separator gives an empty string.
            if (filePath.IndexOf('\\') >= 0)
            {
                return filePath.Substring(filePath.LastIndexOf('\\') + 1);
            }

            return "";
        }
     
    };
    /*星历数据*/
    public class tagEphVectors
    {
        /// <summary>
        /// GPS, BDS and Galileo share the GPS vector type, while GLONASS and SP3 each have their
        /// own container; loadEph fills all five.
        /// </summary>
        public VectorStatic_Ephemeris_GPS ephemerisGPS = new VectorStatic_Ephemeris_GPS();
        public VectorStatic_Ephemeris_GPS ephemerisBDS = new VectorStatic_Ephemeris_GPS();
        public VectorStatic_Ephemeris_Glonass ephemerisGlonass = new VectorStatic_Ephemeris_Glonass();
        public VectorStatic_Ephemeris_GPS ephemerisGAL = new VectorStatic_Ephemeris_GPS();
        public VectorStatic_Ephemeris_Sp3 ephemerisSp3 = new VectorStatic_Ephemeris_Sp3();

        /// <summary>
        /// These are the files behind the current vectors, as split by the last loadEph call; equal
        /// compares against them.
        /// </summary>
        VectorString boardEphFileList = new VectorString();
        VectorString speEphFileList = new VectorString();

        /// <summary>
        /// Returns true when the counts match and every given path is in one of the two stored
        /// lists, so order does not matter; stored {b.nav} and {a.sp3} against given [a.sp3, b.nav]
        /// gives true.
        /// </summary>
        public bool equal(List<string> fileList)
        {
            if (fileList.Count != boardEphFileList.Count + speEphFileList.Count)
            {
                return false;
            }
            for (int i = 0; i < fileList.Count; i++)
            {
                if (!boardEphFileList.Contains(fileList[i]) && !speEphFileList.Contains(fileList[i]))
                {
                    return false;
                }
            }

            return true;
        }

        //初始化当前的星历
        public void loadEph(List<string> fileList)
        {
            //打印出当前收到的星历信息
            string tmepString = "";
            foreach (string fileName in fileList)
            {
                // Each name is appended from its last backslash onward, or whole when it has none,
                // so the log shows the file names separated by backslashes.
                tmepString += fileName.Substring(Math.Max(0, fileName.LastIndexOf('\\')));
            }

            // Both lists are emptied before they are rebuilt, so after the call they hold exactly
            // this call's files.
            boardEphFileList.Clear();
            speEphFileList.Clear();
            CommonFunction.log(eLogType.TYPE_BASELINE, "loadEph...start:" , tmepString);

            //重新构建数据文件信息
            foreach (string tmpFile in fileList)
            {
                // The test is case-insensitive, so "X.SP3" goes to the precise list; any other
                // name, whatever its extension, is treated as a broadcast file.
                if (tmpFile.ToLower().EndsWith(".sp3"))
                {
                    speEphFileList.Add(tmpFile);
                }
                else
                {
                    boardEphFileList.Add(tmpFile);
                }
            }

            {
                // All containers are cleared before parsing, so records from earlier loads never
                // mix with the new ones.
                ephemerisSp3.Clear();
                ephemerisGPS.Clear();
                ephemerisBDS.Clear();
                ephemerisGAL.Clear();
                ephemerisGlonass.Clear();

                CStaticSlove staticSlove = new CStaticSlove();
                staticSlove.GetSp3EphVectors(speEphFileList, ephemerisSp3);
                // The SP3 files are parsed first and the broadcast files second, and each call
                // writes only into the containers passed to it.
                staticSlove.GetBroadEphVectors(boardEphFileList, ephemerisGPS, ephemerisBDS, ephemerisGAL, ephemerisGlonass);
            }

            CommonFunction.log(eLogType.TYPE_BASELINE, "loadEph...end");
        }
    };
};
