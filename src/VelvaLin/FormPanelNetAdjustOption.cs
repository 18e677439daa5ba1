/*
 * Edits a network-adjustment configuration through controls built in code. The caller loads an
 * existing Static_NetAdjustConfig into the controls with setSolveOption, and the user edits them.
 * OK copies the control values into the form's own processOption and notifies the listener, after
 * which getSolveOption hands that object back. Cancel only notifies the listener. The significance
 * level is stored as a fraction but shown as a percentage. Picking a preset in the level drop-down
 * fills the percentage box and locks it, while having no preset selected leaves the box editable.
 */
using System.Windows.Forms;
using geo.basic.widget;
using Norrarix.Common;
using System;

namespace VelvaLin
{
    /// <summary>
    /// 网平差选项对话框
    /// </summary>
    public partial class FormPanelNetAdjustOption : GeoFormPanel
    {
        private geo.basic.widget.GeoEditText editTextNumOfIteration;
        private geo.basic.widget.GeoDropDownList dropDawnListFreeAjustType;
        private geo.basic.widget.GeoDropDownList dropDawnListHeightFitMod;
        private geo.basic.widget.GeoDropDownList dropDawnListSignificaceLevel;
        private geo.basic.widget.GeoEditText editTextSignificaceLevel;
        private geo.basic.widget.GeoEditText editTextBSStdLoef;

        /// <summary>
        /// Holds the result of OK. setSolveOption does not write here, so until OK runs this keeps
        /// the values of a freshly constructed config.
        /// </summary>
        private Static_NetAdjustConfig processOption = new Static_NetAdjustConfig();

        public FormPanelNetAdjustOption()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it clears and fills panelControl, which is
            // created there.
            initControl();
        }

        /// <summary>
        /// Loads a config into the controls only. FreeAjustType and the HeightFitMod enum value are
        /// used directly as drop-down indices, so they must match the item order built in
        /// initControl.
        /// </summary>
        public void setSolveOption(Static_NetAdjustConfig option)
        {
            editTextNumOfIteration.setValue(option.NumOfIteration);
            dropDawnListFreeAjustType.SelectedIndex = option.FreeAjustType;
            dropDawnListHeightFitMod.SelectedIndex = (int)option.HeightFitMod;
            // Converts the stored fraction to the percent shown, e.g. 0.954 becomes 95.4.
            editTextSignificaceLevel.setValue(option.SignificaceLevel * 100.0);
            // Matches the three presets with a 0.0001 tolerance, so a stored value like 0.9540001
            // still selects one. For example, 0.954 gives index 1, while 0.9 matches none and
            // clears the selection.
            if (System.Math.Abs(option.SignificaceLevel - 0.683) < 0.0001)
            {
                dropDawnListSignificaceLevel.SelectedIndex = 0;
            }
            else if (System.Math.Abs(option.SignificaceLevel - 0.954) < 0.0001)
            {
                dropDawnListSignificaceLevel.SelectedIndex = 1;
            }
            else if (System.Math.Abs(option.SignificaceLevel - 0.997) < 0.0001)
            {
                dropDawnListSignificaceLevel.SelectedIndex = 2;
            }
            else
            {
                // With no preset selected, the percentage written into the box above stays as the
                // custom value.
                dropDawnListSignificaceLevel.SelectedIndex = -1;
            }
            editTextBSStdLoef.setValue(option.BSStdLoef);
        }

        /// <summary>
        /// Returns the same instance on every call, so a later OK changes what earlier callers
        /// hold.
        /// </summary>
        public Static_NetAdjustConfig getSolveOption()
        {
            return processOption;
        }

        public override void initLanguageString()
        {
            // Each call passes a key with its default text; the returned strings are not used
            // here.
            LanguageManage.getString("string_net_adjust_setting", "平差设置");
            LanguageManage.getString("edit_text_num_of_iteration", "最大迭代次数");
            LanguageManage.getString("edit_text_free_ajust_type", "自由网平差类型");
            LanguageManage.getString("string_free_ajust_type_0", "固定任意一点");
            LanguageManage.getString("string_free_ajust_type_1", "秩亏自由网");
            LanguageManage.getString("string_significace_level", "精度置信水平");
            LanguageManage.getString("string_Degree_of_freedom", "自由度");
            LanguageManage.getString("string_bs_std_loef", "比例因子");
            LanguageManage.getString("string_chi_square_check", "卡方检验");


            LanguageManage.getString("string_prompt_significace_level_error", "精度置信水平必须小于100%！");
        }

        private void initControl()
        {
            // Clears the panel first so that rebuilding it does not stack new controls on old
            // ones.
            panelControl.Controls.Clear();
            editTextNumOfIteration = new GeoEditText(getString("edit_text_num_of_iteration"));
            dropDawnListFreeAjustType = new GeoDropDownList(getString("edit_text_free_ajust_type"));
            // The item order defines the index that setSolveOption and buttonOk_Click treat as
            // FreeAjustType.
            dropDawnListFreeAjustType.addItem(getString("string_free_ajust_type_0"), 0);
            dropDawnListFreeAjustType.addItem(getString("string_free_ajust_type_1"), 1);
            dropDawnListFreeAjustType.setDefaltSelect(0);

            dropDawnListHeightFitMod = new GeoDropDownList(getString("edit_text_height_fitting_mode"));
            // Each item's position, not its label key, is what gets cast to and from HFixEnum.
            dropDawnListHeightFitMod.addItem(getString("string_nihe_mode_3"), 0);
            dropDawnListHeightFitMod.addItem(getString("string_nihe_mode_5"), 1);
            dropDawnListHeightFitMod.addItem(getString("string_nihe_mode_1"), 2);
            dropDawnListHeightFitMod.addItem(getString("string_nihe_mode_2"), 3);
            dropDawnListHeightFitMod.setDefaltSelect(0);

            dropDawnListSignificaceLevel = new GeoDropDownList(
                string.Format("{0}(%)", getString("string_significace_level")));
            dropDawnListSignificaceLevel.addItem("1 sigma", 0);
            dropDawnListSignificaceLevel.addItem("2 sigma", 1);
            dropDawnListSignificaceLevel.addItem("3 sigma", 2);
            dropDawnListSignificaceLevel.addItem(getString("string_use_defalut"), -1);
            dropDawnListSignificaceLevel.setDefaltSelect(-1);
            // The caption is empty because the box sits under the level drop-down, whose caption
            // already carries the (%) unit.
            editTextSignificaceLevel = new GeoEditText("");
            editTextBSStdLoef = new GeoEditText(getString("string_BS_std_loef"));

            panelControl.Controls.Add(new GeoImgTitileLabel(getString("string_net_adjust_setting")));
            panelControl.Controls.Add(editTextNumOfIteration);
            panelControl.Controls.Add(dropDawnListFreeAjustType);
            panelControl.Controls.Add(dropDawnListHeightFitMod);
            panelControl.Controls.Add(new GeoImgTitileLabel(getString("string_chi_square_check")));
            panelControl.Controls.Add(dropDawnListSignificaceLevel);
            panelControl.Controls.Add(editTextSignificaceLevel);
            panelControl.Controls.Add(editTextBSStdLoef);

            // The handler is hooked after setDefaltSelect, so the default selection made above
            // does not run it.
            dropDawnListSignificaceLevel.SelectedIndexChanged += new System.EventHandler(dropDawnListSignificaceLevel_SelectedIndexChanged);
            panelControl.updateControl();
        }



        public override eMainMenuType getFormType()
        {
            return eMainMenuType.FUNCTION_TYPE_NET_ADJUST_SETTING;
        }

        public override bool isZoomForm()
        {
            return true;
        }

        private void buttonOk_Click(object sender, System.EventArgs e)
        {
            // Values are read straight from the controls, and the level is turned back from
            // percent into a fraction, e.g. 99.7 becomes 0.997.
            processOption.NumOfIteration = editTextNumOfIteration.getIntValue();
            processOption.FreeAjustType = dropDawnListFreeAjustType.SelectedIndex;
            processOption.HeightFitMod = (HFixEnum)dropDawnListHeightFitMod.SelectedIndex;
            processOption.SignificaceLevel = editTextSignificaceLevel.getDoubleValue() * 0.01;
            processOption.BSStdLoef = editTextBSStdLoef.getDoubleValue();
            // A fraction of 1.0 or more (100% or above) is rejected and the listener is not
            // notified, so the dialog stays open for correction.
            if (processOption.SignificaceLevel >= 1.0)
            {
                GeoMessageBox.Show(getString("string_prompt_significace_level_error"), System.Windows.Forms.MessageBoxButtons.AbortRetryIgnore);
                return;
            }
            if (mControlFormListener != null)
            {
                mControlFormListener.OnCilckCallBack(this, eMainMenuType.BUTTON_OK);
            }
        }

        /// <summary>
        /// With no preset selected, the percentage box becomes editable for a custom value. Presets
        /// 0, 1 and 2 fill it with 68.3, 95.4 or 99.7 and lock it, and buttonOk_Click then reads
        /// that locked text.
        /// </summary>
        private void dropDawnListSignificaceLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (dropDawnListSignificaceLevel.SelectedIndex < 0)
            {
                editTextSignificaceLevel.Enabled = true;
                return;
            }
            if (dropDawnListSignificaceLevel.SelectedIndex == 0)
            {
                editTextSignificaceLevel.setValue(68.3);
            }
            else if (dropDawnListSignificaceLevel.SelectedIndex == 1)
            {
                editTextSignificaceLevel.setValue(95.4);
            }
            else if (dropDawnListSignificaceLevel.SelectedIndex == 2)
            {
                editTextSignificaceLevel.setValue(99.7);
            }
            editTextSignificaceLevel.Enabled = false;
        }

        /// <summary>
        /// Leaves processOption untouched; only the listener is told to close.
        /// </summary>
        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            if (mControlFormListener != null)
            {
                mControlFormListener.OnCilckCallBack(this, eMainMenuType.BUTTON_CLOSE);
            }
        }

    }
}
