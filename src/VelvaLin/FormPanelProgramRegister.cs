using geo.basic.widget;

namespace VelvaLin
{
    /// <summary>
    /// Registration dialog, shown in a GeoSemiDialogForm from the help menu.
    /// </summary>
    public class FormPanelProgramRegister : GeoFormPanel
    {
        private System.ComponentModel.IContainer components = null;

        public FormPanelProgramRegister()
        {
            InitializeComponent();
        }

        public override eMainMenuType getFormType() { return eMainMenuType.MENU_TYPE_SOFTWARE_REGISTER; }

        public override bool isZoomForm() { return false; }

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
            // FormPanelProgramRegister
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(580, 420);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "FormPanelProgramRegister";
            this.Text = "FormPanelProgramRegister";
            this.ResumeLayout(false);
        }
    }
}
