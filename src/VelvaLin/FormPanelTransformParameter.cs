/*
 * Lets the user edit control points, compute transform parameters from them and view a report,
 * through three tabs that each show one embedded child panel. A single ControlPointManage is
 * shared with the data-list and map panels. One parameter set, seeded from ConfigConvertParam,
 * drives the calculation. OnCilckCallBack is the single entry for events: tab types switch the
 * shown panel, and add, import, export, settings and calculate requests run their actions. When a
 * file path is set, Close saves the points to that file and the parameters to ConfigConvertParam.
 */
using System;
using Norrarix.Common;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using geo.basic.widget;
using geo.basic.Interface;

namespace VelvaLin
{
    public class FormPanelTransformParameter : GeoFormPanel, IControlMenuButtonListener
    {
        /// <summary>
        /// Set after a calculation run that gets past the control-point check.
        /// </summary>
        private bool mbParmChange = false;
        /// <summary>
        /// Shared by reference with the data-list and map panels, so loaded or edited points show
        /// in both.
        /// </summary>
        private ControlPointManage mControlPointManage = new ControlPointManage();
        private FormPanelTransformParameterDataList mFormPanelTransformParameterDataList = null;
        private FormPanelTransformParameterMap mFormPanelTransformParameterMap = null;
        private FormPanelTransformParameterReport mFormPanelTransformParameterReport = null;
        GeoFormPanel mCurMainFrom = null;
        /// <summary>
        /// Replaced as a whole when the settings dialog is confirmed; it is written to
        /// ConfigConvertParam only on Close.
        /// </summary>
        private CoordinateSystem_ConvertCalculateParameter mConvertCalculateParameter = new CoordinateSystem_ConvertCalculateParameter();
        /// <summary>
        /// Empty until setFilePathName or the path constructor sets it; Close saves nothing while
        /// it is empty.
        /// </summary>
        private string mstrFilePathName = "";
        private System.ComponentModel.IContainer components = null;
        private Panel panelControl;
        private Panel panelTab;
        private Panel panelLine;
        public FormPanelTransformParameter()
        {
            InitializeComponent();

            // These six settings must be copied before initTab, because opening the data-list tab
            // there passes dLimitH and dLimitV to the new panel.
            this.mConvertCalculateParameter.nConvertMode = ConfigConvertParam.getInstance().nConvertMode;
            this.mConvertCalculateParameter.nMode_SevenPar = ConfigConvertParam.getInstance().nMode_SevenPar;
            this.mConvertCalculateParameter.nMode_FourPar = ConfigConvertParam.getInstance().nMode_FourPar;
             this.mConvertCalculateParameter.nHeightFittingMode = ConfigConvertParam.getInstance().nHeightFittingMode;
            this.mConvertCalculateParameter.dLimitH = ConfigConvertParam.getInstance().dLimitH;
            this.mConvertCalculateParameter.dLimitV = ConfigConvertParam.getInstance().dLimitV;
            initTab();
        }
        /// <summary>
        /// Same as the default constructor, except that it reads the control points from the given
        /// file first.
        /// </summary>
        public FormPanelTransformParameter(string strFilePathName)
        {
            InitializeComponent();
            mstrFilePathName = strFilePathName;
            this.mControlPointManage.ReadCotFile(mstrFilePathName);
            this.mConvertCalculateParameter.nConvertMode = ConfigConvertParam.getInstance().nConvertMode;
            this.mConvertCalculateParameter.nMode_SevenPar = ConfigConvertParam.getInstance().nMode_SevenPar;
            this.mConvertCalculateParameter.nMode_FourPar = ConfigConvertParam.getInstance().nMode_FourPar;
            this.mConvertCalculateParameter.nHeightFittingMode = ConfigConvertParam.getInstance().nHeightFittingMode;
            this.mConvertCalculateParameter.dLimitH = ConfigConvertParam.getInstance().dLimitH;
            this.mConvertCalculateParameter.dLimitV = ConfigConvertParam.getInstance().dLimitV;
            initTab();
        }
        /// <summary>
        /// Reloads the shared points from the file and refreshes the list if it exists; the map is
        /// not redrawn here.
        /// </summary>
        public void setFilePathName(string strFilePathName)
        {
            mstrFilePathName = strFilePathName;
            mControlPointManage.ReadCotFile(mstrFilePathName);
            if (mFormPanelTransformParameterDataList != null)
            {
                mFormPanelTransformParameterDataList.updateDataList();
            }
        }
        protected override bool updateControlValue()
        {
            updateControl();
            return true;
        }
        public override void initLanguageString()
        {
            // The returned strings are not kept. Each key is one that getString uses later in this
            // panel, passed with its default text.
            Norrarix.Common.LanguageManage.getString("string_file_control_point", "控制点文件");
            Norrarix.Common.LanguageManage.getString("string_prompt_input_control_point", "请输入控制点");
            Norrarix.Common.LanguageManage.getString("string_prompt_use_seven_param", "原坐标系统中已经使用七参数，是否保留使用？");
        }
        /// <summary>
        /// Tab buttons are laid out from x = 0 and bottom-aligned in the 60-pixel-high panelTab, so
        /// a 40-pixel-high button sits at y = 20 and the next one starts after the previous
        /// button's width. The final call opens the data-list tab.
        /// </summary>
        private void initTab()
        {
            List<eMainMenuType> menuList = new List<eMainMenuType>();
            menuList.Add(eMainMenuType.MENU_TYPE_TRANSFORM_PARAMETER_DATA_LIST);
            menuList.Add(eMainMenuType.MENU_TYPE_TRANSFORM_PARAMETER_MAP);
            menuList.Add(eMainMenuType.MENU_TYPE_TRANSFORM_PARAMETER_REPORT);

            this.panelTab.Controls.Clear();
            int x = 0;
            for (int i = 0; i < menuList.Count; i++)
            {
                GeoSubMenuButton button = new GeoSubMenuButton(menuList[i], this);
                button.Location = new Point(x, panelTab.Height - button.Height);
                panelTab.Controls.Add(button);
                x += button.Width;
            }

            OnCilckCallBack(this, eMainMenuType.MENU_TYPE_TRANSFORM_PARAMETER_DATA_LIST);
        }
        private void updateControl()
        {
        }
        public override eMainMenuType getFormType() { return eMainMenuType.MENU_TYPE_TRANSFORM_PARAMETER; }

        public override bool isZoomForm() { return true; }

        public void OnCilckCallBack(object sender, eMainMenuType menuType)
        {
            // A type that matches a tab button is a tab switch and ends here; only other types
            // reach the switch below.
            for (int i = 0; i < panelTab.Controls.Count; i++)
            {
                if (panelTab.Controls[i] is GeoSubMenuButton)
                {
                    if (((GeoSubMenuButton)panelTab.Controls[i]).getMenuType() == menuType)
                    {
                        OnCilckButtonTab(menuType);
                        return;
                    }
                }
            }
            switch (menuType)
            {
                // The map is redrawn only if its tab has been opened before, since that panel is
                // created on first open.
                case eMainMenuType.FUNCTION_TYPE_DATA_ADD:
                    {
                        if (mFormPanelTransformParameterDataList != null)
                        {
                            mFormPanelTransformParameterDataList.onButtonAdd();
                        }
                        if (mFormPanelTransformParameterMap != null)
                        {
                            mFormPanelTransformParameterMap.OnReDrawCallBack();
                        }
                        break;
                    }
                case eMainMenuType.FUNCTION_TYPE_DATA_IMPORT:
                    {
                        string importDataPath = ConfigSystem.getInstance().getControlPointPath();
                        OpenFileDialog dialog = new OpenFileDialog();
                        dialog.InitialDirectory = importDataPath;
                        dialog.Multiselect = false;
                        dialog.Title = getString("string_data_input");
                        dialog.Filter = string.Format("{0}(*.cot)|*.cot", getString("string_file_control_point"));
                        if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            // The host's '/' path takes the program's form first, as the data import does.
                            string dataPath = ProjectManage.toProgramPath(dialog.FileName);
                            // Keeps only the folder part: a converted path X\\Y\\a.cot gives X\\Y,
                            // while a path with no backslash is kept whole. The folder is written
                            // to the config only when it differs from the stored one.
                            if (dataPath.IndexOf('\\') >= 0)
                            {
                                dataPath = dataPath.Substring(0, dataPath.LastIndexOf('\\'));
                            }
                            if (!importDataPath.Equals(dataPath))
                            {
                                ConfigSystem.getInstance().setControlPointPath(dataPath);
                                ConfigSystem.getInstance().SaveConfig();
                            }
                            // The dialog's own path, not the converted one, is the file that gets
                            // read.
                            this.mControlPointManage.ReadCotFile(dialog.FileName);

                            if (mFormPanelTransformParameterDataList != null)
                            {
                                mFormPanelTransformParameterDataList.updateDataList();
                            }
                            // Zooms the map to all points so the newly read set is in view.
                            if (mFormPanelTransformParameterMap != null)
                            {
                                mFormPanelTransformParameterMap.onZoomAll();
                            }
                        }
                        break;
                    }
                case eMainMenuType.FUNCTION_TYPE_DATA_EXPORT:
                    {
                        string exportDataPath = ConfigSystem.getInstance().getControlPointPath();
                        SaveFileDialog dialog = new SaveFileDialog();
                        dialog.InitialDirectory = exportDataPath;
                        dialog.Title = getString("button_save_as");
                        dialog.Filter = string.Format("{0}(*.cot)|*.cot", getString("string_file_control_point"));
                        if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            string dataPath = ProjectManage.toProgramPath(dialog.FileName);
                            if (dataPath.IndexOf('\\') >= 0)
                            {
                                dataPath = dataPath.Substring(0, dataPath.LastIndexOf('\\'));
                            }
                            if (!exportDataPath.Equals(dataPath))
                            {
                                ConfigSystem.getInstance().setControlPointPath(dataPath);
                                ConfigSystem.getInstance().SaveConfig();
                            }
                            // Writes the shared points to the chosen file. mstrFilePathName is
                            // unchanged, so Close still saves to the project file.
                            this.mControlPointManage.SaveCotFile(dialog.FileName);
                        }
                        break;
                    }
                // The option panel receives the current parameters and is shown modally inside a
                // GeoSemiDialogForm; Cancel leaves mConvertCalculateParameter as it was.
                case eMainMenuType.FUNCTION_TYPE_CONFIG_SETTING:
                    {
                        FormPanelTransformParameterOption formPanelTransformParameterOption = new FormPanelTransformParameterOption();
                        formPanelTransformParameterOption.setConvertCalculateParameter(mConvertCalculateParameter);
                        GeoSemiDialogForm formOption = new GeoSemiDialogForm(formPanelTransformParameterOption);
                        if (formOption.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            mConvertCalculateParameter = formPanelTransformParameterOption.GetConvertCalculateParameter();
                            if (mFormPanelTransformParameterDataList != null)
                            {
                                // An existing list still holds the old limits, so the new ones are
                                // pushed here; a list created later gets them in OpenFrom.
                                mFormPanelTransformParameterDataList.setResidualLimit(mConvertCalculateParameter.dLimitH, mConvertCalculateParameter.dLimitV);
                            }
                        }
                        break;
                    }
                case eMainMenuType.FUNCTION_TYPE_CALCULATE:
                    {
                        OnButtonCalculate();
                        break;
                    }
                default: break;
            }
        }
        /// <summary>
        /// Shows the chosen panel, then passes the chosen type to every tab button so each can
        /// refresh its look.
        /// </summary>
        private void OnCilckButtonTab(eMainMenuType menuType)
        {
            OpenFrom(menuType);
            for (int i = 0; i < panelTab.Controls.Count; i++)
            {
                if (panelTab.Controls[i] is GeoSubMenuButton)
                {
                    ((GeoSubMenuButton)panelTab.Controls[i]).OnClickRefreshButton(menuType);
                }
            }
        }
        private void OpenFrom(eMainMenuType menuType)
        {
            // Reselecting the current tab does nothing.
            if (mCurMainFrom != null && mCurMainFrom.getFormType() == menuType)
            {
                return;
            }
            GeoFormPanel newFrom = null;
            switch (menuType)
            {
                case eMainMenuType.MENU_TYPE_TRANSFORM_PARAMETER_DATA_LIST:
                    if (mFormPanelTransformParameterDataList == null)
                    {
                        mFormPanelTransformParameterDataList = new FormPanelTransformParameterDataList(mControlPointManage);
                        mFormPanelTransformParameterDataList.setControlFormListener(this);
                        // The limits are set only at creation; later changes arrive through the
                        // settings case.
                        mFormPanelTransformParameterDataList.setResidualLimit(mConvertCalculateParameter.dLimitH, mConvertCalculateParameter.dLimitV);
                    }
                    newFrom = mFormPanelTransformParameterDataList;
                    break;
                case eMainMenuType.MENU_TYPE_TRANSFORM_PARAMETER_MAP:
                    if (mFormPanelTransformParameterMap == null)
                    {
                        mFormPanelTransformParameterMap = new FormPanelTransformParameterMap(mControlPointManage);
                    }
                    newFrom = mFormPanelTransformParameterMap;
                    break;
                case eMainMenuType.MENU_TYPE_TRANSFORM_PARAMETER_REPORT:
                    if (mFormPanelTransformParameterReport == null)
                    {
                        // May instead be created by CalculateParameter, which gives it the report
                        // path before the tab opens.
                        mFormPanelTransformParameterReport = new FormPanelTransformParameterReport();
                    }
                    newFrom = mFormPanelTransformParameterReport;
                    break;
                default:
                    break;
            }
            // An unhandled type leaves the current panel shown.
            if (newFrom == null)
            {
                return;
            }

            // The previous panel is hidden, not closed, so its state is kept for when its tab is
            // chosen again.
            if (mCurMainFrom != null)
            {
                mCurMainFrom.Hide();
                mCurMainFrom = null;
            }
            newFrom.TopLevel = false;
            newFrom.FormBorderStyle = FormBorderStyle.None;
            newFrom.Parent = panelControl;
            int containerWidth = panelControl.Width;
            int containerHeight = panelControl.Height;
            // Same rule as panelControl_SizeChanged: zoom panels fill the area, others are centred
            // horizontally at their own Y.
            if (newFrom.isZoomForm())
            {
                newFrom.Location = new Point(0, 0);
                newFrom.Size = new Size(containerWidth, containerHeight);
            }
            else
            {
                newFrom.Location = new Point((containerWidth - newFrom.Width) / 2, newFrom.Location.Y);
            }
            newFrom.Show();
            mCurMainFrom = newFrom;
        }
        /// <summary>
        /// The child panels close first. Then, when a file path is set, the points are saved to it
        /// and the current parameters are stored and saved through ConfigConvertParam.
        /// </summary>
        public override void Close()
        {
            if (mFormPanelTransformParameterReport != null)
            {
                mFormPanelTransformParameterReport.Close();
            }
            if (mFormPanelTransformParameterMap != null)
            {
                mFormPanelTransformParameterMap.Close();
            }
            if (mFormPanelTransformParameterDataList != null)
            {
                mFormPanelTransformParameterDataList.Close();
            }
            if (mstrFilePathName.Length > 0)
            {
                // With no project open the project's Config folder may not exist yet.
                CommonFunction.CreateDirectory(System.IO.Path.GetDirectoryName(mstrFilePathName));
                this.mControlPointManage.SaveCotFile(mstrFilePathName);
                ConfigConvertParam.getInstance().setCalculateParameter(this.mConvertCalculateParameter);
                ConfigConvertParam.getInstance().SaveConfig();
            }

            base.Close();
        }

        private void panelControl_SizeChanged(object sender, EventArgs e)
        {
            if (mCurMainFrom != null)
            {
                int containerWidth = panelControl.Width;
                int containerHeight = panelControl.Height;

                if (mCurMainFrom.isZoomForm())
                {
                    mCurMainFrom.Size = new Size(containerWidth, containerHeight);
                }
                else
                {
                    mCurMainFrom.Location = new Point((containerWidth - mCurMainFrom.Width) / 2, mCurMainFrom.Location.Y);
                }
            }
        }
        /// <summary>
        /// The project coordinate system, when one exists, is handed to the manager first. With
        /// fewer than one control point, the user is prompted and nothing is calculated. In convert
        /// mode 0 with a project system whose seven parameters are in use, the user chooses whether
        /// to keep them: OK passes true to CalculateParameter and Cancel passes false. Every other
        /// case passes false.
        /// </summary>
        private void OnButtonCalculate()
        {
            //source coord system
            CoordinateSystem_Parameter inputSystemPar = ProjectCoordSystem.getInstance().getCoordSystemParameter();
            if (inputSystemPar != null)
            {
                this.mControlPointManage.SetCoordinateSystem(inputSystemPar);
            }

            bool bResult = false;

            //input control point
            if (this.mControlPointManage.ControlCoordinateLibrary_GetSize() < 1)
            {
                GeoMessageBox.Show(getString("string_prompt_input_control_point"), MessageBoxButtons.AbortRetryIgnore);
                return;
            }
            bool bDiffMode = false;
            if (this.mConvertCalculateParameter.nConvertMode == 0)
            {
                if (inputSystemPar != null && inputSystemPar.SevenPar.bUse)
                {
                    DialogResult resultProject = GeoMessageBox.Show(getString("string_prompt_use_seven_param"), MessageBoxButtons.OKCancel);
                    if (resultProject == DialogResult.OK)
                    {
                        if (CalculateParameter(true))
                        {
                            bResult = true;
                        }
                    }
                    else
                    {
                        if (CalculateParameter(false))
                        {
                            bResult = true;
                        }
                    }

                }
                else
                {
                    if (CalculateParameter(false))
                    {
                        bResult = true;
                    }
                }
            }
            else
            {
                if (CalculateParameter(false))
                {
                    bResult = true;
                }
            }
            // CalculateParameter as shown always returns true, so this flag is set whenever a
            // calculation ran.
            if (bResult)
            {
                mbParmChange = true;
            }

        }
        /// <summary>
        /// Mode 1 runs the seven-parameter step and then Calculate_HAndVPar, mode 2 runs only the
        /// seven-parameter step, and any other mode runs only Calculate_HAndVPar. A successful
        /// seven-parameter step replaces the manager's coordinate system with the computed one and
        /// forces bUseSevernPar to true, so mode 1 passes true even when the caller passed false.
        /// Calculate_Precision and the list refresh run in every mode.
        /// </summary>
        private bool CalculateParameter(bool bUseSevernPar)
        {
            // The manager needs the current settings before any step runs.
            this.mControlPointManage.SetConvertCalculatePar(this.mConvertCalculateParameter);

            int convertMode = this.mConvertCalculateParameter.nConvertMode;
            if (convertMode == 1 || convertMode == 2)
            {
                if (this.mControlPointManage.Calculate_SevernPar())
                {
                    CoordinateSystem_Parameter updateSystemPar = this.mControlPointManage.GetCalculateCoordinateSystem();
                    this.mControlPointManage.SetCoordinateSystem(updateSystemPar);
                    bUseSevernPar = true;
                }
            }
            if (convertMode != 2)
            {
                this.mControlPointManage.Calculate_HAndVPar(bUseSevernPar);
            }

            this.mControlPointManage.Calculate_Precision();

            if (mFormPanelTransformParameterDataList != null)
            {
                mFormPanelTransformParameterDataList.updateDataList();
            }

            // The report goes to the same file name in the project data directory on every
            // calculation, a folder made here when no project is open. The report panel is created
            // here if needed so it gets the path before its tab opens. The callback at the end
            // then switches to that tab.
            CommonFunction.CreateDirectory(ProjectManage.GetInstance().getProjectDataDirectory());
            string strReportPathName = string.Format("{0}\\Report_TransformParameter.html", ProjectManage.GetInstance().getProjectDataDirectory());
            this.mControlPointManage.exportReportHtml(strReportPathName);
            if (mFormPanelTransformParameterReport == null)
            {
                mFormPanelTransformParameterReport = new FormPanelTransformParameterReport();
            }
            // The report panel receives the project coordinate-system name as encoded by the
            // manager.
            mFormPanelTransformParameterReport.setCoordSystemString(this.mControlPointManage.getEncodeString(ProjectCoordSystem.getInstance().strName));
            mFormPanelTransformParameterReport.setWebHttp(strReportPathName);
            // Report is a tab type, so this goes through OnCilckCallBack's tab branch and shows
            // the report panel.
            OnCilckCallBack(this, eMainMenuType.MENU_TYPE_TRANSFORM_PARAMETER_REPORT);

            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// panelTab covers the top 60 pixels, a 1-pixel black line sits at y = 60, and panelControl
        /// starts at y = 70. All three keep 20-pixel side margins in the 800-pixel form, and only
        /// panelControl stretches vertically.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl = new System.Windows.Forms.Panel();
            this.panelTab = new System.Windows.Forms.Panel();
            this.panelLine = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panelControl
            // 
            this.panelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl.BackColor = System.Drawing.Color.White;
            this.panelControl.Location = new System.Drawing.Point(20, 70);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new System.Drawing.Size(760, 550);
            this.panelControl.TabIndex = 11;
            this.panelControl.SizeChanged += new System.EventHandler(this.panelControl_SizeChanged);
            // 
            // panelTab
            // 
            this.panelTab.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTab.BackColor = System.Drawing.Color.White;
            this.panelTab.Location = new System.Drawing.Point(20, 0);
            this.panelTab.Name = "panelTab";
            this.panelTab.Size = new System.Drawing.Size(760, 60);
            this.panelTab.TabIndex = 11;
            // 
            // panelLine
            // 
            this.panelLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelLine.BackColor = System.Drawing.Color.Black;
            this.panelLine.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panelLine.Location = new System.Drawing.Point(20, 60);
            this.panelLine.Name = "panelLine";
            this.panelLine.Size = new System.Drawing.Size(760, 1);
            this.panelLine.TabIndex = 13;
            // 
            // FormPanelTransformParameter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(800, 640);
            this.ControlBox = false;
            this.Controls.Add(this.panelLine);
            this.Controls.Add(this.panelTab);
            this.Controls.Add(this.panelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "FormPanelTransformParameter";
            this.Text = "FormPanelSolutionMain";
            this.ResumeLayout(false);
        }
    }

}
