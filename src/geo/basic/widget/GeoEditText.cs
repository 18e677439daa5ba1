/*
 * Shows a titled, single-line editable text field with a red asterisk that can mark it as
 * required. The same width rule as the path field splits the title from the value panel: two
 * fifths, capped at 200 px. Every change in the inner text box is forwarded through this control's
 * TextChanged with the control as sender. Typed setters and getters convert the text through
 * StringFunction and CommonFunction, and Text sets the title.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Norrarix.Common;

namespace geo.basic.widget
{
    public class GeoEditText : geo.basic.widget.GeoUserControl
    {
        bool bRequired = false;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelControl;
        private System.Windows.Forms.Label textBoxTitle;
        private System.Windows.Forms.TextBox textBoxValue;
        private System.Windows.Forms.Panel panelValue;
        private System.Windows.Forms.Label labelSign;

        public GeoEditText()
        {
            InitializeComponent();
            this.panelValue.BorderStyle = BorderStyle.FixedSingle;
            textBoxTitle.Font = GeoFont.AppContentFont;
            textBoxValue.Font = GeoFont.AppContentFont;
            panelControl_SizeChanged(this, EventArgs.Empty);
            // Subscribes after the initial layout, so setValue and typing both reach TextChanged
            // through the inner text box.
            textBoxValue.TextChanged += new EventHandler(textValve_TextChanged);
        }

        public GeoEditText(String strTitle)
        {
            InitializeComponent();

            // Goes through the Text property, which writes the title label.
            Text = strTitle;
            this.panelValue.BorderStyle = BorderStyle.FixedSingle;
            textBoxTitle.Font = GeoFont.AppContentFont;
            textBoxValue.Font = GeoFont.AppContentFont;
            panelControl_SizeChanged(this, EventArgs.Empty);
            textBoxValue.TextChanged += new EventHandler(textValve_TextChanged);
        }

        [Browsable(true)]
        [Description("Enabled")]
        [Category("自定义属性")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool Enabled
        {
            get { return textBoxValue.Enabled; }
            set
            {
                textBoxValue.Enabled = value;
                if (textBoxValue.Enabled)
                {
                    this.textBoxValue.ForeColor = Color.Black;
                    this.textBoxValue.BackColor = Color.White;
                }
                else
                {
                    this.textBoxValue.ForeColor = GeoColor.AppForeColor;
                }
                this.Invalidate();
            }
        }

        [Browsable(true)]
        [Description("Required")]
        [Category("自定义属性")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool Required
        {
            get { return bRequired; }
            // The asterisk label's visibility follows this flag; the designer starts it hidden.
            set { bRequired = value; labelSign.Visible = bRequired; }
        }

        [Browsable(true)]
        [Description("Text")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override String Text
        {
            get { return textBoxTitle.Text; }
            set { textBoxTitle.Text = value; this.Invalidate(); }
        }

        public event EventHandler TextChanged;
        /// <summary>
        /// Re-raises with this control as sender, so handlers never see the inner text box.
        /// </summary>
        void textValve_TextChanged(object sender, EventArgs e)
        {
            if (TextChanged != null)
            {
                TextChanged(this, e);
            }
        }

        void textBoxValue_GotFocus(object sender, EventArgs e)
        {
            // Focus gain and loss both set FixedSingle, so the border looks the same either way.
            this.panelValue.BorderStyle = BorderStyle.FixedSingle;
        }

        void textBoxValue_LostFocus(object sender, EventArgs e)
        {
            this.panelValue.BorderStyle = BorderStyle.FixedSingle;
        }

        void panelControl_SizeChanged(object sender, EventArgs e)
        {
            // Same split as the path field without a button: at a width of 343 the title is 137
            // wide and the value panel is 181 wide from x = 147.
            int nWidth = Math.Min(200, this.Width *2 / 5);
            textBoxTitle.Size = new Size(nWidth, textBoxTitle.Size.Height);
            this.panelValue.Location = new Point(textBoxTitle.Location.X + nWidth, 0);
            this.panelValue.Size = new Size(this.Width - panelValue.Location.X - 15, panelValue.Height);
        }

        public void setValue(String strValue)
        {
            textBoxValue.Text = strValue; ;
        }

        public String getTextValue()
        {
            return textBoxValue.Text; ;
        }

        public void setValue(int nValue)
        {
            // Writes the integer in plain decimal form; getIntValue parses it back through
            // CommonFunction.parseInt.
            textBoxValue.Text = String.Format("{0}", nValue);
        }

        public int getIntValue()
        {
            return CommonFunction.parseInt(textBoxValue.Text);
        }

        public void setValue(double dValue)
        {
            textBoxValue.Text = StringFunction.valueOf(dValue);
        }
        public double getDoubleValue()
        {
            return CommonFunction.parseDouble(textBoxValue.Text);
        }

        /// <summary>
        /// Passes straight to setValue(double); no unit conversion happens in this class.
        /// </summary>
        public void setUnitDoubleValue(double dValue)
        {
            setValue(dValue);
        }

        public double getUnitDoubleValue()
        {
            return getDoubleValue();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.panelControl = new System.Windows.Forms.Panel();
            this.labelSign = new System.Windows.Forms.Label();
            this.panelValue = new System.Windows.Forms.Panel();
            this.textBoxValue = new System.Windows.Forms.TextBox();
            this.textBoxTitle = new System.Windows.Forms.Label();
            this.panelControl.SuspendLayout();
            this.panelValue.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl
            // 
            this.panelControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panelControl.BackColor = System.Drawing.Color.White;
            this.panelControl.Controls.Add(this.labelSign);
            this.panelControl.Controls.Add(this.panelValue);
            this.panelControl.Controls.Add(this.textBoxTitle);
            this.panelControl.Location = new System.Drawing.Point(0, 1);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new System.Drawing.Size(340, 32);
            this.panelControl.TabIndex = 0;
            this.panelControl.SizeChanged += new System.EventHandler(this.panelControl_SizeChanged);
            // 
            // labelSign
            // 
            this.labelSign.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSign.ForeColor = System.Drawing.Color.Red;
            this.labelSign.Location = new System.Drawing.Point(0, 8);
            this.labelSign.Name = "labelSign";
            this.labelSign.Size = new System.Drawing.Size(10, 16);
            this.labelSign.TabIndex = 3;
            this.labelSign.Text = "*";
            this.labelSign.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelSign.Visible = false;
            // 
            // panelValue
            // 
            this.panelValue.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panelValue.BackColor = System.Drawing.Color.White;
            this.panelValue.Controls.Add(this.textBoxValue);
            this.panelValue.Location = new System.Drawing.Point(130, 0);
            this.panelValue.Name = "panelValue";
            this.panelValue.Size = new System.Drawing.Size(210, 32);
            this.panelValue.TabIndex = 2;
            // 
            // textBoxValue
            // 
            this.textBoxValue.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textBoxValue.BackColor = System.Drawing.Color.White;
            this.textBoxValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxValue.Location = new System.Drawing.Point(4, 8);
            this.textBoxValue.Name = "textBoxValue";
            this.textBoxValue.Size = new System.Drawing.Size(167, 14);
            this.textBoxValue.TabIndex = 1;
            this.textBoxValue.WordWrap = false;
            this.textBoxValue.GotFocus += new System.EventHandler(this.textBoxValue_GotFocus);
            this.textBoxValue.LostFocus += new System.EventHandler(this.textBoxValue_LostFocus);
            // 
            // textBoxTitle
            // 
            this.textBoxTitle.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textBoxTitle.BackColor = System.Drawing.Color.White;
            this.textBoxTitle.Location = new System.Drawing.Point(10, 6);
            this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.Size = new System.Drawing.Size(110, 20);
            this.textBoxTitle.TabIndex = 0;
            this.textBoxTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // GeoEditText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelControl);
            this.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.Name = "GeoEditText";
            this.Size = new System.Drawing.Size(343, 34);
            this.panelControl.ResumeLayout(false);
            this.panelValue.ResumeLayout(false);
            this.panelValue.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
