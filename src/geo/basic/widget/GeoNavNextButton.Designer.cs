namespace geo.basic.widget
{
    partial class GeoNavNextButton
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private geo.basic.widget.GeoPanel panelControl;
        private System.Windows.Forms.Label valueLable;
        private System.Windows.Forms.PictureBox iconPicture;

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
            this.panelControl = new geo.basic.widget.GeoPanel();
            this.iconPicture = new System.Windows.Forms.PictureBox();
            this.valueLable = new System.Windows.Forms.Label();
            this.panelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl
            // 
            this.panelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panelControl.BorderColor = System.Drawing.Color.Black;
            this.panelControl.BorderSize = 0;
            this.panelControl.Controls.Add(this.iconPicture);
            this.panelControl.Controls.Add(this.valueLable);
            this.panelControl.Location = new System.Drawing.Point(0, 0);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new System.Drawing.Size(200, 50);
            this.panelControl.TabIndex = 0;
            this.panelControl.Click += new System.EventHandler(this.GeoPanel_Click);
            this.panelControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GeoPanel_MouseDown);
            this.panelControl.MouseEnter += new System.EventHandler(this.GeoPanel_MouseEnter);
            this.panelControl.MouseLeave += new System.EventHandler(this.GeoPanel_MouseLeave);
            this.panelControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GeoPanel_MouseUp);
            // 
            // iconPicture
            // 
            this.iconPicture.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.iconPicture.BackColor = System.Drawing.Color.Transparent;
            this.iconPicture.InitialImage = null;
            this.iconPicture.Location = new System.Drawing.Point(28, 17);
            this.iconPicture.Name = "iconPicture";
            this.iconPicture.Size = new System.Drawing.Size(16, 16);
            this.iconPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.iconPicture.TabIndex = 2;
            this.iconPicture.TabStop = false;
            this.iconPicture.Click += new System.EventHandler(this.GeoPanel_Click);
            this.iconPicture.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GeoPanel_MouseDown);
            this.iconPicture.MouseEnter += new System.EventHandler(this.GeoPanel_MouseEnter);
            this.iconPicture.MouseLeave += new System.EventHandler(this.GeoPanel_MouseLeave);
            this.iconPicture.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GeoPanel_MouseUp);
            // 
            // valueLable
            // 
            this.valueLable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.valueLable.AutoSize = true;
            this.valueLable.BackColor = System.Drawing.Color.Transparent;
            this.valueLable.Location = new System.Drawing.Point(50, 14);
            this.valueLable.Name = "valueLable";
            this.valueLable.Size = new System.Drawing.Size(53, 12);
            this.valueLable.TabIndex = 0;
            this.valueLable.Text = "文本内容";
            this.valueLable.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.valueLable.Click += new System.EventHandler(this.GeoPanel_Click);
            this.valueLable.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GeoPanel_MouseDown);
            this.valueLable.MouseEnter += new System.EventHandler(this.GeoPanel_MouseEnter);
            this.valueLable.MouseLeave += new System.EventHandler(this.GeoPanel_MouseLeave);
            this.valueLable.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GeoPanel_MouseUp);
            // 
            // GeoNavNextButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl);
            this.Name = "GeoNavNextButton";
            this.Size = new System.Drawing.Size(200, 50);
            this.panelControl.ResumeLayout(false);
            this.panelControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPicture)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
