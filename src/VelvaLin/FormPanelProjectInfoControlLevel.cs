/*
 * Edits one control-level parameter set. A type dropdown lists the presets from
 * ControlLevelParamManage, plus one extra entry added with value -1. When a preset is selected,
 * dropDownType_SelectedIndexChanged copies its values into the fields and locks them. When the
 * selection index is below zero, the fields are unlocked for free entry. getControlLevelParameter
 * reads the fields into a new tagControlLevelParameter. setControlLevelParameter goes the other
 * way: it first tries to select a preset by name. The constructor runs initControl right after
 * InitializeComponent, because every field is created there and the getters and setters need them.
 */
namespace VelvaLin
{
    using Norrarix.Common;
    using geo.basic.widget;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class FormPanelProjectInfoControlLevel : GeoFormPanel
    {
        /// <summary>
        /// Its SelectedIndex is also used directly as the index into ControlLevelParamManage, so
        /// list order must match the manager's order.
        /// </summary>
        private GeoDropDownList dropDownListControlLevelType;
        private GeoEditText editTextControlLevelName;
        private GeoEditText editTextFixedError;
        private GeoEditText editTextRelativelyError;
        private GeoEditText editTextAverageLength;
        private GeoEditText editTextHorizontalComponentError;
        private GeoEditText editTextVerticalComponentError;
        private GeoEditText editTextProportionalError;
        private GeoDropDownList dropDownListSpecification;
        /// <summary>
        /// This field and the next one are hidden in both branches of the selection handler, but
        /// they are still read by getControlLevelParameter and written by both fill paths.
        /// </summary>
        private GeoEditText editTextErrorofCoordinateComponen;
        private GeoEditText editTextErrorofTotalLength;
        private IContainer components;
        private GeoCustomPanel panelControl;

        public FormPanelProjectInfoControlLevel()
        {
            this.InitializeComponent();
            this.initControl();
        }

        public tagControlLevelParameter getControlLevelParameter()
        {
            // Reads whatever the fields hold, whatever the type selection; with a preset selected
            // these are the preset's copied values. The specification position is cast straight to
            // eSpecificationType, so the item order in initControl fixes that mapping.
            return new tagControlLevelParameter { 
                strName = this.editTextControlLevelName.getTextValue(),
                dFixedError = this.editTextFixedError.getDoubleValue(),
                dRelativelyError = this.editTextRelativelyError.getDoubleValue(),
                dAverageLength = this.editTextAverageLength.getDoubleValue(),
                dHorizontalComponentError = this.editTextHorizontalComponentError.getDoubleValue(),
                dVerticalComponentError = this.editTextVerticalComponentError.getDoubleValue(),
                dWeakestBaselineProportionalError = this.editTextProportionalError.getDoubleValue(),
                nMeasurementSpecification = (eSpecificationType) this.dropDownListSpecification.SelectedIndex,
                dSynchronizerRing_RelativeClosureErrorofCoordinateComponent = this.editTextErrorofCoordinateComponen.getDoubleValue(),
                dSynchronizerRing_RelativeClosureErrorofTotalLength = this.editTextErrorofTotalLength.getDoubleValue()
            };
        }

        public override eMainMenuType getFormType()
        {
            return eMainMenuType.MENU_TYPE_PROJECT_INFO_CONTROL_LEVEL;
        }

        private void initControl()
        {
            // Clearing first means the order of the Add calls below is the order the controls sit
            // in the panel.
            this.panelControl.Controls.Clear();
            this.dropDownListControlLevelType = new GeoDropDownList(base.getString("edit_text_control_level"));
            // Each preset is added with its own index as value; for example three presets give
            // values 0, 1 and 2, and the extra entry after the loop gets -1.
            for (int i = 0; i < ControlLevelParamManage.GetInstance().size(); i++)
            {
                tagControlLevelParameter tag = ControlLevelParamManage.GetInstance().get(i);
                this.dropDownListControlLevelType.addItem(tag.strName, i);
            }
            this.dropDownListControlLevelType.addItem(base.getString("string_use_defalut"), -1);
            this.dropDownListControlLevelType.setDefaltSelect(-1);
            // The handler is hooked only after the list is filled and the default is chosen; the
            // direct call at the end of this method then sets the field states for that first
            // selection.
            this.dropDownListControlLevelType.SelectedIndexChanged += new EventHandler(this.dropDownType_SelectedIndexChanged);
            this.panelControl.Controls.Add(this.dropDownListControlLevelType);
            this.editTextControlLevelName = new GeoEditText(base.getString("edit_text_control_level_name"));
            this.panelControl.Controls.Add(this.editTextControlLevelName);
            this.editTextFixedError = new GeoEditText(base.getString("edit_text_fixed_error"));
            this.panelControl.Controls.Add(this.editTextFixedError);
            this.editTextRelativelyError = new GeoEditText(base.getString("edit_text_proportional_error"));
            this.panelControl.Controls.Add(this.editTextRelativelyError);
            this.editTextAverageLength = new GeoEditText(base.getString("edit_text_average_distance"));
            this.panelControl.Controls.Add(this.editTextAverageLength);
            this.editTextHorizontalComponentError = new GeoEditText(base.getString("edit_text_horizontal_component_error"));
            this.panelControl.Controls.Add(this.editTextHorizontalComponentError);
            this.editTextVerticalComponentError = new GeoEditText(base.getString("edit_text_vertical_component_error"));
            this.panelControl.Controls.Add(this.editTextVerticalComponentError);
            this.editTextProportionalError = new GeoEditText(base.getString("edit_text_baseline_proportional_error"));
            this.panelControl.Controls.Add(this.editTextProportionalError);
            this.dropDownListSpecification = new GeoDropDownList(base.getString("edit_text_specification_error"));
            // Items get values 0 to 4 in the order listed, the same numbers
            // getControlLevelParameter casts to eSpecificationType.
            this.dropDownListSpecification.addItem(base.getString("string_not_limited"), 0);
            this.dropDownListSpecification.addItem("GPS_2009", 1);
            this.dropDownListSpecification.addItem("CITY_2010", 2);
            this.dropDownListSpecification.addItem("ROAD_2007", 3);
            this.dropDownListSpecification.addItem("RAILWAY_2009", 4);
            this.panelControl.Controls.Add(this.dropDownListSpecification);
            this.editTextErrorofCoordinateComponen = new GeoEditText(base.getString("edit_text_coordinate_componen_error"));
            this.panelControl.Controls.Add(this.editTextErrorofCoordinateComponen);
            this.editTextErrorofTotalLength = new GeoEditText(base.getString("edit_text_total_length_error"));
            this.panelControl.Controls.Add(this.editTextErrorofTotalLength);
            // Placed last because the handler touches every field; it makes Enabled and Visible
            // match the initial selection before the user changes anything.
            this.dropDownType_SelectedIndexChanged(this, EventArgs.Empty);
        }

        public override void initLanguageString()
        {
            // Each call passes a key used in initControl together with a fallback text; the
            // returned strings are discarded here.
            LanguageManage.getString("edit_text_control_level", "控制等级");
            LanguageManage.getString("edit_text_control_level_name", "控制等级名称");
            LanguageManage.getString("edit_text_fixed_error", "固定误差(mm)");
            LanguageManage.getString("edit_text_proportional_error", "比例误差(ppm)");
            LanguageManage.getString("edit_text_average_distance", "平均距离(千米)");
            LanguageManage.getString("edit_text_horizontal_component_error", "水平分量中误差");
            LanguageManage.getString("edit_text_vertical_component_error", "垂直分量中误差");
            LanguageManage.getString("edit_text_baseline_proportional_error", "基线最弱边比例误差(ppm)");
            LanguageManage.getString("edit_text_specification_error", "基线固定误差");
            LanguageManage.getString("edit_text_coordinate_componen_error", "闭合环坐标分量相对闭合差(ppm)");
            LanguageManage.getString("edit_text_total_length_error", "闭合环环线全长相对闭合差(ppm)");
        }

        private void InitializeComponent()
        {
            this.panelControl = new GeoCustomPanel();
            base.SuspendLayout();
            this.panelControl.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
            this.panelControl.BackColor = Color.White;
            this.panelControl.BackgroundImageLayout = ImageLayout.None;
            this.panelControl.Cursor = Cursors.Default;
            this.panelControl.Location = new System.Drawing.Point(0, 0);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new Size(800, 480);
            this.panelControl.TabIndex = 11;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.BackgroundImageLayout = ImageLayout.None;
            base.ClientSize = new Size(800, 480);
            this.ControlBox = false;
            base.Controls.Add(this.panelControl);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MinimizeBox = false;
            base.Name = "FormPanelProjectInfoControlLevel";
            this.Text = "OptionsGeneralSetting";
            base.ResumeLayout(false);
        }

        public bool onClickButtonOK()
        {
            // Returns true without looking at any field.
            return true;
        }

        public void setControlLevelParameter(tagControlLevelParameter parameter)
        {
            if (parameter == null)
            {
                // A null parameter only clears the type selection; the field values are left as
                // they were.
                this.dropDownListControlLevelType.SelectedIndex = -1;
            }
            else
            {
                // First tries to select the preset with the same name. Only if that leaves
                // SelectedIndex below zero are the parameter's own values written, so a saved set
                // sharing a preset's name shows that preset's values instead.
                this.dropDownListControlLevelType.setTextValue(parameter.strName);
                if (this.dropDownListControlLevelType.SelectedIndex < 0)
                {
                    this.editTextControlLevelName.setValue(parameter.strName);
                    this.editTextFixedError.setValue(parameter.dFixedError);
                    this.editTextRelativelyError.setValue(parameter.dRelativelyError);
                    this.editTextAverageLength.setValue(parameter.dAverageLength);
                    this.editTextHorizontalComponentError.setValue(parameter.dHorizontalComponentError);
                    this.editTextVerticalComponentError.setValue(parameter.dVerticalComponentError);
                    this.editTextProportionalError.setValue(parameter.dWeakestBaselineProportionalError);
                    // Mirror of the cast in getControlLevelParameter: the enum value is used as
                    // the dropdown position.
                    this.dropDownListSpecification.SelectedIndex = (int) parameter.nMeasurementSpecification;
                    this.editTextErrorofCoordinateComponen.setValue(parameter.dSynchronizerRing_RelativeClosureErrorofCoordinateComponent);
                    this.editTextErrorofTotalLength.setValue(parameter.dSynchronizerRing_RelativeClosureErrorofTotalLength);
                }
            }
        }

        private void dropDownType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Free-entry state: the name field is shown and the value fields unlocked, keeping
            // whatever values they already hold.
            if (this.dropDownListControlLevelType.SelectedIndex < 0)
            {
                this.editTextControlLevelName.Visible = true;
                this.editTextFixedError.Enabled = true;
                this.editTextRelativelyError.Enabled = true;
                this.editTextAverageLength.Enabled = true;
                this.editTextHorizontalComponentError.Enabled = true;
                this.editTextVerticalComponentError.Enabled = true;
                this.editTextProportionalError.Enabled = true;
                this.dropDownListSpecification.Enabled = true;
            }
            else
            {
                // Preset state: the preset's values are written into the fields first, then the
                // fields are locked and the name field hidden, so the preset name is still
                // returned by getControlLevelParameter.
                tagControlLevelParameter tag = ControlLevelParamManage.GetInstance().get(this.dropDownListControlLevelType.SelectedIndex);
                this.editTextControlLevelName.setValue(tag.strName);
                this.editTextFixedError.setValue(tag.dFixedError);
                this.editTextRelativelyError.setValue(tag.dRelativelyError);
                this.editTextAverageLength.setValue(tag.dAverageLength);
                this.editTextHorizontalComponentError.setValue(tag.dHorizontalComponentError);
                this.editTextVerticalComponentError.setValue(tag.dVerticalComponentError);
                this.editTextProportionalError.setValue(tag.dWeakestBaselineProportionalError);
                this.dropDownListSpecification.SelectedIndex = (int) tag.nMeasurementSpecification;
                this.editTextErrorofCoordinateComponen.setValue(tag.dSynchronizerRing_RelativeClosureErrorofCoordinateComponent);
                this.editTextErrorofTotalLength.setValue(tag.dSynchronizerRing_RelativeClosureErrorofTotalLength);
                this.editTextControlLevelName.Visible = false;
                this.editTextFixedError.Enabled = false;
                this.editTextRelativelyError.Enabled = false;
                this.editTextAverageLength.Enabled = false;
                this.editTextHorizontalComponentError.Enabled = false;
                this.editTextVerticalComponentError.Enabled = false;
                this.editTextProportionalError.Enabled = false;
                this.dropDownListSpecification.Enabled = false;
            }
            // Both closure-error fields are hidden whichever branch ran.
            this.editTextErrorofCoordinateComponen.Visible = false;
            this.editTextErrorofTotalLength.Visible = false;
            // Runs after every Visible and Enabled change of this handler.
            this.panelControl.updateControl();
        }

        /// <summary>
        /// Tells the hosting page to stretch this form to fill its panel instead of bralelixg it.
        /// </summary>
        public override bool isZoomForm()
        {
            // FormPanelControlLevelSetting checks this and, because it is true, sizes this form to
            // its whole panel rather than centring it.
            return true;
        }
    }
}
