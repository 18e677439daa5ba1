using System.Drawing;

namespace geo.basic.widget
{
    /// <summary>
    /// Separator line: a control filled with its BackColor. It is 1 pixel high until the owner
    /// sizes it, and a vertical line is made by giving it a narrow width.
    /// </summary>
    public class GeoNullLine : GeoUserControl
    {
        public GeoNullLine()
        {
            InitializeComponent();
        }

        public GeoNullLine(Color lineColor)
        {
            InitializeComponent();
            this.BackColor = lineColor;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.BackColor = Color.Gray;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "GeoNullLine";
            this.Size = new Size(100, 1);
            this.ResumeLayout(false);
        }
    }
}
