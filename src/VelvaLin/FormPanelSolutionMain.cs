/*
 * Builds a column of navigation buttons in panelMenu and embeds FormPanelSolutionData as a child
 * form filling panelControl. The page is the listener for both the buttons and the data page, and
 * OnCilckCallBack dispatches each command. Import, export and option commands run dialogs against
 * config and manager singletons, then save and raise FormUINotify events. Solve, adjust and
 * transform commands call the data page. panelControl_SizeChanged keeps the data page the same
 * size as its panel, and Close shuts the data page before this form.
 */
using System;
using Norrarix.Common;
using geo.basic.widget;
using geo.basic.Interface;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace VelvaLin
{
    /// <summary>
    /// Main page of the GNSS static menu: the command menu on the left and the tabbed data page
    /// (FormPanelSolutionData) filling the rest. Each command calls what the data page or the
    /// managers offer for it; coordinate system and control grade go up to the main form.
    /// </summary>
    public class FormPanelSolutionMain : GeoFormPanel, IControlMenuButtonListener
    {
        private FormPanelSolutionData mFormPanelSolutionData = null;
        private System.ComponentModel.IContainer components = null;
        private Panel panelMenu;
        private Panel panelControl;

        public FormPanelSolutionMain()
        {
            InitializeComponent();

            panelMenu.BackColor = GeoColor.AppMenuColor;
            // The buttons are built with this as their listener, so clicks come back to
            // OnCilckCallBack.
            initMenu();

            mFormPanelSolutionData = new FormPanelSolutionData();
            mFormPanelSolutionData.setControlFormListener(this);
            // TopLevel must be false before Parent is set, because WinForms rejects a top-level
            // form as a child of a control.
            mFormPanelSolutionData.TopLevel = false;
            mFormPanelSolutionData.FormBorderStyle = FormBorderStyle.None;
            mFormPanelSolutionData.Parent = panelControl;
            mFormPanelSolutionData.Location = new Point(0, 0);
            // Only the first size is set here; panelControl_SizeChanged keeps it matched after
            // that.
            mFormPanelSolutionData.Size = panelControl.Size;
            mFormPanelSolutionData.Show();
        }

        public override void initLanguageString()
        {
            LanguageManage.getString("string_file_observe_data", "观测数据文件");
            LanguageManage.getString("string_file_ephemeris_data", "星历文件");
        }

        private void initMenu()
        {
            List<eMainMenuType> menuList = new List<eMainMenuType>();
            menuList.Add(eMainMenuType.FUNCTION_TYPE_DATA_IMPORT);
            menuList.Add(eMainMenuType.FUNCTION_TYPE_DATA_EXPORT);
            menuList.Add(eMainMenuType.FUNCTION_TYPE_CONTROL_POINT_LIST);
            menuList.Add(eMainMenuType.FUNCTION_TYPE_STATIC_SLOVE_SETTING);
            menuList.Add(eMainMenuType.FUNCTION_TYPE_BASE_SOLUTION);
            menuList.Add(eMainMenuType.FUNCTION_TYPE_NET_ADJUST_SETTING);
            menuList.Add(eMainMenuType.FUNCTION_TYPE_ADJUSTMENT);
            menuList.Add(eMainMenuType.MENU_TYPE_TRANSFORM_PARAMETER);
            menuList.Add(eMainMenuType.MENU_TYPE_SETTING_COORD_SYSTEM);
            menuList.Add(eMainMenuType.MENU_TYPE_SETTING_CONTROL_LEVEL);

            // Clearing first means a repeated call does not stack a second set of buttons.
            this.panelMenu.Controls.Clear();
            // Buttons are stacked from y 10, each placed directly below the last and centred
            // horizontally. For example, a 180-wide button in the 200-wide panel goes at x 10.
            int y = 10;
            for (int i = 0; i < menuList.Count; i++)
            {
                GeoNavigationButton button = new GeoNavigationButton(menuList[i], this);
                button.Location = new Point((panelMenu.Width - button.Width) / 2, y);
                panelMenu.Controls.Add(button);
                y += button.Height;
            }
        }

        public override eMainMenuType getFormType() { return eMainMenuType.MENU_TYPE_MAIN_GNSS_STATIC; }

        public override bool isZoomForm() { return true; }

        public void OnCilckCallBack(object sender, eMainMenuType menuType)
        {
            switch (menuType)
            {
                case eMainMenuType.FUNCTION_TYPE_DATA_IMPORT:
                    {
                        // The folder from the last import opens the dialog and is compared with
                        // the new folder below.
                        string strPath = ConfigSystem.getInstance().getImportDataPath();
                        OpenFileDialog openDialog = new OpenFileDialog();
                        openDialog.Multiselect = true;
                        openDialog.Title = getString("string_data_input");
                        openDialog.InitialDirectory = strPath;
                        openDialog.Filter = string.Format("{0}(*.*O;*O.rnx;*.DAT;*.BIN;*.RT27;*.CDU)|*.*O;*O.rnx;*.DAT;*.BIN;*.RT27;*.CDU|{1}(*.*N;*.*C;*.*L;*.*F;*.*R;*.*P;*N.rnx)|*.*N;*.*C;*.*L;*.*F;*.*R;*.*P;*N.rnx|*.*|*.*",
                            getString("string_file_observe_data"), getString("string_file_ephemeris_data"));
                        if (openDialog.ShowDialog() == DialogResult.OK)
                        {
                            // Paths take the program's form, as ProjectManage gives project paths.
                            string[] files = new string[openDialog.FileNames.Length];
                            for (int i = 0; i < files.Length; i++)
                            {
                                files[i] = ProjectManage.toProgramPath(openDialog.FileNames[i]);
                            }
                            // The folder is taken from the first selected file only, cut at its
                            // last backslash. D:\survey\baseO.rnx gives D:\survey; a path with no
                            // backslash gives an empty string, because Math.Max turns -1 into 0.
                            string dir = files[0].Substring(0, Math.Max(0, files[0].LastIndexOf('\\')));
                            // The config is written only when the folder actually changed.
                            if (!strPath.Equals(dir))
                            {
                                ConfigSystem.getInstance().setImportDataPath(dir);
                                ConfigSystem.getInstance().SaveConfig();
                            }
                            ObserveDataFileManage.getInstance().loadObserveData(files);
                            // After loading, the data page is switched to its observation data
                            // list.
                            mFormPanelSolutionData.OnCilckCallBack(this, eMainMenuType.MENU_TYPE_OBSERVE_DATA_LIST);
                        }
                    }
                    break;
                case eMainMenuType.FUNCTION_TYPE_DATA_EXPORT:
                    new GeoSemiDialogForm(new FormPanelResultExport()).ShowDialog();
                    break;
                case eMainMenuType.FUNCTION_TYPE_CONTROL_POINT_LIST:
                    // The dialog result is not checked, so the save and update below run whether
                    // the user confirmed or cancelled.
                    new GeoSemiDialogForm(new FormPanelMarkControlPointList()).ShowDialog();
                    // Known points are drawn and listed with the stations.
                    ObserveDataFileManage.getInstance().saveConfig();
                    FormUINotify.getInstance().eventGetObserveDataListUpdate();
                    break;
                case eMainMenuType.FUNCTION_TYPE_STATIC_SLOVE_SETTING:
                    {
                        FormPanelStaticOption panelView = new FormPanelStaticOption();
                        panelView.setSolveOption(ConfigStaticOption.getInstance().getProcessOption());
                        // The dialog always opens in MODE_ALL, whatever mode was chosen last time.
                        panelView.setApplyMode(eApplyMode.MODE_ALL);
                        if (DialogResult.OK == new GeoSemiDialogForm(panelView).ShowDialog())
                        {
                            eApplyMode mode = panelView.getApplyMode();
                            BaseLineManage baseLine = ObserveDataFileManage.getInstance().getBaseLineManage();
                            // Only static baselines are touched; the cast to BaseLineStaticItem
                            // relies on the type check just below.
                            for (int i = 0; i < baseLine.size(); i++)
                            {
                                BaseLineItem item = baseLine.get(i);
                                if (item.getBaseLineType() != eGnssDataType.TYPE_GNSS_STATIC)
                                    continue;
                                // ALL takes every baseline, NEW the unsolved ones, FAILED the
                                // solved ones that do not qualify.
                                if (mode == eApplyMode.MODE_ALL ||
                                    (mode == eApplyMode.MODE_NEW && item.baseLineState == eBaseLineState.STATE_UNDO) ||
                                    (mode == eApplyMode.MODE_FAILED && item.baseLineState == eBaseLineState.STATE_SUCCEED && !item.isSolutionSucceed()))
                                {
                                    ((BaseLineStaticItem)item).setProcessOption(panelView.getSolveOption());
                                }
                            }
                            // MODE_FAILED updates only the selected baselines and leaves the
                            // stored default alone. Baselines added later therefore still get the
                            // earlier option.
                            if (mode == eApplyMode.MODE_ALL || mode == eApplyMode.MODE_NEW)
                            {
                                ConfigStaticOption.getInstance().setProcessOption(panelView.getSolveOption());
                            }
                            // Saving and the list update run after every OK, even when no baseline
                            // matched the mode.
                            baseLine.saveConfig();
                            FormUINotify.getInstance().eventGetBaseLineListUpdate();
                        }
                    }
                    break;
                case eMainMenuType.FUNCTION_TYPE_BASE_SOLUTION:
                    // Solving runs in the data page, which holds the baseline list and its
                    // progress display.
                    mFormPanelSolutionData.OnSloveBaseLine();
                    break;
                case eMainMenuType.FUNCTION_TYPE_NET_ADJUST_SETTING:
                    {
                        FormPanelNetAdjustOption panelView = new FormPanelNetAdjustOption();
                        panelView.setSolveOption(ConfigNetAdjustOption.getInstance().getProcessOption());
                        // The stored option is replaced only on OK; Cancel discards the edits.
                        if (DialogResult.OK == new GeoSemiDialogForm(panelView).ShowDialog())
                        {
                            ConfigNetAdjustOption.getInstance().setProcessOption(panelView.getSolveOption());
                        }
                    }
                    break;
                case eMainMenuType.FUNCTION_TYPE_ADJUSTMENT:
                    mFormPanelSolutionData.OnNetAdjustCalculate();
                    break;
                case eMainMenuType.MENU_TYPE_TRANSFORM_PARAMETER:
                    mFormPanelSolutionData.OnCalculateTransformParameter();
                    break;
                case eMainMenuType.MENU_TYPE_SETTING_COORD_SYSTEM:
                case eMainMenuType.MENU_TYPE_SETTING_CONTROL_LEVEL:
                    // Coordinate system and control grade are handled by the host. Without a
                    // listener they are ignored, as are all menu types not listed here.
                    if (mControlFormListener != null)
                    {
                        mControlFormListener.OnCilckCallBack(this, menuType);
                    }
                    break;
            }
        }

        /// <summary>
        /// Closes the data page first so its tabs let go of the shared notifier.
        /// </summary>
        public override void Close()
        {
            mFormPanelSolutionData.Close();
            base.Close();
        }

        private void panelControl_SizeChanged(object sender, EventArgs e)
        {
            // The event can fire during layout while the constructor has not yet created the data
            // page, so a null page is skipped.
            if (mFormPanelSolutionData != null)
            {
                mFormPanelSolutionData.Size = panelControl.Size;
            }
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
        /// The menu is 200 wide and anchored top, bottom and left. panelControl is anchored on all
        /// four sides, so resizing the form changes only panelControl and, through its SizeChanged,
        /// the data page.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelMenu = new System.Windows.Forms.Panel();
            this.panelControl = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panelMenu
            // 
            this.panelMenu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panelMenu.AutoScroll = true;
            this.panelMenu.BackColor = System.Drawing.Color.Gainsboro;
            this.panelMenu.Location = new System.Drawing.Point(0, 0);
            this.panelMenu.Name = "panelMenu";
            this.panelMenu.Size = new System.Drawing.Size(200, 640);
            this.panelMenu.TabIndex = 11;
            // 
            // panelControl
            // 
            this.panelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl.BackColor = System.Drawing.Color.White;
            this.panelControl.Location = new System.Drawing.Point(200, 0);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new System.Drawing.Size(800, 640);
            this.panelControl.TabIndex = 11;
            this.panelControl.SizeChanged += new System.EventHandler(this.panelControl_SizeChanged);
            // 
            // FormPanelSolutionMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.ControlBox = false;
            this.Controls.Add(this.panelControl);
            this.Controls.Add(this.panelMenu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "FormPanelSolutionMain";
            this.Text = "FormPanelSolutionMain";
            this.ResumeLayout(false);
        }
    }
}
