using geo.basic.widget;

namespace VelvaLin
{
    /// <summary>
    /// Control point list tab of FormPanelTransformParameter. It works on the ControlPointManage
    /// that the page shares with the map tab; LanguageManage.initLanguage builds it with null.
    /// </summary>
    public class FormPanelTransformParameterDataList : GeoFormPanel
    {
        private ControlPointManage mControlPointManage = null;
        private double mdResidualLimitH = 0;
        private double mdResidualLimitV = 0;
        private System.ComponentModel.IContainer components = null;

        public FormPanelTransformParameterDataList(ControlPointManage pointManage)
        {
            InitializeComponent();
            mControlPointManage = pointManage;
        }

        public override eMainMenuType getFormType() { return eMainMenuType.MENU_TYPE_TRANSFORM_PARAMETER_DATA_LIST; }

        public override bool isZoomForm() { return true; }

        /// <summary>
        /// Called after the points change. The page has no list view yet, so there is nothing to refresh.
        /// </summary>
        public void updateDataList()
        {
        }

        /// <summary>
        /// Plane and height residual limits that mark a point as out of tolerance.
        /// </summary>
        public void setResidualLimit(double dLimitH, double dLimitV)
        {
            mdResidualLimitH = dLimitH;
            mdResidualLimitV = dLimitV;
        }

        /// <summary>
        /// Called for FUNCTION_TYPE_DATA_ADD. The page has no point entry yet, so nothing is added.
        /// </summary>
        public void onButtonAdd()
        {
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
            this.SuspendLayout();
            // 
            // FormPanelTransformParameterDataList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "FormPanelTransformParameterDataList";
            this.Text = "FormPanelTransformParameterDataList";
            this.ResumeLayout(false);
        }
    }
}
