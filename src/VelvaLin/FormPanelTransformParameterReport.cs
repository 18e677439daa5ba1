/*
 * Both setters must be called by the owning page to show anything, because the constructor only
 * builds the layout. Each call replaces what was shown before: setWebHttp points the browser at a
 * new file, and setCoordSystemString draws a fresh QR image. The QR image comes from the shared
 * routine in FormPanelTest, which the static wrapper here passes through to.
 */
using System.Drawing;
using geo.basic.widget;

namespace VelvaLin
{
    /// <summary>
    /// Transformation parameter report tab, used by FormPanelSolutionData and
    /// FormPanelTransformParameter. setWebHttp shows the HTML report file in the browser and
    /// setCoordSystemString shows the encoded coordinate system as a QR code beside it.
    /// </summary>
    public class FormPanelTransformParameterReport : GeoFormPanel
    {
        private string mstrCoordSystemString = "";
        private string mstrWebHttp = "";
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.WebBrowser webBrowserReport;
        private System.Windows.Forms.PictureBox pictureBoxQRCode;

        public FormPanelTransformParameterReport()
        {
            InitializeComponent();
        }

        public override eMainMenuType getFormType() { return eMainMenuType.MENU_TYPE_TRANSFORM_PARAMETER_REPORT; }

        public override bool isZoomForm() { return true; }

        public override void initLanguageString()
        {
            Norrarix.Common.LanguageManage.getString("string_transform_parameter_report", "转换参数报告");
            Norrarix.Common.LanguageManage.getString("string_control_point_list", "控制点列表");
            Norrarix.Common.LanguageManage.getString("string_serial", "序号");
        }

        public void setCoordSystemString(string strCoordSystemString)
        {
            mstrCoordSystemString = strCoordSystemString;
            // The string and the numeric arguments go through unchanged to FormPanelTest's
            // generator, and the returned bitmap replaces any earlier image.
            pictureBoxQRCode.Image = NewQRCodeByThoughtWorks(strCoordSystemString, 128, 2, true);
        }

        /// <summary>
        /// Keeps the path of the HTML report file and shows the file in the browser.
        /// </summary>
        public void setWebHttp(string strWebHttp)
        {
            mstrWebHttp = strWebHttp;
            // Navigate loads the file into the browser as soon as the path is set.
            webBrowserReport.Navigate(strWebHttp);
        }

        //生成二维码
        public static Bitmap NewQRCodeByThoughtWorks(string msg, int icon_size, int icon_border, bool white_edge)
        {
            return FormPanelTest.NewQRCodeByThoughtWorks(msg, icon_size, icon_border, white_edge);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The browser is 980 wide from the left edge and grows with the panel. The 200 by 200 QR
        /// box sits at x = 990, stays at the top right, and scales its image to fit.
        /// </summary>
        private void InitializeComponent()
        {
            this.webBrowserReport = new System.Windows.Forms.WebBrowser();
            this.pictureBoxQRCode = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxQRCode)).BeginInit();
            this.SuspendLayout();
            // 
            // webBrowserReport
            // 
            this.webBrowserReport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.webBrowserReport.Location = new System.Drawing.Point(0, 0);
            this.webBrowserReport.Name = "webBrowserReport";
            this.webBrowserReport.Size = new System.Drawing.Size(980, 640);
            this.webBrowserReport.TabIndex = 0;
            // 
            // pictureBoxQRCode
            // 
            this.pictureBoxQRCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxQRCode.Location = new System.Drawing.Point(990, 10);
            this.pictureBoxQRCode.Name = "pictureBoxQRCode";
            this.pictureBoxQRCode.Size = new System.Drawing.Size(200, 200);
            this.pictureBoxQRCode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxQRCode.TabIndex = 1;
            this.pictureBoxQRCode.TabStop = false;
            // 
            // FormPanelTransformParameterReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1200, 640);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBoxQRCode);
            this.Controls.Add(this.webBrowserReport);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "FormPanelTransformParameterReport";
            this.Text = "FormPanelTransformParameterReport";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxQRCode)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
