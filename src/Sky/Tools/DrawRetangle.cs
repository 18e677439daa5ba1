/*
 * Draws a red rectangle on the map's temporary layer, from the point where the mouse was pressed
 * to where it was released.
 */
namespace Sky.Tools
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class DrawRetangle : AbstractTool
    {
        private System.Drawing.Point sPoint;

        public override void MouseMove(object sender, MouseEventArgs e)
        {
        }

        public override void MouseUp(object sender, MouseEventArgs e)
        {
            Pen p = new Pen(Color.Red, 2f);
            Graphics g = base.map.TempLayer.CreateGraphics();
            float outputWidth = Math.Abs(this.sPoint.X - e.X);
            float outputHeigh = Math.Abs(this.sPoint.Y - e.Y);
            // Min and Abs turn any drag direction into a top-left corner and a positive size: a
            // press at (50, 80) and a release at (20, 100) give x 20, y 80, width 30 and height
            // 20.
            g.DrawRectangle(p, (float) Math.Min(this.sPoint.X, e.X), (float) Math.Min(this.sPoint.Y, e.Y), outputWidth, outputHeigh);
            g.Flush();
            g.Dispose();
        }

        public override void MouseDown(object sender, MouseEventArgs e)
        {
            this.sPoint = new System.Drawing.Point(e.X, e.Y);
        }
    }
}
