namespace geo.basic.widget
{
    partial class GeoTextMenuButton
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
            this.panelControl = new geo.basic.widget.GeoPanel();
            this.valueLable = new System.Windows.Forms.Label();
            this.panelControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl
            // 
            this.panelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl.BackColor = System.Drawing.Color.White;
            this.panelControl.BorderColor = System.Drawing.Color.Black;
            this.panelControl.BorderSize = 0;
            this.panelControl.Controls.Add(this.valueLable);
            this.panelControl.Location = new System.Drawing.Point(0, 0);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new System.Drawing.Size(150, 32);
            this.panelControl.TabIndex = 0;
            this.panelControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GeoPanel_MouseDown);
            this.panelControl.MouseEnter += new System.EventHandler(this.GeoPanel_MouseEnter);
            this.panelControl.MouseLeave += new System.EventHandler(this.GeoPanel_MouseLeave);
            this.panelControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GeoPanel_MouseUp);
            // 
            // valueLable
            // 
            this.valueLable.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.valueLable.AutoSize = true;
            this.valueLable.BackColor = System.Drawing.Color.Transparent;
            this.valueLable.ForeColor = System.Drawing.SystemColors.Control;
            this.valueLable.Location = new System.Drawing.Point(33, 8);
            this.valueLable.Name = "valueLable";
            this.valueLable.Size = new System.Drawing.Size(53, 12);
            this.valueLable.TabIndex = 0;
            this.valueLable.Text = "测试文本";
            this.valueLable.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.valueLable.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GeoPanel_MouseDown);
            this.valueLable.MouseEnter += new System.EventHandler(this.GeoPanel_MouseEnter);
            this.valueLable.MouseLeave += new System.EventHandler(this.GeoPanel_MouseLeave);
            this.valueLable.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GeoPanel_MouseUp);
            // 
            // GeoTextMenuButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl);
            this.Name = "GeoTextMenuButton";
            this.Size = new System.Drawing.Size(150, 32);
            this.panelControl.ResumeLayout(false);
            this.panelControl.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private GeoPanel panelControl;
        private System.Windows.Forms.Label valueLable;

    }
}
