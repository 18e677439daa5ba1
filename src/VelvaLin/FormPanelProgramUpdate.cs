/*
 * Shows a software-update panel with the version and size it is given, a change log fetched over
 * HTTP at construction, and one button that starts, stops or retries the download. Pressing that
 * button starts a worker thread, which has UpdateManage download the package into the installation
 * folder. Progress comes back through FormUINotify's MessageUpdateProgressPromptHandler. The panel
 * subscribes to it on Load and unsubscribes on FormClosed. The handler moves itself onto the UI
 * thread, updates the bar and the button labels, and at 100 offers to restart into the new package
 * through Program.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;



using Norrarix.Software;
using Norrarix.Common;
using System.IO;
using VelvaLin.basic.widget;
using geo.basic.widget;

namespace VelvaLin
{
    public class FormPanelProgramUpdate : GeoFormPanel
    {
        /// <summary>
        /// Static so that the static threadDownloadApp can set it and the progress handler can
        /// later pass it to Program. It holds the path of the last download started from any
        /// instance.
        /// </summary>
        static String strAppLocalPath = "";

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.Label labelLog;
        private System.Windows.Forms.TextBox textBoxLog;
        private geo.basic.widget.GeoCancelButton buttonCancel;
        private geo.basic.widget.GeoButton buttonUpdate;
        private System.Windows.Forms.Label labelSize;
        private System.Windows.Forms.ProgressBar progressBarDownload;

        /// <summary>
        /// Package file name and download address from the four-argument constructor;
        /// threadDownloadApp reads both.
        /// </summary>
        private String mstrAppName = "";
        private String mstrAppUrl = "";
        public FormPanelProgramUpdate()
        {
            InitializeComponent();
            labelVersion.Font = GeoFont.AppContentFont;
            labelLog.Font = GeoFont.AppAssistFont;
            textBoxLog.Font = GeoFont.AppAssistFont;

            labelSize.Font = GeoFont.AppContentFont;
        }
        /// <summary>
        /// The log is fetched synchronously, so the constructor waits until the HTTP requests
        /// finish or fail.
        /// </summary>
        public FormPanelProgramUpdate(String strVersion, String strSize, String strAppName, String strUrl)
        {
            InitializeComponent();
            labelVersion.Text = StringFunction.format("{0} V{1}", getString("string_new_version"), strVersion);
            labelSize.Text = strSize;
            mstrAppName = strAppName;
            mstrAppUrl = strUrl;

            labelVersion.Font = GeoFont.AppContentFont;
            labelLog.Font = GeoFont.AppAssistFont;
            textBoxLog.Font = GeoFont.AppAssistFont;

            labelSize.Font = GeoFont.AppContentFont;
            textBoxLog.Text = getAppLog();
        }
        /// <summary>
        /// Each call passes a key and a default text to LanguageManage and ignores the returned
        /// string. The same keys are read later through getString.
        /// </summary>
        public override void initLanguageString()
        {
             LanguageManage.getString("string_connect_server_failed", "连接更新服务器失败！");
             LanguageManage.getString("string_already_new_version", "已经是最新版本！");
             LanguageManage.getString("string_new_version", "发现新版本");
             LanguageManage.getString("string_download_failed", "下载安装包失败！");
             LanguageManage.getString("button_re_download", "重新下载");
             LanguageManage.getString("button_stop_download", "中止下载");
             LanguageManage.getString("button_start_download", "开始下载");
             LanguageManage.getString("string_download_succeed", "下载完成，重启软件完成更新，立即重启？");
             LanguageManage.getString("button_restart_new", "现在重启");
             LanguageManage.getString("button_no_restart", "暂不重启");
        }

        public override eMainMenuType getFormType()
        {
            return eMainMenuType.MENU_TYPE_SOFTWARE_UPDATE;
        }

        private void FormPanelProgramUpdate_Load(object sender, EventArgs e)
        {
            FormUINotify.getInstance().MessageUpdateProgressPromptHandler += messageUpdateProgressPrompt;
        }
        private void FormPanelProgramUpdate_FormClosed(object sender, FormClosedEventArgs e)
        {
            FormUINotify.getInstance().MessageUpdateProgressPromptHandler -= messageUpdateProgressPrompt;
        }
        /// <summary>
        /// Requests the log for the current language locale first and falls back to the English
        /// log. Any request failure is caught and moves on to the next step. Lines are decoded as
        /// GBK and joined with CRLF for the multiline text box. If both requests fail, the result
        /// is empty; if reading throws partway, the lines read so far are returned.
        /// </summary>
        public String getAppLog()
        {
            String strAppName = AppFinalUtil.getAppID().getAppIDName();
            String strFileName = StringFunction.format("{0}/{1}/log-{2}.txt", "http://cors.updates.example:2032", strAppName, AppFinalUtil.getLanguageLocale());
            System.IO.Stream sm = null;
            try
            {
                System.Net.HttpWebRequest request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(strFileName);
                System.Net.HttpWebResponse response = (System.Net.HttpWebResponse)request.GetResponse();
                sm = response.GetResponseStream();
            }
            catch (System.Exception e)
            {
                sm = null;
            }
            if (sm == null)
            {
                strFileName = StringFunction.format("{0}/{1}/log-en.txt", "http://cors.updates.example:2032", strAppName);
                try
                {
                    System.Net.HttpWebRequest request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(strFileName);
                    System.Net.HttpWebResponse response = (System.Net.HttpWebResponse)request.GetResponse();
                    sm = response.GetResponseStream();
                }
                catch (System.Exception e)
                {
                    sm = null;
                }
            }

            String strLog = "";
            try
            {
                if (null != sm)
                {
                    System.IO.StreamReader reader = new System.IO.StreamReader(sm, System.Text.Encoding.GetEncoding("GBK"));
                    String strLine = "";
                    while ((strLine = reader.ReadLine()) != null)
                    {
                        strLog += strLine;
                        strLog += "\r\n";
                    }
                    sm.Close();
                }
            }
            catch (System.Exception e)
            {
                ;
            }
            return strLog;
        }
        /// <summary>
        /// The one button toggles. While UpdateManage reports a download in progress, a click stops
        /// it. Otherwise the click makes sure the installation folder exists and starts the
        /// download on a separate thread, so the UI thread is not blocked.
        /// </summary>
        private void buttonUpdate_Click(object sender, EventArgs e)
        {
            if (UpdateManage.GetInstance().isDownloading())
            {
                UpdateManage.GetInstance().stopDownload();
            }
            else
            {
                CommonFunction.CreateDirectory(ProjectManage.GetInstance().getProgramInstallationPath());
                try
                {
                    System.Threading.Thread pThread = new System.Threading.Thread(threadDownloadApp);
                    pThread.Start(this);
                }
                catch (System.Exception)
                {
                    ;
                }
            }
        }
        /// <summary>
        /// Runs on the worker thread. The form comes in as the thread argument because the method
        /// is static. The target is the installation folder and the package name joined by a
        /// backslash.
        /// </summary>
        protected static void threadDownloadApp(Object pObject)
        {
            FormPanelProgramUpdate pForm = (FormPanelProgramUpdate)pObject;
            strAppLocalPath = ProjectManage.GetInstance().getProgramInstallationPath() + "\\" + pForm.mstrAppName;
            UpdateManage.GetInstance().DownloadUrlFile(pForm.mstrAppUrl, strAppLocalPath);
        }

        /// <summary>
        /// Closing is left to the listener, which receives BUTTON_CLOSE; with no listener set, the
        /// click does nothing.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            if (null != mControlFormListener)
            {
                mControlFormListener.OnCilckCallBack(this, eMainMenuType.BUTTON_CLOSE);
            }
        }

        /// <summary>
        /// This can be raised from the download thread. In that case it re-invokes itself on the UI
        /// thread and returns, and exceptions from Invoke are swallowed. A value of 0 resets and
        /// shows the bar and turns the update button into a stop button. Every call sets the bar's
        /// Value, so nProgress must stay between 0 and 100.
        /// </summary>
        private void messageUpdateProgressPrompt(bool bSucceed, int nProgress)
        {
            if (progressBarDownload.InvokeRequired || buttonUpdate.InvokeRequired || buttonCancel.InvokeRequired)
            {
                try
                {
                    Invoke((MethodInvoker)delegate()
                    {
                        messageUpdateProgressPrompt(bSucceed, nProgress);
                    });
                }
                catch (System.Exception e)
                {
                    ;
                }
                return;
            }

            // On failure a message is shown, the bar is hidden, cancel is enabled again and the
            // button is relabelled for a retry.
            if (!bSucceed)
            {
                GeoMessageBox.Show(getString("string_download_failed"), MessageBoxButtons.AbortRetryIgnore);

                progressBarDownload.Visible = false;
                buttonUpdate.Text = getString("button_re_download");
                buttonCancel.Enabled = true;
                return;
            }
            if (nProgress == 0)
            {
                progressBarDownload.Visible = true;
                progressBarDownload.Maximum = 100;
                progressBarDownload.Minimum = 0;
                progressBarDownload.Value = 0;
                progressBarDownload.Step = 1;

                buttonUpdate.Text = getString("button_stop_download");
                buttonCancel.Enabled = false;
            }
            progressBarDownload.Value = nProgress;
            // On completion the downloaded path goes to Program and the button returns to its
            // retry label, then the user is asked whether to restart. Choosing restart closes this
            // panel through the cancel path before the update starts.
            if (nProgress == 100)
            {
                Program.strAppNewZipFile = strAppLocalPath;

                buttonUpdate.Text = getString("button_re_download");
                buttonCancel.Enabled = true;

                if (DialogResult.OK == GeoTopMessageBox.Show(getString("string_download_succeed"), getString("button_prompt"), MessageBoxButtons.OKCancel, getString("button_restart_new"), getString("button_no_restart")))
                {
                    // The dialog runs on UpdateManage's thread: close it there (Mono's ExitThread disposes
                    // the GeoSemiDialogForm inside its Load and the thread then dies).
                    buttonCancel_Click(this, EventArgs.Empty);
                    Program.startUpdateSoftware(true);
                }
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

        private void InitializeComponent()
        {
            this.panelMain = new System.Windows.Forms.Panel();
            this.progressBarDownload = new System.Windows.Forms.ProgressBar();
            this.labelSize = new System.Windows.Forms.Label();
            this.textBoxLog = new System.Windows.Forms.TextBox();
            this.labelLog = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.buttonCancel = new geo.basic.widget.GeoCancelButton();
            this.buttonUpdate = new geo.basic.widget.GeoButton();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMain.BackColor = System.Drawing.Color.White;
            this.panelMain.Controls.Add(this.progressBarDownload);
            this.panelMain.Controls.Add(this.labelSize);
            this.panelMain.Controls.Add(this.textBoxLog);
            this.panelMain.Controls.Add(this.labelLog);
            this.panelMain.Controls.Add(this.labelVersion);
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(580, 349);
            this.panelMain.TabIndex = 0;
            // 
            // progressBarDownload
            // 
            this.progressBarDownload.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBarDownload.Location = new System.Drawing.Point(33, 323);
            this.progressBarDownload.Name = "progressBarDownload";
            this.progressBarDownload.Size = new System.Drawing.Size(517, 23);
            this.progressBarDownload.TabIndex = 5;
            this.progressBarDownload.Visible = false;
            // 
            // labelSize
            // 
            this.labelSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSize.ForeColor = System.Drawing.Color.Gray;
            this.labelSize.Location = new System.Drawing.Point(431, 16);
            this.labelSize.Name = "labelSize";
            this.labelSize.Size = new System.Drawing.Size(119, 14);
            this.labelSize.TabIndex = 4;
            this.labelSize.Text = "39.78M";
            this.labelSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxLog
            // 
            this.textBoxLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxLog.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxLog.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxLog.Location = new System.Drawing.Point(19, 78);
            this.textBoxLog.Multiline = true;
            this.textBoxLog.Name = "textBoxLog";
            this.textBoxLog.ReadOnly = true;
            this.textBoxLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxLog.Size = new System.Drawing.Size(545, 239);
            this.textBoxLog.TabIndex = 3;
            // 
            // labelLog
            // 
            this.labelLog.AutoSize = true;
            this.labelLog.Location = new System.Drawing.Point(16, 54);
            this.labelLog.Name = "labelLog";
            this.labelLog.Size = new System.Drawing.Size(82, 14);
            this.labelLog.TabIndex = 1;
            this.labelLog.Text = "更新日志：";
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSize = true;
            this.labelVersion.Location = new System.Drawing.Point(16, 16);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(82, 14);
            this.labelVersion.TabIndex = 1;
            this.labelVersion.Text = "发现新版本";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonCancel.Location = new System.Drawing.Point(33, 362);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(140, 40);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonUpdate
            // 
            this.buttonUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonUpdate.Location = new System.Drawing.Point(408, 362);
            this.buttonUpdate.Name = "buttonUpdate";
            this.buttonUpdate.Size = new System.Drawing.Size(140, 40);
            this.buttonUpdate.TabIndex = 4;
            this.buttonUpdate.Text = "现在下载";
            this.buttonUpdate.Click += new System.EventHandler(this.buttonUpdate_Click);
            // 
            // FormPanelProgramUpdate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(580, 420);
            this.ControlBox = false;
            this.Controls.Add(this.buttonUpdate);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.panelMain);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "FormPanelProgramUpdate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "GetBaseForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormPanelProgramUpdate_FormClosed);
            this.Load += new System.EventHandler(this.FormPanelProgramUpdate_Load);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
