/*
 * Handles mouse input for the map according to its MapTool action. A press records the start
 * point. A release either outlines the dragged rectangle or pans by the drag, and a click zooms in
 * or out about the pressed point.
 */
namespace Sky.Tools
{
    using MapLib.Sky.Tools;
    using Sky;
    using Sky.BaseTypes;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class Pan : AbstractTool
    {
        private System.Drawing.Point sPoint;

        public override void MouseMove(object sender, MouseEventArgs e)
        {
        }

        public override void MouseUp(object sender, MouseEventArgs e)
        {
            if (base.map.MapTool == MapAction.Select)
            {
                Pen p = new Pen(Color.Red, 2f);
                Graphics g = base.map.Container.CreateGraphics();
                float outputWidth = Math.Abs(this.sPoint.X - e.X);
                float outputHeigh = Math.Abs(this.sPoint.Y - e.Y);
                g.DrawRectangle(p, (float) Math.Min(this.sPoint.X, e.X), (float) Math.Min(this.sPoint.Y, e.Y), outputWidth, outputHeigh);
                g.Flush();
                g.Dispose();
            }
            else if (base.map.MapTool == MapAction.Pan)
            {
                // The drag is negated so the map follows the cursor: dragging 30 pixels right
                // moves the pixel center 30 left and the tiles 30 right.
                int dx = e.X - this.sPoint.X;
                int dy = e.Y - this.sPoint.Y;
                base.map.Pan(-dx, -dy);
            }
        }

        public override void MouseDown(object sender, MouseEventArgs e)
        {
            this.sPoint = new System.Drawing.Point(e.X, e.Y);
        }

        /// <summary>
        /// The click event carries no position, so the point saved by the preceding MouseDown is
        /// used. Map.SetCenter ignores levels outside 4 to 19.
        /// </summary>
        public override void DoubleClick(object sender, EventArgs e)
        {
            if ((base.map.MapTool != MapAction.Pan) && (base.map.MapTool != MapAction.Select))
            {
                if (base.map.MapTool == MapAction.ZoomIn)
                {
                    LonLat lonlat = base.map.ScreenPointToLonLat(this.sPoint);
                    base.map.SetCenter(lonlat.Lon, lonlat.Lat, base.map.Zoom + 1);
                }
                if (base.map.MapTool == MapAction.ZoomOut)
                {
                    LonLat lonlat = base.map.ScreenPointToLonLat(this.sPoint);
                    base.map.SetCenter(lonlat.Lon, lonlat.Lat, base.map.Zoom - 1);
                }
            }
        }
    }
}
