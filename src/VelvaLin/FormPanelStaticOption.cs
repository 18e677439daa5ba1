/*
 * Edits the options for static baseline solving: solve mode, ephemeris type, elevation cutoff,
 * epoch settings, reference satellites, ratio and RMS limits, troposphere and ionosphere models,
 * weather values and which satellite systems to use. setSolveOption copies a Static_ProcessOption
 * into the controls. Apply copies the controls back into the panel's own option object, records
 * the chosen apply mode and notifies the form listener with BUTTON_OK; the caller then reads both
 * through getSolveOption and getApplyMode. Default reloads the controls from a newly constructed
 * option object without changing the stored one, and Cancel only reports BUTTON_CLOSE. The
 * controls are built in code after the designer layout and placed in two GeoCustomPanel columns.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using geo.basic.widget;
using Norrarix.Common;


namespace VelvaLin
{
    public class FormPanelStaticOption : GeoFormPanel
    {
        /// <summary>
        /// Set only by buttonApply_Click from the apply list. Until the first Apply it holds the
        /// enum's default value, whatever setApplyMode selected.
        /// </summary>
        private eApplyMode mApplyMode;
        private GeoDropDownList dropDawnListSolveMode;
        private GeoDropDownList dropDawnListEphType;
        private GeoDropDown dropDawnEleCutOff;
        private GeoDropDown dropDawnEpochInterval;
        private GeoDropDown dropDawnLeastEpoches;
        private GeoDropDown dropDawnPeriodTime;
        private GeoDropDown dropDawnLcModeDistance;
        private GeoDropDownList dropDawnListRefGPSSat;
        private GeoDropDownList dropDawnListRefGLOSat;
        private GeoDropDownList dropDawnListRefCMPSat;
        private GeoDropDownList dropDawnListRefGALSat;
        private GeoDropDownList dropDawnListTropModel;
        private GeoDropDownList dropDawnListIonModel;
        private GeoEditText editTextAirPressure;
        private GeoEditText editTextTemperature;
        private GeoEditText editTextRelativeHumidity;
        private GeoEditText editTextLimitedRatio;
        private GeoEditText editTextLimitedRms;
        private GeoCheckButton checkButtonGPS;
        private GeoCheckButton checkButtonBDS;
        private GeoCheckButton checkButtonGLO;
        private GeoCheckButton checkButtonGAL;
        private GeoDropDownList dropDownListApply;
        private IContainer components;
        private GeoCustomPanel panelControlLeft;
        private GeoCustomPanel panelControlRight;
        private GeoCancelButton buttonDefalut;
        private GeoButton buttonApply;
        private GeoCancelButton buttonCancel;
        /// <summary>
        /// Kept for the panel's lifetime, and getSolveOption returns this same object. It changes
        /// only on Apply, not in setSolveOption or Default, so it always reflects the last applied
        /// values.
        /// </summary>
        private Static_ProcessOption processOption = new Static_ProcessOption();

        public FormPanelStaticOption()
        {
            // Must come first, because initControlBasic and initControlRight fill panelControlLeft
            // and panelControlRight, which are created there.
            InitializeComponent();
            
            initControlBasic();
            initControlRight();
        }

        /// set value to panel
        public void setSolveOption(Static_ProcessOption option)
        {
            // Choice lists are set by position, so each option value must match the order in which
            // items were added in initControlBasic and initControlRight. Typed values go through
            // setValue. The passed object is only read here, not kept.
            dropDawnListSolveMode   .SelectedIndex = option.SolveMode;
            dropDawnEleCutOff       .setValue(option.EleCutOff);
            dropDawnEpochInterval   .setValue(option.interval);
            dropDawnLeastEpoches    .setValue(option.LeastEpoches);
            editTextLimitedRatio    .setValue(option.LimitedRatio);
            editTextLimitedRms      .setValue(option.LimitedRms);
                                    
            dropDawnListEphType     .SelectedIndex = option.EphType;
            
            checkButtonGPS          .Checked = option.SatelliteSystem.bIsUseGPS;
            checkButtonBDS          .Checked = option.SatelliteSystem.bIsUseBDS;
            checkButtonGAL          .Checked = option.SatelliteSystem.bIsUseGalileo;
            checkButtonGLO          .Checked = option.SatelliteSystem.bIsUseGlonass;

            dropDawnListTropModel   .SelectedIndex = option.TropModel;
            dropDawnListIonModel    .SelectedIndex = option.IonModel;

            dropDawnLcModeDistance  .setValue(option.LcModeDistance);

            // Reference satellites are stored as item ids. Auto is -1 and satellite n has id n, so
            // 5 means satellite 5.
            dropDawnListRefGPSSat   .SelectedIndex = option.RefGPSSat;
            dropDawnListRefGLOSat   .SelectedIndex = option.RefGLOSat;
            dropDawnListRefCMPSat   .SelectedIndex = option.RefCMPSat;
            dropDawnListRefGALSat   .SelectedIndex = option.RefGALSat;
            // PeriodTime is kept in seconds and shown in hours, so 7200 displays as 2, matching
            // the hour items 1, 2, 4 and 6.
            dropDawnPeriodTime      .setValue(option.PeriodTime/3600d);

            editTextAirPressure     .setValue(option.dWeather_AirPressure);
            editTextTemperature     .setValue(option.dWeather_Temperature);
            editTextRelativeHumidity.setValue(option.dWeather_RelativeHumidity);
        }

        /// get value from panel
        public Static_ProcessOption getSolveOption()
        {
            return processOption;
        }

        /// Enable mode
        public void setEnableMode(bool bEnable)
        {
            // Only the apply-mode list is affected; every other control stays editable.
            dropDownListApply.Enabled = bEnable;
        }

        /// Set Apply mode
        public void setApplyMode(eApplyMode applyMode)
        {
            // The fourth choice, apply to current baseline, exists only after MODE_CUR has been
            // requested once. The size check stops repeated calls from adding it twice, and
            // nothing removes it afterwards.
            if (applyMode == eApplyMode.MODE_CUR && dropDownListApply.size() < 4)
            {
                dropDownListApply.addItem(getString("string_apply_to_cur_baseline"), 3);
            }

            // The enum's integer value is used directly as a list position. MODE_CUR must
            // therefore map to 3, the position of the item added above, and the other modes to 0
            // to 2.
            dropDownListApply.SelectedIndex = (int)applyMode;
        }

        public eApplyMode getApplyMode()
        {
            // Returns the mode captured on the last Apply, not the current list selection.
            return mApplyMode;
        }

        /// initialize string resource
        public override void initLanguageString()
        {
            // Pairs each resource key used by the init methods with its fallback text; the keys
            // must match those passed to getString below.
            LanguageManage.getString("edit_text_solve_mode",                    "解算模式");
            LanguageManage.getString("edit_text_eph_type",                      "星历类型");

            LanguageManage.getString("string_eph_type_0",                       "广播星历");
            LanguageManage.getString("string_eph_type_1",                       "精密星历");
            LanguageManage.getString("edit_text_ele_cut_off",                   "高度截止角");
            LanguageManage.getString("edit_text_epoch_interval",                "历元间隔");
            LanguageManage.getString("edit_text_least_epoches",                 "最少历元数");
            LanguageManage.getString("edit_text_period_time",                   "分时段计算时间间隔(h)");
            LanguageManage.getString("edit_text_lc_mode_distance",              "IonFree解算基线长(m)");
            LanguageManage.getString("edit_text_ref_sat",                       "参考卫星");

            LanguageManage.getString("edit_text_limited_ratio",                 "Ratio限制");
            LanguageManage.getString("edit_text_limited_rms",                   "Rms限制");

            LanguageManage.getString("string_qualified_solution",               "合格解设置");

            LanguageManage.getString("edit_text_trop_model",                    "对流层模型");
            LanguageManage.getString("edit_text_ion_model",                     "电离层模型");
            LanguageManage.getString("edit_text_air_pressure",                  "气压");
            LanguageManage.getString("edit_text_temperature",                   "温度");
            LanguageManage.getString("edit_text_relative_humidity",             "相对湿度");
            
            LanguageManage.getString("edit_text_config_apply",                  "参数应用");
            LanguageManage.getString("string_apply_to_all_baseline",            "应用到所有基线");
            LanguageManage.getString("string_apply_to_new_baseline",            "应用到新增基线");
            LanguageManage.getString("string_apply_to_unqualified_baseline",    "应用到不合格基线");
            LanguageManage.getString("string_apply_to_cur_baseline",            "应用到当前基线");

            LanguageManage.getString("string_model_settings",                   "模型设置");
            LanguageManage.getString("string_meteorological_parameters",        "气象参数");
            LanguageManage.getString("string_satellite_system_settings",        "卫星系统设置");
        }

        /// initialize basic option
        private void initControlBasic()
        {
            // Item ids 0 to 7 equal list positions. This matters because setSolveOption and
            // buttonApply_Click move SolveMode through SelectedIndex, so 2 means IonFree.
            dropDawnListSolveMode = new GeoDropDownList(getString("edit_text_solve_mode"));
            dropDawnListSolveMode.addItem("Auto",   0);
            dropDawnListSolveMode.addItem("L1",     1);
            dropDawnListSolveMode.addItem("IonFree",2);
            dropDawnListSolveMode.addItem("L2",     3);
            dropDawnListSolveMode.addItem("L1L2",   4);
            dropDawnListSolveMode.addItem("LN",     5);
            dropDawnListSolveMode.addItem("LW",     6);
            dropDawnListSolveMode.addItem("L5",     7);

            dropDawnListEphType = new GeoDropDownList(getString("edit_text_eph_type"));
            // Added without ids. EphType 0 is the string_eph_type_0 item and 1 is the
            // string_eph_type_1 item, by position.
            dropDawnListEphType.addItem(getString("string_eph_type_0"));
            dropDawnListEphType.addItem(getString("string_eph_type_1"));

            dropDawnEleCutOff = new GeoDropDown(getString("edit_text_ele_cut_off"));
            // Thirteen choices, 0 to 60 in steps of 5, read back with getDoubleValue.
            for (int i = 0; i <= 60; i+=5)
            {
                dropDawnEleCutOff.addItem(StringFunction.valueOf(i));
            }
            dropDawnEpochInterval = new GeoDropDown(getString("edit_text_epoch_interval"));
            dropDawnEpochInterval.addItem("1");
            dropDawnEpochInterval.addItem("2");
            dropDawnEpochInterval.addItem("5");
            dropDawnEpochInterval.addItem("10");
            dropDawnEpochInterval.addItem("15");
            dropDawnEpochInterval.addItem("20");
            dropDawnEpochInterval.addItem("30");
            
                
            dropDawnLeastEpoches = new GeoDropDown(getString("edit_text_least_epoches"));
            dropDawnLeastEpoches.addItem("30");
            // Eleven choices: 30 first, then 60 to 600 in steps of 60.
            for (int i = 60; i <= 600; i += 60)
            {
                dropDawnLeastEpoches.addItem(StringFunction.valueOf(i));
            }
            // Entries are in hours; Apply multiplies the chosen number by 3600 to store seconds.
            dropDawnPeriodTime = new GeoDropDown(getString("edit_text_period_time"));
            dropDawnPeriodTime.addItem("1");
            dropDawnPeriodTime.addItem("2");
            dropDawnPeriodTime.addItem("4");
            dropDawnPeriodTime.addItem("6");

            dropDawnLcModeDistance = new GeoDropDown(getString("edit_text_lc_mode_distance"));
            dropDawnLcModeDistance.addItem("500");
            dropDawnLcModeDistance.addItem("1000");
            dropDawnLcModeDistance.addItem("2000");
            dropDawnLcModeDistance.addItem("3000");
            dropDawnLcModeDistance.addItem("5000");

            dropDawnListRefGPSSat = new GeoDropDownList(getString("edit_text_ref_sat") + "(GPS)");
            // Auto comes first with id -1, then satellite n with id n (GPS 1-32, GLONASS 1-24,
            // BDS 1-40, GAL 1-24).
            dropDawnListRefGPSSat.addItem(getString("string_auto"), -1);
            for (int i = 1; i <= 32; i++)
            {
                dropDawnListRefGPSSat.addItem(StringFunction.valueOf(i), i);
            }

            dropDawnListRefGLOSat = new GeoDropDownList(getString("edit_text_ref_sat") + "(GLONASS)");
            dropDawnListRefGLOSat.addItem(getString("string_auto"), -1);
            for (int i = 1; i <= 24; i++)
            {
                dropDawnListRefGLOSat.addItem(StringFunction.valueOf(i), i);
            }

            dropDawnListRefCMPSat = new GeoDropDownList(getString("edit_text_ref_sat") + "(BDS)");
            dropDawnListRefCMPSat.addItem(getString("string_auto"), -1);
            for (int i = 1; i <= 40; i++)
            {
                dropDawnListRefCMPSat.addItem(StringFunction.valueOf(i), i);
            }

            dropDawnListRefGALSat = new GeoDropDownList(getString("edit_text_ref_sat") + "(GAL)");
            dropDawnListRefGALSat.addItem(getString("string_auto"), -1);
            for (int i = 1; i <= 24; i++)
            {
                dropDawnListRefGALSat.addItem(StringFunction.valueOf(i), i);
            }

            editTextLimitedRatio = new GeoEditText(getString("edit_text_limited_ratio"));
            editTextLimitedRms = new GeoEditText(getString("edit_text_limited_rms"));

            // Clearing first leaves the panel holding exactly the controls added below, in this
            // order. Title labels separate the basic group from the qualified-solution limits.
            panelControlLeft.Controls.Clear();
            panelControlLeft.Controls.Add(new GeoImgTitileLabel(getString("string_menu_project_info_basic")));
            panelControlLeft.Controls.Add(dropDawnListSolveMode);
            panelControlLeft.Controls.Add(dropDawnListEphType);
            panelControlLeft.Controls.Add(dropDawnEleCutOff);
            panelControlLeft.Controls.Add(dropDawnEpochInterval);
            panelControlLeft.Controls.Add(dropDawnLeastEpoches);
            panelControlLeft.Controls.Add(dropDawnPeriodTime);
            panelControlLeft.Controls.Add(dropDawnLcModeDistance);
            panelControlLeft.Controls.Add(dropDawnListRefGPSSat);
            panelControlLeft.Controls.Add(dropDawnListRefGLOSat);
            panelControlLeft.Controls.Add(dropDawnListRefCMPSat);
            panelControlLeft.Controls.Add(dropDawnListRefGALSat);

            panelControlLeft.Controls.Add(new GeoImgTitileLabel(getString("string_qualified_solution")));
            panelControlLeft.Controls.Add(editTextLimitedRatio);
            panelControlLeft.Controls.Add(editTextLimitedRms);

            panelControlLeft.updateControl();
        }

        /// initialize right options
        private void initControlRight()
        {
            // Ids equal positions, Hopfield 0 and Saatamoinen 1, Klobuchar 0 and None 1. These are
            // the values TropModel and IonModel hold.
            dropDawnListTropModel = new GeoDropDownList(getString("edit_text_trop_model"));
            dropDawnListTropModel.addItem("Hopfield",       0);
            dropDawnListTropModel.addItem("Saatamoinen",    1);

            dropDawnListIonModel = new GeoDropDownList(getString("edit_text_ion_model"));
            dropDawnListIonModel.addItem("Klobuchar",   0);
            dropDawnListIonModel.addItem("None",        1);


            editTextAirPressure = new GeoEditText(getString("edit_text_air_pressure"));
            editTextTemperature = new GeoEditText(getString("edit_text_temperature"));
            editTextRelativeHumidity = new GeoEditText(getString("edit_text_relative_humidity"));

            // All four systems start checked until setSolveOption overrides them.
            checkButtonGPS = new GeoCheckButton("GPS", true);
            checkButtonBDS = new GeoCheckButton("BDS", true);
            checkButtonGLO = new GeoCheckButton("Glonass", true);
            checkButtonGAL = new GeoCheckButton("Gal", true);
            
            
            dropDownListApply = new GeoDropDownList(getString("edit_text_config_apply"));
            // Clearing makes the list start with exactly the three items, ids 0 to 2, that
            // setApplyMode's size check counts on.
            dropDownListApply.clear();
            dropDownListApply.addItem(getString("string_apply_to_all_baseline"),        0);
            dropDownListApply.addItem(getString("string_apply_to_new_baseline"),        1);
            dropDownListApply.addItem(getString("string_apply_to_unqualified_baseline"),2);

            panelControlRight.Controls.Clear();
            panelControlRight.Controls.Add(new GeoImgTitileLabel(getString("string_model_settings")));
            panelControlRight.Controls.Add(dropDawnListTropModel);
            panelControlRight.Controls.Add(dropDawnListIonModel);

            panelControlRight.Controls.Add(new GeoImgTitileLabel(getString("string_meteorological_parameters")));
            panelControlRight.Controls.Add(editTextAirPressure);
            panelControlRight.Controls.Add(editTextTemperature);
            panelControlRight.Controls.Add(editTextRelativeHumidity);

            panelControlRight.Controls.Add(new GeoImgTitileLabel(getString("string_satellite_system_settings")));
            panelControlRight.Controls.Add(checkButtonGPS);
            panelControlRight.Controls.Add(checkButtonBDS);
            panelControlRight.Controls.Add(checkButtonGLO);
            panelControlRight.Controls.Add(checkButtonGAL);

            panelControlRight.Controls.Add(new GeoImgTitileLabel(getString("edit_text_config_apply")));
            panelControlRight.Controls.Add(dropDownListApply);
            
            panelControlRight.updateControl();
        }

        /// Get Form Type.
        public override eMainMenuType getFormType()
        {
            return eMainMenuType.FUNCTION_TYPE_STATIC_SLOVE_SETTING;
        }

        /// determine if this form need try to determine the layout
        public override bool isZoomForm()
        {
            return true;
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            // The list position is cast straight to eApplyMode, the reverse of the cast in
            // setApplyMode.
            mApplyMode = (eApplyMode)dropDownListApply.SelectedIndex;

            // Each field is overwritten from its control. Choice lists are read by position, and
            // typed drop-downs and edit texts are read as numbers.
            processOption.SolveMode     = dropDawnListSolveMode.SelectedIndex;
            processOption.EleCutOff     = dropDawnEleCutOff.getDoubleValue();
            processOption.interval      = dropDawnEpochInterval.getIntValue();
            processOption.LeastEpoches  = dropDawnLeastEpoches.getIntValue();

            processOption.LimitedRatio  = editTextLimitedRatio.getDoubleValue();
            processOption.LimitedRms    = editTextLimitedRms.getDoubleValue();

            processOption.EphType       = dropDawnListEphType.SelectedIndex;

            
            processOption.SatelliteSystem.bIsUseGPS     = checkButtonGPS.Checked;
            processOption.SatelliteSystem.bIsUseBDS     = checkButtonBDS.Checked;
            processOption.SatelliteSystem.bIsUseGalileo = checkButtonGAL.Checked;
            processOption.SatelliteSystem.bIsUseGlonass = checkButtonGLO.Checked;
                    
            processOption.TropModel     = dropDawnListTropModel.SelectedIndex;
            processOption.IonModel      = dropDawnListIonModel.SelectedIndex;

            processOption.LcModeDistance= dropDawnLcModeDistance.getDoubleValue();

            // Stored as item ids, so Auto is -1.
            processOption.RefGPSSat     = dropDawnListRefGPSSat.SelectedIndex;
            processOption.RefGLOSat     = dropDawnListRefGLOSat.SelectedIndex;
            processOption.RefCMPSat     = dropDawnListRefCMPSat.SelectedIndex;
            processOption.RefGALSat     = dropDawnListRefGALSat.SelectedIndex;
            // Hours back to seconds, so choosing 4 stores 14400.
            processOption.PeriodTime    = dropDawnPeriodTime.getIntValue() * 3600;

            processOption.dWeather_AirPressure      = editTextAirPressure.getDoubleValue();
            processOption.dWeather_Temperature      = editTextTemperature.getDoubleValue();
            processOption.dWeather_RelativeHumidity = editTextRelativeHumidity.getDoubleValue();
            
            // The listener is notified only after the option object and mApplyMode are both
            // complete, so it can read them through the getters at once.
            if (mControlFormListener != null)
            {
                mControlFormListener.OnCilckCallBack(this, eMainMenuType.BUTTON_OK);
            }
        }

        private void buttonDefalut_Click(object sender, EventArgs e)
        {
            // Only the controls change. processOption keeps its values until Apply is pressed, so
            // leaving with Cancel afterwards keeps the last applied options.
            setSolveOption(new Static_ProcessOption());
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Leaves processOption and mApplyMode untouched, so the caller still sees the last
            // applied values.
            if (mControlFormListener != null)
            {
                mControlFormListener.OnCilckCallBack(this, eMainMenuType.BUTTON_CLOSE);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out two 460-wide columns at x 20 and x 500 in a 980 by 640 client area. Default,
        /// Cancel and Apply sit at x 610, 730 and 850 along the bottom right, anchored so they
        /// follow resizing.
        /// </summary>
        private void InitializeComponent()
        {
            panelControlLeft = new GeoCustomPanel();
            panelControlRight = new GeoCustomPanel();
            buttonDefalut = new GeoCancelButton();
            buttonApply = new GeoButton();
            buttonCancel = new GeoCancelButton();
            SuspendLayout();

            panelControlLeft.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            panelControlLeft.BackColor = Color.White;
            panelControlLeft.BackgroundImageLayout = ImageLayout.None;
            panelControlLeft.Cursor = Cursors.Default;
            panelControlLeft.Location = new Point(20, 10);
            panelControlLeft.Name = "panelControlLeft";
            panelControlLeft.Size = new Size(460, 620);
            panelControlLeft.TabIndex = 2;

            panelControlRight.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            panelControlRight.BackColor = Color.White;
            panelControlRight.BackgroundImageLayout = ImageLayout.None;
            panelControlRight.Cursor = Cursors.Default;
            panelControlRight.Location = new Point(500, 10);
            panelControlRight.Name = "panelControlRight";
            panelControlRight.Size = new Size(460, 560);
            panelControlRight.TabIndex = 2;

            buttonDefalut.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonDefalut.BorderColor = Color.Black;
            buttonDefalut.BorderSize = 1;
            buttonDefalut.ForeTextColor = Color.Black;
            buttonDefalut.Location = new Point(610, 580);
            buttonDefalut.Name = "buttonDefalut";
            buttonDefalut.Size = new Size(100, 40);
            buttonDefalut.TabIndex = 3;
            buttonDefalut.Text = "默认值";
            buttonDefalut.Click += new EventHandler(buttonDefalut_Click);

            buttonApply.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonApply.BorderColor = Color.FromArgb(31, 80, 219);
            buttonApply.BorderSize = 1;
            buttonApply.ForeTextColor = Color.FromArgb(31, 80, 219);
            buttonApply.Location = new Point(850, 580);
            buttonApply.Name = "buttonApply";
            buttonApply.Size = new Size(100, 40);
            buttonApply.TabIndex = 3;
            buttonApply.Text = "应用";
            buttonApply.Click += new EventHandler(buttonApply_Click);

            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.BorderColor = Color.Black;
            buttonCancel.BorderSize = 1;
            buttonCancel.ForeTextColor = Color.Black;
            buttonCancel.Location = new Point(730, 580);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(100, 40);
            buttonCancel.TabIndex = 5;
            buttonCancel.Text = "取消";
            buttonCancel.Click += new EventHandler(buttonCancel_Click);

            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            BackgroundImageLayout = ImageLayout.None;
            ClientSize = new Size(980, 640);
            ControlBox = false;
            Controls.Add(buttonCancel);
            Controls.Add(buttonApply);
            Controls.Add(buttonDefalut);
            Controls.Add(panelControlRight);
            Controls.Add(panelControlLeft);
            FormBorderStyle = FormBorderStyle.None;
            MinimizeBox = false;
            Name = "FormPanelStaticOption";
            Text = "OptionsGeneralSetting";
            ResumeLayout(false);
        }
    }
}
