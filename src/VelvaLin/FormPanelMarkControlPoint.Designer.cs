namespace VelvaLin
{
    partial class FormPanelMarkControlPoint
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
            this.dropDownPointName = new geo.basic.widget.GeoDropDownList();
            this.panelLeft = new geo.basic.widget.GeoCustomPanel();
            this.panelRight = new geo.basic.widget.GeoCustomPanel();
            this.ButtonOK = new geo.basic.widget.GeoButton();
            this.ButtonCancle = new geo.basic.widget.GeoCancelButton();
            this.SuspendLayout();
            // 
            // dropDownPointName
            // 
            this.dropDownPointName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.dropDownPointName.BackColor = System.Drawing.Color.Transparent;
            this.dropDownPointName.Location = new System.Drawing.Point(10, 20);
            this.dropDownPointName.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.dropDownPointName.Name = "dropDownPointName";
            this.dropDownPointName.SelectedIndex = -1;
            this.dropDownPointName.Size = new System.Drawing.Size(630, 34);
            this.dropDownPointName.TabIndex = 1;
            // 
            // panelLeft
            // 
            this.panelLeft.BackColor = System.Drawing.Color.White;
            this.panelLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panelLeft.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelLeft.Location = new System.Drawing.Point(20, 70);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(300, 300);
            this.panelLeft.TabIndex = 1;
            // 
            // panelRight
            // 
            this.panelRight.BackColor = System.Drawing.Color.White;
            this.panelRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panelRight.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelRight.Location = new System.Drawing.Point(340, 70);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(300, 300);
            this.panelRight.TabIndex = 2;
            // 
            // ButtonOK
            // 
            this.ButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonOK.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(80)))), ((int)(((byte)(219)))));
            this.ButtonOK.BorderSize = 1;
            this.ButtonOK.ForeTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(80)))), ((int)(((byte)(219)))));
            this.ButtonOK.Location = new System.Drawing.Point(540, 390);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(100, 40);
            this.ButtonOK.TabIndex = 1;
            this.ButtonOK.Text = "确定";
            // 
            // ButtonCancle
            // 
            this.ButtonCancle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ButtonCancle.BorderColor = System.Drawing.Color.Black;
            this.ButtonCancle.BorderSize = 1;
            this.ButtonCancle.ForeTextColor = System.Drawing.Color.Black;
            this.ButtonCancle.Location = new System.Drawing.Point(420, 390);
            this.ButtonCancle.Name = "ButtonCancle";
            this.ButtonCancle.Size = new System.Drawing.Size(100, 40);
            this.ButtonCancle.TabIndex = 0;
            this.ButtonCancle.Text = "取消";
            // 
            // FormPanelMarkControlPoint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(660, 460);
            this.ControlBox = false;
            this.Controls.Add(this.ButtonCancle);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.panelLeft);
            this.Controls.Add(this.panelRight);
            this.Controls.Add(this.dropDownPointName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "FormPanelMarkControlPoint";
            this.Text = "ProjectNew";
            this.ResumeLayout(false);

        }

        #endregion

        private geo.basic.widget.GeoDropDownList dropDownPointName;
        private geo.basic.widget.GeoCustomPanel panelLeft;
        private geo.basic.widget.GeoCustomPanel panelRight;
        private geo.basic.widget.GeoButton ButtonOK;
        private geo.basic.widget.GeoCancelButton ButtonCancle;
    }
}
