/*
 * Rect stores a rectangle as two corner points, min and max, with no check that min is not greater
 * than max; the parameterless constructor puts both corners at the origin.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace MapLib.Sky.BaseTypes
{
    /// <summary>
    /// 矩半类型
    /// </summary>
    public class Rect
    {
        //矩半的最小点
        public Point min;
        //矩半的最大点
        public Point max;

        public Rect()
        {
            min=new Point();
            max=new Point();
        }
        public Rect(Point minPoint, Point maxPoint)
        {
            min=minPoint;
            max=maxPoint;
        }

        public Rect(int minX, int minY, int maxX, int MaxY)
        {
            min=new Point(minX,minY);
            max=new Point(maxX,MaxY);
        }
    }
}
