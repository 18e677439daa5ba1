/*
 * Mutable x/y pair of doubles for map display positions; the parameterless constructor leaves both
 * at 0.
 */
namespace Sky.BaseTypes
{
    /// <summary>
    /// 跟地图显示相关的坐标系类
    /// </summary>
    public class MapPoint
    {
       double  x;
       double  y;
       /// <summary>
        /// 设置或者获取横坐标位置
        /// </summary>
        public double X
        {
            get{
                return x;
            }
            set {
              this.x=value;
            }
        }
        /// <summary>
        /// 设置或者获取纵坐标位置
        /// </summary>
        public double Y
        {
            get
            {
                return y;
            }
            set
            {
                this.y = value;
            }
        }
       /// <summary>
       /// Arguments go straight into the fields with no range check or conversion.
       /// </summary>
       public MapPoint(double x,double y)
       {
           this.x=x;
           this.y=y;
       }
       public MapPoint()
       {
       }
    }
}
