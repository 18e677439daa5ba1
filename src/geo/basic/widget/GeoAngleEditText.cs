/*
 * Shows a titled angle field. While the text box is idle, the value is shown in the configured
 * display format. For the degree-minute-second colon and unit formats, the text switches to a
 * fixed input format while the box has focus. The two focus handlers convert the text between
 * these formats, and getAngleValue and setAngleValue check focus so they read and write whichever
 * format the box holds at that moment. The mode given to setAngleValue is kept in formatMode so
 * the lost-focus handler can render the value again with it.
 */
using Norrarix.Common;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Management;
using System.ComponentModel;
using geo.basic.widget;

namespace geo.basic.widget{
    public partial class GeoAngleEditText : GeoUserControl
    {
        //角度格式类型，用于显示
        private AngleFormatType angleFormatType = ConfigSystem.getInstance().getAngleFormatType(); 

        //角度格式类型，用于输入
        private AngleFormatType inputAngleFormatType = new AngleFormatType(eAngleFormatType.FORMAT_ANGLE_DU_FENMIAO);

        /// <summary>
        /// Last mode passed to setAngleValue, reused by textBoxValue_LostFocus; the one-argument
        /// setAngleValue resets it to BLMODE_NONE.
        /// </summary>
        private eBlMode formatMode;

        public GeoAngleEditText()
        {
            InitializeComponent();
            // Runs the layout once for the initial width: at the designer width of 360 the title
            // gets 144 pixels, and the value panel starts at 154 with width 191.
            panelControl_SizeChanged(this, EventArgs.Empty);

            this.panelValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxValue.Font = GeoFont.AppContentFont;
            this.textBoxTitle.Font = GeoFont.AppContentFont;

            this.setAngleValue(0.0);
        }

        public GeoAngleEditText(String strTitle)
        {
            InitializeComponent();
            panelControl_SizeChanged(this, EventArgs.Empty);
            this.textBoxTitle.Text = strTitle;

            this.panelValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxValue.Font = GeoFont.AppContentFont;
            this.textBoxTitle.Font = GeoFont.AppContentFont;

            this.setAngleValue(0.0);
        }

        [Browsable(true),
        Description("Enabled"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        Category("自定义属性")]
        public bool Enabled
        {
            get
            {
                return this.textBoxValue.Enabled;
            }
            set
            {
                // Only the inner text box is toggled; the title label and the user control itself
                // keep their enabled state.
                this.textBoxValue.Enabled = value;
                if (this.textBoxValue.Enabled)
                {
                    this.textBoxValue.ForeColor = System.Drawing.Color.Black;
                }
                else
                {
                    this.textBoxValue.BackColor = GeoColor.AppBackColor;
                    this.textBoxValue.ForeColor = GeoColor.AppForeColor;
                }

                this.Invalidate();
            }
        }

        [Browsable(true),
        Description("Text"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override String Text
        {
            // Text is the title label, not the angle; the value goes through getAngleValue and
            // setAngleValue.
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

        public void setAngleValue(Double dValue)
        {
            this.setAngleValue(dValue, eBlMode.BLMODE_NONE);
        }

        /// <summary>
        /// Always returns true. While focused in a colon or unit format, the value is written in
        /// the input format, matching what textBoxValue_GotFocus leaves, and the mode is not
        /// applied. A focused "0" becomes an empty box.
        /// </summary>
        public bool setAngleValue(Double dValue, eBlMode mode)
        {
            this.formatMode = mode;

            String strValue = this.getAngleFormatType().toString(dValue, mode);

            if (this.textBoxValue.Focused == true)
            {
                if (angleFormatType.getFormatType() == eAngleFormatType.FORMAT_ANGLE_DU_FEN_MIAO_COLON ||
                angleFormatType.getFormatType() == eAngleFormatType.FORMAT_ANGLE_DU_FEN_MIAO_UNIT)
                {
                    strValue = inputAngleFormatType.toString(dValue);
                }

                if (strValue.Equals("0"))
                {
                    strValue = "";
                }
            }
            this.textBoxValue.Text = strValue;

            return true;
        }

        public Double getAngleValue()
        {
            String strValue = this.textBoxValue.Text;
            // The text is parsed in the input format only while focused in a colon or unit display
            // format, since only then does the box hold input text.
            if (angleFormatType.getFormatType() == eAngleFormatType.FORMAT_ANGLE_DU_FEN_MIAO_COLON ||
                angleFormatType.getFormatType() == eAngleFormatType.FORMAT_ANGLE_DU_FEN_MIAO_UNIT)
            {
                if (this.textBoxValue.Focused)
                {
                    return inputAngleFormatType.toValue(strValue);
                }
            }

            return getAngleFormatType().toValue(strValue);
        }

        /// <summary>
        /// For colon and unit formats, the displayed text is parsed with the display format and
        /// rewritten in the input format. A "0" in any format is cleared, so typing starts from an
        /// empty box.
        /// </summary>
        private void textBoxValue_GotFocus(object sender, EventArgs e)
        {
            this.panelValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

            String strValue = this.textBoxValue.Text;
            if (angleFormatType.getFormatType() == eAngleFormatType.FORMAT_ANGLE_DU_FEN_MIAO_COLON ||
                angleFormatType.getFormatType() == eAngleFormatType.FORMAT_ANGLE_DU_FEN_MIAO_UNIT)
            {
                double dValue = getAngleFormatType().toValue(strValue);
                strValue = inputAngleFormatType.toString(dValue);
            }

            if (strValue.Equals("0"))
            {
                strValue = "";
            }

            this.textBoxValue.Text = strValue;
        }

        /// <summary>
        /// Reverses textBoxValue_GotFocus: the typed text is parsed in the input format and
        /// rendered with the display format and the stored formatMode. Empty text in any format
        /// becomes "0".
        /// </summary>
        private void textBoxValue_LostFocus(object sender, EventArgs e)
        {
            this.panelValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

            String strValue = this.textBoxValue.Text;
            if ( angleFormatType.getFormatType() == eAngleFormatType.FORMAT_ANGLE_DU_FEN_MIAO_COLON ||
                angleFormatType.getFormatType() == eAngleFormatType.FORMAT_ANGLE_DU_FEN_MIAO_UNIT)
            {
                double dValue = inputAngleFormatType.toValue(strValue);
                strValue = this.getAngleFormatType().toString(dValue, this.formatMode);
            }

            if (String.IsNullOrEmpty(strValue))
            {
                strValue = "0";
            }
            this.textBoxValue.Text = strValue;
        }

        private void panelControl_SizeChanged(object sender, EventArgs e)
        {
            // The title takes two fifths of the control width, capped at 200, and the value panel
            // fills the rest less 15 pixels. At width 600 the title is 200 wide, and the panel
            // starts at 210 with width 375.
            int nWidthTitle = Math.Min(200, (this.Width * 2) /5);
            this.textBoxTitle.Size = new System.Drawing.Size(nWidthTitle, this.textBoxTitle.Size.Height);

            this.panelValue.Location = new System.Drawing.Point(this.textBoxTitle.Location.X + nWidthTitle, 0);
            this.panelValue.Size = new System.Drawing.Size(this.Width - this.panelValue.Location.X - 15, this.panelValue.Height);
        }

        public AngleFormatType getAngleFormatType()
        {
            return this.angleFormatType;
        }

        public void setAngleFormatType(eAngleFormatType angleType)
        {
            // Read before the swap because the current text is still in the old format. Writing
            // back through the one-argument overload sets formatMode to BLMODE_NONE.
            double dValue = this.getAngleValue();
            this.angleFormatType = new AngleFormatType(angleType);
            this.setAngleValue(dValue);
        }
    }
}
