using geo.basic.widget;

namespace VelvaLin
{
    /// <summary>
    /// Main page of the GNSS static menu.
    /// </summary>
    public class FormPanelSolutionMain : GeoFormPanel
    {
        private System.ComponentModel.IContainer components = null;

        public FormPanelSolutionMain()
        {
            InitializeComponent();
        }

        public override eMainMenuType getFormType() { return eMainMenuType.MENU_TYPE_MAIN_GNSS_STATIC; }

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
            // FormPanelSolutionMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "FormPanelSolutionMain";
            this.Text = "FormPanelSolutionMain";
            this.ResumeLayout(false);
        }
    }
}
