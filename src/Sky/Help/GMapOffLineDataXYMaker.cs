/*
 * Builds the same per-zoom .idx/.dat packs as GMapOffLineDataMaker through Start. StartParse walks
 * every GIF below each zoom folder, subfolders included, and tests each one for a single colour
 * with MapCache.GetSingleColor.
 */
using System.IO;
using System.Drawing;

namespace Sky.Help
{
    /// <summary>
    /// 地图离线数据创建工具，依赖 GMapOfflineData.exe
    /// </summary>
    public class GMapOffLineDataXYMaker
    {
        private string dataPath;
        private string[] zooms;
        private string savePath;
        private string saveFileName;
        public GMapOffLineDataXYMaker(string dataPath, string savePath, string saveFileName,
            string[] zooms,
            double left, double top, double right, double bottom)
        {
            this.dataPath = dataPath;
            this.savePath = savePath;
            this.zooms = zooms;
            this.saveFileName = saveFileName;
        }

        /// <summary>
        /// 开始处理
        /// </summary>
        public void Start()
        {
            for (int i = 0; i < zooms.Length; i++)
            {
                string zoo = zooms[i];

                string dataDir = dataPath + "\\" + zoo;
                string saveDir = savePath + "\\" + zoo;

                Directory.CreateDirectory(saveDir);

                string idxFileName = saveDir + "\\" + saveFileName + ".idx";
                string dataFileName = saveDir + "\\" + saveFileName + ".dat";

                // Both files are recreated empty on each run, so an earlier pack at this zoom is
                // discarded rather than appended to.
                File.Create(idxFileName).Close();
                File.Create(dataFileName).Close();

                string[] files = Directory.GetFiles(dataDir, "*.png");
                FileStream dataFileStream = File.OpenWrite(dataFileName);
                // Writes are buffered, so the index lines reach disk only at the Flush and Close
                // after the loop.
                StreamWriter indexFileWriter = new StreamWriter(idxFileName);
                int offset = 0;
                for (int j = 0; j < files.Length; j++)
                {
                    string fileName = files[j];
                    string xy = Path.GetFileNameWithoutExtension(fileName);
                    byte[] bts = File.ReadAllBytes(fileName);
                    // Offset counts the bytes already written to this zoom's data file, so each
                    // line points at where the copy loop below starts writing the tile.
                    string idxInfo = xy + ":" + offset + ";" + bts.Length;
                    indexFileWriter.WriteLine(idxInfo);
                    for (int k = 0; k < bts.Length; k++)
                    {
                        offset++;
                        dataFileStream.WriteByte(bts[k]);
                    }
                }
                indexFileWriter.Flush();
                indexFileWriter.Close();
                dataFileStream.Flush();
                dataFileStream.Close();
            }
        }
        /// <summary>
        /// 速度非常慢
        /// </summary>
        public void StartParse()
        {   
                    for (int i = 0; i < zooms.Length; i++)
                    {
                        string zoo = zooms[i];

                        string dataDir = dataPath + "\\" + zoo;
                        string saveDir = savePath + "\\" + zoo;

                        // SearchOption.AllDirectories takes GIFs from nested folders as well as
                        // from the zoom folder itself.
                        string[] files = Directory.GetFiles(dataDir, "*.gif", SearchOption.AllDirectories);
                        for (int j = 0; j < files.Length; j++)
                        {
                            string fileName = files[j];
                            // GetSingleColor reads pixels with GetPixel until two differ, so a
                            // uniform tile costs a full scan.
                            Color c = MapCache.GetSingleColor(Image.FromFile(fileName));
                        }
                    }
        }
    }
}
