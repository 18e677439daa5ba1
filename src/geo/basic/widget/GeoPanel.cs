/*
 * Derives a Panel that draws a solid border of configurable colour and thickness on its client
 * rectangle. Each setter invalidates the panel so the border is repainted.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace geo.basic.widget
{
    public class GeoPanel: Panel
    {
        [Browsable(true)]
        [Description("边框颜色")]
        [Category("自定义分组")]
        public Color BorderColor
        {
            set
            {
                _BorderColor = value;
                this.Invalidate();
            }
            get { return _BorderColor; }
        }
        Color _BorderColor = Color.Black;

        [Browsable(true)]
        [Description("边框粗细")]
        [Category("自定义分组")]
        public int BorderSize
        {
            set
            {
                _BorderSize = value;
                this.Invalidate();
            }
            get { return _BorderSize; }
        }
        int _BorderSize = 1;

        protected override void OnPaint(PaintEventArgs e)
        {
            // A size of zero or less draws no border.
            if (_BorderSize > 0)
            {
                // All four sides share one colour and width and are drawn inward from the client
                // edges, so a BorderSize of 2 covers 2 px inside each edge.
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, _BorderColor, _BorderSize, ButtonBorderStyle.Solid,
                    _BorderColor, _BorderSize, ButtonBorderStyle.Solid, _BorderColor, _BorderSize, ButtonBorderStyle.Solid, _BorderColor, _BorderSize, ButtonBorderStyle.Solid);
            }
        }
    }
}
