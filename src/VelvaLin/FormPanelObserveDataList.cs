using geo.basic.widget;

namespace VelvaLin
{
    /// <summary>
    /// Observation data tab of FormPanelSolutionData.
    /// </summary>
    public class FormPanelObserveDataList : GeoFormPanel
    {
        private System.ComponentModel.IContainer components = null;

        public FormPanelObserveDataList()
        {
            InitializeComponent();
        }

        public override eMainMenuType getFormType() { return eMainMenuType.MENU_TYPE_OBSERVE_DATA_LIST; }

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
            // FormPanelObserveDataList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1200, 640);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "FormPanelObserveDataList";
            this.Text = "FormPanelObserveDataList";
            this.ResumeLayout(false);
        }
    }
}
