using geo.basic.widget;

namespace VelvaLin
{
    /// <summary>
    /// Baseline network map tab of FormPanelSolutionData: a VelvaLinViewDrawPanel filling the page,
    /// repainted whenever its view changes.
    /// </summary>
    public class FormPanelSolutionMap : GeoFormPanel, MapRefreshListener
    {
        private VelvaLinViewDrawPanel drawPanel;
        private System.ComponentModel.IContainer components = null;

        public FormPanelSolutionMap()
        {
            InitializeComponent();
            drawPanel.regRefreshListener(this);
        }

        public override eMainMenuType getFormType() { return eMainMenuType.MENU_TYPE_SOLUTION_MAP; }

        public override bool isZoomForm() { return true; }

        public void OnReDrawCallBack()
        {
            drawPanel.Invalidate();
        }

        public void OnRefreshCallBack()
        {
            drawPanel.Invalidate();
        }

        public void OnAzimuthChangeCallBack(float azimuth)
        {
            drawPanel.setRotateAzimuth(azimuth);
        }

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
            this.drawPanel = new VelvaLinViewDrawPanel();
            this.SuspendLayout();
            // 
            // drawPanel
            // 
            this.drawPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.drawPanel.Name = "drawPanel";
            // 
            // FormPanelSolutionMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1200, 640);
            this.ControlBox = false;
            this.Controls.Add(this.drawPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "FormPanelSolutionMap";
            this.Text = "FormPanelSolutionMap";
            this.ResumeLayout(false);
        }
    }
}
