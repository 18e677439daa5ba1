/*
 * Rectangle in double coordinates given by its left, bottom, right and top edges, with a test for
 * whether a point falls inside it.
 */
namespace Sky.BaseTypes
{
    /// <summary>
    /// 范围
    /// </summary>
    public class Bounds
    {
        //左
        private double left;
        //下
        private double bottom;
        //右
        private double right;
        //上
        private double top;

        public double Left
        {
          get { return this.left; }
          set { this.left = value; }
        }

        public double Bottom
        {
          get { return this.bottom; }
          set { this.bottom = value; }
        }

        public double Right
        {
          get { return this.right; }
          set { this.right = value; }
        }

        public double Top
        {
          get { return this.top; }
          set { this.top = value; }
        }
        /// <summary>
        /// Parameters come as left, bottom, right, top; nothing checks that left ≤ right or bottom
        /// ≤ top.
        /// </summary>
        public Bounds(double left, double bottom, double right, double top)
        {
            this.left = left;
            this.right = right;
            this.bottom = bottom;
            this.top = top;
        }
        /// <summary>
        /// All four edges count as inside, and y grows upward from bottom to top; bounds (0,0,10,5)
        /// contain (10,5) but not (10.1,5).
        /// </summary>
        public bool Contains(double x, double y)
        {
            return x >= left && x <= right && y >= bottom && y <= top;
        }
    }
}
