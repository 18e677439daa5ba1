/*
 * Builds a three-step wizard that creates a new project: a host panel swaps a basic-info page, a
 * coordinate-system page and a control-level page into one area, driven by step buttons and by the
 * OK button. The basic page collects the path, name, coordinate source, operator, instrument,
 * remark and creation time, and shows the free and total space of the chosen drive. When the basic
 * page's coordinate source changes, it calls back into the host through ICoordSystemTypeListener,
 * and the host loads matching parameters into the coordinate-system page. Pages are created lazily
 * and only hidden when left, so values entered on one step survive moving to another. On the last
 * step, OK creates the project, then saves the coordinate and control-level parameters through
 * their singletons, and then notifies the outer listener.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Norrarix.Common;
using geo.basic.widget;
using System.IO;

namespace VelvaLin
{
    /// <summary>
    /// First wizard page, holding the basic project fields; the host reads them back through the
    /// getters when the project is created.
    /// </summary>
    public class FormPanelProjectInfoBasic : GeoFormPanel
    {
        private GeoEditFilePath filePathProjectPath;
        private GeoEditText editTextProjectName;
        private GeoDropDownList dropDownListCoordSystem;
        private GeoEditText editTextOperator;
        private GeoEditText editTextInstrument;
        private GeoEditText editTextRemark;
        private GeoEditText editTextCreateTime;
        private GeoEditText editTextDisk;
        /// <summary>
        /// Receives the coordinate source choice; stays null until regCoordSystemTypeListener is
        /// called, and until then selection changes are not forwarded.
        /// </summary>
        private ICoordSystemTypeListener mCoordSystemTypeListener;
        /// <summary>
        /// Gates whether the "previous project parameters" item may be offered in the coordinate
        /// dropdown.
        /// </summary>
        private bool bProjectNew = true;
        /// <summary>
        /// InitializeComponent must run before initControl, because initControl fills panelControl,
        /// which only exists after InitializeComponent.
        /// </summary>
        public FormPanelProjectInfoBasic(bool bNew)
        {
            bProjectNew = true;
            InitializeComponent();
            initControl();
        }

        /// <summary>
        /// Each call pairs a key read later through getString with its default Chinese text; the
        /// returned strings are not kept here.
        /// </summary>
        public override void initLanguageString()
        {
            LanguageManage.getString("edit_text_project_path", "项目路径");
            LanguageManage.getString("edit_text_project_name", "项目名称");
            LanguageManage.getString("edit_text_coord_system", "坐标系统参数");
            LanguageManage.getString("string_coord_system_pre", "上一工程坐标参数");
            LanguageManage.getString("string_coord_system_0", "本地坐标参数");
            LanguageManage.getString("edit_text_operator", "操作人员");
            LanguageManage.getString("edit_text_instrument", "仪器说明");
            LanguageManage.getString("edit_text_project_remark", "工程说明");
            LanguageManage.getString("edit_text_create_time", "创建日期");
            LanguageManage.getString("edit_text_disk", "磁盘空间");
        }
        /// <summary>
        /// Clears and rebuilds every field widget in panelControl, filling in defaults taken from
        /// one timestamp and from ProjectManage.
        /// </summary>
        private void initControl()
        {
            panelControl.Controls.Clear();

            // One timestamp is read once and used for both the default name and the creation time,
            // so the two always describe the same moment.
            DateTime time = DateTime.Now;
            filePathProjectPath = new GeoEditFilePath(getString("edit_text_project_path"));
            // The handler is attached before the path value is set further down, so that setting
            // the value can fill in the disk-space field.
            filePathProjectPath.TextChanged += new EventHandler(projectPath_TextChanged);
            panelControl.Controls.Add(filePathProjectPath);
            editTextProjectName = new GeoEditText(getString("edit_text_project_name"));
            // Zero-padded year, month and day with no separators, which gives an eight-digit
            // default project name.
            String strProName = String.Format("{0:D4}{1:D2}{2:D2}", time.Year, time.Month, time.Day);
            editTextProjectName.setValue(strProName);
            editTextProjectName.Required = true;
            panelControl.Controls.Add(editTextProjectName);
            dropDownListCoordSystem = new GeoDropDownList(getString("edit_text_coord_system"));
            CoordSystemType type = ProjectManage.GetInstance().getUseCoordSystemType();
            // The previous-project item is offered only when a project is open, its coordinate
            // type is local, its parameters are not encrypted and its coordinate system has a
            // non-empty name.
            if (bProjectNew && ProjectManage.GetInstance().isOpenProject())
            {
                if (CoordSystemType.SYSTEM_TYPE_LOCAL == type && !ProjectManage.GetInstance().isCoordinateSystemParEncrypt() && ProjectCoordSystem.getInstance().strName.Length > 0)
                {
                    // The id -1 marks copying the open project's parameters; OnTypeChangeCallBack
                    // treats any negative value that way.
                    dropDownListCoordSystem.addItem(getString("string_coord_system_pre"), -1);
                }
            }
            dropDownListCoordSystem.addItem(getString("string_coord_system_0"), 0);
            // The change handler is attached before the selection is set, but no listener exists
            // yet, so nothing is forwarded now; regCoordSystemTypeListener replays the selection
            // later.
            dropDownListCoordSystem.setDefaltSelect(0);
            dropDownListCoordSystem.SelectedIndexChanged += new EventHandler(dropDownType_SelectedIndexChanged);
            dropDownListCoordSystem.SelectedIndex = 0;
            panelControl.Controls.Add(dropDownListCoordSystem);

            editTextOperator = new GeoEditText(getString("edit_text_operator"));
            panelControl.Controls.Add(editTextOperator);
            editTextInstrument = new GeoEditText(getString("edit_text_instrument"));
            panelControl.Controls.Add(editTextInstrument);
            editTextRemark = new GeoEditText(getString("edit_text_project_remark"));
            panelControl.Controls.Add(editTextRemark);
            editTextCreateTime = new GeoEditText(getString("edit_text_create_time"));
            panelControl.Controls.Add(editTextCreateTime);
            // Creation time is read-only and holds the construction timestamp in the form
            // year-month-day hour:minute:second, with each part zero-padded.
            editTextCreateTime.Enabled = false;
            String strTime = String.Format("{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}", time.Year, time.Month, time.Day, time.Hour, time.Minute, time.Second);
            editTextCreateTime.setValue(strTime);

            editTextDisk = new GeoEditText(getString("edit_text_disk"));
            panelControl.Controls.Add(editTextDisk);
            // The disk field is read-only; only projectPath_TextChanged writes to it.
            editTextDisk.Enabled = false;
            // Set last, after editTextDisk exists, so the TextChanged handler can fill in the disk
            // figures for the default path.
            filePathProjectPath.setValue(ProjectManage.GetInstance().getProgramProjectPath());

            // Called once, after all fields have been added to the panel.
            panelControl.updateControl();
        }

        public override eMainMenuType getFormType()
        {
            return eMainMenuType.MENU_TYPE_PROJECT_INFO_BASIC;
        }

        /// <summary>
        /// Returning true makes the host's OpenFrom stretch this page to fill panelMain instead of
        /// centering it.
        /// </summary>
        public override bool isZoomForm()
        {
            return true;
        }

        public string getProjectPath()
        {
            return filePathProjectPath.getValue();
        }

        /// <summary>
        /// Besides setting the name, this disables both the name field and the path field, so
        /// neither can be edited afterwards.
        /// </summary>
        public void setProjectName(string strProjectName)
        {
            editTextProjectName.setValue(strProjectName);
            editTextProjectName.Enabled = false;
            filePathProjectPath.Enabled = false;
        }

        public string getProjectName()
        {
            return editTextProjectName.getTextValue();
        }

        public void setCoordSystemType(CoordSystemType type)
        {
            // The enum value is used directly as the item's id, so this relies on
            // CoordSystemType values matching the ids given to the dropdown items.
            dropDownListCoordSystem.SelectedIndex = (int)type;
        }

        public CoordSystemType getCoordSystemType()
        {
            // Both sources, the previous project's (-1) and the local default (0), give local
            // parameters.
            return (CoordSystemType)Math.Max(0, dropDownListCoordSystem.SelectedIndex);
        }

        public void setOperatore(string strOperator)
        {
            editTextOperator.setValue(strOperator);
        }

        public string getOperatore()
        {
            return editTextOperator.getTextValue();
        }

        public void setInstrument(string strInstrument)
        {
            editTextInstrument.setValue(strInstrument);
        }

        public string getInstrument()
        {
            return editTextInstrument.getTextValue();
        }

        public void setRemark(string strRemark)
        {
            editTextRemark.setValue(strRemark);
        }

        public string getRemark()
        {
            return editTextRemark.getTextValue();
        }

        public void setCreateTime(string strCreateTime)
        {
            editTextCreateTime.setValue(strCreateTime);
        }

        public string getCreateTime()
        {
            return editTextCreateTime.getTextValue();
        }

        /// <summary>
        /// Uses the first two characters of the path as a drive prefix, for example "D:" from
        /// "D:\Data", and stops at the first drive whose name contains it. It then shows "free /
        /// total". Sizes below 1 GiB (1 &lt;&lt; 30 bytes) are shown as whole MB, and larger ones
        /// as GB with two decimals.
        /// </summary>
        private void projectPath_TextChanged(object sender, EventArgs e)
        {
            if (filePathProjectPath != null && editTextDisk != null)
            {
                String path = filePathProjectPath.getValue();
                // Stays empty when the path is shorter than two characters or no drive matches,
                // which clears the disk field.
                String strPan = "";
                if (path.Length >= 2)
                {
                    String strCurDriver = path.Substring(0, 2);
                    DriveInfo[] drives = DriveInfo.GetDrives();
                    foreach (DriveInfo drive in drives)
                    {
                        if (drive.Name.Contains(strCurDriver))
                        {
                            // DriveInfo size properties throw when a drive is not ready, so the
                            // exception text is shown in the field instead of a size.
                            try
                            {
                                if (drive.TotalFreeSpace < (1 << 30))
                                {
                                    // Shifting right by 20 divides by 1,048,576, so 536,870,912
                                    // free bytes show as "512MB".
                                    strPan += StringFunction.format("{0}MB", (drive.TotalFreeSpace >> 20));
                                }
                                else
                                {
                                    // For example, 5,368,709,120 bytes shift to 5120 MB, and
                                    // dividing by 1024.0 gives "5.00GB".
                                    strPan += StringFunction.format("{0:F2}GB", (drive.TotalFreeSpace >> 20) / 1024.0);
                                }
                                strPan += " / ";

                                if (drive.TotalSize < (1 << 30))
                                {
                                    strPan += StringFunction.format("{0}MB", (drive.TotalSize >> 20));
                                }
                                else
                                {
                                    strPan += StringFunction.format("{0:F2}GB", (drive.TotalSize >> 20) / 1024.0);
                                }
                            }
                            catch (Exception exp)
                            {
                                strPan = exp.ToString();
                            }
                            // Only the first matching drive is reported.
                            break;
                        }
                    }
                }
                editTextDisk.setValue(strPan);
            }
        }

        /// <summary>
        /// Stores the listener and immediately replays the current selection, so the listener gets
        /// initial parameters without waiting for the user to change the dropdown.
        /// </summary>
        public void regCoordSystemTypeListener(ICoordSystemTypeListener listener)
        {
            mCoordSystemTypeListener = listener;
            dropDownType_SelectedIndexChanged(this, EventArgs.Empty);
        }
        /// <summary>
        /// Raised on every selection change; the null checks skip forwarding when no listener is
        /// registered yet or the dropdown does not exist.
        /// </summary>
        private void dropDownType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mCoordSystemTypeListener != null && dropDownListCoordSystem != null)
            {
                // This passes the selected item's id, the -1 or 0 value given to addItem.
                mCoordSystemTypeListener.OnTypeChangeCallBack(dropDownListCoordSystem.SelectedIndex);
            }
        }

        /// <summary>
        /// Always accepts; this page adds no check of its own at the final step.
        /// </summary>
        public bool onClickButtonOK()
        {
            return true;
        }

        #region garbage code by GUI designer
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Holds every field widget of this page; initControl clears it and refills it.
        /// </summary>
        private geo.basic.widget.GeoCustomPanel panelControl;


        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl = new geo.basic.widget.GeoCustomPanel();
            this.SuspendLayout();
            // 
            // panelControl
            // 
            this.panelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl.BackColor = System.Drawing.Color.White;
            this.panelControl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panelControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelControl.Location = new System.Drawing.Point(0, 0);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new System.Drawing.Size(800, 480);
            this.panelControl.TabIndex = 11;
            // 
            // FormPanelProjectInfoBasic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(800, 480);
            this.ControlBox = false;
            this.Controls.Add(this.panelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "FormPanelProjectInfoBasic";
            this.Text = "OptionsGeneralSetting";
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
    /// <summary>
    /// Wizard host. It acts as the listener for its own step buttons (IControlMenuButtonListener)
    /// and as the basic page's coordinate listener (ICoordSystemTypeListener).
    /// </summary>
    public class FormPanelProjectNew : GeoFormPanel, geo.basic.Interface.IControlMenuButtonListener, ICoordSystemTypeListener
    {
        private geo.basic.widget.GeoNavNextButton basicMenuButton;
        private geo.basic.widget.GeoNavNextButton coordsystemMenuButton;
        private geo.basic.widget.GeoNavNextButton controlLevelMenuButton;
        /// <summary>
        /// The three pages are each created on first use and then kept until Close, so their
        /// contents persist between steps.
        /// </summary>
        private FormPanelProjectInfoBasic mFormPanelProjectInfoBasic = null;
        private FormPanelProjectInfoCoordSystem mFormPanelProjectInfoCoordSystem = null;
        private FormPanelProjectInfoControlLevel mFormPanelProjectInfoControlLevel = null;
        /// <summary>
        /// The page currently shown in panelMain; it is null only until the first OpenFrom call in
        /// initControl.
        /// </summary>
        private GeoFormPanel mCurMainFrom = null;


        /// <summary>
        /// InitializeComponent creates the panels and buttons that initControl then fills and wires
        /// up.
        /// </summary>
        public FormPanelProjectNew()
        {
            InitializeComponent();
            initControl();
        }

        public override eMainMenuType getFormType()
        {
            return eMainMenuType.MENU_TYPE_PROJECT_NEW;
        }

        public override bool isZoomForm()
        {
            return true;
        }

        /// <summary>
        /// Registers the two messages used by the path checks in ButtonOK_Click, each with its
        /// default text.
        /// </summary>
        public override void initLanguageString()
        {
            LanguageManage.getString("string_project_path_no_exists", "项目路径不存在，请选择正确路径！");
            LanguageManage.getString("string_project_exists", "项目文件目录已存在，请重新输入项目名！");
        }

        /// <summary>
        /// Can be called before the coordinate page has ever been shown, because registering the
        /// listener on the basic page triggers it, so the page is created here if needed and
        /// OpenFrom reuses it later. A negative index copies the open project's parameters, zero
        /// loads defaults from a new CCoordinateSystem, and a positive value leaves the page
        /// unchanged.
        /// </summary>
        public void OnTypeChangeCallBack(int selectIndex)
        {
            if (mFormPanelProjectInfoCoordSystem == null)
            {
                mFormPanelProjectInfoCoordSystem = new FormPanelProjectInfoCoordSystem();
            }
            if (selectIndex < 0)
            {
                mFormPanelProjectInfoCoordSystem.setCoordinateSystemParameter(ProjectCoordSystem.getInstance().getCoordSystemParameter());
            }
            else if (selectIndex == 0)
            {
                CCoordinateSystem coord = new CCoordinateSystem();
                mFormPanelProjectInfoCoordSystem.setCoordinateSystemParameter(coord.GetCoordinateSystemPar());
            }
        }
        /// <summary>
        /// Localizes the buttons, builds the three step buttons, opens the basic page and wires up
        /// OK and Cancel.
        /// </summary>
        private void initControl()
        {
            ButtonOK.Text = (String)getString("button_ok");
            ButtonCancle.Text = (String)getString("button_cancle");

            panelMenu.Controls.Clear();
            basicMenuButton = new geo.basic.widget.GeoNavNextButton(eMainMenuType.MENU_TYPE_PROJECT_INFO_BASIC, this);
            // Step numbers 1 to 3 match the order in which ButtonOK_Click advances through the
            // pages.
            basicMenuButton.setWindowStep(1);
            panelMenu.Controls.Add(basicMenuButton);
            coordsystemMenuButton = new geo.basic.widget.GeoNavNextButton(eMainMenuType.MENU_TYPE_PROJECT_INFO_COORD_SYSTEM, this);
            coordsystemMenuButton.setWindowStep(2);
            panelMenu.Controls.Add(coordsystemMenuButton);
            controlLevelMenuButton = new geo.basic.widget.GeoNavNextButton(eMainMenuType.MENU_TYPE_PROJECT_INFO_CONTROL_LEVEL, this);
            controlLevelMenuButton.setWindowStep(3);
            panelMenu.Controls.Add(controlLevelMenuButton);

            // Places the buttons side by side from the left edge; for widths of 200 each, they
            // land at x = 0, 200 and 400, and each takes the menu panel's height.
            int width = 0;
            for (int i = 0; i < panelMenu.Controls.Count; i++)
            {
                geo.basic.widget.GeoNavNextButton button = (geo.basic.widget.GeoNavNextButton)panelMenu.Controls[i];
                button.Location = new System.Drawing.Point(width, 0);
                button.Height = panelMenu.Size.Height;
                width += button.Width;
            }

            // Opens the first page; since mCurMainFrom is still null here, no step is marked
            // finished.
            OnCilckCallBack(this, eMainMenuType.MENU_TYPE_PROJECT_INFO_BASIC);

            ButtonCancle.Click += new EventHandler(ButtonCancle_Click);
            ButtonOK.Click += new EventHandler(ButtonOK_Click);
        }

        /// <summary>
        /// 响应菜单按钮点击的回调函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="nMenuType"></param>
        public void OnCilckCallBack(object sender, eMainMenuType nMenuType)
        {
            if (mCurMainFrom != null && mCurMainFrom.getFormType() == eMainMenuType.MENU_TYPE_PROJECT_INFO_BASIC
                && nMenuType != eMainMenuType.MENU_TYPE_PROJECT_INFO_BASIC)
            {
                basicMenuButton.CheckFinish = true;
            }
            if (mCurMainFrom != null && mCurMainFrom.getFormType() == eMainMenuType.MENU_TYPE_PROJECT_INFO_COORD_SYSTEM
                && nMenuType != eMainMenuType.MENU_TYPE_PROJECT_INFO_COORD_SYSTEM)
            {
                coordsystemMenuButton.CheckFinish = true;
            }
            OpenFrom(nMenuType);

            for (int i = 0; i < panelMenu.Controls.Count; i++)
            {
                if (panelMenu.Controls[i] is geo.basic.widget.GeoNavNextButton)
                {
                    ((geo.basic.widget.GeoNavNextButton)panelMenu.Controls[i]).OnClickRefreshButton(nMenuType);
                }
            }

            // Checks the page that is actually showing after OpenFrom, which is still the previous
            // page when nMenuType was not a page type.
            if (mCurMainFrom.getFormType() == eMainMenuType.MENU_TYPE_PROJECT_INFO_CONTROL_LEVEL)
            {
                ButtonOK.Text = (String)getString("button_finish");
            }
            else
            {
                ButtonOK.Text = (String)getString("button_next");
            }
        }

        /// <summary>
        /// Switches panelMain to the page for menuType, creating it on first use; it does nothing
        /// if that page is already showing.
        /// </summary>
        private void OpenFrom(eMainMenuType menuType)
        {
            if (mCurMainFrom != null && mCurMainFrom.getFormType() == menuType)
            {
                return;
            }
            GeoFormPanel geoForm = null;
            switch (menuType)
            {
                case eMainMenuType.MENU_TYPE_PROJECT_INFO_BASIC:
                    if (mFormPanelProjectInfoBasic == null)
                    {
                        mFormPanelProjectInfoBasic = new FormPanelProjectInfoBasic(true);
                        // Registering here immediately runs OnTypeChangeCallBack, which also
                        // creates the coordinate page and loads its starting parameters.
                        mFormPanelProjectInfoBasic.regCoordSystemTypeListener(this);
                    }
                    geoForm = mFormPanelProjectInfoBasic;
                    break;
                case eMainMenuType.MENU_TYPE_PROJECT_INFO_COORD_SYSTEM:
                    if (mFormPanelProjectInfoCoordSystem == null)
                    {
                        mFormPanelProjectInfoCoordSystem = new FormPanelProjectInfoCoordSystem();
                    }
                    geoForm = mFormPanelProjectInfoCoordSystem;
                    break;
                case eMainMenuType.MENU_TYPE_PROJECT_INFO_CONTROL_LEVEL:
                    if (mFormPanelProjectInfoControlLevel == null)
                    {
                        mFormPanelProjectInfoControlLevel = new FormPanelProjectInfoControlLevel();
                        // Control-level defaults are loaded from ConfigControlLevel only once,
                        // when the page is created, so later visits keep the user's edits.
                        mFormPanelProjectInfoControlLevel.setControlLevelParameter(ConfigControlLevel.getInstance().getControlLevelParameter());
                    }
                    geoForm = mFormPanelProjectInfoControlLevel;
                    break;
                default:
                    // A non-page type reaches here; only BUTTON_OK is forwarded to the outer
                    // listener, and any other value is ignored.
                    if (menuType == eMainMenuType.BUTTON_OK && mControlFormListener != null)
                    {
                        mControlFormListener.OnCilckCallBack(this, eMainMenuType.BUTTON_OK);
                    }
                    break;
            }
            if (geoForm == null)
            {
                return;
            }
            // The old page is hidden, not closed, so its field values remain for later steps.
            if (mCurMainFrom != null)
            {
                mCurMainFrom.Hide();
                mCurMainFrom = null;
            }
            // A Form must stop being top-level before it is given a Parent; otherwise WinForms
            // rejects adding it as a child control.
            geoForm.TopLevel = false;
            geoForm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            geoForm.Parent = panelMain;

            int nWidth = panelMain.Width;
            int nHeight = panelMain.Height;
            // Zoom pages fill panelMain; other pages are centered horizontally and keep their Y.
            // For an 800-wide panel and a 600-wide page, x = (800 - 600) / 2 = 100.
            if (geoForm.isZoomForm())
            {
                geoForm.Location = new System.Drawing.Point(0, 0);
                geoForm.Size = new System.Drawing.Size(nWidth, nHeight);
            }
            else
            {
                geoForm.Location = new System.Drawing.Point((nWidth - geoForm.Width) / 2, geoForm.Location.Y);
            }
            geoForm.Show();

            mCurMainFrom = geoForm;
        }

        /// <summary>
        /// Closes every page that was created, then the host itself.
        /// </summary>
        public override void Close()
        {
            if (mFormPanelProjectInfoBasic != null)
            {
                mFormPanelProjectInfoBasic.Close();
            }
            if (mFormPanelProjectInfoCoordSystem != null)
            {
                mFormPanelProjectInfoCoordSystem.Close();
            }
            if (mFormPanelProjectInfoControlLevel != null)
            {
                mFormPanelProjectInfoControlLevel.Close();
            }

            base.Close();
        }

        /// <summary>
        /// Behaves according to the page showing. On the basic page it validates the path and moves
        /// on, on the coordinate page it moves on, and on the last page it runs the page checks and
        /// then creates the project.
        /// </summary>
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            if (mFormPanelProjectInfoBasic == null)
            {
                return;
            }
            // Path and name are read here but are used only by the basic-page checks and by
            // createProject.
            String strPath = mFormPanelProjectInfoBasic.getProjectPath();
            String strName = mFormPanelProjectInfoBasic.getProjectName();
            if (mCurMainFrom.getFormType() == eMainMenuType.MENU_TYPE_PROJECT_INFO_BASIC)
            {
                // The target folder is created first, so the existence check below fails only when
                // creation did not succeed.
                CommonFunction.CreateDirectory(strPath);
                if (!Directory.Exists(strPath))
                {
                    GeoMessageBox.Show((String)getString("string_project_path_no_exists"), MessageBoxButtons.AbortRetryIgnore);
                    return;
                }
                // Refuses a name whose folder already exists under the path; for example, path
                // "D:\Proj" and name "Survey" check "D:\Proj\Survey".
                if (Directory.Exists(String.Format("{0}\\{1}", strPath, strName)))
                {
                    GeoMessageBox.Show((String)getString("string_project_exists"), MessageBoxButtons.AbortRetryIgnore);
                    return;
                }
                OnCilckCallBack(this, eMainMenuType.MENU_TYPE_PROJECT_INFO_COORD_SYSTEM);
                return;
            }
            if (mCurMainFrom.getFormType() == eMainMenuType.MENU_TYPE_PROJECT_INFO_COORD_SYSTEM)
            {
                OnCilckCallBack(this, eMainMenuType.MENU_TYPE_PROJECT_INFO_CONTROL_LEVEL);
                return;
            }
            // Either page can veto completion through its onClickButtonOK; a false result stops
            // before anything is created or saved.
            if (mFormPanelProjectInfoCoordSystem != null && !mFormPanelProjectInfoCoordSystem.onClickButtonOK())
            {
                return;
            }
            if (mFormPanelProjectInfoControlLevel != null && !mFormPanelProjectInfoControlLevel.onClickButtonOK())
            {
                return;
            }

            // The project is created from the basic page's values; the coordinate type comes from
            // getCoordSystemType.
            ProjectManage.GetInstance().createProject(strPath, strName, mFormPanelProjectInfoBasic.getCoordSystemType(),
                    mFormPanelProjectInfoBasic.getOperatore(), mFormPanelProjectInfoBasic.getInstrument(),
                    mFormPanelProjectInfoBasic.getRemark(), mFormPanelProjectInfoBasic.getCreateTime());

            // The coordinate and control level parameters are written to their singletons, and
            // saved into the new project, only after createProject has been called.
            if (mFormPanelProjectInfoCoordSystem != null)
            {
                ProjectCoordSystem.getInstance().setCoordSystemParameter(mFormPanelProjectInfoCoordSystem.getCoordinateSystemParameter());
                ProjectCoordSystem.getInstance().Save();
            }
            if (mFormPanelProjectInfoControlLevel != null)
            {
                ConfigControlLevel.getInstance().setControlLevelParameter(mFormPanelProjectInfoControlLevel.getControlLevelParameter());
                ConfigControlLevel.getInstance().SaveConfig();
            }
            // The outer listener is told only after the project and both parameter sets have been
            // saved.
            if (mControlFormListener != null)
            {
                mControlFormListener.OnCilckCallBack(this, eMainMenuType.BUTTON_OK);
            }
        }

        /// <summary>
        /// Cancel saves nothing and only asks the outer listener to close with BUTTON_CLOSE.
        /// </summary>
        private void ButtonCancle_Click(object sender, EventArgs e)
        {
            if (mControlFormListener != null)
            {
                mControlFormListener.OnCilckCallBack(this, eMainMenuType.BUTTON_CLOSE);
            }
        }

        #region garbage code by GUI designer

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// panelMenu holds the step buttons laid out by initControl; panelMain hosts whichever page
        /// OpenFrom shows.
        /// </summary>
        private System.Windows.Forms.Panel panelMenu;
        private System.Windows.Forms.Panel panelMain;
        private geo.basic.widget.GeoButton ButtonOK;
        private geo.basic.widget.GeoButton ButtonCancle;


        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelMenu = new System.Windows.Forms.Panel();
            this.panelMain = new System.Windows.Forms.Panel();
            this.ButtonOK = new geo.basic.widget.GeoButton();
            this.ButtonCancle = new geo.basic.widget.GeoButton();
            this.SuspendLayout();
            // 
            // panelMenu
            // 
            this.panelMenu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMenu.Location = new System.Drawing.Point(30, 10);
            this.panelMenu.Name = "panelMenu";
            this.panelMenu.Size = new System.Drawing.Size(780, 50);
            this.panelMenu.TabIndex = 0;
            // 
            // panelMain
            // 
            this.panelMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMain.Location = new System.Drawing.Point(20, 70);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(800, 500);
            this.panelMain.TabIndex = 1;
            // 
            // ButtonOK
            // 
            this.ButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonOK.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(80)))), ((int)(((byte)(219)))));
            this.ButtonOK.BorderSize = 1;
            this.ButtonOK.ForeTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(80)))), ((int)(((byte)(219)))));
            this.ButtonOK.Location = new System.Drawing.Point(720, 582);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(100, 40);
            this.ButtonOK.TabIndex = 1;
            this.ButtonOK.Text = "确定";
            // 
            // ButtonCancle
            // 
            this.ButtonCancle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonCancle.BorderColor = System.Drawing.Color.Black;
            this.ButtonCancle.BorderSize = 1;
            this.ButtonCancle.ForeTextColor = System.Drawing.Color.Black;
            this.ButtonCancle.Location = new System.Drawing.Point(600, 582);
            this.ButtonCancle.Name = "ButtonCancle";
            this.ButtonCancle.Size = new System.Drawing.Size(100, 40);
            this.ButtonCancle.TabIndex = 0;
            this.ButtonCancle.Text = "取消";
            // 
            // FormPanelProjectNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(840, 640);
            this.ControlBox = false;
            this.Controls.Add(this.ButtonCancle);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelMenu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "FormPanelProjectNew";
            this.Text = "ProjectNew";
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
