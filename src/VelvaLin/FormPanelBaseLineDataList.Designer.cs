namespace VelvaLin
{
    partial class FormPanelBaseLineDataList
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
            this.listViewDataList = new geo.basic.widget.GeoCustomListView();
            this.SuspendLayout();
            // 
            // listViewDataList
            // 
            this.listViewDataList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewDataList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.listViewDataList.Cursor = System.Windows.Forms.Cursors.Default;
            this.listViewDataList.ForeColor = System.Drawing.Color.White;
            this.listViewDataList.Location = new System.Drawing.Point(0, 0);
            this.listViewDataList.Name = "listViewDataList";
            this.listViewDataList.RowHeight = 32;
            this.listViewDataList.SelectedIndex = -1;
            this.listViewDataList.Size = new System.Drawing.Size(1200, 640);
            this.listViewDataList.StateImageList = null;
            this.listViewDataList.TabIndex = 1;
            // 
            // FormPanelBaseLineDataList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1200, 640);
            this.ControlBox = false;
            this.Controls.Add(this.listViewDataList);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "FormPanelBaseLineDataList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormPanelObserveDataList";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormPanel_FormClosed);
            this.VisibleChanged += new System.EventHandler(this.FormPanel_VisibleChanged);
            this.ResumeLayout(false);

        }

        private geo.basic.widget.GeoCustomListView listViewDataList;
    }
}
