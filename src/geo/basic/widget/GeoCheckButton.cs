/*
 * Shows a title followed by an on/off switch image that follows Checked. Clicks on the switch or
 * its panel flip the state and raise CheckedChanged. The layout places the switch right after the
 * title. The title either takes two fifths of the width, capped at 200, or, when the control is
 * built as rightmost, stretches so the switch sits near the right edge.
 */
using geo.basic.widget;
using Norrarix.Common;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Management;
using System.ComponentModel;

namespace geo.basic.widget{
    public partial class GeoCheckButton : GeoUserControl
    {
        //状态
        private bool bChecked;
        /// <summary>
        /// Set only by the three-argument constructor and read by panelControl_SizeChanged to
        /// choose the layout rule.
        /// </summary>
        private bool bRightmost;

        public GeoCheckButton()
        {
            InitializeComponent();
            this.panelControl_SizeChanged(this, EventArgs.Empty);

            this.textBoxTitle.Font = GeoFont.AppContentFont;

            this.Checked = false;
        }

        public GeoCheckButton(String strTitle)
        {
            InitializeComponent();
            this.textBoxTitle.Text = strTitle;
            this.textBoxTitle.Font = GeoFont.AppContentFont;
            this.panelControl_SizeChanged(this, EventArgs.Empty);
            this.Checked = false;
        }

        public GeoCheckButton(String strTitle, bool bRight)
        {
            InitializeComponent();
            // Assigned before the layout call below so the first layout already uses the rightmost
            // rule.
            this.bRightmost = bRight;
            this.textBoxTitle.Text = strTitle;
            this.textBoxTitle.Font = GeoFont.AppContentFont;
            this.panelControl_SizeChanged(this, EventArgs.Empty);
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
                // The title label has no click handler and is left enabled. Only the switch and
                // its panel are wired to pictureBoxValue_Click, and disabling them stops their
                // mouse clicks.
                this.pictureBoxValue.Enabled = value;
                this.panelValue.Enabled = value;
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
                    this.pictureBoxValue.Image = LanguageManage.getResImage("img_switch_open.png");
                }
                else
                {
                    this.pictureBoxValue.Image = LanguageManage.getResImage("img_switch_close.png");
                }

                // Raised on every assignment, including the unchecked state each constructor sets.
                if (this.CheckedChanged != null)
                {
                    this.CheckedChanged(this, EventArgs.Empty);
                }
            }
        }

        public event EventHandler CheckedChanged;

        private void panelControl_SizeChanged(object sender, EventArgs e)
        {
            int nWidthTitle = 0;
            // Rightmost: the title takes all but its left offset, the switch panel and 15 pixels,
            // so at width 182 it is 182 - 9 - 50 - 15 = 108 and the switch starts at 117.
            // Otherwise 182 * 2 / 5 gives 72 in integer division and the switch starts at 81.
            if (bRightmost)
            {
                nWidthTitle = this.Width - this.textBoxTitle.Location.X - this.panelValue.Width - 15;
            }
            else
            {
                nWidthTitle = Math.Min(200, (this.Width * 2) /5);
            }
            this.textBoxTitle.Size = new System.Drawing.Size(nWidthTitle, this.textBoxTitle.Size.Height);

            this.panelValue.Location = new System.Drawing.Point(this.textBoxTitle.Location.X + nWidthTitle, 0);
        }

        private void pictureBoxValue_Click(object sender, EventArgs e)
        {
            this.Checked = !this.Checked;
        }
    }
}
