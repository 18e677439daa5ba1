using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace geo.basic.widget
{
    /// <summary>
    /// Base of the project's own controls. GeoCustomPanel and the panels that lay out their rows by
    /// hand stack children of this type.
    /// </summary>
    public class GeoUserControl : UserControl
    {
        private bool bWindowRegion = false;

        /// <summary>
        /// Clips the control to a rectangle with rounded corners. The region is rebuilt whenever the
        /// size changes afterwards, so a width set later by the Text setter is followed.
        /// </summary>
        public void SetWindowRegion()
        {
            bWindowRegion = true;
            updateWindowRegion();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (bWindowRegion)
            {
                updateWindowRegion();
            }
        }

        private void updateWindowRegion()
        {
            int nDiameter = Math.Min(8, Math.Min(Width, Height));
            if (nDiameter <= 0)
            {
                return;
            }
            GraphicsPath path = new GraphicsPath();
            path.AddArc(0, 0, nDiameter, nDiameter, 180, 90);
            path.AddArc(Width - nDiameter, 0, nDiameter, nDiameter, 270, 90);
            path.AddArc(Width - nDiameter, Height - nDiameter, nDiameter, nDiameter, 0, 90);
            path.AddArc(0, Height - nDiameter, nDiameter, nDiameter, 90, 90);
            path.CloseFigure();

            Region oldRegion = Region;
            Region = new Region(path);
            path.Dispose();
            if (oldRegion != null)
            {
                oldRegion.Dispose();
            }
        }
    }
}
