using System.Drawing;
using geo.basic.widget;

namespace VelvaLin
{
    /// <summary>
    /// Transformation parameter report tab, used by FormPanelSolutionData and
    /// FormPanelTransformParameter. setWebHttp gives it the HTML report file and setCoordSystemString
    /// the encoded coordinate system that the report's QR code carries.
    /// </summary>
    public class FormPanelTransformParameterReport : GeoFormPanel
    {
        private string mstrCoordSystemString = "";
        private string mstrWebHttp = "";
        private System.ComponentModel.IContainer components = null;

        public FormPanelTransformParameterReport()
        {
            InitializeComponent();
        }

        public override eMainMenuType getFormType() { return eMainMenuType.MENU_TYPE_TRANSFORM_PARAMETER_REPORT; }

        public override bool isZoomForm() { return true; }

        public void setCoordSystemString(string strCoordSystemString)
        {
            mstrCoordSystemString = strCoordSystemString;
        }

        /// <summary>
        /// Keeps the path of the HTML report file.
        /// </summary>
        public void setWebHttp(string strWebHttp)
        {
            mstrWebHttp = strWebHttp;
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

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FormPanelTransformParameterReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1200, 640);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "FormPanelTransformParameterReport";
            this.Text = "FormPanelTransformParameterReport";
            this.ResumeLayout(false);
        }
    }
}
