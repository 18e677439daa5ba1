/*
 * Looks up one tile in the packed files that GMapOffLineDataMaker writes for each zoom level. Each
 * .idx line reads "x_y:offset;length" and points into the .dat file with the same base name.
 * LoadImage scans every .idx in the zoom folder line by line and decodes the first match into a
 * Bitmap. It returns null when no line names the tile.
 */
using System;
using System.IO;
using System.Drawing;
using System.Text;

namespace Sky.Help
{
    class GMapOffLineDataLoader
    {
        /// <summary>
        /// 读取图片切片，这里仅适用于某一级下只有一个分包，多个分包不适用
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="zoom"></param>
        /// <returns></returns>
        public static Image LoadImage(int x, int y, int zoom, string path)
        {
            string[] files = Directory.GetFiles(path + "\\" + zoom.ToString(), "*.idx");
            string xy = x.ToString() + "_" + y.ToString();
            for (int i = 0; i < files.Length; i++)
            {
                string idxFileName = files[i];
                using (StreamReader sr = new StreamReader(idxFileName))
                {
                    string line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        // The colon stops a prefix clash: the key 1_2 matches "1_2:0;812" but not
                        // "1_23:...".
                        if (line.StartsWith(xy + ":"))
                        {
                            string dataFileName = Path.GetFileNameWithoutExtension(idxFileName);
                            string dataFilePath = path + "\\" + zoom.ToString() + "\\" + dataFileName + ".dat";
                            string[] values = line.Split(':')[1].Split(';');
                            int offset = Convert.ToInt32(values[0]);
                            int length = Convert.ToInt32(values[1]);
                            FileStream dataStream = File.OpenRead(dataFilePath);
                            byte[] bts = new byte[length];
                            dataStream.Seek(offset, SeekOrigin.Begin);
                            dataStream.Read(bts, 0, length);
                            dataStream.Close();
                            MemoryStream ms = new MemoryStream();
                            // The writer is built with leaveOpen true, so closing it below keeps
                            // the MemoryStream alive, and a Bitmap decoded from a stream needs
                            // that stream for its whole lifetime.
                            BinaryWriter bw = new BinaryWriter(ms, new UTF8Encoding(), true);
                            bw.Write(bts);
                            bw.Flush();
                            ms.Position = 0;
                            Bitmap bm = new Bitmap(ms);
                            bw.Close();
                            return bm;
                        }
                    }
                }
            }
            return null;
        }
    }
}
