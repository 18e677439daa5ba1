/*
 * Builds the cache folder paths under the application's base directory and creates them on demand.
 * The paths are recomputed on each read and joined with backslashes, taking BaseDirectory to end
 * in a separator already.
 */
using System;
using System.IO;

namespace MapLib.Files
{
    public class MapFile
    {
        public static string DownLoadPath
        {
            get
            {
                return string.Format("{0}Google_MapCache\\DownLoad", AppDomain.CurrentDomain.BaseDirectory);
            }
        }
        public static string MapCachePath
        {
            get
            {
                return string.Format("{0}Google_MapCache", AppDomain.CurrentDomain.BaseDirectory);
            }
        }
        public static string MapFilePath
        {
            get
            {
                return string.Format("{0}Google_MapCache\\MapCache", AppDomain.CurrentDomain.BaseDirectory);
            }
        }
        /// <summary>
        /// Directory.CreateDirectory also creates missing parents, so Google_MapCache exists once
        /// the first subfolder is made; each call only creates what is missing.
        /// </summary>
        public static void CreatedFile()
        {

            if (!Directory.Exists(MapFilePath))
                Directory.CreateDirectory(MapFilePath);


            if (!Directory.Exists(DownLoadPath))
                Directory.CreateDirectory(DownLoadPath);


            if (!Directory.Exists(MapCachePath))
                Directory.CreateDirectory(MapCachePath);

        }
    }
}
