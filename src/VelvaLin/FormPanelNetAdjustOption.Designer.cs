namespace VelvaLin
{
    partial class FormPanelNetAdjustOption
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

        private void InitializeComponent()
        {
            this.panelControl = new geo.basic.widget.GeoCustomPanel();
            this.buttonOK = new geo.basic.widget.GeoButton();
            this.buttonCancel = new geo.basic.widget.GeoCancelButton();
            this.SuspendLayout();
            // 
            // panelControl
            // 
            this.panelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl.BackColor = System.Drawing.Color.White;
            this.panelControl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panelControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelControl.Location = new System.Drawing.Point(20, 10);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new System.Drawing.Size(420, 280);
            this.panelControl.TabIndex = 2;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(80)))), ((int)(((byte)(219)))));
            this.buttonOK.BorderSize = 1;
            this.buttonOK.ForeTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(80)))), ((int)(((byte)(219)))));
            this.buttonOK.Location = new System.Drawing.Point(320, 305);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(100, 40);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "确定";
            this.buttonOK.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.BorderColor = System.Drawing.Color.Black;
            this.buttonCancel.BorderSize = 1;
            this.buttonCancel.ForeTextColor = System.Drawing.Color.Black;
            this.buttonCancel.Location = new System.Drawing.Point(200, 305);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 40);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // FormPanelNetAdjustOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(460, 360);
            this.ControlBox = false;
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.panelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "FormPanelNetAdjustOption";
            this.Text = "OptionsGeneralSetting";
            this.ResumeLayout(false);

        }

        private geo.basic.widget.GeoCustomPanel panelControl;
        private geo.basic.widget.GeoButton buttonOK;
        private geo.basic.widget.GeoCancelButton buttonCancel;
    }
}
