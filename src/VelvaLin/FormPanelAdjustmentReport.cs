using geo.basic.widget;

namespace VelvaLin
{
    /// <summary>
    /// Network adjustment report tab of FormPanelSolutionData. setWebHttp gives it the report
    /// file that NetAdjustManage wrote.
    /// </summary>
    public class FormPanelAdjustmentReport : GeoFormPanel
    {
        private string mstrWebHttp = "";
        private System.ComponentModel.IContainer components = null;

        public FormPanelAdjustmentReport()
        {
            InitializeComponent();
        }

        public override eMainMenuType getFormType() { return eMainMenuType.MENU_TYPE_ADJUSTMENT_REPORT; }

        public override bool isZoomForm() { return true; }

        /// <summary>
        /// Keeps the path of the HTML report file.
        /// </summary>
        public void setWebHttp(string strWebHttp)
        {
            mstrWebHttp = strWebHttp;
        }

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
            this.SuspendLayout();
            // 
            // FormPanelAdjustmentReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1200, 640);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "FormPanelAdjustmentReport";
            this.Text = "FormPanelAdjustmentReport";
            this.ResumeLayout(false);
        }
    }
}
