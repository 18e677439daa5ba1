/*
 * Keeps tile images in two files through one shared instance. GetInstance opens or creates the
 * files on first use, and Close releases them and clears the instance, so IsWorking turns false
 * and the next GetInstance reopens them. SaveImage appends bytes and claims a slot, and GetImage
 * and GetImageBytes probe the same slots to read them back. Each reader and writer pair wraps one
 * stream, so every read or write seeks first instead of relying on the position its partner left.
 */
using System;
using System.IO;
using System.Drawing;

namespace Sky.Help
{
    /// <summary>
    /// 图片缓存:
    ///     索引文件由固定大小的索引项组成 ImageIndex {Id, DataOffset, DataLen}，
    /// 根据 x、y、zoom 的哈希值定位索引项，冲突时顺序向后查找；
    ///     数据文件顺序追加图片字节，索引项中记录其位置与长度。
    /// </summary>
    public class MapCache
    {
        private static MapCache mapCache;
        private BinaryWriter iwriter;
        private BinaryReader ireader;

        private BinaryWriter dwriter;
        private BinaryReader dreader;

        double[] zoomSizes = new double[] { 1.0, 1.0, 1.0, 1.0, 1.0 };
        int[] zoomStarPos = new int[] { 1, 4, 16, 256 };

        private MapCache()
        {
            initCacheFile();
        }
        /// <summary>
        /// 是不是存在实例
        /// </summary>
        public static bool IsWorking
        {
            get { return mapCache != null; }
        }

        /// <summary>
        /// This is the number of index slots the file is padded to, but hashXyz yields only 0–8191,
        /// so slots above that are reached only by probing.
        /// </summary>
        public static int prime = 13131;
        private string indexFileName = "E:\\test.index";
        private string dataFileName = "E:\\test.dat";
        public Image GetImage(int x, int y, int zoom)
        {
            Image d = null;
            byte[] imageBts = GetImageBytes(x, y, zoom);
            if (imageBts != null)
            {
                try
                {
                    d = Image.FromStream(new MemoryStream(imageBts));
                }
                catch (Exception)
                {
                    Console.WriteLine("bad image");
                    return null;
                }
            }
            if (d != null)
            {
                Console.WriteLine(" cached be found");
            }
            return d;
        }

        public byte[] GetImageBytes(int x, int y, int zoom)
        {
            byte[] ret = null;
            ImageIndex imgIndex = FindImageIndex(x, y, zoom);
            // A record with DataLen 0 is an empty slot, so nothing is read for it.
            if (imgIndex != null && imgIndex.DataLen > 0)
            {
                dreader.BaseStream.Seek(imgIndex.DataOffset, SeekOrigin.Begin);
                ret = dreader.ReadBytes(imgIndex.DataLen);
            }
            return ret;
        }
        public ImageIndex FindImageIndex(int x, int y, int zoom)
        {
            // The slot number times the record size gives the byte position, so slot 4664 starts
            // at byte 46640.
            int pos = (int)hashXyz(x, y, zoom) * ImageIndex.INDEX_SIZE;
            uint id = HashId(x, y, zoom);
            ireader.BaseStream.Seek(pos, SeekOrigin.Begin);
            ImageIndex img = null;
            while ((img = ReadIndex()) != null)
            {
                // Walks the chain from the hashed slot: a matching Id ends the search, while an
                // empty slot or the end of the file means the tile was never saved.
                if (img.Id == id)
                {
                    return img;
                }
                if (img.DataLen == 0)
                {
                    return null;
                }
            }
            return null;
        }
        public ImageIndex ReadIndex()
        {
            if (ireader.BaseStream.Position == ireader.BaseStream.Length)
            {
                return null;
            }
            ImageIndex ret = new ImageIndex()
            {
                Id = (uint)ireader.ReadUInt32(),
                DataOffset = (uint)ireader.ReadUInt32(),
                DataLen = (short)ireader.ReadInt16()
            };
            return ret;
        }

        /// <summary>
        /// 清除缓存，需要确保没有文件流存在
        /// </summary>
        public void ClearCache()
        {
            File.Delete(indexFileName);
            File.Delete(dataFileName);
        }

        public uint HashId(int x, int y, int zoom)
        {
            string url = "x_" + x + "y_" + y + "z_" + zoom;
            // The tile's place in the tile pyramid: all tiles of the lower zooms, then row by row.
            // Every tile up to zoom 15 gets its own Id, so tiles sharing a probe chain never match
            // each other. For example, (2, 5, 10) gives 349525 + 5 * 1024 + 2 = 354647.
            return (uint)(((1L << (2 * zoom)) - 1) / 3 + ((long)y << zoom) + x);
        }

        public void SaveImage(int x, int y, int zoom, byte[] imageBytes)
        {
            // DataLen is a short, so images over 32767 bytes are skipped without being cached.
            if (imageBytes.Length > short.MaxValue)
            {
                return;
            }
            int pos = (int)hashXyz(x, y, zoom) * ImageIndex.INDEX_SIZE;
            ireader.BaseStream.Seek(pos, SeekOrigin.Begin);
            ImageIndex img = null;
            while ((img = ReadIndex()) != null)
            {
                // A slot is free only when both Id and DataLen are 0, as the zero padding leaves
                // them. For example, if hashed slot 100 is taken and 101 is free, pos ends at
                // 1010.
                if ((img.DataLen == 0) && img.Id == 0)
                {
                    break;
                }
                pos += ImageIndex.INDEX_SIZE;
            }
            // The data file is append-only: seeking to its end returns the current length, which
            // becomes this image's DataOffset, so a 5000-byte file gives 5000.
            uint length = (uint)dwriter.Seek(0, SeekOrigin.End);
            dwriter.Write(imageBytes);
            dwriter.Flush();
            // A tile saved twice takes a second slot and a second copy of its bytes, and
            // FindImageIndex reaches the earlier record first.
            uint id = HashId(x, y, zoom);
            img.Id = id;
            img.DataLen = (short)imageBytes.Length;
            img.DataOffset = length;
            WriteImageIndex(img, pos);
        }
        /// <summary>
        /// Gives the same slot as hashXyz and also fills id with a weighted sum of the same
        /// characters.
        /// </summary>
        private uint Hash(int x, int y, int zoom, out long id)
        {
            string url = "x_" + x + "y_" + y + "z_" + zoom;
            id = 0;
            long pk = 0;
            for (int i = 0; i < url.Length; i++, i++)
            {
                id += url[i] * (i + 1);
                pk = pk * 3 + url[i] * (i + 1);
            }
            pk = pk & 8191;
            return (uint)pk;
        }
        private void WriteImageIndex(ImageIndex index, int offset)
        {
            // Overwrites one 10-byte record at the given byte offset, with its fields in the order
            // ReadIndex reads them.
            iwriter.Seek(offset, SeekOrigin.Begin);
            iwriter.Write(index.Id);
            iwriter.Write(index.DataOffset);
            iwriter.Write(index.DataLen);
            iwriter.Flush();
        }

        /// <summary>
        /// 获得缓存的self，只允许保存一个
        /// </summary>
        /// <returns></returns>
        public static MapCache GetInstance()
        {
            if (mapCache == null)
            {
                mapCache = new MapCache();
            }
            return mapCache;
        }

        /// <summary>
        /// 关闭
        /// </summary>
        public void Close()
        {
            // Closing a reader or writer also closes the stream it shares with its partner, so the
            // instance cannot be used afterwards.
            iwriter.Close();
            ireader.Close();
            dwriter.Close();
            dreader.Close();

            mapCache = null;
        }

        private void initCacheFile()
        {
            Stream istream = new FileStream(indexFileName, FileMode.OpenOrCreate, FileAccess.ReadWrite);
            iwriter = new BinaryWriter(istream);
            // The index needs 13131 slots of 10 bytes, which is 131310 bytes. A missing or shorter
            // index is overwritten from its start with zeros so that every slot reads as empty,
            // while a long enough index is kept.
            int iPrepare = prime * ImageIndex.INDEX_SIZE;
            if (istream.Length < iPrepare)
            {
                byte[] data = new byte[iPrepare];
                iwriter.Write(data);
                iwriter.Flush();
            }
            ireader = new BinaryReader(istream);

            Stream dstream = new FileStream(dataFileName, FileMode.OpenOrCreate, FileAccess.ReadWrite);
            dreader = new BinaryReader(dstream);
            dwriter = new BinaryWriter(dstream);
        }
        private uint hashXyz(int x, int y, int zoom)
        {
            string url = "x_" + x + "y_" + y + "z_" + zoom;
            long pk = 0;
            for (int i = 0; i < url.Length; i++, i++)
            {
                // Only characters at even indexes are used, each weighted by index + 1, and the
                // 13-bit mask keeps the result in 0–8191. For (2, 5, 10), the string "x_2y_5z_10"
                // gives 21048, which masks to slot 4664.
                pk = pk * 3 + url[i] * (i + 1);
            }
            pk = pk & 8191;
            return (uint)pk;
        }

        /// <summary>
        /// 判断是不是单色的图片
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        public static Color GetSingleColor(Image image)
        {
            // Returns the top-left colour if every pixel equals it, or Color.Empty at the first
            // differing pixel, scanning column by column.
            Bitmap bitMap = new Bitmap(image);
            Color c = bitMap.GetPixel(0, 0);
            for(int i = 0; i < bitMap.Width; i++)
                {
                for (int j = 0; j < bitMap.Height; j++)
                {
                    Color c2 = bitMap.GetPixel(i,j);
                    if (!c2.Equals(c))
                    {
                        return Color.Empty;
                    }
                }
            }
            return c;
        }
        /// <summary>
        /// 判断是不是单色的图片
        /// </summary>
        /// <param name="image"></param>
        /// <param name="c"></param>
        /// <returns></returns>
        public static bool IsSingleColor(Image image,out Color c)
        {
            Bitmap bitMap = new Bitmap(image);
            // c keeps the top-left colour even when the result is false.
            c = bitMap.GetPixel(0, 0);
            for(int i = 0; i < bitMap.Width; i++)
                {
                for (int j = 0; j < bitMap.Height; j++)
                {
                    Color c2 = bitMap.GetPixel(i,j);
                    if (!c2.Equals(c))
                    {
                        return false;
                    }
                }
            }
            return true;
        }
    }
}
