/*
 * Edits height-fitting parameters: a use flag, six coefficients a0 to a5, and an origin x0, y0.
 * Layout is handed to the GeoCustomPanel. initControl adds the nine controls and calls
 * updateControl, and the check button's handler calls it again after showing or hiding the eight
 * fields. setHeightFittingParameter copies an incoming parameter into the panel's own instance and
 * fills the fields; getHeightFittingParameter reads them back into that instance and returns it.
 */
using System;
using System.Windows.Forms;
using geo.basic.widget;
using Norrarix.Common;

namespace Norrarix.CoordSystem
{
    public partial class FormPanelCoordSystemHeightFittingParam : GeoFormPanel
    {
        /// <summary>
        /// getHeightFittingParameter returns this instance, so a later call overwrites what an
        /// earlier caller holds.
        /// </summary>
        CoordinateSystem_HeightFittingParameter heightFittingParameter = new CoordinateSystem_HeightFittingParameter();
        private GeoCheckButton checkButtonUse;
        private GeoEditText editTextA0;
        private GeoEditText editTextA1;
        private GeoEditText editTextA2;
        private GeoEditText editTextA3;
        private GeoEditText editTextA4;
        private GeoEditText editTextA5;
        private GeoEditText editTextX0;
        private GeoEditText editTextY0;

        public FormPanelCoordSystemHeightFittingParam() : base()
        {
            InitializeComponent();
            // InitializeComponent creates panelControl, which initControl needs, so it must run
            // first.
            initControl();
        }

        public override eMainMenuType getFormType()
        {
            return eMainMenuType.MENU_TYPE_COORD_SYSTEM_HeightFitting;
        }

        public override bool isZoomForm()
        {
            return true;
        }

        protected override bool updateControlValue()
        {
            // The layout refresh goes through the custom panel, and this method always reports
            // true.
            panelControl.updateControl();
            return true;
        }

        /// <summary>
        /// Copies all nine fields, then shows them with no unit or angle conversion; a1 to a5 with
        /// all their digits, a0 and the origin x0, y0 as lengths.
        /// </summary>
        public void setHeightFittingParameter(CoordinateSystem_HeightFittingParameter parameter)
        {
            heightFittingParameter.bUse = parameter.bUse;
            heightFittingParameter.a0 = parameter.a0;
            heightFittingParameter.a1 = parameter.a1;
            heightFittingParameter.a2 = parameter.a2;
            heightFittingParameter.a3 = parameter.a3;
            heightFittingParameter.a4 = parameter.a4;
            heightFittingParameter.a5 = parameter.a5;
            heightFittingParameter.x0 = parameter.x0;
            heightFittingParameter.y0 = parameter.y0;

            // The visibility handler from initControl is already attached, so the eight fields
            // follow this flag whenever the check button raises CheckedChanged.
            checkButtonUse.Checked = parameter.bUse;
            editTextA0.setValue(parameter.a0);
            editTextA1.setValue(parameter.a1.ToString("R"));
            editTextA2.setValue(parameter.a2.ToString("R"));
            editTextA3.setValue(parameter.a3.ToString("R"));
            editTextA4.setValue(parameter.a4.ToString("R"));
            editTextA5.setValue(parameter.a5.ToString("R"));
            editTextX0.setValue(parameter.x0);
            editTextY0.setValue(parameter.y0);
        }

        public CoordinateSystem_HeightFittingParameter getHeightFittingParameter()
        {
            heightFittingParameter.bUse = checkButtonUse.Checked;
            // All eight numbers are read back as plain doubles, matching the unconverted setters.
            // Hidden fields are read too, so their values survive while bUse is false.
            heightFittingParameter.a0 = editTextA0.getDoubleValue();
            heightFittingParameter.a1 = editTextA1.getDoubleValue();
            heightFittingParameter.a2 = editTextA2.getDoubleValue();
            heightFittingParameter.a3 = editTextA3.getDoubleValue();
            heightFittingParameter.a4 = editTextA4.getDoubleValue();
            heightFittingParameter.a5 = editTextA5.getDoubleValue();
            heightFittingParameter.x0 = editTextX0.getDoubleValue();
            heightFittingParameter.y0 = editTextY0.getDoubleValue();

            return heightFittingParameter;
        }

        public override void initLanguageString()
        {
            // Each lookup passes a key and its default text, and the returned strings are not
            // kept.
            LanguageManage.getString("edit_text_height_fitting_a0", "A0");
            LanguageManage.getString("edit_text_height_fitting_a1", "A1");
            LanguageManage.getString("edit_text_height_fitting_a2", "A2");
            LanguageManage.getString("edit_text_height_fitting_a3", "A3");
            LanguageManage.getString("edit_text_height_fitting_a4", "A4");
            LanguageManage.getString("edit_text_height_fitting_a5", "A5");
            LanguageManage.getString("edit_text_height_fitting_x0", "X0");
            LanguageManage.getString("edit_text_height_fitting_y0", "Y0");
        }

        private void initControl()
        {
            // After clearing, the panel holds only the nine controls added below, in the order
            // they are added.
            panelControl.Controls.Clear();

            checkButtonUse = new GeoCheckButton(this.getString("string_use"));
            checkButtonUse.CheckedChanged += checkButton_CheckedChanged;

            editTextA0 = new GeoEditText(this.getString("edit_text_height_fitting_a0"));
            editTextA1 = new GeoEditText(this.getString("edit_text_height_fitting_a1"));
            editTextA2 = new GeoEditText(this.getString("edit_text_height_fitting_a2"));
            editTextA3 = new GeoEditText(this.getString("edit_text_height_fitting_a3"));
            editTextA4 = new GeoEditText(this.getString("edit_text_height_fitting_a4"));
            editTextA5 = new GeoEditText(this.getString("edit_text_height_fitting_a5"));
            editTextX0 = new GeoEditText(this.getString("edit_text_height_fitting_x0"));
            editTextY0 = new GeoEditText(this.getString("edit_text_height_fitting_y0"));

            // The controls are added in the order check button, a0 to a5, x0, y0, and no positions
            // are set here.
            panelControl.Controls.Add(checkButtonUse);
            panelControl.Controls.Add(editTextA0);
            panelControl.Controls.Add(editTextA1);
            panelControl.Controls.Add(editTextA2);
            panelControl.Controls.Add(editTextA3);
            panelControl.Controls.Add(editTextA4);
            panelControl.Controls.Add(editTextA5);
            panelControl.Controls.Add(editTextX0);
            panelControl.Controls.Add(editTextY0);

            // Positions and widths are left to updateControl. No SizeChanged handler is wired for
            // this panel, so this class never restretches its children after a resize.
            panelControl.updateControl();
        }
        private void checkButton_CheckedChanged(object sender, EventArgs e)
        {
            // All eight fields share the flag, and updateControl runs once after every one of them
            // has changed.
            this.editTextA0.Visible = this.checkButtonUse.Checked;
            this.editTextA1.Visible = this.checkButtonUse.Checked;
            this.editTextA2.Visible = this.checkButtonUse.Checked;
            this.editTextA3.Visible = this.checkButtonUse.Checked;
            this.editTextA4.Visible = this.checkButtonUse.Checked;
            this.editTextA5.Visible = this.checkButtonUse.Checked;
            this.editTextX0.Visible = this.checkButtonUse.Checked;
            this.editTextY0.Visible = this.checkButtonUse.Checked;

            panelControl.updateControl();
        }
    }
}
