/*
 * Rectangle in integer pixel coordinates stored as left, top, right and bottom edges, with no
 * checks on their order.
 */
namespace Sky.BaseTypes
{
  public class PixelBounds
  {
      //左
      private int left;
      //上
      private int top;
      //右
      private int right;
      //下
      private int bottom;

      public int Left
      {
          get { return this.left; }
          set { this.left = value; }
      }

      public int Top
      {
          get { return top; }
          set { top = value; }
      }

      public int Right
      {
          get { return right; }
          set { right = value; }
      }

      public int Bottom
      {
          get { return bottom; }
          set { bottom = value; }
      }

    /// <summary>
    /// Takes left, top, right, bottom, unlike Bounds, which takes left, bottom, right, top.
    /// </summary>
    public PixelBounds(int left, int top, int right, int bottom)
    {
      this.left = left;
      this.top = top;
      this.right = right;
      this.bottom = bottom;
    }
  }
}
