/*
 * Shows a title beside a square check image that follows the Checked state. Clicks on the image,
 * its panel, the title or the outer panel all go to one handler, which flips Checked unless the
 * control is disabled. Every Checked assignment swaps the image and raises CheckedChanged.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Management;
using Norrarix.Common;
using System.ComponentModel;
using geo.basic.widget;

namespace geo.basic.widget{
    public partial class GeoCheckBox : GeoUserControl
    {
        //状态
        private bool bChecked;

        public GeoCheckBox()
        {
            InitializeComponent();
            this.textBoxTitle.Font = GeoFont.AppContentFont;
            // Loads the unchecked image; no outside handler can be subscribed yet, so the
            // CheckedChanged raised here reaches nobody.
            this.Checked = false;
        }

        public GeoCheckBox(String strTitle)
        {
            InitializeComponent();
            this.textBoxTitle.Text = strTitle;
            this.textBoxTitle.Font = GeoFont.AppContentFont;

            this.Checked = false;
        }

        [Browsable(true),
        Description("Enabled"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        Category("自定义属性")]
        public bool Enabled
        {
            get
            {
                return this.pictureBoxValue.Enabled;
            }
            set
            {
                // panelControl stays enabled and still raises Click, so pictureBoxValue_Click
                // checks Enabled itself.
                this.pictureBoxValue.Enabled = value;
                this.panelValue.Enabled = value;
                this.textBoxTitle.Enabled = value;
            }
        }


        [Browsable(true),
        Description("Text"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override String Text
        {
            get
            {
                return this.textBoxTitle.Text;
            }
            set
            {
                this.textBoxTitle.Text = value;
                this.Invalidate();
            }
        }

        [Browsable(true),
        Description("Checked"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool Checked
        {
            get
            {
                return this.bChecked;
            }
            set
            {
                this.bChecked = value;

                if (this.bChecked)
                {
                    this.pictureBoxValue.Image = LanguageManage.getResImage("img_item_square_selected.png");
                }
                else
                {
                    this.pictureBoxValue.Image = LanguageManage.getResImage("img_item_square_not_selected.png");
                }

                // Raised on every assignment, even when the value does not change.
                if (this.CheckedChanged != null)
                {
                    this.CheckedChanged(this, EventArgs.Empty);
                }
            }
        }

        private void panelControl_SizeChanged(object sender, EventArgs e)
        {
            // The title fills the width left after the check panel and the title's left offset; at
            // the designer size, 360 - 40 - 42 gives 278.
            this.textBoxTitle.Size = new System.Drawing.Size(this.Width - this.panelValue.Width - this.textBoxTitle.Location.X, this.textBoxTitle.Size.Height);
        }

        public event EventHandler CheckedChanged;

        private void pictureBoxValue_Click(object sender, EventArgs e)
        {
            // Enabled reads the picture box, so this blocks clicks that arrive through the
            // still-enabled outer panel.
            if (!this.Enabled)
            {
                return;
            }
            this.Checked = !this.Checked;
        }
    }
}
