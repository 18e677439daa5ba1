/*
 * Runs a borderless main window whose header carries the top menu buttons, a draggable title area,
 * and minimise, maximise and close buttons, while panelMain below hosts one child panel at a time.
 * Menu buttons, the Help drop-down and hosted panels registered through setControlFormListener all
 * report into OnCilckCallBack, which either shows a modal GeoSemiDialogForm or calls OpenFrom to
 * swap the hosted panel. The project, solution, setting and survey panels are cached in fields and
 * only hidden when switched away; every other panel is closed. mCurMainFrom and the show-order
 * list mFormPanelManage are the shared state that OpenFrom, closeForm, Close and
 * panelMain_SizeChanged keep consistent, so closeForm can bring back the panel shown before the
 * current one. The project name label follows a FormUINotify event that is subscribed on Load and
 * removed on FormClosed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Norrarix.Common;
using Norrarix.Software;
using geo.basic;
using geo.basic.Interface;
using geo.basic.widget;

namespace VelvaLin
{
    public partial class FromVelvaLinMain : GeoFormPanel, IControlMenuButtonListener, IMenuDropDownListener
    {
        /// <summary>
        /// The panel now shown inside panelMain, or null when panelMain is empty; OpenFrom,
        /// closeForm and panelMain_SizeChanged read and replace it.
        /// </summary>
        private GeoFormPanel mCurMainFrom;
        /// <summary>
        /// These four panels are created on first use and then reused, so switching away from one
        /// hides it and keeps its state instead of closing it.
        /// </summary>
        private FormPanelProjectMain mFormPanelProjectMain;
        private FormPanelSolutionMain mFormPanelSolutionMain;
        private FormPanelSurveyMain mFormPanelSurveyMain;
        private FormPanelSettingMain mFormPanelSettingMain;
        /// <summary>
        /// Show-order list of hosted panels, where the last element is the most recently shown;
        /// OpenFrom removes a panel before adding it so each panel appears at most once.
        /// </summary>
        private readonly List<GeoFormPanel> mFormPanelManage = new List<GeoFormPanel>();

        /// <summary>
        /// Header text, icons and fonts are set before OnInitMenuButton opens the project panel;
        /// maximising afterwards resizes the anchored panelMain, which lays the panel out again
        /// through panelMain_SizeChanged.
        /// </summary>
        public FromVelvaLinMain()
        {
            InitializeComponent();
            labelLogo.Text = "Velvero";
            labelLogo.Font = new Font("AlibabaPuHuiTiH", 22, FontStyle.Bold, GraphicsUnit.Pixel, 134);
            panelHeader.BackColor = GeoColor.AppHeaderBackColor;
            // The logo object must be a Bitmap for this cast, and its HICON becomes the window
            // icon.
            this.Icon = Icon.FromHandle(((Bitmap)AppFinalUtil.getAppID().getLogoId()).GetHicon());
            this.Text = AppFinalUtil.getAppID().getAppName();
            buttonClose.Text = LanguageManage.getString("button_close");
            buttonMin.Text = LanguageManage.getString("button_min");
            buttonChange.Text = LanguageManage.getString("button_restore");
            buttonMin.Image = LanguageManage.getResImage("img_nav_minmize_white.png");
            buttonMin.SelectImage = LanguageManage.getResImage("img_nav_minmize_skyblue.png");
            buttonClose.Image = LanguageManage.getResImage("img_nav_colse_white.png");
            buttonClose.SelectImage = LanguageManage.getResImage("img_nav_colse_skyblue.png");
            buttonChange.Image = LanguageManage.getResImage("img_nav_maxmize_white.png");
            buttonChange.SelectImage = LanguageManage.getResImage("img_nav_maxmize_skyblue.png");
            labelProjectName.Font = GeoFont.AppContentFont;
            OnInitMenuButton();
            // A borderless form would cover the whole screen when maximised; limiting
            // MaximizedBounds to the primary working area keeps the taskbar visible, and the
            // BUTTON_OK branch refreshes this value.
            this.MaximizedBounds = Screen.PrimaryScreen.WorkingArea;
            this.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Looks up the exit prompt with a fallback text; the return value is not used here, and
        /// buttonClose_ButtonClick reads the same key through getString.
        /// </summary>
        public override void initLanguageString()
        {
            LanguageManage.getString("string_software_exit", "确定退出软件？");
        }

        #region 顶部菜单栏及子菜单控制

        /// <summary>
        /// Lays out the four top menu buttons left to right, each after a 20-pixel gap and centred
        /// vertically; with 100-pixel buttons they land at x = 20, 140, 260 and 380.
        /// </summary>
        private void OnInitMenuButton()
        {
            var baseMenuList = new List<eMainMenuType>
            {
                eMainMenuType.MENU_TYPE_MAIN_PROJECT,
                eMainMenuType.MENU_TYPE_MAIN_GNSS_STATIC,
                eMainMenuType.MENU_TYPE_MAIN_TOOLS,
                eMainMenuType.MENU_TYPE_MAIN_HELP
            };
            // Clearing first means a second call rebuilds the buttons instead of adding
            // duplicates.
            panelMainMenu.Controls.Clear();
            var xpoint = 0;
            for (var i = 0; i < baseMenuList.Count; i++)
            {
                xpoint = xpoint + 20;
                var btn = new GeoMainMenuButton(baseMenuList[i], this);
                btn.Location = new Point(xpoint, (panelMainMenu.Height - btn.Height) / 2);
                panelMainMenu.Controls.Add(btn);
                xpoint = xpoint + btn.Width;
            }

            // Going through the callback opens the project panel and highlights its button exactly
            // as a user click would.
            OnCilckCallBack(this, eMainMenuType.MENU_TYPE_MAIN_PROJECT);
        }

        /// <summary>
        /// Every button receives the active type and decides its own highlight; the cast requires
        /// panelMainMenu to hold only GeoMainMenuButton controls.
        /// </summary>
        public void OnClickSubMenuRefresh(eMainMenuType nMenuType)
        {
            for (var i = 0; i < panelMainMenu.Controls.Count; i++)
                ((GeoMainMenuButton)panelMainMenu.Controls[i]).OnClickRefreshButton(nMenuType);
        }

        /// <summary>
        /// Returns the first button with the given type, or null when none matches; the drop-down
        /// listener methods use it.
        /// </summary>
        private GeoMainMenuButton getMenuButton(eMainMenuType nMenuType)
        {
            for (var i = 0; i < panelMainMenu.Controls.Count; i++)
            {
                var control = (GeoMainMenuButton)panelMainMenu.Controls[i];
                if (control.getMenuType() == nMenuType) return control;
            }

            return null;
        }

        /// <summary>
        /// Central dispatcher for menu types. Dialog branches block on ShowDialog until the dialog
        /// closes, and panel branches refresh the menu highlight only when OpenFrom reports that
        /// the hosted panel changed.
        /// </summary>
        public void OnCilckCallBack(object sender, eMainMenuType nMenuType)
        {
            switch (nMenuType)
            {
                // Closes only the hosted panel, not the application; closeForm then brings back
                // the previously shown panel.
                case eMainMenuType.BUTTON_CLOSE:
                    {
                        this.closeForm();
                        break;
                    }

                // When the options dialog confirms, the working area is read again, and toggling
                // Normal then Maximized makes an already maximised window take the new bounds. An
                // OK from any other sender closes the hosted panel instead.
                case eMainMenuType.BUTTON_OK:
                    {
                        if (sender is FormPanelProgramOptions)
                        {
                            var workRect = Screen.PrimaryScreen.WorkingArea;
                            if (this.MaximizedBounds != workRect)
                            {
                                this.MaximizedBounds = workRect;
                                if (this.WindowState == FormWindowState.Maximized)
                                {
                                    this.WindowState = FormWindowState.Normal;
                                    this.WindowState = FormWindowState.Maximized;
                                }
                            }

                            return;
                        }

                        this.closeForm();
                        break;
                    }

                // The highlight is refreshed even when OpenFrom returns false because the project
                // panel is already showing.
                case eMainMenuType.MENU_TYPE_MAIN_PROJECT:
                    {
                        OpenFrom(nMenuType);
                        OnClickSubMenuRefresh(nMenuType);
                        break;
                    }

                case eMainMenuType.MENU_TYPE_SETTING_COORD_SYSTEM:
                    {
                        var panel = new FormPanelCoordSystemSetting();
                        panel.setControlFormListener(this);
                        var form = new GeoSemiDialogForm(panel);
                        form.ShowDialog();
                        break;
                    }

                // Only an OK result from the dialog raises the baseline list update notification.
                case eMainMenuType.MENU_TYPE_SETTING_CONTROL_LEVEL:
                    {
                        var panel = new FormPanelControlLevelSetting();
                        panel.setControlFormListener(this);
                        var form = new GeoSemiDialogForm(panel);
                        if (DialogResult.OK == form.ShowDialog()) FormUINotify.getInstance().eventGetBaseLineListUpdate();
                        break;
                    }

                // The path stays empty without an open project; otherwise it points to
                // ConvertPoint.CP in the project configuration directory.
                case eMainMenuType.MENU_TYPE_TRANSFORM_PARAMETER:
                    {
                        var path = "";
                        // 自动查找显示当前工程目录下的对应文件
                        if (ProjectManage.GetInstance().isOpenProject())
                            path = ProjectManage.GetInstance().getProjectConfigDirectory() + "/ConvertPoint.CP";
                        var panel = new FormPanelTransformParameter(path);
                        panel.setControlFormListener(this);
                        var form = new GeoSemiDialogForm(panel, true);
                        form.ShowDialog();
                        break;
                    }

                case eMainMenuType.MENU_TYPE_SOFTWARE_SETTING:
                    {
                        var panel = new FormPanelProgramOptions();
                        panel.setControlFormListener(this);
                        var form = new GeoSemiDialogForm(panel);
                        form.ShowDialog();
                        break;
                    }

                case eMainMenuType.MENU_TYPE_SOFTWARE_REGISTER:
                    {
                        var form = new GeoSemiDialogForm(new FormPanelProgramRegister());
                        form.ShowDialog();
                        break;
                    }

                case eMainMenuType.MENU_TYPE_SOFTWARE_FEEKBACK:
                    {
                        var form = new GeoSemiDialogForm(new FormPanelProgramFeedback());
                        form.ShowDialog();
                        break;
                    }

                case eMainMenuType.MENU_TYPE_SOFTWARE_UPDATE:
                    {
                        UpdateManage.GetInstance().checkUpdate(false);
                        break;
                    }

                case eMainMenuType.MENU_TYPE_SOFTWARE_ABOUT:
                    {
                        var form = new GeoSemiDialogForm(new FormPanelProgramAbout());
                        form.ShowDialog();
                        break;
                    }

                case eMainMenuType.MENU_TYPE_TEST:
                    {
                        var form = new GeoSemiDialogForm(new FormPanelTest());
                        form.ShowDialog();
                        break;
                    }

                // Without an open project a message is shown and the hosted panel is left as it
                // is.
                case eMainMenuType.MENU_TYPE_MAIN_SETTING:
                    {
                        if (!ProjectManage.GetInstance().isOpenProject())
                        {
                            GeoMessageBox.Show(LanguageManage.getString("string_open_or_create_project"));
                            break;
                        }

                        var isOpen = OpenFrom(nMenuType);
                        if (isOpen) OnClickSubMenuRefresh(nMenuType);
                        break;
                    }

                // OpenFrom builds a new tools panel on every call, so clicking Tools while it is
                // showing closes that panel and shows a fresh one.
                case eMainMenuType.MENU_TYPE_MAIN_TOOLS:
                    {
                        var isOpen = OpenFrom(nMenuType);
                        if (isOpen) OnClickSubMenuRefresh(nMenuType);
                        break;
                    }

                // Shows a drop-down of the five software menu types handled above, placed just
                // below the clicked control, which must be a Control for the casts.
                case eMainMenuType.MENU_TYPE_MAIN_HELP:
                    {
                        var dropMenu = new GeoDropDownMenuList(this, this, eMainMenuType.MENU_TYPE_MAIN_HELP);
                        dropMenu.addMenu(eMainMenuType.MENU_TYPE_SOFTWARE_SETTING);
                        dropMenu.addMenu(eMainMenuType.MENU_TYPE_SOFTWARE_FEEKBACK);
                        dropMenu.addMenu(eMainMenuType.MENU_TYPE_SOFTWARE_REGISTER);
                        dropMenu.addMenu(eMainMenuType.MENU_TYPE_SOFTWARE_UPDATE);
                        dropMenu.addMenu(eMainMenuType.MENU_TYPE_SOFTWARE_ABOUT);
                        dropMenu.Location = ((Control)sender).PointToScreen(new Point(0, ((Control)sender).Height));
                        dropMenu.Show();
                        break;
                    }

                // Exit goes through the same confirmation prompt as the close button.
                case eMainMenuType.MENU_TYPE_EXIT:
                    {
                        this.buttonClose_ButtonClick(this, EventArgs.Empty);
                        break;
                    }

                case eMainMenuType.MENU_TYPE_ROAD_DESIGN:
                    {
                        break;
                    }

                // Other types, such as MENU_TYPE_MAIN_SURVEY, go to OpenFrom. For a type it does
                // not resolve, toForm stays null, so the current panel is hidden or closed,
                // panelMain is left empty and false is returned.
                default:
                    {
                        var isOpen = OpenFrom(nMenuType);
                        if (isOpen) OnClickSubMenuRefresh(nMenuType);
                        break;
                    }
            }
        }

        /// <summary>
        /// Resolves the target panel for a menu type, takes down the current panel, then embeds and
        /// lays out the target. It returns true only when a new panel is shown.
        /// </summary>
        private bool OpenFrom(eMainMenuType menuType)
        {
            GeoFormPanel toForm = null;
            switch (menuType)
            {
                case eMainMenuType.MENU_TYPE_MAIN_PROJECT:
                    {
                        if (this.mFormPanelProjectMain == null) this.mFormPanelProjectMain = new FormPanelProjectMain();
                        toForm = this.mFormPanelProjectMain;
                        break;
                    }

                case eMainMenuType.MENU_TYPE_MAIN_SURVEY:
                    {
                        // The survey, static GNSS and setting panels need an open project; without
                        // one a message is shown and false is returned before the current panel is
                        // touched.
                        if (!ProjectManage.GetInstance().isOpenProject())
                        {
                            GeoMessageBox.Show(LanguageManage.getString("string_open_or_create_project"));
                            return false;
                        }

                        if (this.mFormPanelSurveyMain == null) this.mFormPanelSurveyMain = new FormPanelSurveyMain();
                        toForm = mFormPanelSurveyMain;
                        break;
                    }

                case eMainMenuType.MENU_TYPE_MAIN_GNSS_STATIC:
                    {
                        if (!ProjectManage.GetInstance().isOpenProject())
                        {
                            GeoMessageBox.Show(LanguageManage.getString("string_open_or_create_project"));
                            return false;
                        }

                        if (this.mFormPanelSolutionMain == null) this.mFormPanelSolutionMain = new FormPanelSolutionMain();
                        toForm = this.mFormPanelSolutionMain;
                        break;
                    }

                case eMainMenuType.MENU_TYPE_MAIN_SETTING:
                    {
                        if (!ProjectManage.GetInstance().isOpenProject())
                        {
                            GeoMessageBox.Show(LanguageManage.getString("string_open_or_create_project"));
                            return false;
                        }

                        if (this.mFormPanelSettingMain == null) this.mFormPanelSettingMain = new FormPanelSettingMain();
                        toForm = this.mFormPanelSettingMain;
                        break;
                    }

                case eMainMenuType.MENU_TYPE_MAIN_TOOLS:
                    {
                        toForm = new FormPanelToolsMain();
                        break;
                    }

                case eMainMenuType.MENU_TYPE_MAIN_HELP:
                    {
                        // A plain panel with the same background colour as panelMain.
                        toForm = new GeoFormPanel();
                        toForm.BackColor = Color.FromArgb(245, 246, 250);
                        break;
                    }
            }

            // Returns early when the target is already showing, which also covers both being null.
            if (toForm == this.mCurMainFrom) return false;

            if (this.mCurMainFrom != null)
            {
                // Cached panels are hidden with their listener cleared and keep their place in the
                // show-order list; any other panel leaves the list and is closed.
                if (this.mFormPanelProjectMain == this.mCurMainFrom ||
                    this.mFormPanelSolutionMain == this.mCurMainFrom ||
                    this.mFormPanelSettingMain == this.mCurMainFrom ||
                    this.mFormPanelSurveyMain == this.mCurMainFrom)
                {
                    this.mCurMainFrom.Hide();
                    this.mCurMainFrom.setControlFormListener(null);
                }
                else
                {
                    if (mFormPanelManage.Contains(this.mCurMainFrom)) mFormPanelManage.Remove(this.mCurMainFrom);

                    this.mCurMainFrom.Close();
                }

                this.mCurMainFrom = null;
            }

            if (toForm == null) return false;
            toForm.setControlFormListener(this);
            // A Form must stop being top-level before it can be parented inside panelMain, and
            // removing the border makes it sit flush as embedded content.
            toForm.TopLevel = false;
            toForm.FormBorderStyle = FormBorderStyle.None;
            toForm.Parent = panelMain;
            var width = this.panelMain.Width;
            var height = this.panelMain.Height;
            // Zoom panels fill panelMain. Other panels are centred horizontally and placed a
            // quarter of the height difference down, measured against the whole form; a 600x400
            // panel in a 1280x720 form sits at (340, 80).
            if (toForm.isZoomForm())
            {
                toForm.Location = new Point(0, 0);
                toForm.Size = new Size(width, height);
            }
            else
            {
                toForm.Location = new Point((width - toForm.Width) / 2, (this.Height - toForm.Height) / 4);
            }

            toForm.Show();
            // Removing before adding moves a panel that was shown earlier to the end of the list,
            // making it the newest entry.
            if (this.mFormPanelManage.Contains(toForm)) this.mFormPanelManage.Remove(toForm);
            this.mFormPanelManage.Add(toForm);
            this.mCurMainFrom = toForm;
            return true;
        }

        /// <summary>
        /// Removes the current panel from the list, hides it if cached or closes it otherwise, then
        /// shows the last listed panel again. It also re-highlights that panel's menu through
        /// getFormType and reruns the layout, because panelMain may have been resized while the
        /// panel was hidden. An empty list leaves panelMain blank.
        /// </summary>
        private void closeForm()
        {
            if (this.mCurMainFrom != null)
            {
                if (this.mFormPanelManage.Contains(this.mCurMainFrom)) this.mFormPanelManage.Remove(this.mCurMainFrom);

                if (this.mFormPanelProjectMain == this.mCurMainFrom ||
                    this.mFormPanelSolutionMain == this.mCurMainFrom ||
                    this.mFormPanelSettingMain == this.mCurMainFrom ||
                    this.mFormPanelSurveyMain == this.mCurMainFrom)
                {
                    this.mCurMainFrom.Hide();
                    this.mCurMainFrom.setControlFormListener(null);
                }
                else
                {
                    this.mCurMainFrom.Close();
                }

                this.mCurMainFrom = null;
                if (this.mFormPanelManage.Count > 0)
                {
                    this.mCurMainFrom = this.mFormPanelManage[this.mFormPanelManage.Count - 1];
                    this.mCurMainFrom.setControlFormListener(this);
                    this.mCurMainFrom.Show();
                    OnClickSubMenuRefresh(this.mCurMainFrom.getFormType());
                    panelMain_SizeChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Closes the four cached panels first, then closes every other listed panel while skipping
        /// the cached ones so none is closed twice, clears the list and closes the form itself.
        /// </summary>
        public override void Close()
        {
            if (this.mFormPanelProjectMain != null) this.mFormPanelProjectMain.Close();
            if (this.mFormPanelSolutionMain != null) this.mFormPanelSolutionMain.Close();
            if (this.mFormPanelSettingMain != null) this.mFormPanelSettingMain.Close();
            if (this.mFormPanelSurveyMain != null) this.mFormPanelSurveyMain.Close();
            for (var i = 0; i < mFormPanelManage.Count; i++)
            {
                if (this.mFormPanelProjectMain == this.mFormPanelManage[i] ||
                    this.mFormPanelSolutionMain == this.mFormPanelManage[i] ||
                    this.mFormPanelSettingMain == this.mFormPanelManage[i] ||
                    this.mFormPanelSurveyMain == this.mFormPanelManage[i])
                {
                }
                else
                {
                    this.mFormPanelManage[i].Close();
                }
            }

            this.mFormPanelManage.Clear();
            base.Close();
        }

        /// <summary>
        /// Uses the same layout rule as OpenFrom, so the two must be changed together to keep
        /// panels placed the same way.
        /// </summary>
        private void panelMain_SizeChanged(object sender, EventArgs e)
        {
            if (this.mCurMainFrom != null)
            {
                var width = this.panelMain.Width;
                var height = this.panelMain.Height;
                if (this.mCurMainFrom.isZoomForm())
                {
                    this.mCurMainFrom.Location = new Point(0, 0);
                    this.mCurMainFrom.Size = new Size(width, height);
                }
                else
                {
                    this.mCurMainFrom.Location = new Point((width - this.mCurMainFrom.Width) / 2, (this.Height - this.mCurMainFrom.Height) / 4);
                }
            }
        }

        #endregion

        #region 界面主要功能按钮

        /// <summary>
        /// Runs only after the user confirms. It disposes the observation data manager, pauses the
        /// UI thread for 500 ms, ends this thread's message loop and then calls startUpdateSoftware
        /// with false, in that order.
        /// </summary>
        private void buttonClose_ButtonClick(object sender, EventArgs e)
        {
            if (DialogResult.OK == GeoMessageBox.Show(getString("string_software_exit")))
            {
                ObserveDataFileManage.getInstance().Dispose();
                Thread.Sleep(500);
                Application.ExitThread();
                Program.startUpdateSoftware(false);
            }
        }

        /// <summary>
        /// 最大化与复位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonChange_ButtonClick(object sender, EventArgs e)
        {
            // The designer also routes double-clicks on the header, logo, menu strip and project
            // label here. The button text names the next action: button_max after restoring,
            // button_restore after maximising.
            if (WindowState == FormWindowState.Maximized)
            {
                buttonChange.Text = LanguageManage.getString("button_max");
                WindowState = FormWindowState.Normal;
                buttonChange.Image = LanguageManage.getResImage("img_nav_maxmize_white.png");
                buttonChange.SelectImage = LanguageManage.getResImage("img_nav_maxmize_skyblue.png");
            }
            else
            {
                buttonChange.Text = LanguageManage.getString("button_restore");
                WindowState = FormWindowState.Maximized;
                buttonChange.Image = LanguageManage.getResImage("img_nav_maxmize_white.png");
                buttonChange.SelectImage = LanguageManage.getResImage("img_nav_maxmize_skyblue.png");
            }
        }

        private void buttonMin_ButtonClick(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }
        #endregion

        /// <summary>
        /// Drag state: beginMove is true between a left MouseDown and a left MouseUp, and the two
        /// fields hold the last cursor position in screen coordinates.
        /// </summary>
        private bool beginMove;
        private int nCurPositionX;
        private int nCurPositionY;

        private void panelHeader_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                beginMove = true;
                nCurPositionX = Cursor.Position.X;
                nCurPositionY = Cursor.Position.Y;
            }
        }

        /// <summary>
        /// Moves the window by the cursor's change since the last event and then stores the new
        /// position, so each event applies only its increment; a cursor moving from x 500 to 510
        /// moves the window 10 pixels right. Screen coordinates let the header labels share these
        /// handlers.
        /// </summary>
        private void panelHeader_MouseMove(object sender, MouseEventArgs e)
        {
            if (beginMove)
            {
                this.Left = this.Left + (Cursor.Position.X - nCurPositionX);
                this.Top = this.Top + (Cursor.Position.Y - nCurPositionY);
                nCurPositionX = Cursor.Position.X;
                nCurPositionY = Cursor.Position.Y;
            }
        }

        private void panelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                nCurPositionX = 0;
                nCurPositionY = 0;
                beginMove = false;
            }
        }

        private void pictureBoxLogo_Click(object sender, EventArgs e)
        {
            var form = new GeoSemiDialogForm(new FormPanelProgramAbout());
            form.ShowDialog();
        }

        /// <summary>
        /// Raises the expiry notification only when registration is past its date; otherwise the
        /// click does nothing.
        /// </summary>
        private void WaringButton_ButtonClick(object sender, EventArgs e)
        {
            if (RegisterManage.getInstance().isRegOverDate()) FormUINotify.getInstance().eventMessageRegisterOverTime();
        }

        /// <summary>
        /// Subscribing on Load and unsubscribing on FormClosed stops the notifier from calling a
        /// closed form.
        /// </summary>
        private void FromVelvaLinMain_Load(object sender, EventArgs e)
        {
            FormUINotify.getInstance().GetProjectNameHandler += updateProjectName;
        }

        private void FromVelvaLinMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            FormUINotify.getInstance().GetProjectNameHandler -= updateProjectName;
        }

        /// <summary>
        /// When raised from another thread, the update is marshalled to the UI thread through
        /// Invoke, which blocks the caller until it finishes; any exception from Invoke is
        /// swallowed.
        /// </summary>
        public void updateProjectName()
        {
            if (labelProjectName.InvokeRequired)
            {
                try
                {
                    labelProjectName.Invoke(new MethodInvoker(() => { updateProjectName(); }));
                }
                catch (Exception) { }
            }
            else
            {
                this.labelProjectName.Text = ProjectManage.GetInstance().getProjectName();
            }
        }

        #region IMenuDropDownListener

        /// <summary>
        /// Marks the owning top-menu button as checked while its drop-down is open and clears the
        /// mark when it closes; a type with no matching button is ignored.
        /// </summary>
        public void dropDown_Load(eMainMenuType baseMenuType)
        {
            GeoMainMenuButton button = getMenuButton(baseMenuType);
            if (button != null)
                button.setDropDownChecking(true);
        }

        public void dropDown_Closed(eMainMenuType baseMenuType)
        {
            GeoMainMenuButton button = getMenuButton(baseMenuType);
            if (button != null)
                button.setDropDownChecking(false);
        }

        #endregion
        
        /// <summary>
        /// Runs on every size change, including maximise, where a window matching the working area
        /// gets zero offsets; any position set by dragging is replaced whenever the size changes.
        /// </summary>
        private void FromVelvaLinMain_SizeChanged(object sender, EventArgs e)
        {
            // Recentres within the working area after every size change. Example: a 1920x1040
            // area at (0, 0) and a 1280x720 window give Left 320 and Top 160.
            Rectangle rect = Screen.GetWorkingArea(this);
            this.Left = rect.Left + (rect.Width - this.Width) / 2;
            this.Top = rect.Top + (rect.Height - this.Height) / 2;
        }
    }
}
