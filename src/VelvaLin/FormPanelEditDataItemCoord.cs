using geo.basic.widget;

namespace VelvaLin
{
    /// <summary>
    /// Coordinate tab of FormPanelEditDataItem for static data. It holds the datum coordinate
    /// together with the coordinate recorded in the file and the single-point average.
    /// </summary>
    public class FormPanelEditDataItemCoord : GeoFormPanel
    {
        private XYZCoord mDatumCoord = new XYZCoord();
        private XYZCoord mRecordCoord = new XYZCoord();
        private XYZCoord mSingleCoord = new XYZCoord();
        private System.ComponentModel.IContainer components = null;

        public FormPanelEditDataItemCoord()
        {
            InitializeComponent();
        }

        public override eMainMenuType getFormType() { return eMainMenuType.MENU_TYPE_DATA_COORD; }

        public override bool isZoomForm() { return true; }

        /// <summary>
        /// Copies the components, so later changes to the arguments do not reach this panel.
        /// </summary>
        public void setDatumCoord(XYZCoord datumCoord, XYZCoord recordCoord, XYZCoord signgleCoord)
        {
            copyCoord(datumCoord, mDatumCoord);
            copyCoord(recordCoord, mRecordCoord);
            copyCoord(signgleCoord, mSingleCoord);
        }

        public XYZCoord getDatumCoord()
        {
            XYZCoord coord = new XYZCoord();
            copyCoord(mDatumCoord, coord);
            return coord;
        }

        /// <summary>
        /// Returns false when the entry is invalid, which keeps the edit dialog open. The page has no
        /// entry fields yet, so the datum coordinate given to setDatumCoord is always accepted.
        /// </summary>
        public bool onClickButtonOK()
        {
            return true;
        }

        private static void copyCoord(XYZCoord from, XYZCoord to)
        {
            to.dX = from.dX;
            to.dY = from.dY;
            to.dZ = from.dZ;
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
            // FormPanelEditDataItemCoord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(500, 300);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "FormPanelEditDataItemCoord";
            this.Text = "FormPanelEditDataItemCoord";
            this.ResumeLayout(false);
        }
    }
}
