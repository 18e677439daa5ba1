/*
 * One row of a property list: a title label on the left, a 1 px gray divider at x 149 and a value
 * label on the right. The title-only constructor turns the row into a gray heading, moving the
 * title to x 2 and hiding the divider and value. Typed setters write numbers as text into the
 * value label, and the getters parse that text back. The unit variants pass straight through to
 * the plain double methods.
 */
using Norrarix.Common;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace geo.basic.widget
{
    /// <summary>
    /// 文本显示控件
    /// </summary>
    public partial class GeoViewText : GeoUserControl
    {
        public GeoViewText()
        {
            InitializeComponent();

            // Both labels switch to the assist font; the title-and-value constructor keeps the
            // designer font.
            this.textBoxTitle.Font = GeoFont.AppAssistFont;
            this.textBoxValue.Font = GeoFont.AppAssistFont;
            // The size handler is called by hand here, but its body is empty.
            panelControl_SizeChanged(this, EventArgs.Empty);
        }

        public GeoViewText(string strTitle)
        {
            InitializeComponent();

            Text = strTitle;
            textBoxTitle.Left = 2;
            textBoxTitle.ForeColor = Color.Gray;
            textBoxLine.Visible = false;
            textBoxValue.Visible = false;

            this.textBoxTitle.Font = GeoFont.AppAssistFont;
            this.textBoxValue.Font = GeoFont.AppAssistFont;
            panelControl_SizeChanged(this, EventArgs.Empty);
        }

        public GeoViewText(string strTitle, string strValue)
        {
            InitializeComponent();

            Text = strTitle;
            textBoxValue.Text = strValue;

            panelControl_SizeChanged(this, EventArgs.Empty);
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

        private void panelControl_SizeChanged(object sender, EventArgs e)
        {
        }
        public void setValue(String strValue)
        {
            textBoxValue.Text = strValue;
        }
        public String getTextValue()
        {
            return this.textBoxValue.Text;
        }
        public void setValue(int nValue)
        {
            textBoxValue.Text = String.Format("{0}", nValue);
        }
        public int getIntValue()
        {
            // Parsing is done by CommonFunction from the displayed text, so the value round-trips
            // only as far as its text form allows.
            return CommonFunction.parseInt(this.textBoxValue.Text);
        }
        public void setValue(double dValue)
        {
            textBoxValue.Text = StringFunction.valueOf(dValue);
        }
        public double getDoubleValue()
        {
            return CommonFunction.parseDouble(this.textBoxValue.Text);
        }
        public void setUnitDoubleValue(double dValue)
        {
            // Passes the value through unchanged, so it behaves the same as setValue(double), and
            // getUnitDoubleValue likewise matches getDoubleValue.
            setValue(dValue);
        }
        public double getUnitDoubleValue()
        {
            return getDoubleValue();
        }
    }
}
