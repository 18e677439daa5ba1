namespace Sky.BaseTypes
{
    /// <summary>
    /// 像素坐标
    /// </summary>
    public class Pixel
    {
        //X坐标
        private int x;
        //Y坐标
        private int y;
        /// <summary>
        /// X坐标
        /// </summary>
        public int X
        {
            get { return this.x; }
            set { this.x = value; }
        }
        /// <summary>
        /// Y坐标
        /// </summary>
        public int Y
        {
            get { return this.y; }
            set { this.y = value; }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public Pixel(int x, int y)
        {
            // Integer pixel position. LonlatToProjectPixelPoint truncates into it, so fractions of
            // a pixel are lost.
            this.x = x;
            this.y = y;
        }
    }
}
