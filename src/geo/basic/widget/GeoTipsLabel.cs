/*
 * Borderless, slightly transparent tooltip window, kept out of the taskbar, that sizes itself to
 * one auto-sized label with a one-pixel margin on every side. Callers set Location before showing
 * it; Load then reapplies that remembered position and recomputes the size.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace geo.basic.widget
{
    public class GeoTipsLabel : Form
    {
        public GeoTipsLabel()
        {
            InitializeComponent();

            valueLable.Font = GeoFont.AppAssistFont;
        }

        public GeoTipsLabel(string strValue)
        {
            InitializeComponent();

            valueLable.Font = GeoFont.AppAssistFont;

            setTextValue(strValue);
        }

        /// <summary>
        /// Relies on the auto-sized label having resized to the new text, then makes the form 2
        /// pixels larger each way; a 41x12 label gives a 43x14 form.
        /// </summary>
        public void setTextValue(String value)
        {
            valueLable.Text = value;

            this.Width = valueLable.Size.Width + 2;
            this.Height = valueLable.Size.Height + 2;
            valueLable.Location = new Point(1, 1);
        }

        /// <summary>
        /// Remembers the last position written, so GeoTipsLabel_Load can set it again when the form
        /// loads.
        /// </summary>
        private Point mLocation;
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Location")]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public new Point Location
        {
            get
            {
                return base.Location;
            }
            set
            {
                mLocation = value;
                base.Location = value;
            }
        }

        private void GeoTipsLabel_Load(System.Object sender, System.EventArgs e)
        {
            base.Location = this.mLocation;
            setTextValue(valueLable.Text);
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label valueLable;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.valueLable = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // valueLable
            // 
            this.valueLable.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.valueLable.AutoSize = true;
            this.valueLable.BackColor = System.Drawing.Color.Transparent;
            this.valueLable.Location = new System.Drawing.Point(1, 1);
            this.valueLable.Name = "valueLable";
            this.valueLable.Size = new System.Drawing.Size(41, 12);
            this.valueLable.TabIndex = 0;
            this.valueLable.Text = "label1";
            // 
            // GeoTipsLabel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(100, 24);
            this.ControlBox = false;
            this.Controls.Add(this.valueLable);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GeoTipsLabel";
            this.Opacity = 0.9D;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.WindowsDefaultBounds;
            this.Load += new System.EventHandler(this.GeoTipsLabel_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
