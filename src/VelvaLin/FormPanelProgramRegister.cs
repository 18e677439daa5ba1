/*
 * Shows this device's ID, takes or fetches a registration code and reports the licence state in
 * labelPrompt. The constructor fills the labels from language keys and pre-fills the stored ID and
 * code, then shows either the unregistered prompt or the expiry date. Register and get-code pass
 * the work to RegisterManage and read nothing back from it. Answers arrive through FormUINotify's
 * MessageGetRegisterPromptHandler, which is subscribed only between Load and FormClosed.
 * messageGetRegisterPrompt colours the prompt and, on success, reports BUTTON_OK to the host
 * listener.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Norrarix;
using Norrarix.Common;
using geo.basic.widget;

namespace VelvaLin
{
    /// <summary>
    /// Registration dialog, shown in a GeoSemiDialogForm from the help menu and by
    /// RegisterManage.succeed at start. It shows the device ID, takes a registration code and shows
    /// the licence server's answer; a confirmed code closes it with OK.
    /// </summary>
    public class FormPanelProgramRegister : GeoFormPanel
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Label labelDeviceID;
        private System.Windows.Forms.TextBox textBoxDeviceID;
        private System.Windows.Forms.Label labelRegisterCode;
        private System.Windows.Forms.TextBox textBoxRegisterCode;
        private System.Windows.Forms.Label labelPrompt;
        private geo.basic.widget.GeoCancelButton buttonCancel;
        private geo.basic.widget.GeoButton buttonGetCode;
        private geo.basic.widget.GeoButton buttonRegister;

        public FormPanelProgramRegister()
        {
            InitializeComponent();
            // Runs before the getString calls below, so each key has already been passed to
            // LanguageManage with its default text.
            initLanguageString();
            labelDeviceID.Text = getString("string_device_id");
            labelRegisterCode.Text = getString("string_register_code");
            buttonCancel.Text = getString("button_cancle");
            buttonGetCode.Text = getString("button_get_register_code");
            buttonRegister.Text = getString("button_register");
            labelDeviceID.Font = GeoFont.AppContentFont;
            labelRegisterCode.Font = GeoFont.AppContentFont;
            textBoxDeviceID.Font = GeoFont.AppContentFont;
            textBoxRegisterCode.Font = GeoFont.AppContentFont;
            labelPrompt.Font = GeoFont.AppAssistFont;
            textBoxDeviceID.Text = RegisterManage.getInstance().getDeviceID();
            textBoxRegisterCode.Text = RegisterManage.getInstance().getRegisterCode();
            // When isRegOverDate is true the unregistered prompt is shown; otherwise the expiry
            // label text is followed by the date in yyyy-MM-dd form.
            labelPrompt.Text = RegisterManage.getInstance().isRegOverDate() ? getString("string_unregistered") :
                StringFunction.format("{0} {1:yyyy-MM-dd}", getString("string_register_over_date"), RegisterManage.getInstance().getRegOverDate());
        }

        public override void initLanguageString()
        {
            LanguageManage.getString("button_cancle", "取消");
            LanguageManage.getString("string_device_id", "设备ID：");
            LanguageManage.getString("string_register_code", "注册码：");
            LanguageManage.getString("button_get_register_code", "获取注册码");
            LanguageManage.getString("button_register", "注册");
            LanguageManage.getString("string_unregistered", "软件未注册，请将设备ID发给供应商获取注册码。");
            LanguageManage.getString("string_register_over_date", "注册有效期至");
            LanguageManage.getString("string_input_register_code", "请输入注册码！");
        }

        public override eMainMenuType getFormType() { return eMainMenuType.MENU_TYPE_SOFTWARE_REGISTER; }

        public override bool isZoomForm() { return false; }

        private void FormPanelProgramRegister_Load(object sender, EventArgs e)
        {
            // Subscribing in Load and unsubscribing in FormClosed keeps a closed dialog off the
            // shared notifier; the two must stay paired, or a duplicate handler would run the
            // prompt twice.
            FormUINotify.getInstance().MessageGetRegisterPromptHandler += messageGetRegisterPrompt;
        }

        private void FormPanelProgramRegister_FormClosed(object sender, FormClosedEventArgs e)
        {
            FormUINotify.getInstance().MessageGetRegisterPromptHandler -= messageGetRegisterPrompt;
        }

        private void buttonRegister_Click(object sender, EventArgs e)
        {
            // The text is trimmed first, so a code made only of spaces counts as empty and gets
            // the red prompt without reaching RegisterManage.
            String strCode = textBoxRegisterCode.Text.Trim();
            if (strCode.Length <= 0)
            {
                messageGetRegisterPrompt(false, getString("string_input_register_code"));
                return;
            }
            // Nothing is read back from this call; the label changes only when
            // messageGetRegisterPrompt runs.
            RegisterManage.getInstance().checkRegisterCode(strCode, true);
        }

        private void buttonGetCode_Click(object sender, EventArgs e)
        {
            // As with Register, the outcome is shown only through messageGetRegisterPrompt.
            RegisterManage.getInstance().autoGetRegisterCode(true);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // With no host listener, Cancel does nothing and the panel stays open.
            if (null != mControlFormListener)
            {
                mControlFormListener.OnCilckCallBack(this, eMainMenuType.BUTTON_CLOSE);
            }
        }

        /// <summary>
        /// The server's answer; a confirmed code ends the dialog with OK.
        /// </summary>
        private void messageGetRegisterPrompt(bool bSucceed, string strPrompt)
        {
            // The handler can be raised off the UI thread. Invoke waits for the UI thread and
            // re-enters this method there. Any exception from Invoke, for example once the form's
            // handle is gone, is dropped and that answer is not shown.
            if (labelPrompt.InvokeRequired)
            {
                try
                {
                    labelPrompt.Invoke((MethodInvoker)delegate()
                    {
                        messageGetRegisterPrompt(bSucceed, strPrompt);
                    });
                }
                catch (System.Exception)
                {
                }
                return;
            }

            labelPrompt.ForeColor = bSucceed ? Color.Green : Color.Red;
            labelPrompt.Text = strPrompt;
            if (bSucceed)
            {
                // The box is reloaded from RegisterManage, so it shows the stored code rather than
                // the text as typed.
                textBoxRegisterCode.Text = RegisterManage.getInstance().getRegisterCode();
                if (null != mControlFormListener)
                {
                    // Only success reports OK; a failure leaves the dialog open with the red
                    // prompt so the user can try again.
                    mControlFormListener.OnCilckCallBack(this, eMainMenuType.BUTTON_OK);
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

        /// <summary>
        /// AutoScaleMode is None, so the pixel layout is fixed: a 580x349 white panel holds the
        /// fields, the buttons sit at y 362, and the client area is 580x420. The device ID box is
        /// read-only.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelMain = new System.Windows.Forms.Panel();
            this.labelDeviceID = new System.Windows.Forms.Label();
            this.textBoxDeviceID = new System.Windows.Forms.TextBox();
            this.labelRegisterCode = new System.Windows.Forms.Label();
            this.textBoxRegisterCode = new System.Windows.Forms.TextBox();
            this.labelPrompt = new System.Windows.Forms.Label();
            this.buttonCancel = new geo.basic.widget.GeoCancelButton();
            this.buttonGetCode = new geo.basic.widget.GeoButton();
            this.buttonRegister = new geo.basic.widget.GeoButton();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.Color.White;
            this.panelMain.Controls.Add(this.labelDeviceID);
            this.panelMain.Controls.Add(this.textBoxDeviceID);
            this.panelMain.Controls.Add(this.labelRegisterCode);
            this.panelMain.Controls.Add(this.textBoxRegisterCode);
            this.panelMain.Controls.Add(this.labelPrompt);
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(580, 349);
            this.panelMain.TabIndex = 0;
            // 
            // labelDeviceID
            // 
            this.labelDeviceID.Location = new System.Drawing.Point(30, 40);
            this.labelDeviceID.Name = "labelDeviceID";
            this.labelDeviceID.Size = new System.Drawing.Size(100, 28);
            this.labelDeviceID.TabIndex = 0;
            this.labelDeviceID.Text = "设备ID：";
            this.labelDeviceID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxDeviceID
            // 
            this.textBoxDeviceID.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxDeviceID.Location = new System.Drawing.Point(130, 40);
            this.textBoxDeviceID.Name = "textBoxDeviceID";
            this.textBoxDeviceID.ReadOnly = true;
            this.textBoxDeviceID.Size = new System.Drawing.Size(420, 28);
            this.textBoxDeviceID.TabIndex = 1;
            // 
            // labelRegisterCode
            // 
            this.labelRegisterCode.Location = new System.Drawing.Point(30, 100);
            this.labelRegisterCode.Name = "labelRegisterCode";
            this.labelRegisterCode.Size = new System.Drawing.Size(100, 28);
            this.labelRegisterCode.TabIndex = 2;
            this.labelRegisterCode.Text = "注册码：";
            this.labelRegisterCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxRegisterCode
            // 
            this.textBoxRegisterCode.Location = new System.Drawing.Point(130, 100);
            this.textBoxRegisterCode.Name = "textBoxRegisterCode";
            this.textBoxRegisterCode.Size = new System.Drawing.Size(420, 28);
            this.textBoxRegisterCode.TabIndex = 3;
            // 
            // labelPrompt
            // 
            this.labelPrompt.ForeColor = System.Drawing.Color.Gray;
            this.labelPrompt.Location = new System.Drawing.Point(30, 160);
            this.labelPrompt.Name = "labelPrompt";
            this.labelPrompt.Size = new System.Drawing.Size(520, 160);
            this.labelPrompt.TabIndex = 4;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonCancel.Location = new System.Drawing.Point(33, 362);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(140, 40);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonGetCode
            // 
            this.buttonGetCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonGetCode.Location = new System.Drawing.Point(220, 362);
            this.buttonGetCode.Name = "buttonGetCode";
            this.buttonGetCode.Size = new System.Drawing.Size(140, 40);
            this.buttonGetCode.TabIndex = 6;
            this.buttonGetCode.Text = "获取注册码";
            this.buttonGetCode.Click += new System.EventHandler(this.buttonGetCode_Click);
            // 
            // buttonRegister
            // 
            this.buttonRegister.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRegister.Location = new System.Drawing.Point(408, 362);
            this.buttonRegister.Name = "buttonRegister";
            this.buttonRegister.Size = new System.Drawing.Size(140, 40);
            this.buttonRegister.TabIndex = 7;
            this.buttonRegister.Text = "注册";
            this.buttonRegister.Click += new System.EventHandler(this.buttonRegister_Click);
            // 
            // FormPanelProgramRegister
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(580, 420);
            this.ControlBox = false;
            this.Controls.Add(this.buttonRegister);
            this.Controls.Add(this.buttonGetCode);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.panelMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "FormPanelProgramRegister";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormPanelProgramRegister";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormPanelProgramRegister_FormClosed);
            this.Load += new System.EventHandler(this.FormPanelProgramRegister_Load);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
