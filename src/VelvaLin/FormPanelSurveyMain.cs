/*
 * Survey main page with no child controls. It gives the host its menu type and declares itself
 * zoomable. Its layout sets a borderless white 1000 by 640 panel with no control box, and it
 * disposes only its designer container.
 */
using geo.basic.widget;

namespace VelvaLin
{
    /// <summary>
    /// Main page of the survey menu.
    /// </summary>
    public class FormPanelSurveyMain : GeoFormPanel
    {
        private System.ComponentModel.IContainer components = null;

        public FormPanelSurveyMain()
        {
            InitializeComponent();
        }

        public override eMainMenuType getFormType() { return eMainMenuType.MENU_TYPE_MAIN_SURVEY; }

        public override bool isZoomForm() { return true; }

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
            // FormPanelSurveyMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "FormPanelSurveyMain";
            this.Text = "FormPanelSurveyMain";
            this.ResumeLayout(false);
        }
    }
}
