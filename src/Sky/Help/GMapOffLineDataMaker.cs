/*
 * Packs every PNG in each zoom subfolder of dataPath into one .dat file under savePath\zoom, with
 * a matching .idx text file. Each tile adds the line "name:offset;length". The name is the PNG
 * file name without its extension. The offset is the total size of the PNGs packed before it, so
 * GMapOffLineDataLoader can find tiles named x_y.
 */
using System.IO;

namespace Sky.Help
{
    /// <summary>
    /// 地图离线数据创建工具，依赖 GMapOfflineData.exe
    /// </summary>
    class GMapOffLineDataMaker
    {
        private string dataPath;
        private string[] zooms;
        private string savePath;
        private string saveFileName;
        public GMapOffLineDataMaker(string dataPath, string savePath, string saveFileName ,string[] zooms)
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

                // Creating and closing both files empties any earlier pack, because File.OpenWrite
                // on its own would not truncate the data file.
                File.Create(idxFileName).Close();
                File.Create(dataFileName).Close();

                string[] files = Directory.GetFiles(dataDir, "*.png");
                FileStream dataFileStream = File.OpenWrite(dataFileName);
                StreamWriter indexFileWriter = new StreamWriter(idxFileName);
                int offset = 0;
                for (int j = 0; j < files.Length; j++)
                {
                    string fileName = files[j];
                    string xy = Path.GetFileNameWithoutExtension(fileName);
                    byte[] bts = File.ReadAllBytes(fileName);
                    // For example, PNGs of 812 and 1030 bytes get offsets 0 and 812, and offset
                    // then stands at 1842.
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
    }
}
