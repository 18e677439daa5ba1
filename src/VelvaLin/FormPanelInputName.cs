/*
 * Small name-entry panel with one text field and OK/Cancel buttons. Both buttons only report
 * BUTTON_OK or BUTTON_CLOSE to the listener. The caller then reads the text with getTextValue. The
 * field is built in the constructor, so setTextTitle and setTextValue work before the form is
 * shown.
 */
namespace VelvaLin
{
    using geo.basic.widget;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class FormPanelInputName : GeoFormPanel
    {
        private GeoEditText editTextName;
        private IContainer components;
        private Panel panelMain;
        private GeoButton ButtonOK;
        private GeoButton ButtonCancle;

        public FormPanelInputName()
        {
            this.InitializeComponent();
            // Created after InitializeComponent because panelMain must exist before the field can
            // be added to it; the caption given here can be replaced by setTextTitle.
            this.editTextName = new GeoEditText("名称");
            this.panelMain.Controls.Add(this.editTextName);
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
            // OK neither reads nor checks the text; whoever handles the BUTTON_OK callback pulls
            // it with getTextValue.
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
            // Click handlers are attached on Load, so clicks only reach the listener once the form
            // has loaded.
            this.ButtonCancle.Click += new EventHandler(this.ButtonCancle_Click);
            this.ButtonOK.Click += new EventHandler(this.ButtonOK_Click);
        }

        public override eMainMenuType getFormType()
        {
            return eMainMenuType.MENU_TYPE_INPUT_NAME;
        }

        public string getTextValue()
        {
            return this.editTextName.getTextValue();
        }

        private void InitializeComponent()
        {
            this.panelMain = new Panel();
            this.ButtonOK = new GeoButton();
            this.ButtonCancle = new GeoButton();
            base.SuspendLayout();
            this.panelMain.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
            this.panelMain.Location = new System.Drawing.Point(20, 0x1a);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new Size(0x13c, 50);
            this.panelMain.TabIndex = 1;
            this.ButtonOK.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            this.ButtonOK.BorderSize = 1;
            this.ButtonOK.Location = new System.Drawing.Point(0xc5, 100);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new Size(130, 40);
            this.ButtonOK.TabIndex = 1;
            this.ButtonOK.Text = "确定";
            this.ButtonCancle.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            this.ButtonCancle.BorderColor = Color.Black;
            this.ButtonCancle.BorderSize = 1;
            this.ButtonCancle.ForeTextColor = Color.Black;
            this.ButtonCancle.Location = new System.Drawing.Point(0x19, 100);
            this.ButtonCancle.Name = "ButtonCancle";
            this.ButtonCancle.Size = new Size(130, 40);
            this.ButtonCancle.TabIndex = 0;
            this.ButtonCancle.Text = "取消";
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.BackgroundImageLayout = ImageLayout.None;
            base.ClientSize = new Size(0x166, 0x9e);
            this.ControlBox = false;
            base.Controls.Add(this.ButtonCancle);
            base.Controls.Add(this.ButtonOK);
            base.Controls.Add(this.panelMain);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MinimizeBox = false;
            base.Name = "FormPanelInputName";
            this.Text = "FormProjectCreated";
            base.Load += new EventHandler(this.Form_Load);
            base.ResumeLayout(false);
        }

        public void setTextTitle(string strTitle)
        {
            // Sets the field's Text property, which is separate from the value that setValue and
            // getTextValue use.
            this.editTextName.Text = strTitle;
        }

        public void setTextValue(string strValue)
        {
            this.editTextName.setValue(strValue);
        }
    }
}
