using geo.basic.widget;

namespace VelvaLin
{
    /// <summary>
    /// Ephemeris data tab of FormPanelSolutionData.
    /// </summary>
    public class FormPanelEphemerisDataList : GeoFormPanel
    {
        private System.ComponentModel.IContainer components = null;

        public FormPanelEphemerisDataList()
        {
            InitializeComponent();
        }

        public override eMainMenuType getFormType() { return eMainMenuType.MENU_TYPE_EPHEMERIS_LIST; }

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
            // FormPanelEphemerisDataList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1200, 640);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "FormPanelEphemerisDataList";
            this.Text = "FormPanelEphemerisDataList";
            this.ResumeLayout(false);
        }
    }
}
