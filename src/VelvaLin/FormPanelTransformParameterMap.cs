using geo.basic.widget;

namespace VelvaLin
{
    /// <summary>
    /// Control point map tab of FormPanelTransformParameter: a GeoControlPointViewDrawPanel over
    /// the ControlPointManage the page shares with the list tab, repainted whenever its view or the
    /// points change.
    /// </summary>
    public class FormPanelTransformParameterMap : GeoFormPanel, MapRefreshListener
    {
        private GeoControlPointViewDrawPanel drawPanel;
        private System.ComponentModel.IContainer components = null;

        public FormPanelTransformParameterMap(ControlPointManage pointManage)
        {
            InitializeComponent();
            drawPanel.setControlPointManage(pointManage);
            drawPanel.regRefreshListener(this);
        }

        public override eMainMenuType getFormType() { return eMainMenuType.MENU_TYPE_TRANSFORM_PARAMETER_MAP; }

        public override bool isZoomForm() { return true; }

        /// <summary>
        /// Each time the tab is shown the view fits the points, which may have changed meanwhile.
        /// </summary>
        protected override bool updateControlValue()
        {
            onZoomAll();
            return true;
        }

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

        /// <summary>
        /// Fits all points into the view. With no points the view is left as it is.
        /// </summary>
        public void onZoomAll()
        {
            drawPanel.onZoomAll();
            drawPanel.Invalidate();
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
            this.drawPanel = new GeoControlPointViewDrawPanel();
            this.SuspendLayout();
            // 
            // drawPanel
            // 
            this.drawPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.drawPanel.Name = "drawPanel";
            // 
            // FormPanelTransformParameterMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.ControlBox = false;
            this.Controls.Add(this.drawPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "FormPanelTransformParameterMap";
            this.Text = "FormPanelTransformParameterMap";
            this.ResumeLayout(false);
        }
    }
}
