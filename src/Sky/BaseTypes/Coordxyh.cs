/*
 * Plain x, y and height triple held in public mutable fields, with an empty and a full
 * constructor.
 */
namespace Sky.BaseTypes
{
    /// <summary>
    ///  坐标系类
    /// </summary>
    public class  Coordxyh
    {
       public Coordxyh() { }
       public Coordxyh(double x, double y, double h)
       {
           this.x = x;
           this.y = y;
           this.h = h;
       }
       public double x;
       public double y;
       public double h;
    }
}
