/*
 * Edits the calculation settings for a coordinate conversion: the conversion method, the
 * seven-parameter model, the plane correction model, the height fitting method, and the horizontal
 * and vertical precision limits. initControl builds the drop-downs and prefills the two limits
 * from the ConfigConvertParam singleton. setConvertCalculateParameter can then load a stored
 * parameter set into the controls. The conversion method drop-down decides which of the other
 * three drop-downs are visible. On OK the selections and limits are copied into the
 * mConvertCalculateParameter instance returned by GetConvertCalculateParameter, and the listener
 * gets BUTTON_OK; Cancel sends BUTTON_CLOSE and writes nothing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Norrarix.Common;
using geo.basic.Interface;
using geo.basic.widget;

namespace VelvaLin
{
    /// <summary>
    /// 控制点输入页面
    /// </summary>
    public class FormPanelTransformParameterOption : GeoFormPanel
    {
        /// <summary>
        /// Selects the conversion method. Its SelectedIndex drives the visibility switch and is
        /// saved as nConvertMode.
        /// </summary>
        private GeoDropDownList dropDownListConvertMode;
        private GeoDropDownList dropDownListHeightFittingMode;
        private GeoDropDownList dropDownListSevenParam;
        private GeoDropDownList dropDownListFourParam;
        /// <summary>
        /// Horizontal and vertical precision limits, read as doubles on OK.
        /// </summary>
        private GeoEditText editTextLimitH;
        private GeoEditText editTextLimitV;

        /// <summary>
        /// The output record. Only ButtonOK_Click writes it, and it is returned without copying.
        /// Before the first OK it holds whatever a new CoordinateSystem_ConvertCalculateParameter
        /// holds, even if setConvertCalculateParameter was called.
        /// </summary>
        private CoordinateSystem_ConvertCalculateParameter mConvertCalculateParameter = new CoordinateSystem_ConvertCalculateParameter();

        public FormPanelTransformParameterOption()
        {
            // InitializeComponent creates panelControl and the buttons, so it must run before
            // initControl fills the panel.
            InitializeComponent();

            initControl();
        }

        private void FormPanel_Load(object sender, EventArgs e)
        {
            // Button texts and click handlers are set at Load, and the texts replace the designer
            // defaults.
            ButtonOK.Text = getString("button_ok");
            ButtonCancle.Text = getString("button_cancle");

            ButtonCancle.Click += ButtonCancle_Click;
            ButtonOK.Click += ButtonOK_Click;
        }

        /// <summary>
        /// Each call passes a text key with its default text. The return values are not used.
        /// </summary>
        public override void initLanguageString()
        {

            LanguageManage.getString("edit_text_transform_mode", "坐标转换方法");
            LanguageManage.getString("string_transform_mode_0", "平面改正 + 高程拟合");
            LanguageManage.getString("string_transform_mode_1", "七参数 + 平面改正 + 高程改正");
            LanguageManage.getString("string_transform_mode_2", "七参数");
            LanguageManage.getString("string_transform_mode_3", "平面平差 + 垂直平差");

            LanguageManage.getString("edit_text_seven_parameter_mode", "七参数计算模型");

            LanguageManage.getString("edit_text_four_parameter_mode", "平面改正模型");
            LanguageManage.getString("string_four_par_type_0", "水平平差");
            LanguageManage.getString("string_four_par_type_1", "四参数");

            LanguageManage.getString("edit_text_height_fitting_mode", "高程拟合方法");
            LanguageManage.getString("string_nihe_mode_0", "加权平均");
            LanguageManage.getString("string_nihe_mode_1", "平面拟合");
            LanguageManage.getString("string_nihe_mode_2", "曲面拟合");
            LanguageManage.getString("string_nihe_mode_3", "自动判断");
            LanguageManage.getString("string_nihe_mode_4", "垂直平差");
            LanguageManage.getString("string_nihe_mode_5", "固定差改正");

            LanguageManage.getString("edit_text_limit_plane", "水平精度限制");
            LanguageManage.getString("edit_text_limit_height", "高程精度限制");
        }

        private void initControl()
        {
            // Clearing first leaves the panel with only the controls added below, in the order
            // added.
            this.panelControl.Controls.Clear();

            //文字
            this.dropDownListConvertMode = new GeoDropDownList(getString("edit_text_transform_mode"));
            // The display order differs from the numbering of the text keys, which follows the
            // enum values. SelectedIndex reads and writes the value given to addItem, not the
            // position, so the add order is free.
            dropDownListConvertMode.addItem(getString("string_transform_mode_0"), (int)eCoordinateSystem_PlaneCorrect_Type.Mode_Config_Plane);
            dropDownListConvertMode.addItem(getString("string_transform_mode_3"), (int)eCoordinateSystem_PlaneCorrect_Type.Mode_Config_Plane_Adj_PlaneVertical);
            dropDownListConvertMode.addItem(getString("string_transform_mode_1"), (int)eCoordinateSystem_PlaneCorrect_Type.Mode_Config_SevenParameters);
            dropDownListConvertMode.addItem(getString("string_transform_mode_2"), (int)eCoordinateSystem_PlaneCorrect_Type.Mode_Config_SevenParameters_Only);
            panelControl.Controls.Add(this.dropDownListConvertMode);

            this.dropDownListSevenParam = new GeoDropDownList(getString("edit_text_seven_parameter_mode"));
            // Same rule: the item value is saved as nMode_SevenPar.
            dropDownListSevenParam.addItem(getString("string_seven_parameter_mode_bursa"), (int)eCoordinateSystem_7Par_CalculateType.Mode_7Par_Burse_DirBasic);
            dropDownListSevenParam.addItem(getString("string_seven_parameter_mode_bursa_arithmetic"), (int)eCoordinateSystem_7Par_CalculateType.Mode_7Par_Burse_Avg);
            dropDownListSevenParam.addItem(getString("string_seven_parameter_mode_helmert"), (int)eCoordinateSystem_7Par_CalculateType.Mode_7Par_SpaceHelmert);
            panelControl.Controls.Add(this.dropDownListSevenParam);

            this.dropDownListFourParam = new GeoDropDownList(getString("edit_text_four_parameter_mode"));
            // Same rule: the item value is saved as nMode_FourPar.
            dropDownListFourParam.addItem(getString("string_four_par_type_0"), (int)eCoordinateSystem_4Par_Type.Mode_4Par_Plane_Only);
            dropDownListFourParam.addItem(getString("string_four_par_type_1"), (int)eCoordinateSystem_4Par_Type.Mode_4Par_Plane);
            panelControl.Controls.Add(this.dropDownListFourParam);

            this.dropDownListHeightFittingMode = new GeoDropDownList(getString("edit_text_height_fitting_mode"));
            // Same rule: the item value is saved as nHeightFittingMode; the automatic choice is
            // listed first.
            dropDownListHeightFittingMode.addItem(getString("string_nihe_mode_3"), (int)eCoordinateSystem_HeightCorrect_Type.FitMode_Auto);
            dropDownListHeightFittingMode.addItem(getString("string_nihe_mode_0"), (int)eCoordinateSystem_HeightCorrect_Type.FitMode_Inverted);
            dropDownListHeightFittingMode.addItem(getString("string_nihe_mode_1"), (int)eCoordinateSystem_HeightCorrect_Type.FitMode_Flat);
            dropDownListHeightFittingMode.addItem(getString("string_nihe_mode_2"), (int)eCoordinateSystem_HeightCorrect_Type.FitMode_Patch);
            dropDownListHeightFittingMode.addItem(getString("string_nihe_mode_4"), (int)eCoordinateSystem_HeightCorrect_Type.FitMode_Adj);
            panelControl.Controls.Add(this.dropDownListHeightFittingMode);

            editTextLimitH = new GeoEditText(getString("edit_text_limit_plane"));
            // The limits start from the global ConfigConvertParam values.
            // setConvertCalculateParameter overwrites them with the values of a given parameter
            // set.
            editTextLimitH.setValue(ConfigConvertParam.getInstance().dLimitH);
            panelControl.Controls.Add(this.editTextLimitH);

            editTextLimitV = new GeoEditText(getString("edit_text_limit_height"));
            editTextLimitV.setValue(ConfigConvertParam.getInstance().dLimitV);
            panelControl.Controls.Add(this.editTextLimitV);

            this.dropDownListConvertMode.SelectedIndexChanged += dropDownListConvertMode_SelectedIndexChanged;
            // The handler is called directly once, so the first visibility matches the first
            // selection without depending on a change event.
            dropDownListConvertMode_SelectedIndexChanged(this, EventArgs.Empty);
        }

        //设置数值
        public void setConvertCalculateParameter(CoordinateSystem_ConvertCalculateParameter parameter)
        {
            // The conversion method is set first, so a change event from it updates visibility
            // before the dependent lists are set. Hidden lists still receive their values.
            this.dropDownListConvertMode.SelectedIndex = parameter.nConvertMode;
            this.dropDownListSevenParam.SelectedIndex = parameter.nMode_SevenPar;
            this.dropDownListFourParam.SelectedIndex = parameter.nMode_FourPar;
            this.dropDownListHeightFittingMode.SelectedIndex = parameter.nHeightFittingMode;
            editTextLimitH.setValue(parameter.dLimitH);
            editTextLimitV.setValue(parameter.dLimitV);
        }

        //获取参数配置
        public CoordinateSystem_ConvertCalculateParameter GetConvertCalculateParameter()
        {
            // Returns the shared output record, which holds the values of the last OK.
            return this.mConvertCalculateParameter;
        }

        /// <summary>
        /// Visibility table: plane correction shows the plane model and height fitting lists; seven
        /// parameters with corrections shows all three; seven parameters only shows just the
        /// seven-parameter model; plane and vertical adjustment shows none. An index that matches
        /// no case leaves visibility as it was, but the layout is still refreshed.
        /// </summary>
        private void dropDownListConvertMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (dropDownListConvertMode.SelectedIndex) {
                case (int)eCoordinateSystem_PlaneCorrect_Type.Mode_Config_Plane: //平面改正模式
                    this.dropDownListSevenParam.Visible = false;
                    this.dropDownListFourParam.Visible = true;
                    this.dropDownListHeightFittingMode.Visible = true;
                    break;
                case (int)eCoordinateSystem_PlaneCorrect_Type.Mode_Config_SevenParameters://七参数 + 平面改正 + 高程拟合
                    this.dropDownListSevenParam.Visible = true;
                    this.dropDownListFourParam.Visible = true;
                    this.dropDownListHeightFittingMode.Visible = true;
                    break;
                case (int)eCoordinateSystem_PlaneCorrect_Type.Mode_Config_SevenParameters_Only://七参数
                    this.dropDownListSevenParam.Visible = true;
                    this.dropDownListFourParam.Visible = false;
                    this.dropDownListHeightFittingMode.Visible = false;
                    break;
                case (int)eCoordinateSystem_PlaneCorrect_Type.Mode_Config_Plane_Adj_PlaneVertical:
                    this.dropDownListSevenParam.Visible = false;
                    this.dropDownListFourParam.Visible = false;
                    this.dropDownListHeightFittingMode.Visible = false;
                    break;
            }
            // The panel is refreshed so it can lay out the controls that remain visible.
            this.panelControl.updateControl();
        }

        //设置导航界面样式
        public override eMainMenuType getFormType()
        {
            // Tells the host navigation that this is a configuration-settings page.
            return eMainMenuType.FUNCTION_TYPE_CONFIG_SETTING;
        }

        //该界面是否自动缩放
        public override bool isZoomForm()
        {
            return true;
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            // All four selections are saved, including those from lists hidden under the current
            // method, so a hidden model keeps the value it had.
            mConvertCalculateParameter.nConvertMode = dropDownListConvertMode.SelectedIndex;
            mConvertCalculateParameter.nMode_SevenPar = dropDownListSevenParam.SelectedIndex;
            mConvertCalculateParameter.nMode_FourPar = dropDownListFourParam.SelectedIndex;
            mConvertCalculateParameter.nHeightFittingMode = dropDownListHeightFittingMode.SelectedIndex;
            mConvertCalculateParameter.dLimitH = editTextLimitH.getDoubleValue();
            mConvertCalculateParameter.dLimitV = editTextLimitV.getDoubleValue();

            // The listener is told only after the record is filled, so a read in the BUTTON_OK
            // callback sees the new values.
            if (this.mControlFormListener != null) {
                this.mControlFormListener.OnCilckCallBack(this, eMainMenuType.BUTTON_OK);
            }
        }

        private void ButtonCancle_Click(object sender, EventArgs e)
        {
            // Cancel leaves mConvertCalculateParameter untouched.
            if (this.mControlFormListener != null) {
                this.mControlFormListener.OnCilckCallBack(this, eMainMenuType.BUTTON_CLOSE);
            }
        }

        private IContainer components = null;
        private GeoCustomPanel panelControl;
        private GeoCancelButton ButtonCancle;
        private GeoButton ButtonOK;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a borderless 500x360 form with the panel at (20,20), sized 460x280, and
        /// Cancel at (240,308) and OK at (360,308), both anchored bottom-right.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl = new GeoCustomPanel();
            this.ButtonCancle = new GeoCancelButton();
            this.ButtonOK = new GeoButton();
            this.SuspendLayout();

            this.panelControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelControl.BackColor = Color.White;
            this.panelControl.BackgroundImageLayout = ImageLayout.None;
            this.panelControl.Cursor = Cursors.Default;
            this.panelControl.Location = new Point(20, 20);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new Size(460, 280);
            this.panelControl.TabIndex = 11;

            this.ButtonCancle.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ButtonCancle.BorderColor = Color.Black;
            this.ButtonCancle.BorderSize = 1;
            this.ButtonCancle.ForeTextColor = Color.Black;
            this.ButtonCancle.Location = new Point(240, 308);
            this.ButtonCancle.Name = "ButtonCancle";
            this.ButtonCancle.Size = new Size(100, 40);
            this.ButtonCancle.TabIndex = 12;
            this.ButtonCancle.Text = "取消";

            this.ButtonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ButtonOK.BorderColor = Color.FromArgb(31, 80, 219);
            this.ButtonOK.BorderSize = 1;
            this.ButtonOK.ForeTextColor = Color.FromArgb(31, 80, 219);
            this.ButtonOK.Location = new Point(360, 308);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new Size(100, 40);
            this.ButtonOK.TabIndex = 13;
            this.ButtonOK.Text = "确定";

            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.BackgroundImageLayout = ImageLayout.None;
            this.ClientSize = new Size(500, 360);
            this.ControlBox = false;
            this.Controls.Add(this.ButtonCancle);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.panelControl);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "FormPanelTransformParameterOption";
            this.Text = "OptionsGeneralSetting";
            this.Load += new EventHandler(this.FormPanel_Load);
            this.ResumeLayout(false);
        }
    }
}
