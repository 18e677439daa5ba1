/*
 * Edits a datum coordinate held as space X, Y, Z. The caller first passes three coordinates to
 * setDatumCoord, and the panel keeps private copies and shows the datum copy in three text fields.
 * The title buttons only refill the fields with the recorded or single-point copy. Nothing is
 * stored until onClickButtonOK parses the fields into mDatumCoord, which getDatumCoord then
 * returns as a fresh copy.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using geo.basic.Interface;
using geo.basic.widget;
using Norrarix.Common;

namespace VelvaLin
{
    /// <summary>
    /// Coordinate tab of FormPanelEditDataItem for static data. It edits the datum coordinate
    /// (space X, Y, Z) and can take it from the coordinate recorded in the file or from the
    /// single-point average.
    /// </summary>
    public class FormPanelEditDataItemCoord : GeoFormPanel, IControlMenuButtonListener
    {
        /// <summary>
        /// These are working copies; none of the three is ever handed out directly, so callers
        /// cannot change them.
        /// </summary>
        private XYZCoord mDatumCoord = new XYZCoord();
        private XYZCoord mRecordCoord = new XYZCoord();
        private XYZCoord mSingleCoord = new XYZCoord();
        private GeoImgTitileLabel titleLabel;
        private GeoEditText editTextX;
        private GeoEditText editTextY;
        private GeoEditText editTextZ;
        private System.ComponentModel.IContainer components = null;
        private GeoCustomPanel panelControl;

        public FormPanelEditDataItemCoord()
        {
            InitializeComponent();
            initControl();
        }

        public override eMainMenuType getFormType() { return eMainMenuType.MENU_TYPE_DATA_COORD; }

        public override bool isZoomForm() { return true; }

        public override void initLanguageString()
        {
            LanguageManage.getString("string_menu_data_datum_coord", "基准坐标");
            LanguageManage.getString("string_prompt_coord_invalid", "坐标输入无效！");
        }

        private void initControl()
        {
            // Removes whatever the panel already holds, so it ends up with just the title and the
            // three fields, in that order.
            this.panelControl.Controls.Clear();

            titleLabel = new GeoImgTitileLabel(getString("string_menu_data_datum_coord"));
            titleLabel.addButton(new GeoImageButton(eMainMenuType.BUTTON_COORD_GET_FILE_RECORD, this));
            titleLabel.addButton(new GeoImageButton(eMainMenuType.BUTTON_COORD_GET_SINGLE, this));
            this.panelControl.Controls.Add(titleLabel);

            editTextX = new GeoEditText(getString("string_X"));
            editTextY = new GeoEditText(getString("string_Y"));
            editTextZ = new GeoEditText(getString("string_Z"));
            this.panelControl.Controls.Add(editTextX);
            this.panelControl.Controls.Add(editTextY);
            this.panelControl.Controls.Add(editTextZ);

            this.panelControl.updateControl();
        }

        /// <summary>
        /// Copies the components, so later changes to the arguments do not reach this panel.
        /// </summary>
        public void setDatumCoord(XYZCoord datumCoord, XYZCoord recordCoord, XYZCoord signgleCoord)
        {
            // A null argument throws a NullReferenceException in copyCoord before anything is
            // shown.
            copyCoord(datumCoord, mDatumCoord);
            copyCoord(recordCoord, mRecordCoord);
            copyCoord(signgleCoord, mSingleCoord);
            showCoord(mDatumCoord);
        }

        public XYZCoord getDatumCoord()
        {
            // Returns a new object, so the caller's later edits do not reach mDatumCoord.
            XYZCoord coord = new XYZCoord();
            copyCoord(mDatumCoord, coord);
            return coord;
        }

        /// <summary>
        /// Takes the three fields as the datum coordinate. Returns false, which keeps the edit
        /// dialog open, when one of them is not a number.
        /// </summary>
        public bool onClickButtonOK()
        {
            double dX, dY, dZ;
            // Parses with the invariant culture and the float style, so "1234.5678" and "1.2e3"
            // are accepted, while a comma decimal such as "1234,5678" fails. The short-circuit
            // stops at the first bad field.
            if (!double.TryParse(editTextX.getTextValue(), NumberStyles.Float, CultureInfo.InvariantCulture, out dX) ||
                !double.TryParse(editTextY.getTextValue(), NumberStyles.Float, CultureInfo.InvariantCulture, out dY) ||
                !double.TryParse(editTextZ.getTextValue(), NumberStyles.Float, CultureInfo.InvariantCulture, out dZ))
            {
                GeoMessageBox.Show(getString("string_prompt_coord_invalid"), MessageBoxButtons.AbortRetryIgnore);
                return false;
            }
            // These are assigned only after all three fields parse, so a failure leaves the
            // previous datum intact.
            mDatumCoord.dX = dX;
            mDatumCoord.dY = dY;
            mDatumCoord.dZ = dZ;
            return true;
        }

        /// <summary>
        /// Only the text fields change; the chosen coordinate becomes the datum once OK parses it.
        /// </summary>
        public void OnCilckCallBack(object sender, eMainMenuType nMenuType)
        {
            switch (nMenuType)
            {
                case eMainMenuType.BUTTON_COORD_GET_FILE_RECORD:
                    showCoord(mRecordCoord);
                    break;
                case eMainMenuType.BUTTON_COORD_GET_SINGLE:
                    showCoord(mSingleCoord);
                    break;
            }
        }

        private void showCoord(XYZCoord coord)
        {
            // The text written here, not the stored double, is what OK parses back into the datum.
            editTextX.setValue(StringFunction.valueOf(coord.dX, 4));
            editTextY.setValue(StringFunction.valueOf(coord.dY, 4));
            editTextZ.setValue(StringFunction.valueOf(coord.dZ, 4));
        }

        /// <summary>
        /// Copies field by field, so the panel never shares an XYZCoord object with a caller.
        /// </summary>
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
            this.panelControl = new GeoCustomPanel();
            this.SuspendLayout();
            // 
            // panelControl
            // 
            this.panelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl.Location = new System.Drawing.Point(0, 0);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new System.Drawing.Size(500, 300);
            this.panelControl.TabIndex = 11;
            // 
            // FormPanelEditDataItemCoord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(500, 300);
            this.ControlBox = false;
            this.Controls.Add(this.panelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "FormPanelEditDataItemCoord";
            this.Text = "FormPanelEditDataItemCoord";
            this.ResumeLayout(false);
        }
    }
}
