namespace Norrarix.CoordSystem
{
    partial class FormPanelCoordSystemHeightFittingParam
    {
        private System.ComponentModel.IContainer components = null;


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code


        private void InitializeComponent()
        {
            this.panelControl = new geo.basic.widget.GeoCustomPanel();
            this.SuspendLayout();
            // panelControl
            this.panelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl.BackColor = System.Drawing.Color.White;
            this.panelControl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panelControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelControl.Location = new System.Drawing.Point(0, 0);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new System.Drawing.Size(665, 420);
            this.panelControl.TabIndex = 27;
            // FormPanelCoordSystemHeightFittingParam
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(665, 420);
            this.Controls.Add(this.panelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormPanelCoordSystemHeightFittingParam";
            this.Text = "FormProjectCreated";
            this.ResumeLayout(false);

        }

        #endregion

        private geo.basic.widget.GeoCustomPanel panelControl;
    }
}
