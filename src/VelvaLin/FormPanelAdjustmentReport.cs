/*
 * Hosts a single WebBrowser docked to fill the whole panel, so the report takes all the space the
 * panel gets. Content arrives only through setWebHttp, and each call replaces the page shown.
 * getFormType gives the host MENU_TYPE_ADJUSTMENT_REPORT.
 */
using geo.basic.widget;

namespace VelvaLin
{
    /// <summary>
    /// Network adjustment report tab of FormPanelSolutionData. setWebHttp shows the report file
    /// that NetAdjustManage wrote in the browser.
    /// </summary>
    public class FormPanelAdjustmentReport : GeoFormPanel
    {
        private string mstrWebHttp = "";
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.WebBrowser webBrowserReport;

        public FormPanelAdjustmentReport()
        {
            InitializeComponent();
        }

        public override eMainMenuType getFormType() { return eMainMenuType.MENU_TYPE_ADJUSTMENT_REPORT; }

        public override bool isZoomForm() { return true; }

        /// <summary>
        /// Keeps the path of the HTML report file and shows the file in the browser.
        /// </summary>
        public void setWebHttp(string strWebHttp)
        {
            mstrWebHttp = strWebHttp;
            // Navigate loads asynchronously, so this returns before the page is displayed.
            webBrowserReport.Navigate(strWebHttp);
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.webBrowserReport = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // webBrowserReport
            // 
            this.webBrowserReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowserReport.Name = "webBrowserReport";
            this.webBrowserReport.TabIndex = 0;
            // 
            // FormPanelAdjustmentReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1200, 640);
            this.ControlBox = false;
            this.Controls.Add(this.webBrowserReport);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "FormPanelAdjustmentReport";
            this.Text = "FormPanelAdjustmentReport";
            this.ResumeLayout(false);
        }
    }
}
