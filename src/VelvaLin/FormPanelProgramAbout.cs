/*
 * Fills a fixed-size About panel in its constructor with the logo and name from
 * AppFinalUtil.getAppID() and a localized version line. The OK button only reports BUTTON_OK to
 * the control listener, which decides what happens next.
 */
using System;
using System.Windows.Forms;
using Norrarix;
using Norrarix.Common;
using geo.basic.widget;

namespace VelvaLin
{
    /// <summary>
    /// About dialog, shown in a GeoSemiDialogForm from the help menu and the logo: the program's
    /// logo, name and version.
    /// </summary>
    public class FormPanelProgramAbout : GeoFormPanel
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pictureBoxLogo;
        private System.Windows.Forms.Label labelAppName;
        private System.Windows.Forms.Label labelVersion;
        private geo.basic.widget.GeoButton buttonOK;

        public FormPanelProgramAbout()
        {
            InitializeComponent();
            initLanguageString();
            pictureBoxLogo.Image = AppFinalUtil.getAppID().getLogoId();
            labelAppName.Text = AppFinalUtil.getAppID().getAppName();
            labelAppName.Font = GeoFont.AppTitleFont;
            // The version text is the localized prefix followed directly by V and the version,
            // with no space between.
            labelVersion.Text = StringFunction.format("{0}V{1}", getString("string_software_version"), AppFinalUtil.getAppVersion());
            labelVersion.Font = GeoFont.AppContentFont;
            buttonOK.Text = getString("button_ok");
        }

        public override void initLanguageString()
        {
            LanguageManage.getString("button_ok", "确定");
            LanguageManage.getString("string_software_version", "软件版本：");
        }

        public override eMainMenuType getFormType() { return eMainMenuType.MENU_TYPE_SOFTWARE_ABOUT; }

        public override bool isZoomForm() { return false; }

        /// <summary>
        /// With no listener attached, the button does nothing.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (null != mControlFormListener)
            {
                mControlFormListener.OnCilckCallBack(this, eMainMenuType.BUTTON_OK);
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
        /// Fixed 580 by 300 layout, centered on the parent form.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.labelAppName = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.buttonOK = new geo.basic.widget.GeoButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.Location = new System.Drawing.Point(258, 40);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size(64, 64);
            this.pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxLogo.TabIndex = 0;
            this.pictureBoxLogo.TabStop = false;
            // 
            // labelAppName
            // 
            this.labelAppName.Location = new System.Drawing.Point(30, 120);
            this.labelAppName.Name = "labelAppName";
            this.labelAppName.Size = new System.Drawing.Size(520, 30);
            this.labelAppName.TabIndex = 1;
            this.labelAppName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelVersion
            // 
            this.labelVersion.Location = new System.Drawing.Point(30, 160);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(520, 30);
            this.labelVersion.TabIndex = 2;
            this.labelVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.buttonOK.Location = new System.Drawing.Point(220, 232);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(140, 40);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "确定";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // FormPanelProgramAbout
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(580, 300);
            this.ControlBox = false;
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.labelAppName);
            this.Controls.Add(this.pictureBoxLogo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "FormPanelProgramAbout";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormPanelProgramAbout";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
