/*
 * Collects a feedback text and an optional attachment path, then builds a mail title and body from
 * them along with the app name, app id, device id and version. The send runs on a background
 * thread and ends in showSendResult, which marshals back to the UI thread. The send button stays
 * disabled from the start of a send until its result arrives, so this panel has at most one send
 * pending. Cancel only reports BUTTON_CLOSE to the control listener.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Norrarix.Common;
using geo.basic.widget;

namespace VelvaLin
{
    /// <summary>
    /// Feedback dialog, shown in a GeoSemiDialogForm from the help menu. The user's text, with the
    /// chosen file attached when there is one, is mailed to the feedback address through
    /// EmailMessageManage on a worker thread; the result is shown in the prompt line.
    /// </summary>
    public class FormPanelProgramFeedback : GeoFormPanel
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Label labelContent;
        private System.Windows.Forms.TextBox textBoxContent;
        private System.Windows.Forms.Label labelFile;
        private System.Windows.Forms.TextBox textBoxFile;
        private System.Windows.Forms.Label labelPrompt;
        private geo.basic.widget.GeoButton buttonFile;
        private geo.basic.widget.GeoCancelButton buttonCancel;
        private geo.basic.widget.GeoButton buttonSend;

        public FormPanelProgramFeedback()
        {
            InitializeComponent();
            initLanguageString();
            labelContent.Text = getString("string_feedback_content");
            labelFile.Text = getString("string_feedback_file");
            buttonFile.Text = getString("button_select_file");
            buttonCancel.Text = getString("button_cancle");
            buttonSend.Text = getString("button_send");
            labelContent.Font = GeoFont.AppContentFont;
            labelFile.Font = GeoFont.AppContentFont;
            textBoxContent.Font = GeoFont.AppContentFont;
            textBoxFile.Font = GeoFont.AppAssistFont;
            labelPrompt.Font = GeoFont.AppAssistFont;
        }

        public override void initLanguageString()
        {
            LanguageManage.getString("button_cancle", "取消");
            LanguageManage.getString("string_feedback_content", "请描述您遇到的问题或建议：");
            LanguageManage.getString("string_feedback_file", "附件：");
            LanguageManage.getString("button_select_file", "选择文件");
            LanguageManage.getString("button_send", "发送");
            LanguageManage.getString("string_feedback_input_content", "请输入反馈内容！");
            LanguageManage.getString("string_feedback_sending", "正在发送…");
            LanguageManage.getString("string_feedback_send_succeed", "反馈已发送，谢谢！");
            LanguageManage.getString("string_feedback_send_failed", "反馈发送失败，请检查网络连接！");
        }

        public override eMainMenuType getFormType() { return eMainMenuType.MENU_TYPE_SOFTWARE_FEEKBACK; }

        public override bool isZoomForm() { return false; }

        /// <summary>
        /// A cancelled dialog leaves the previous path; the file box is read-only, so this dialog
        /// is the only way to set it.
        /// </summary>
        private void buttonFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                textBoxFile.Text = dialog.FileName;
            }
        }

        private void buttonSend_Click(object sender, EventArgs e)
        {
            // Whitespace-only text counts as empty and shows the input prompt in red without
            // sending anything.
            String strContent = textBoxContent.Text.Trim();
            if (strContent.Length <= 0)
            {
                showSendResult(false, getString("string_feedback_input_content"));
                return;
            }
            // Title is the app name, V plus the version, and the localized feedback label.
            String strTitle = StringFunction.format("{0} V{1} {2}", AppFinalUtil.getAppID().getAppName(), AppFinalUtil.getAppVersion(),
                LanguageManage.getString("string_menu_software_feekback", "意见反馈"));
            // Body is the user's text, a blank line, then one line each for the app id name, the
            // device id and the version.
            String strData = strContent + "\r\n\r\n";
            strData += StringFunction.format("AppID:{0}\r\n", AppFinalUtil.getAppID().getAppIDName());
            strData += StringFunction.format("设备ID:{0}\r\n", RegisterManage.getInstance().getDeviceID());
            strData += StringFunction.format("软件版本:V{0}\r\n", AppFinalUtil.getAppVersion());
            // All values are read from the controls here on the UI thread, so the worker thread
            // touches no control directly.
            String strFile = textBoxFile.Text;

            // Re-enabled only in showSendResult, whether the send succeeded or failed.
            buttonSend.Enabled = false;
            labelPrompt.ForeColor = Color.Gray;
            labelPrompt.Text = getString("string_feedback_sending");
            System.Threading.Thread thread = new System.Threading.Thread(() =>
            {
                bool bSucceed = false;
                try
                {
                    // Any exception from the send leaves bSucceed false and is reported as a
                    // failure.
                    bSucceed = EmailMessageManage.SendGeoEmail(AppFinalUtil.getAppID().getFeedbackEmail(), strTitle, strData, strFile);
                }
                catch (Exception)
                {
                }
                // Runs on the worker thread; showSendResult moves itself onto the label's thread.
                showSendResult(bSucceed, getString(bSucceed ? "string_feedback_send_succeed" : "string_feedback_send_failed"));
            });
            // A background thread does not keep the process alive if the app exits mid-send.
            thread.IsBackground = true;
            thread.Start();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            if (null != mControlFormListener)
            {
                mControlFormListener.OnCilckCallBack(this, eMainMenuType.BUTTON_CLOSE);
            }
        }

        /// <summary>
        /// Shows the result; a sent message clears the text and the file.
        /// </summary>
        private void showSendResult(bool bSucceed, String strPrompt)
        {
            // Re-enters on the UI thread and returns; an exception from Invoke is swallowed and
            // the result is not shown.
            if (labelPrompt.InvokeRequired)
            {
                try
                {
                    labelPrompt.Invoke((MethodInvoker)delegate()
                    {
                        showSendResult(bSucceed, strPrompt);
                    });
                }
                catch (System.Exception)
                {
                }
                return;
            }

            labelPrompt.ForeColor = bSucceed ? Color.Green : Color.Red;
            labelPrompt.Text = strPrompt;
            buttonSend.Enabled = true;
            // A failed send keeps the text and attachment so the user can retry.
            if (bSucceed)
            {
                textBoxContent.Text = "";
                textBoxFile.Text = "";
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
        /// panelMain holds the inputs and prompt; the two buttons sit outside it, anchored to the
        /// bottom corners.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelMain = new System.Windows.Forms.Panel();
            this.labelContent = new System.Windows.Forms.Label();
            this.textBoxContent = new System.Windows.Forms.TextBox();
            this.labelFile = new System.Windows.Forms.Label();
            this.textBoxFile = new System.Windows.Forms.TextBox();
            this.labelPrompt = new System.Windows.Forms.Label();
            this.buttonFile = new geo.basic.widget.GeoButton();
            this.buttonCancel = new geo.basic.widget.GeoCancelButton();
            this.buttonSend = new geo.basic.widget.GeoButton();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.Color.White;
            this.panelMain.Controls.Add(this.labelContent);
            this.panelMain.Controls.Add(this.textBoxContent);
            this.panelMain.Controls.Add(this.labelFile);
            this.panelMain.Controls.Add(this.textBoxFile);
            this.panelMain.Controls.Add(this.buttonFile);
            this.panelMain.Controls.Add(this.labelPrompt);
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(580, 349);
            this.panelMain.TabIndex = 0;
            // 
            // labelContent
            // 
            this.labelContent.Location = new System.Drawing.Point(30, 16);
            this.labelContent.Name = "labelContent";
            this.labelContent.Size = new System.Drawing.Size(520, 28);
            this.labelContent.TabIndex = 0;
            this.labelContent.Text = "请描述您遇到的问题或建议：";
            this.labelContent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxContent
            // 
            this.textBoxContent.Location = new System.Drawing.Point(30, 48);
            this.textBoxContent.Multiline = true;
            this.textBoxContent.Name = "textBoxContent";
            this.textBoxContent.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxContent.Size = new System.Drawing.Size(520, 190);
            this.textBoxContent.TabIndex = 1;
            // 
            // labelFile
            // 
            this.labelFile.Location = new System.Drawing.Point(30, 252);
            this.labelFile.Name = "labelFile";
            this.labelFile.Size = new System.Drawing.Size(70, 28);
            this.labelFile.TabIndex = 2;
            this.labelFile.Text = "附件：";
            this.labelFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxFile
            // 
            this.textBoxFile.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxFile.Location = new System.Drawing.Point(100, 252);
            this.textBoxFile.Name = "textBoxFile";
            this.textBoxFile.ReadOnly = true;
            this.textBoxFile.Size = new System.Drawing.Size(310, 28);
            this.textBoxFile.TabIndex = 3;
            // 
            // buttonFile
            // 
            this.buttonFile.Location = new System.Drawing.Point(420, 248);
            this.buttonFile.Name = "buttonFile";
            this.buttonFile.Size = new System.Drawing.Size(130, 36);
            this.buttonFile.TabIndex = 4;
            this.buttonFile.Text = "选择文件";
            this.buttonFile.Click += new System.EventHandler(this.buttonFile_Click);
            // 
            // labelPrompt
            // 
            this.labelPrompt.ForeColor = System.Drawing.Color.Gray;
            this.labelPrompt.Location = new System.Drawing.Point(30, 296);
            this.labelPrompt.Name = "labelPrompt";
            this.labelPrompt.Size = new System.Drawing.Size(520, 48);
            this.labelPrompt.TabIndex = 5;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonCancel.Location = new System.Drawing.Point(33, 362);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(140, 40);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonSend
            // 
            this.buttonSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSend.Location = new System.Drawing.Point(408, 362);
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.Size = new System.Drawing.Size(140, 40);
            this.buttonSend.TabIndex = 7;
            this.buttonSend.Text = "发送";
            this.buttonSend.Click += new System.EventHandler(this.buttonSend_Click);
            // 
            // FormPanelProgramFeedback
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(580, 420);
            this.ControlBox = false;
            this.Controls.Add(this.buttonSend);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.panelMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "FormPanelProgramFeedback";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormPanelProgramFeedback";
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
