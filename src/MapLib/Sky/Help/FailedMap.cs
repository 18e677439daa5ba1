/*
 * Holds two URL strings and a stream offset together as one record. The constructor sets all three
 * fields, and the properties read or replace them without checks.
 */
namespace MapLib.Sky.Help
{
    class FailedMap
    {
        private string url1;
        public string URL1
        {
            get
            {
                return url1;
            }
            set
            {
                url1 = value;
            }
        }

        private string url2;
        public string URL2
        {
            get
            {
                return url2;
            }
            set
            {
                url2 = value;
            }
        }

        /// <summary>
        /// The offset is a long, so positions past the int range fit.
        /// </summary>
        private long stream_offset;
        public long Stream_Offset
        {
            get
            {
                return stream_offset;
            }
            set
            {
                stream_offset = value;
            }
        }
        public FailedMap(string url1, string url2, long stream_offset)
        {
            this.url1 = url1;
            this.url2 = url2;
            this.stream_offset = stream_offset;
        }
    }
}
