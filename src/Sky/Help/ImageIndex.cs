/*
 * Holds one index record made of Id, DataOffset and DataLen, stored as 4, 4 and 2 bytes, which
 * gives INDEX_SIZE 10. DataLen is a short, so a record covers at most 32767 bytes.
 */
namespace Sky.Help
{
    public class ImageIndex
    {
        /// <summary>
        /// 索引大小
        /// </summary>
        public static readonly int INDEX_SIZE = 10;
        private uint id;

        public uint Id
        {
            get { return id; }
            set { id = value; }
        }
        private uint dataOffset;

        public uint DataOffset
        {
            get { return dataOffset; }
            set { dataOffset = value; }
        }
        private short dataLen;

        public short DataLen
        {
            get { return dataLen; }
            set { dataLen = value; }
        }
    }
}
