/*
 * Shows a white title strip made of a title label, a small zoomed icon at the left and a
 * right-anchored button panel. addButton lays image buttons out left to right inside that panel,
 * with a thin black separator between neighbours. Each time the panel grows, the title label is
 * narrowed so the panel starts where the label ends. clear empties the panel and gives the title
 * its full width again. The SizeChanged handler also subtracts the icon's right edge when it
 * recomputes the layout. Checked only stores a flag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace geo.basic.widget
{
    /// <summary>
    /// 标题带图标的控件
    /// </summary>
    public partial class GeoImgTitileLabel : GeoUserControl
    {
        /// <summary>
        /// Backing field for Checked; nothing in this class reads it except that getter.
        /// </summary>
        private bool bChecked = false;
        public GeoImgTitileLabel()
        {
            InitializeComponent();

            // The font and colour are set after InitializeComponent so the application theme
            // replaces the designer's black text.
            textBoxTitle.Font = GeoFont.AppContentFont;
            textBoxTitle.ForeColor = GeoColor.AppForeColor;
            Checked = true; 
        }

        /// <summary>
        /// Goes through the Text override, so the title lands on the inner label.
        /// </summary>
        public GeoImgTitileLabel(string strTitle)
        {
            InitializeComponent();

            textBoxTitle.Font = GeoFont.AppContentFont;
            Text = strTitle;
            textBoxTitle.ForeColor = GeoColor.AppForeColor;
            Checked = true;
        }

        #region UI NET 属性设置函数
        /// <summary>
        /// Text
        /// </summary>
        [Browsable(true)]
        [Description("Text")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return this.textBoxTitle.Text; }
            set
            {
                this.textBoxTitle.Text = value;
                this.Invalidate();
            }
        }

        #endregion
        /// <summary>
        /// 获取被选中状态
        /// </summary>
        public bool Checked
        {
            get { return bChecked; }
            set {
                bChecked = value;
                }
        }

        public void clear()
        {
            this.panelButton.Controls.Clear();
            this.panelButton.Width = 0;
            // With the designer width of 480 this gives a title width of 480 - 0 - 15 = 465, and
            // the empty panel moves to x = 465.
            this.textBoxTitle.Width = this.Width - this.panelButton.Width - 15;
            this.panelButton.Left = this.textBoxTitle.Width;
        }

        public void addButton(GeoImageButton button)
        {
            // A separator is added only when a button already exists, so the first button has none
            // before it.
            if (this.panelButton.Controls.Count > 0)
            {
                GeoNullLine line = new GeoNullLine();
                line.BackColor = Color.Black;
                // Sits 1 px past the current panel width with a 5 px margin above and below; the
                // panel then grows by 3 px, leaving 1 px on each side.
                line.Location = new Point(this.panelButton.Width + 1, 5);
                line.Size = new Size(1, this.panelButton.Size.Height - 10);
                this.panelButton.Controls.Add(line);

                this.panelButton.Width += line.Width + 2;
            }

            button.Location = new Point(this.panelButton.Width, 0);
            // Buttons are square, with a side equal to the panel height (34 by design). For
            // example, the first button takes the width from 0 to 34, and the second is placed at
            // 37 after its separator, making the width 71 and the title 480 - 71 - 15 = 394.
            button.Size = new Size(this.panelButton.Height, this.panelButton.Height);
            this.panelButton.Width += button.Width;
            this.panelButton.Controls.Add(button);
            this.textBoxTitle.Width = this.Width - this.panelButton.Width - 15;
            this.panelButton.Left = this.textBoxTitle.Width;
        }

        private void GeoTitileLabel_SizeChanged(object sender, EventArgs e)
        {
            // With the icon's Right at 16 and an empty panel, a width of 480 gives a title of 480
            // - 0 - 16 - 15 = 449.
            this.textBoxTitle.Width = this.Width - this.panelButton.Width - this.pictureBoxValue.Right -15;
            this.panelButton.Left = this.textBoxTitle.Width;
        }
         
    }
}
