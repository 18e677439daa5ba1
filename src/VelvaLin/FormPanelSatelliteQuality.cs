/*
 * An empty page that reports MENU_TYPE_SATELLITE_QUALITY and sets up a white, borderless 1000x640
 * form. Because isZoomForm returns true, the host may resize it.
 */
using geo.basic.widget;

namespace VelvaLin
{
    /// <summary>
    /// Satellite quality page, opened from the baseline map in a resizable dialog.
    /// </summary>
    public class FormPanelSatelliteQuality : GeoFormPanel
    {
        private System.ComponentModel.IContainer components = null;

        public FormPanelSatelliteQuality()
        {
            InitializeComponent();
        }

        public override eMainMenuType getFormType() { return eMainMenuType.MENU_TYPE_SATELLITE_QUALITY; }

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
            // FormPanelSatelliteQuality
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "FormPanelSatelliteQuality";
            this.Text = "FormPanelSatelliteQuality";
            this.ResumeLayout(false);
        }
    }
}
