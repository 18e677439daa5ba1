/*
 * Edits a four-parameter coordinate transformation: a use flag, north and east shifts, a rotation
 * angle, a scale K and a north/east origin. initControl builds a check button and six fields
 * inside panelControl and stacks them once. The check button's handler shows or hides the six
 * fields, and the resize handler keeps every child as wide as the panel. setFourParameter copies
 * an incoming parameter into the panel's own instance and fills the controls, and getFourParameter
 * reads the controls back into that same instance.
 */
using System;
using System.Windows.Forms;
using geo.basic.widget;
using Norrarix.Common;

namespace Norrarix.CoordSystem
{
    public partial class FormPanelCoordSystemFourParam : GeoFormPanel
    {
        /// <summary>
        /// setFourParameter copies values into this object instead of keeping the caller's.
        /// getFourParameter returns this same instance, so a caller holding an earlier result sees
        /// it overwritten by the next get.
        /// </summary>
        CoordinateSystem_FourParameter fourParameter = new CoordinateSystem_FourParameter();
        private GeoCheckButton checkButtonUse;
        private GeoEditText editTextN;
        private GeoEditText editTextE;
        private GeoAngleEditText editTextA;
        private GeoEditText editTextK;
        private GeoEditText editTextN0;
        private GeoEditText editTextE0;

        public FormPanelCoordSystemFourParam() : base()
        {
            // InitializeComponent must run first because it creates panelControl, which
            // initControl clears and fills.
            InitializeComponent();
            initControl();
        }

        public override eMainMenuType getFormType()
        {
            return eMainMenuType.MENU_TYPE_COORD_SYSTEM_Four;
        }

        public override bool isZoomForm()
        {
            return true;
        }

        public void setFourParameter(CoordinateSystem_FourParameter parameter)
        {
            fourParameter.bUse = parameter.bUse;
            fourParameter.dCx = parameter.dCx;
            fourParameter.dCy = parameter.dCy;
            fourParameter.dCa = parameter.dCa;
            fourParameter.dCk = parameter.dCk;
            fourParameter.dOrgx = parameter.dOrgx;
            fourParameter.dOrgy = parameter.dOrgy;

            checkButtonUse.Checked = parameter.bUse;
            // Shifts and origins go through the unit-aware setter, the rotation through the angle
            // setter, and the scale K as a plain number with all its digits; getFourParameter must
            // read each field with the matching getter.
            editTextN.setUnitDoubleValue(parameter.dCx);
            editTextE.setUnitDoubleValue(parameter.dCy);
            editTextA.setAngleValue(parameter.dCa);
            editTextK.setValue(parameter.dCk.ToString("R"));
            editTextN0.setUnitDoubleValue(parameter.dOrgx);
            editTextE0.setUnitDoubleValue(parameter.dOrgy);
        }

        public CoordinateSystem_FourParameter getFourParameter()
        {
            // Every field is overwritten from its control even when the fields are hidden because
            // the flag is off, so values typed earlier are still returned with bUse false.
            fourParameter.bUse = checkButtonUse.Checked;
            fourParameter.dCx = editTextN.getUnitDoubleValue();
            fourParameter.dCy = editTextE.getUnitDoubleValue();
            fourParameter.dCa = editTextA.getAngleValue();
            fourParameter.dCk = editTextK.getDoubleValue();
            fourParameter.dOrgx = editTextN0.getUnitDoubleValue();
            fourParameter.dOrgy = editTextE0.getUnitDoubleValue();

            return fourParameter;
        }

        public override void initLanguageString()
        {
            LanguageManage.getString("edit_text_four_north", "北平移");
            LanguageManage.getString("edit_text_four_east", "东平移");
            LanguageManage.getString("edit_text_four_a", "旋转角");
            LanguageManage.getString("edit_text_four_k", "比例尺");
            LanguageManage.getString("edit_text_four_north_0", "北原点");
            LanguageManage.getString("edit_text_four_east_0", "东原点");
        }

        private void initControl()
        {
            // After clearing, the panel holds only the seven controls added below. The layout loop
            // and the resize handler cast every child, so each child must be a GeoUserControl.
            panelControl.Controls.Clear();

            checkButtonUse = new GeoCheckButton(this.getString("string_use"));
            // The handler is attached here, before any setFourParameter call, so later changes to
            // Checked drive the six fields' visibility.
            checkButtonUse.CheckedChanged += checkButton_CheckedChanged;

            editTextN = new GeoEditText(this.getString("edit_text_four_north"));
            editTextE = new GeoEditText(this.getString("edit_text_four_east"));
            editTextA = new GeoAngleEditText(this.getString("edit_text_four_a"));
            editTextK = new GeoEditText(this.getString("edit_text_four_k"));
            editTextN0 = new GeoEditText(this.getString("edit_text_four_north_0"));
            editTextE0 = new GeoEditText(this.getString("edit_text_four_east_0"));

            panelControl.Controls.Add(checkButtonUse);
            panelControl.Controls.Add(editTextN);
            panelControl.Controls.Add(editTextE);
            panelControl.Controls.Add(editTextA);
            panelControl.Controls.Add(editTextK);
            panelControl.Controls.Add(editTextN0);
            panelControl.Controls.Add(editTextE0);
            panelControl.Size = new System.Drawing.Size(this.Width, this.Height);
            // Visible children are stacked in the order they were added, each at full panel width
            // with 10 pixels between them, and hidden children take no space. For example,
            // controls 30 high land at y 0, 40 and 80.
            int nPosY_Cur = 0;
            for (int i = 0; i < panelControl.Controls.Count; i++)
            {
                GeoUserControl vControl = (GeoUserControl)panelControl.Controls[i];
                if (vControl.Visible)
                {
                    vControl.Location = new System.Drawing.Point(0, nPosY_Cur);
                    vControl.Size = new System.Drawing.Size(panelControl.Size.Width, vControl.Size.Height);
                    nPosY_Cur += vControl.Size.Height + 10;
                }
            }
        }
        private void checkButton_CheckedChanged(object sender, EventArgs e)
        {
            // Only Visible changes here; the positions set in initControl are not recomputed.
            this.editTextN.Visible = this.checkButtonUse.Checked;
            this.editTextE.Visible = this.checkButtonUse.Checked;
            this.editTextA.Visible = this.checkButtonUse.Checked;
            this.editTextK.Visible = this.checkButtonUse.Checked;
            this.editTextN0.Visible = this.checkButtonUse.Checked;
            this.editTextE0.Visible = this.checkButtonUse.Checked;
        }

        private void panelControl_SizeChanged(object sender, EventArgs e)
        {
            // Setting the panel's size inside its own SizeChanged handler raises the event again
            // only if the size differs, so the second pass finds the form size already set and
            // stops.
            panelControl.Size = new System.Drawing.Size(this.Width, this.Height);
            for (int i = 0; i < panelControl.Controls.Count; i++)
            {
                // Each child keeps its height and is stretched to the panel width, including
                // hidden children.
                System.Windows.Forms.UserControl vControl = (System.Windows.Forms.UserControl)panelControl.Controls[i];
                vControl.Size = new System.Drawing.Size(panelControl.Size.Width, vControl.Size.Height);
            }
        }
    }
}
