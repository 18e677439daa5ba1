/*
 * Every prompt goes through the internal Show, which builds a GeoMessageBoxForm, shows it modally
 * and returns its DialogResult. The public overloads only fill in defaults: the caption and button
 * texts come from the language strings, and TopMost is false. The buttons argument only decides
 * whether Cancel is shown, so only OK and Cancel ever come back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Norrarix.Common;

namespace geo.basic.widget
{
    /// <summary>
    /// Modal prompt in the app's look. The affirmative button always returns DialogResult.OK and
    /// the other one, Esc or closing returns DialogResult.Cancel, so callers compare with OK for
    /// YesNo and OKCancel alike. OK and AbortRetryIgnore show only the OK button: the code uses
    /// AbortRetryIgnore for plain notices. Show(string) asks for a confirmation with OK and Cancel.
    /// </summary>
    public static class GeoMessageBox
    {
        public static DialogResult Show(string strText)
        {
            return Show(strText, MessageBoxButtons.OKCancel);
        }

        public static DialogResult Show(string strText, MessageBoxButtons buttons)
        {
            // The caption, OK and Cancel texts are looked up by language key each time, with
            // built-in defaults.
            return Show(strText, LanguageManage.getString("button_prompt", "提示"), buttons,
                LanguageManage.getString("button_ok", "确定"), LanguageManage.getString("button_cancle", "取消"), false);
        }

        internal static DialogResult Show(string strText, string strCaption, MessageBoxButtons buttons, string strOkText, string strCancelText, bool bTopMost)
        {
            // Only OK and AbortRetryIgnore hide Cancel; YesNo, OKCancel, YesNoCancel and
            // RetryCancel all show it.
            bool bCancel = !(buttons == MessageBoxButtons.OK || buttons == MessageBoxButtons.AbortRetryIgnore);
            // The using block disposes the form once ShowDialog returns, because a modal form is
            // not disposed when it closes.
            using (GeoMessageBoxForm form = new GeoMessageBoxForm(strText, strCaption, bCancel, strOkText, strCancelText))
            {
                form.TopMost = bTopMost;
                return form.ShowDialog();
            }
        }
    }

    /// <summary>
    /// The window behind GeoMessageBox and GeoTopMessageBox: a header with the caption, the text,
    /// and OK with an optional Cancel at the bottom, laid out like FormPanelInputName.
    /// </summary>
    internal class GeoMessageBoxForm : Form
    {
        private Panel panelHeader;
        private Label labelTitle;
        private Label labelText;
        private GeoButton ButtonOK;
        private GeoCancelButton ButtonCancle;

        public GeoMessageBoxForm(string strText, string strCaption, bool bCancel, string strOkText, string strCancelText)
        {
            InitializeComponent();

            this.panelHeader.BackColor = GeoColor.AppHeaderBackColor;
            this.labelTitle.Font = GeoFont.AppTitleFont;
            this.labelTitle.Text = strCaption;
            this.Text = strCaption;
            this.labelText.Font = GeoFont.AppContentFont;
            this.labelText.Text = strText;
            this.ButtonOK.Text = strOkText;
            this.ButtonCancle.Text = strCancelText;

            // Long text makes the window taller instead of being cut off.
            int nTextHeight = TextRenderer.MeasureText(strText, this.labelText.Font, new Size(this.labelText.Width, 0), TextFormatFlags.WordBreak).Height + 20;
            // The label starts 80 high; if the text measures 90, the needed 110 makes the window
            // 30 taller.
            if (nTextHeight > this.labelText.Height)
            {
                this.Height += nTextHeight - this.labelText.Height;
            }

            if (!bCancel)
            {
                this.ButtonCancle.Visible = false;
                // With Cancel hidden, OK is centred: (400 - 130) / 2 puts its left edge at 135.
                this.ButtonOK.Left = (this.ClientSize.Width - this.ButtonOK.Width) / 2;
            }
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it and becomes the value returned by
            // ShowDialog.
            this.DialogResult = DialogResult.OK;
        }

        private void ButtonCancle_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void GeoMessageBoxForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see Esc first, whichever button has focus.
            if (e.KeyData == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        private void GeoMessageBoxForm_Paint(object sender, PaintEventArgs e)
        {
            // The form has no system border, so this one-pixel grey line is the only outline.
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, GeoColor.AppAssistColorGray60, ButtonBorderStyle.Solid);
        }

        private void InitializeComponent()
        {
            this.panelHeader = new Panel();
            this.labelTitle = new Label();
            this.labelText = new Label();
            this.ButtonOK = new GeoButton();
            this.ButtonCancle = new GeoCancelButton();
            this.panelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            this.panelHeader.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panelHeader.Controls.Add(this.labelTitle);
            this.panelHeader.Location = new Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new Size(400, 40);
            this.panelHeader.TabIndex = 0;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.BackColor = Color.Transparent;
            this.labelTitle.ForeColor = Color.White;
            this.labelTitle.Location = new Point(16, 12);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.TabIndex = 0;
            // 
            // labelText
            // 
            this.labelText.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.labelText.Location = new Point(20, 50);
            this.labelText.Name = "labelText";
            this.labelText.Size = new Size(360, 80);
            this.labelText.TabIndex = 1;
            this.labelText.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // ButtonOK
            // 
            this.ButtonOK.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            this.ButtonOK.BorderSize = 1;
            this.ButtonOK.Location = new Point(245, 140);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new Size(130, 40);
            this.ButtonOK.TabIndex = 3;
            this.ButtonOK.Click += new EventHandler(this.ButtonOK_Click);
            // 
            // ButtonCancle
            // 
            this.ButtonCancle.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            this.ButtonCancle.BorderSize = 1;
            this.ButtonCancle.Location = new Point(25, 140);
            this.ButtonCancle.Name = "ButtonCancle";
            this.ButtonCancle.Size = new Size(130, 40);
            this.ButtonCancle.TabIndex = 2;
            this.ButtonCancle.Click += new EventHandler(this.ButtonCancle_Click);
            // 
            // GeoMessageBoxForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(400, 200);
            this.ControlBox = false;
            this.Controls.Add(this.panelHeader);
            this.Controls.Add(this.labelText);
            this.Controls.Add(this.ButtonCancle);
            this.Controls.Add(this.ButtonOK);
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GeoMessageBoxForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.KeyDown += new KeyEventHandler(this.GeoMessageBoxForm_KeyDown);
            this.Paint += new PaintEventHandler(this.GeoMessageBoxForm_Paint);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
