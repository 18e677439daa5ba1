/*
 * Hosts the program options dialog: a tab strip of sub-menu buttons in panelTab, a page area in
 * panelControl where a child GeoFormPanel is embedded, and OK and Cancel buttons. The constructor
 * builds the designer controls, then initControl adds the tab buttons and opens the
 * general-setting page. A tab click reaches OnCilckCallBack, which swaps the embedded page through
 * OpenFrom and then tells every tab button which type is now current. OK lets the general-setting
 * page veto before passing BUTTON_OK to the inherited mControlFormListener, while Cancel passes
 * BUTTON_CLOSE straight through.
 */
namespace VelvaLin
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using geo.basic.Interface;
    using geo.basic.widget;

    public class FormPanelProgramOptions : GeoFormPanel, IControlMenuButtonListener
    {
        /// <summary>
        /// Created lazily by OpenFrom on first use and reused afterwards; Close and ButtonOK_Click
        /// only touch it when it is non-null.
        /// </summary>
        private FormPanelOptionsGeneralSetting mFormPanelOptionsGeneralSetting;

        /// <summary>
        /// The page now embedded in panelControl; OpenFrom compares its form type to skip
        /// reopening, and FormPanel_SizeChanged stretches or recenters it.
        /// </summary>
        private GeoFormPanel mCurMainFrom = null;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelControl;
        private GeoButton ButtonOK;
        private GeoCancelButton ButtonCancle;
        private System.Windows.Forms.Panel panelLine;
        private System.Windows.Forms.Panel panelTab;

        public FormPanelProgramOptions()
        {
            // Must run before initControl, which reads panelTab and both buttons.
            InitializeComponent();
            initControl();
        }

        public override eMainMenuType getFormType()
        {
            return eMainMenuType.MENU_TYPE_SOFTWARE_SETTING;
        }

        public override bool isZoomForm()
        {
            return true;
        }

        private void initControl()
        {
            // Localized strings replace the designer's default button texts.
            this.ButtonOK.Text = getString("button_ok");
            this.ButtonCancle.Text = getString("button_cancle");

            System.Collections.Generic.List<eMainMenuType> menuTypes = new System.Collections.Generic.List<eMainMenuType>();
            menuTypes.Add(eMainMenuType.MENU_TYPE_OPTIONS_GENERAL_SETTING);
            
            panelTab.Controls.Clear();
            int startX = 0;
            // Buttons are placed left to right with their bottom edges on panelTab's bottom; with
            // button widths 120 and 120 they would sit at x 0 and x 120.
            for (int i = 0; i < menuTypes.Count; i++)
            {
                GeoSubMenuButton button = new GeoSubMenuButton(menuTypes[i], this);
                button.Location = new Point(startX, panelTab.Height - button.Height);
                panelTab.Controls.Add(button);
                startX += button.Width;
            }

            // Called after the tab buttons exist, so the refresh loop in OnCilckCallBack can mark
            // the default tab as selected.
            OnCilckCallBack(this, eMainMenuType.MENU_TYPE_OPTIONS_GENERAL_SETTING);

            ButtonCancle.Click += ButtonCancle_Click;
            ButtonOK.Click     += ButtonOK_Click;
        }

        /// <summary>
        /// Listener callback: this form is passed to each GeoSubMenuButton and to the opened page.
        /// The page is swapped first, and every tab button is refreshed with the type even when
        /// OpenFrom ignores it.
        /// </summary>
        public void OnCilckCallBack(object sender, eMainMenuType nMenuType)
        {
            OpenFrom(nMenuType);
            for (int i = 0; i < panelTab.Controls.Count; i++)
            {
                if (panelTab.Controls[i] is GeoSubMenuButton)
                {
                    ((GeoSubMenuButton)panelTab.Controls[i]).OnClickRefreshButton(nMenuType);
                }
            }
        }

        private void OpenFrom(eMainMenuType menuType)
        {
            // Choosing the tab already shown returns early, so nothing is hidden or reparented.
            if (mCurMainFrom != null && (mCurMainFrom.getFormType() == menuType))
            {
                return;
            }

            GeoFormPanel curForm = null;
            // Only the general-setting type maps to a page; any other type leaves curForm null.
            if (menuType == eMainMenuType.MENU_TYPE_OPTIONS_GENERAL_SETTING)
            {
                if(mFormPanelOptionsGeneralSetting == null){
                    mFormPanelOptionsGeneralSetting = new FormPanelOptionsGeneralSetting();
                }
                curForm = mFormPanelOptionsGeneralSetting;
                curForm.setControlFormListener(this);
            }
          
            // For an unmapped type the current page stays visible and mCurMainFrom is unchanged.
            if (curForm == null)
            {
                return;
            }

            if (mCurMainFrom != null)
            {
                // The old page is only hidden, not closed, so its cached instance keeps its state.
                mCurMainFrom.Hide();
                mCurMainFrom = null;
            }

            // A WinForms form must stop being top-level before it can be given a parent control,
            // so TopLevel is cleared before Parent is set.
            curForm.TopLevel = false;
            curForm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            curForm.Parent = panelControl;

            // The width is read before the panel is resized below, but bralelixg uses the new width.
            // With a 400-wide page, x is 0.
            int panelWidth = panelControl.Width;
            int panelHeight = panelControl.Height;

            //先设置大小  使窗体大小与字符相匹配
            panelControl.Size = new Size(curForm.Width, curForm.Height);
            // Shown only after it is parented, so it appears inside panelControl rather than as
            // its own window.
            curForm.Show();

            // 是不是标题类窗口
            if (!curForm.isZoomForm())
            {
                curForm.Location = new Point((panelControl.Width - curForm.Width) / 2, curForm.Location.Y);
            }

            // Recorded last, so an early return above leaves the previous page as current.
            mCurMainFrom = curForm;
        }

        public override void Close()
        {
            // The cached page is closed before this form so it does not outlive its host.
            if (mFormPanelOptionsGeneralSetting != null)
            {
                mFormPanelOptionsGeneralSetting.Close();
            }

            base.Close();
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            // The page's onClickButtonOK can veto by returning false; when the page was never
            // created the listener is told directly.
            if (mFormPanelOptionsGeneralSetting != null && (!mFormPanelOptionsGeneralSetting.onClickButtonOK())){
                return;
            }

            //点击确定
            if (mControlFormListener != null)
            {
                // mControlFormListener is inherited from GeoFormPanel; when it is null, OK has no
                // effect beyond the page's own handling.
                mControlFormListener.OnCilckCallBack(this, eMainMenuType.BUTTON_OK);
            }
        }

        /// <summary>
        /// Cancel skips the page's check entirely and only reports BUTTON_CLOSE.
        /// </summary>
        private void ButtonCancle_Click(object sender, EventArgs e)
        {
            if (mControlFormListener != null)
            {
                mControlFormListener.OnCilckCallBack(this, eMainMenuType.BUTTON_CLOSE);
            }
        }

        /// <summary>
        /// Wired to SizeChanged by the designer; panelControl is anchored on all sides, so it grows
        /// with the form. Zoom pages are stretched to fill it, while other pages keep their size
        /// and are centered horizontally: a 400-wide page in a 540-wide panel gets x = 70.
        /// </summary>
        private void FormPanel_SizeChanged(object sender, EventArgs e)
        {
            if (mCurMainFrom != null)
            {
                int panelWidth = panelControl.Width;
                int panelHeight = panelControl.Height;
                if (mCurMainFrom.isZoomForm())
                {
                    mCurMainFrom.Size = new Size(panelWidth, panelHeight);
                }
                else
                {
                    mCurMainFrom.Location = new Point((panelWidth - mCurMainFrom.Width) / 2, mCurMainFrom.Location.Y);
                }
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the cached page is released through
            // Close.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            panelControl = new System.Windows.Forms.Panel();
            ButtonOK = new geo.basic.widget.GeoButton();
            ButtonCancle = new geo.basic.widget.GeoCancelButton();
            panelLine = new System.Windows.Forms.Panel();
            panelTab = new System.Windows.Forms.Panel();
            SuspendLayout();
            // 
            // panelControl
            // 
            panelControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            panelControl.Location = new System.Drawing.Point(20, 70);
            panelControl.Name = "panelControl";
            panelControl.Size = new System.Drawing.Size(540, 360);
            panelControl.TabIndex = 1;
            // 
            // ButtonOK
            // 
            ButtonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            ButtonOK.BorderColor = System.Drawing.Color.FromArgb(31, 80, 219);
            ButtonOK.BorderSize = 1;
            ButtonOK.ForeTextColor = System.Drawing.Color.FromArgb(31, 80, 219);
            ButtonOK.Location = new System.Drawing.Point(460, 442);
            ButtonOK.Name = "ButtonOK";
            ButtonOK.Size = new System.Drawing.Size(100, 40);
            ButtonOK.TabIndex = 1;
            ButtonOK.Text = "确定";
            // 
            // ButtonCancle
            // 
            ButtonCancle.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            ButtonCancle.BorderColor = System.Drawing.Color.Black;
            ButtonCancle.BorderSize = 1;
            ButtonCancle.ForeTextColor = System.Drawing.Color.Black;
            ButtonCancle.Location = new System.Drawing.Point(340, 442);
            ButtonCancle.Name = "ButtonCancle";
            ButtonCancle.Size = new System.Drawing.Size(100, 40);
            ButtonCancle.TabIndex = 0;
            ButtonCancle.Text = "取消";
            // 
            // panelLine
            // 
            panelLine.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            panelLine.BackColor = System.Drawing.Color.Black;
            panelLine.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            panelLine.Location = new System.Drawing.Point(20, 60);
            panelLine.Name = "panelLine";
            panelLine.Size = new System.Drawing.Size(540, 1);
            panelLine.TabIndex = 15;
            // 
            // panelTab
            // 
            panelTab.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            panelTab.BackColor = System.Drawing.Color.White;
            panelTab.Location = new System.Drawing.Point(20, 0);
            panelTab.Name = "panelTab";
            panelTab.Size = new System.Drawing.Size(540, 60);
            panelTab.TabIndex = 14;
            // 
            // FormPanelProgramOptions
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            ClientSize = new System.Drawing.Size(580, 500);
            ControlBox = false;
            Controls.Add(panelLine);
            Controls.Add(panelTab);
            Controls.Add(ButtonCancle);
            Controls.Add(ButtonOK);
            Controls.Add(panelControl);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            MinimizeBox = false;
            Name = "FormPanelProgramOptions";
            Text = "ProjectOptions";
            SizeChanged += FormPanel_SizeChanged;
            ResumeLayout(false);

        }

        #endregion
    }
}
