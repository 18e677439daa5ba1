/*
 * Shows a control-level editor form inside this page's panel, filled from the ConfigControlLevel
 * singleton, and on OK writes the edited values back and saves them before telling the listener.
 * Form_Load does all setup. It creates the embedded editor, wires both buttons, loads the current
 * parameter into the editor, and turns the editor into a borderless child of panelMain. It then
 * either stretches the editor to the panel or centres it horizontally. Cancel only reports
 * BUTTON_CLOSE to the listener and leaves the config untouched.
 */
namespace VelvaLin
{
    using geo.basic.widget;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class FormPanelControlLevelSetting : GeoFormPanel
    {
        /// <summary>
        /// Embedded editor; it stays null until Form_Load runs, which is why ButtonOK_Click and
        /// panelControl_SizeChanged test it first.
        /// </summary>
        private FormPanelProjectInfoControlLevel mCurMainFrom;
        private IContainer components;
        private Panel panelMain;
        private GeoButton ButtonOK;
        private GeoCancelButton ButtonCancle;

        public FormPanelControlLevelSetting()
        {
            this.InitializeComponent();
        }

        private void ButtonCancle_Click(object sender, EventArgs e)
        {
            if (base.mControlFormListener != null)
            {
                base.mControlFormListener.OnCilckCallBack(this, eMainMenuType.BUTTON_CLOSE);
            }
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            if (this.mCurMainFrom != null)
            {
                // The edited parameter is stored in the config singleton before SaveConfig, so the
                // save includes it; the listener is told only after both steps.
                ConfigControlLevel.getInstance().setControlLevelParameter(this.mCurMainFrom.getControlLevelParameter());
                ConfigControlLevel.getInstance().SaveConfig();
            }
            if (base.mControlFormListener != null)
            {
                base.mControlFormListener.OnCilckCallBack(this, eMainMenuType.BUTTON_OK);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void Form_Load(object sender, EventArgs e)
        {
            this.mCurMainFrom = new FormPanelProjectInfoControlLevel();
            this.ButtonOK.Text = base.getString("button_ok");
            this.ButtonCancle.Text = base.getString("button_cancle");
            this.ButtonCancle.Click += new EventHandler(this.ButtonCancle_Click);
            this.ButtonOK.Click += new EventHandler(this.ButtonOK_Click);
            this.mCurMainFrom.setControlLevelParameter(ConfigControlLevel.getInstance().getControlLevelParameter());
            // A Form must stop being top-level before it can get a Parent; WinForms throws if a
            // top-level form is added to another control.
            this.mCurMainFrom.TopLevel = false;
            this.mCurMainFrom.FormBorderStyle = FormBorderStyle.None;
            this.mCurMainFrom.Parent = this.panelMain;
            int width = this.panelMain.Width;
            int height = this.panelMain.Height;
            // A zoom form fills the whole panel. Any other form keeps its size and is centred
            // horizontally at its current Y, for example panel 800 wide, form 600 wide gives X =
            // (800 - 600) / 2 = 100.
            if (this.mCurMainFrom.isZoomForm())
            {
                this.mCurMainFrom.Size = new Size(width, height);
            }
            else
            {
                this.mCurMainFrom.Location = new System.Drawing.Point((width - this.mCurMainFrom.Width) / 2, this.mCurMainFrom.Location.Y);
            }
            this.mCurMainFrom.Show();
        }

        public override eMainMenuType getFormType()
        {
            return eMainMenuType.MENU_TYPE_SETTING_CONTROL_LEVEL;
        }

        private void InitializeComponent()
        {
            this.panelMain = new Panel();
            this.ButtonOK = new GeoButton();
            this.ButtonCancle = new GeoCancelButton();
            base.SuspendLayout();
            this.panelMain.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
            this.panelMain.Location = new System.Drawing.Point(20, 20);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new Size(800, 450);
            this.panelMain.TabIndex = 1;
            this.ButtonOK.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            this.ButtonOK.BorderColor = Color.FromArgb(0x1f, 80, 0xdb);
            this.ButtonOK.BorderSize = 1;
            this.ButtonOK.ForeTextColor = Color.FromArgb(0x1f, 80, 0xdb);
            this.ButtonOK.Location = new System.Drawing.Point(720, 0x1e6);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new Size(100, 40);
            this.ButtonOK.TabIndex = 1;
            this.ButtonOK.Text = "确定";
            this.ButtonCancle.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            this.ButtonCancle.BorderColor = Color.Black;
            this.ButtonCancle.BorderSize = 1;
            this.ButtonCancle.ForeTextColor = Color.Black;
            this.ButtonCancle.Location = new System.Drawing.Point(600, 0x1e6);
            this.ButtonCancle.Name = "ButtonCancle";
            this.ButtonCancle.Size = new Size(100, 40);
            this.ButtonCancle.TabIndex = 0;
            this.ButtonCancle.Text = "取消";
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.BackgroundImageLayout = ImageLayout.None;
            base.ClientSize = new Size(840, 540);
            this.ControlBox = false;
            base.Controls.Add(this.ButtonCancle);
            base.Controls.Add(this.ButtonOK);
            base.Controls.Add(this.panelMain);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MinimizeBox = false;
            base.Name = "FormPanelControlLevelSetting";
            this.Text = "FormProjectCreated";
            base.Load += new EventHandler(this.Form_Load);
            base.ResumeLayout(false);
        }

        private void panelControl_SizeChanged(object sender, EventArgs e)
        {
            if (this.mCurMainFrom != null)
            {
                // Repeats the fit-or-centre step from Form_Load with the panel's new size.
                int width = this.panelMain.Width;
                int height = this.panelMain.Height;
                if (this.mCurMainFrom.isZoomForm())
                {
                    this.mCurMainFrom.Size = new Size(width, height);
                }
                else
                {
                    this.mCurMainFrom.Location = new System.Drawing.Point((width - this.mCurMainFrom.Width) / 2, this.mCurMainFrom.Location.Y);
                }
            }
        }
    }
}
