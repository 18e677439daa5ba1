/*
 * Start screen: the left half lists recent projects taken from ProjectManage, and the right half
 * shows the splash image. Clicking an entry tries to open that project. A successful open, and the
 * new and open buttons, are reported to mControlFormListener as menu types, and the listener
 * drives navigation. The list is rebuilt on every updateControlValue call and after a failed entry
 * is removed.
 */
using Norrarix.Common;
using geo.basic.Interface;
using geo.basic.widget;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VelvaLin
{

    public class FormPanelProjectList : GeoFormPanel
    {
        private IContainer components = null;

        public FormPanelProjectList()
        {
            InitializeComponent();
            panelRight.BackgroundImage = LanguageManage.getResImage("app_splash.png");
        }

        /// <summary>
        /// Refresh hook: rebuilds the recent-project list and reports success.
        /// </summary>
        protected override bool updateControlValue()
        {
            initControl();
            return true;
        }

        public override void initLanguageString()
        {
            LanguageManage.getString("button_project_new", "创建新项目");
            LanguageManage.getString("button_project_open", "打开已有项目");
            LanguageManage.getString("string_project_last_use", "最近使用项目");
            LanguageManage.getString("string_project_using", "正在使用");
            LanguageManage.getString("string_project_open_failed_remove", "项目打开失败，是否从列表中移除？");
            LanguageManage.getString("string_project_open_failed", "项目打开失败!");
            LanguageManage.getString("string_project_select", "请选择项目");
            LanguageManage.getString("string_project_file", "项目文件");
        }

        /// <summary>
        /// Clears and rebuilds the list: one item and one separator line per project, then
        /// updateControl lays them out. An empty project list leaves only the title.
        /// </summary>
        private void initControl()
        {
            titileLabelProjectList.Text = getString("string_project_last_use");

            panelProjectList.Controls.Clear();

            List<tagProjectItem> vector = ProjectManage.GetInstance().getProjectList();
            for (int i = 0; i < vector.Count; i++)
            {
                PanelProjectItem panel = new PanelProjectItem();
                panel.strProjectPathName = vector[i].strProjectPathName;
                panel.Text = vector[i].strProjectName;
                panel.PathText = vector[i].getProjectPath();
                // When a project is open, the first list entry is treated as the current one. It
                // is labelled in-use instead of showing its time and is disabled, so clicking it
                // does nothing.
                if (i == 0 && ProjectManage.GetInstance().isOpenProject())
                {
                    panel.TimeText = getString("string_project_using");
                    panel.Enabled = false;
                    panel.Image = LanguageManage.getResImage("project_file_gsw_selected.png");
                }
                else
                {
                    panel.TimeText = vector[i].strLastTime;
                    panel.Image = LanguageManage.getResImage("project_file_gsw.png");
                }

                panel.Click += new EventHandler(buttonProjectItem_Click);
                panelProjectList.Controls.Add(panel);

                panelProjectList.Controls.Add(new GeoNullLine(GeoColor.AppAssistColorGray60));
            }

            panelProjectList.updateControl(0, 10);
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
        /// Always returns true after telling the listener BUTTON_OK.
        /// </summary>
        public bool onClickButtonOK()
        {
            //点击确定按钮，返回
            if (mControlFormListener != null)
            {
                mControlFormListener.OnCilckCallBack(this, eMainMenuType.BUTTON_OK);
            }
            return true;
        }

        /// <summary>
        /// Splits the form into equal halves; for a width of 1000, each panel is 500 wide and the
        /// right one starts at X=500.
        /// </summary>
        private void FormPanelProjectList_SizeChanged(object sender, System.EventArgs e)
        {
            panelLift.Location = new Point(0, 0);
            panelLift.Size = new Size(this.Width / 2, this.Height);

            panelRight.Location = new Point(this.Width / 2, 0);
            panelRight.Size = new Size(this.Width / 2, this.Height);
        }

        //最近项目
        private void buttonProjectItem_Click(object sender, EventArgs e)
        {
            // If opening fails, a prompt is shown. When the prompt returns OK, the entry is
            // deleted and the list rebuilt. Either way the method returns without navigating. A
            // successful open asks the listener for the static main screen.
            if (sender is PanelProjectItem)
            {
                string strProjectPathName = ((PanelProjectItem)sender).strProjectPathName;
                //打开项目
                if (!ProjectManage.GetInstance().openProject(strProjectPathName))
                {
                    if (DialogResult.OK == GeoMessageBox.Show(getString("string_project_open_failed_remove"), MessageBoxButtons.YesNo))
                    {
                        ProjectManage.GetInstance().deleteProjectItem(strProjectPathName);
                        initControl();
                    }
                    return;
                }
                //打开项目成功，显示静态主界面
                if (mControlFormListener != null)
                {
                    mControlFormListener.OnCilckCallBack(this, eMainMenuType.MENU_TYPE_MAIN_GNSS_STATIC);
                }
            }
        }

        //新建
        private void buttonNew_Click(object sender, EventArgs e)
        {
            // Only reports the request; the listener decides what screen to show.
            if (mControlFormListener != null)
            {
                mControlFormListener.OnCilckCallBack(this, eMainMenuType.MENU_TYPE_PROJECT_NEW);
            }
        }

        //打开
        private void buttonOpen_Click(object sender, EventArgs e)
        {
            if (mControlFormListener != null)
            {
                mControlFormListener.OnCilckCallBack(this, eMainMenuType.MENU_TYPE_PROJECT_OPEN);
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

        #region 窗体设计器生成的代码

        /// <summary>
        /// panelLift and panelRight are placed here, but FormPanelProjectList_SizeChanged re-sizes
        /// them to half the form each. The divider nullLine is hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelLift = new System.Windows.Forms.Panel();
            this.titileLabelProjectList = new geo.basic.widget.GeoImgTitileLabel();
            this.panelProjectList = new geo.basic.widget.GeoCustomPanel();
            this.panelRight = new System.Windows.Forms.Panel();
            this.nullLine = new geo.basic.widget.GeoNullLine();
            this.panelLift.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelLift
            // 
            this.panelLift.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelLift.Controls.Add(this.titileLabelProjectList);
            this.panelLift.Controls.Add(this.panelProjectList);
            this.panelLift.Location = new System.Drawing.Point(0, 0);
            this.panelLift.Name = "panelLift";
            this.panelLift.Size = new System.Drawing.Size(498, 640);
            this.panelLift.TabIndex = 11;
            // 
            // titileLabelProjectList
            // 
            this.titileLabelProjectList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.titileLabelProjectList.BackColor = System.Drawing.Color.White;
            this.titileLabelProjectList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.titileLabelProjectList.Location = new System.Drawing.Point(20, 20);
            this.titileLabelProjectList.Name = "titileLabelProjectList";
            this.titileLabelProjectList.Size = new System.Drawing.Size(460, 28);
            this.titileLabelProjectList.TabIndex = 1;
            this.titileLabelProjectList.Text = "标题";
            // 
            // panelProjectList
            // 
            this.panelProjectList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelProjectList.BackColor = System.Drawing.Color.White;
            this.panelProjectList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panelProjectList.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelProjectList.Location = new System.Drawing.Point(5, 60);
            this.panelProjectList.Name = "panelProjectList";
            this.panelProjectList.Size = new System.Drawing.Size(490, 560);
            this.panelProjectList.TabIndex = 0;
            // 
            // panelRight
            // 
            this.panelRight.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelRight.Location = new System.Drawing.Point(502, 0);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(498, 640);
            this.panelRight.TabIndex = 11;
            // 
            // nullLine
            // 
            this.nullLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.nullLine.AutoSize = true;
            this.nullLine.BackColor = System.Drawing.Color.Gray;
            this.nullLine.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.nullLine.Location = new System.Drawing.Point(499, 0);
            this.nullLine.Name = "nullLine";
            this.nullLine.Size = new System.Drawing.Size(2, 640);
            this.nullLine.TabIndex = 0;
            this.nullLine.Visible = false;
            // 
            // FormPanelProjectList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.ControlBox = false;
            this.Controls.Add(this.panelRight);
            this.Controls.Add(this.nullLine);
            this.Controls.Add(this.panelLift);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "FormPanelProjectList";
            this.Text = "FormPanelProjectMain";
            this.SizeChanged += new System.EventHandler(this.FormPanelProjectList_SizeChanged);
            this.panelLift.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Panel panelLift;
        private Panel panelRight;
        private GeoCustomPanel panelProjectList;
        private GeoNullLine nullLine;
        private GeoImgTitileLabel titileLabelProjectList;
    }
}
