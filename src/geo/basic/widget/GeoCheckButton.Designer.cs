using geo.basic.widget;
namespace geo.basic.widget{
    partial class GeoCheckButton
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
            this.panelControl = new System.Windows.Forms.Panel();
            this.panelValue = new System.Windows.Forms.Panel();
            this.pictureBoxValue = new System.Windows.Forms.PictureBox();
            this.textBoxTitle = new System.Windows.Forms.Label();
            this.panelControl.SuspendLayout();
            this.panelValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxValue)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl
            // 
            this.panelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl.BackColor = System.Drawing.Color.White;
            this.panelControl.Controls.Add(this.panelValue);
            this.panelControl.Controls.Add(this.textBoxTitle);
            this.panelControl.Location = new System.Drawing.Point(1, 0);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new System.Drawing.Size(182, 32);
            this.panelControl.TabIndex = 0;
            this.panelControl.SizeChanged += new System.EventHandler(this.panelControl_SizeChanged);
            // 
            // panelValue
            // 
            this.panelValue.BackColor = System.Drawing.Color.Transparent;
            this.panelValue.Controls.Add(this.pictureBoxValue);
            this.panelValue.Location = new System.Drawing.Point(130, 0);
            this.panelValue.Name = "panelValue";
            this.panelValue.Size = new System.Drawing.Size(50, 38);
            this.panelValue.TabIndex = 2;
            this.panelValue.Click += new System.EventHandler(this.pictureBoxValue_Click);
            // 
            // pictureBoxValue
            // 
            this.pictureBoxValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxValue.Location = new System.Drawing.Point(5, 2);
            this.pictureBoxValue.Name = "pictureBoxValue";
            this.pictureBoxValue.Size = new System.Drawing.Size(42, 28);
            this.pictureBoxValue.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxValue.TabIndex = 2;
            this.pictureBoxValue.TabStop = false;
            this.pictureBoxValue.Click += new System.EventHandler(this.pictureBoxValue_Click);
            // 
            // textBoxTitle
            // 
            this.textBoxTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxTitle.BackColor = System.Drawing.Color.White;
            this.textBoxTitle.Location = new System.Drawing.Point(9, 9);
            this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.Size = new System.Drawing.Size(104, 16);
            this.textBoxTitle.TabIndex = 0;
            this.textBoxTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // GeoCheckButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelControl);
            this.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.Name = "GeoCheckButton";
            this.Size = new System.Drawing.Size(182, 34);
            this.panelControl.ResumeLayout(false);
            this.panelValue.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxValue)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelControl;
        private System.Windows.Forms.Label textBoxTitle;
        private System.Windows.Forms.PictureBox pictureBoxValue;
        private System.Windows.Forms.Panel panelValue;
    }
}
