/*
 * Provides the project start page: a left menu with "new project" and "open project" buttons, and
 * a right area hosting an embedded FormPanelProjectList. Menu buttons and the embedded list report
 * clicks through OnCilckCallBack. That method either runs the new-project dialog or the open-file
 * flow, and on success forwards MENU_TYPE_MAIN_GNSS_STATIC to mControlFormListener. The list form
 * is created only in Form_Load; until then mCurMainFrom is null, and both updateControlValue and
 * the resize handler skip it.
 */
using geo.basic.Interface;
using geo.basic.widget;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VelvaLin
{
    public partial class FormPanelProjectMain : GeoFormPanel, IControlMenuButtonListener
    {
        /// <summary>
        /// Set in Form_Load and never replaced, so it is null only before the form first loads.
        /// </summary>
        FormPanelProjectList mCurMainFrom;

        public FormPanelProjectMain()
        {
            InitializeComponent();

            this.panelMenu.BackColor = GeoColor.AppMenuColor;
            
            this.initMenu();
        }

        public override void initLanguageString()
        {

        }

        /// <summary>
        /// Re-shows the embedded project list, if it exists, whenever the base class asks for a
        /// refresh.
        /// </summary>
        protected override bool updateControlValue()
        {
            if (this.mCurMainFrom != null)
            {
                this.mCurMainFrom.Show();
            }
            return true;
        }

        /// <summary>
        /// Buttons are centered horizontally and stacked from y = 10 with no gap; in the 200-wide
        /// menu, a 180-wide button gets x = 10.
        /// </summary>
        private void initMenu()
        {
            List<eMainMenuType> type_list = new List<eMainMenuType>();
            type_list.Add(eMainMenuType.MENU_TYPE_PROJECT_NEW);
            type_list.Add(eMainMenuType.MENU_TYPE_PROJECT_OPEN);

            this.panelMenu.Controls.Clear();

            int y = 10;
            for (int i = 0; i < type_list.Count; i++)
            {
                GeoNavigationButton child = new GeoNavigationButton(type_list[i], this);

                child.Location = new Point((this.panelMenu.Width - child.Width) / 2, y);
                this.panelMenu.Controls.Add(child);
                y = y + child.Height;
            }
        }

        public override eMainMenuType getFormType()
        {
            return eMainMenuType.MENU_TYPE_MAIN_PROJECT;
        }

        public override bool isZoomForm()
        {
            return true;
        }

        /// <summary>
        /// Receives clicks from the menu buttons and from the embedded project list, which
        /// Form_Load registers with this form as its listener.
        /// </summary>
        public void OnCilckCallBack(object sender, eMainMenuType menuType)
        {
            switch (menuType)
            {
                case eMainMenuType.MENU_TYPE_PROJECT_NEW:
                    {
                        // The new-project page runs as a modal dialog, and the view switches only
                        // when it closes with OK.
                        GeoSemiDialogForm form = new GeoSemiDialogForm(new FormPanelProjectNew());
                        if (form.ShowDialog() == DialogResult.OK)
                        {
                            if (this.mControlFormListener != null)
                            {
                                this.mControlFormListener.OnCilckCallBack(this, eMainMenuType.MENU_TYPE_MAIN_GNSS_STATIC);
                            }
                        }
                    }
                    break;
                case eMainMenuType.MENU_TYPE_PROJECT_OPEN:
                    {
                        // An empty stored project path falls back to ProjectManage's project
                        // directory for the dialog's starting folder.
                        string strPath = ConfigSystem.getInstance().getProjectPath();
                        if (strPath.Length <= 0)
                        {
                            strPath = ProjectManage.GetInstance().getProjectDirectory();
                        }

                        OpenFileDialog openDialog = new OpenFileDialog();
                        openDialog.Multiselect = false;
                        openDialog.Title = Norrarix.Common.LanguageManage.getString("string_project_select");
                        openDialog.InitialDirectory = strPath;
                        openDialog.Filter = string.Format("{0}(*.GSW)|*.GSW", this.getString("string_project_file"));
                        if (openDialog.ShowDialog() == DialogResult.OK)
                        {
                            // The folder is what precedes the last backslash of the converted file
                            // name; if toProgramPath returns data\site\a.GSW, dir becomes
                            // data\site. A name with no backslash is kept as is.
                            string dir = ProjectManage.toProgramPath(openDialog.FileName);
                            if (dir.IndexOf('\\') >= 0)
                            {
                                dir = dir.Substring(0, dir.LastIndexOf('\\'));
                            }
                            // The config is saved only when the folder differs from strPath. When
                            // that path came from the fallback, picking a file in that same
                            // directory stores nothing.
                            if (!strPath.Equals(dir))
                            {
                                ConfigSystem.getInstance().setProjectPath(dir);
                                ConfigSystem.getInstance().SaveConfig();
                            }

                            // A failed open shows a message and leaves this page as it is; a
                            // successful open switches to the GNSS static view.
                            if (!ProjectManage.GetInstance().openProject(openDialog.FileName))
                            {
                                GeoMessageBox.Show(getString("string_project_open_failed"), MessageBoxButtons.AbortRetryIgnore);
                            }
                            else
                            {
                                {
                                    if (this.mControlFormListener != null)
                                    {
                                        this.mControlFormListener.OnCilckCallBack(this, eMainMenuType.MENU_TYPE_MAIN_GNSS_STATIC);
                                    }
                                }
                            }
                        }
                    }
                    break;
                // Passes the request up to the listener unchanged.
                case eMainMenuType.MENU_TYPE_MAIN_GNSS_STATIC:
                    {
                        if (this.mControlFormListener != null)
                        {
                            this.mControlFormListener.OnCilckCallBack(this, menuType);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// TopLevel must be false before Parent is set, because Windows Forms does not allow a
        /// top-level form to be placed inside another control.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            this.mCurMainFrom = new FormPanelProjectList();
            this.mCurMainFrom.setControlFormListener(this);
            this.mCurMainFrom.TopLevel = false;
            this.mCurMainFrom.FormBorderStyle = FormBorderStyle.None; 
            this.mCurMainFrom.Parent = this.panelControl;
            int panel_width = this.panelControl.Width;
            int panel_height = this.panelControl.Height; 
            // A zoom form fills panelControl; any other form is centered horizontally and keeps
            // its Y position.
            if (this.mCurMainFrom.isZoomForm())
            {
                this.mCurMainFrom.Size = new Size(panel_width, panel_height); 
            }
            else
            {
                this.mCurMainFrom.Location = new Point((panel_width - this.mCurMainFrom.Width) / 2, this.mCurMainFrom.Location.Y);
            }
            this.mCurMainFrom.Show();
        }

        /// <summary>
        /// Repeats the sizing rule from Form_Load on each resize; does nothing before the list form
        /// exists.
        /// </summary>
        private void panelControl_SizeChanged(object sender, EventArgs e)
        {
            if (this.mCurMainFrom != null)
            {
                int panel_width = this.panelControl.Width;
                int panel_height = this.panelControl.Height;
                if (this.mCurMainFrom.isZoomForm())
                {
                    this.mCurMainFrom.Size = new Size(panel_width, panel_height);
                }
                else
                {
                    this.mCurMainFrom.Location = new Point((panel_width - this.mCurMainFrom.Width) / 2, this.mCurMainFrom.Location.Y);
                }
            }
        }

    }
}
