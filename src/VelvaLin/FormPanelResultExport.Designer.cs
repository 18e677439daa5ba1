namespace VelvaLin
{
    partial class FormPanelResultExport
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
            this.buttonSelect = new geo.basic.widget.GeoCancelButton();
            this.filePathProjectPath = new geo.basic.widget.GeoEditFilePath();
            this.filePathExportName = new geo.basic.widget.GeoEditText();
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
            this.panelControl.Location = new System.Drawing.Point(10, 90);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new System.Drawing.Size(560, 340);
            this.panelControl.TabIndex = 2;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(80)))), ((int)(((byte)(219)))));
            this.buttonOK.BorderSize = 1;
            this.buttonOK.ForeTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(80)))), ((int)(((byte)(219)))));
            this.buttonOK.Location = new System.Drawing.Point(440, 445);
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
            this.buttonCancel.Location = new System.Drawing.Point(320, 445);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 40);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonSelect
            // 
            this.buttonSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonSelect.BorderColor = System.Drawing.Color.Black;
            this.buttonSelect.BorderSize = 1;
            this.buttonSelect.ForeTextColor = System.Drawing.Color.Black;
            this.buttonSelect.Location = new System.Drawing.Point(40, 445);
            this.buttonSelect.Name = "buttonSelect";
            this.buttonSelect.Size = new System.Drawing.Size(100, 40);
            this.buttonSelect.TabIndex = 5;
            this.buttonSelect.Text = "全选";
            this.buttonSelect.Click += new System.EventHandler(this.buttonSelect_Click);
            // 
            // filePathProjectPath
            // 
            this.filePathProjectPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.filePathProjectPath.BackColor = System.Drawing.Color.White;
            this.filePathProjectPath.ForeTextColor = System.Drawing.Color.White;
            this.filePathProjectPath.Location = new System.Drawing.Point(0, 10);
            this.filePathProjectPath.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.filePathProjectPath.Name = "filePathProjectPath";
            this.filePathProjectPath.Size = new System.Drawing.Size(580, 34);
            this.filePathProjectPath.TabIndex = 6;
            this.filePathProjectPath.Text = "导出目录";
            // 
            // filePathExportName
            // 
            this.filePathExportName.BackColor = System.Drawing.Color.White;
            this.filePathExportName.Location = new System.Drawing.Point(0, 50);
            this.filePathExportName.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.filePathExportName.Name = "geoEditText1";
            this.filePathExportName.Required = false;
            this.filePathExportName.Size = new System.Drawing.Size(580, 34);
            this.filePathExportName.TabIndex = 7;
            this.filePathExportName.Text = "文件名称";
            // 
            // FormPanelResultExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(580, 500);
            this.ControlBox = false;
            this.Controls.Add(this.filePathExportName);
            this.Controls.Add(this.filePathProjectPath);
            this.Controls.Add(this.buttonSelect);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.panelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "FormPanelResultExport";
            this.Text = "OptionsGeneralSetting";
            this.ResumeLayout(false);

        }

        private geo.basic.widget.GeoCustomPanel panelControl;
        private geo.basic.widget.GeoButton buttonOK;
        private geo.basic.widget.GeoCancelButton buttonCancel;
        private geo.basic.widget.GeoCancelButton buttonSelect;
        private geo.basic.widget.GeoEditFilePath filePathProjectPath;
        private geo.basic.widget.GeoEditText filePathExportName;
    }
}
