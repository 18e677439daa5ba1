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
        private bool bVisible = true;

        /// <summary>
        /// The control's own visibility setting. Unlike Control.Visible it stays true while the
        /// form holding the control is not shown yet, so rows laid out before then take their place.
        /// </summary>
        public new bool Visible
        {
            get { return bVisible; }
            set { base.Visible = value; }
        }

        protected override void SetVisibleCore(bool value)
        {
            bVisible = value;
            base.SetVisibleCore(value);
        }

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
