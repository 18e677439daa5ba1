/*
 * Reads a cache index file of fixed 10-byte records from start to end and collects the byte offset
 * of every record whose DataLen is above zero. Each offset is keyed to a count of 1 in the
 * returned dictionary. Parse must run while no MapCache instance holds the index, so it closes a
 * live one first. After Parse, ReportText holds a summary built from the same pass: tile total,
 * slot count and chain figures.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace Sky.Help
{
    public class CacheFileParse
    {
        readonly int prime;
        private string indexFileName = "E:\\test.index";
        private string dataFileName = "E:\\test.dat";
        private BinaryReader ireader;
        private ArrayList indexList;
        private ArrayList offList;
        private Dictionary<long, int> dic;
        private int conflicts;

        /// <summary>
        /// The file names given here replace the field defaults, and prime only sets the starting
        /// capacity of the dictionary.
        /// </summary>
        public CacheFileParse(string indexFileName, string dataFileName,int prime)
        {
            this.indexFileName = indexFileName;
            this.dataFileName = dataFileName;
            this.prime = prime;
        }

        public Dictionary<long, int> Parse()
        {
            // MapCache keeps the index open read-write, and closing it first lets the read-only
            // open below succeed.
            if (MapCache.IsWorking)
            {
                MapCache.GetInstance().Close();
            }
            istream = new FileStream(indexFileName, FileMode.Open, FileAccess.Read);
            ireader = new BinaryReader(istream);
            // There is one slot per 10-byte record, so a 131310-byte index gives 13131.
            long count = istream.Length / ImageIndex.INDEX_SIZE;
            indexList = new ArrayList((int)count);
            offList = new ArrayList((int)count);
            dic = new Dictionary<long,int>(prime);
            
            long imgCount = 0;
            ireader.BaseStream.Seek(0, SeekOrigin.Begin);
            ImageIndex img = new ImageIndex();
            int pos = 0;
            while ((img = ReadIndex()) != null)
            {
                pos++;
                long tempPos = ireader.BaseStream.Position;
                if (img.DataLen>0)
                {
                    int con = 1;
                        // The reader already sits past this record, so its start is Position minus
                        // INDEX_SIZE: after the third record Position is 30 and the stored offset
                        // is 20.
                        offList.Add(tempPos - ImageIndex.INDEX_SIZE);
                        indexList.Add(con);
                        dic.Add(tempPos - ImageIndex.INDEX_SIZE, con);
                        imgCount++;
                }
                ireader.BaseStream.Seek(tempPos, SeekOrigin.Begin);
            }
            ireader.Close();
            int maxCon = 0;
            double averCon = 0.0;
            int total = 0;
            foreach (int i in indexList)
            {
                total += i;
                if (maxCon < i)
                {
                    maxCon = i;
                }
            }
            // With no used records, both ratios in the report divide zero by zero in double
            // arithmetic and come out as NaN rather than throwing.
            averCon = (total * 1.0) / indexList.Count;
            reportText = "总图片数:" + imgCount + " ;  初始容量 " + count + " ; 冲突数：" + conflicts + " ; 冲突率:" + string.Format("{0:##.#}%",(conflicts*100.0/imgCount))+
               " ; 最长冲突链长：" + maxCon + " ; 平均冲突链长" + averCon;
            return dic;
        }
        private string reportText;
        public string ReportText
        {
            get
            {
                return reportText;
            }
        }
        private Stream istream;
        private ImageIndex ReadIndex()
        {
            // This returns null only at the exact end of the stream, so the file length must be a
            // multiple of INDEX_SIZE or reading a partial record throws EndOfStreamException.
            if (ireader.BaseStream.Position == ireader.BaseStream.Length)
            {
                return null;
            }
            ImageIndex ret = new ImageIndex()
            {
                Id = (uint)ireader.ReadInt32(),
                DataOffset = (uint)ireader.ReadUInt32(),
                DataLen = (short)ireader.ReadInt16()
            };
            return ret;
        }

    }
}
