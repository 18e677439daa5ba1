namespace geo.basic.widget
{
    partial class GeoImgTitileLabel
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.textBoxTitle = new System.Windows.Forms.Label();
            this.panelButton = new System.Windows.Forms.Panel();
            this.pictureBoxValue = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxValue)).BeginInit();
            this.SuspendLayout();
            // 
            // textBoxTitle
            // 
            this.textBoxTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.textBoxTitle.ForeColor = System.Drawing.Color.Black;
            this.textBoxTitle.Location = new System.Drawing.Point(16, 0);
            this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.Size = new System.Drawing.Size(456, 34);
            this.textBoxTitle.TabIndex = 0;
            this.textBoxTitle.Text = "标题";
            this.textBoxTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelButton
            // 
            this.panelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right) 
            )));
            this.panelButton.Location = new System.Drawing.Point(480, 0);
            this.panelButton.Name = "panelButton";
            this.panelButton.Size = new System.Drawing.Size(0, 34);
            this.panelButton.TabIndex = 1;
            // 
            // pictureBoxValue
            // 
            this.pictureBoxValue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBoxValue.Location = new System.Drawing.Point(0, 10);
            this.pictureBoxValue.Name = "pictureBoxValue";
            this.pictureBoxValue.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxValue.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxValue.TabIndex = 3;
            this.pictureBoxValue.TabStop = false;
            // 
            // GeoImgTitileLabel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.pictureBoxValue);
            this.Controls.Add(this.panelButton);
            this.Controls.Add(this.textBoxTitle);
            this.Name = "GeoImgTitileLabel";
            this.Size = new System.Drawing.Size(480, 34);
            this.SizeChanged += new System.EventHandler(this.GeoTitileLabel_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxValue)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label textBoxTitle;
        private System.Windows.Forms.Panel panelButton;
        /// <summary>
        /// pictureBox
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBoxValue;

    }
}
