/*
 * A frameless dialog shell that embeds one GeoFormPanel under its own header bar and turns the
 * panel's close requests into closing the window. Setup routes Escape from the panel's whole
 * control tree and fills the header title and icon from the panel's form type. It also takes over
 * the panel's listener and installs itself as the panel's listener in its place. On Load the panel
 * is reparented into panelMain and the window is resized so panelMain exactly fits it. Dragging
 * the header moves the window, double-clicking it toggles maximise when allowed, and Close always
 * closes the embedded panel first.
 */
using System.Drawing;
using System.Windows.Forms;
using geo.basic;
using geo.basic.Interface;
using geo.basic.widget;
using Norrarix.Common;


namespace VelvaLin
{
    public partial class GeoBaseForm : GeoFormPanel, IControlMenuButtonListener
    {
        /// <summary>
        /// The embedded panel; the shell's form type, focus and closing are all forwarded to it.
        /// </summary>
        private GeoFormPanel mCurMainFrom = null;
        /// <summary>
        /// Whether the maximise/restore button may act; it stays false with the one-argument
        /// constructor.
        /// </summary>
        private bool bChangeVisile = false;
        /// <summary>
        /// Screen position of the mouse at the last drag step, updated on every move while the left
        /// button is held and reset to 0 on release.
        /// </summary>
        private int nCurPositionX = 0;
        private int nCurPositionY = 0;

        public GeoBaseForm(GeoFormPanel formPanel)
        {
            InitializeComponent();
            InitializeControl(formPanel, false);
        }

        public GeoBaseForm(GeoFormPanel formPanel, bool bChangeVisile)
        {
            InitializeComponent();
            InitializeControl(formPanel, bChangeVisile);
            // InitializeControl reads its own parameter, so setting the field afterwards does not
            // affect the header setup.
            this.bChangeVisile = bChangeVisile;
        }

        /// <summary>
        /// 注册弹出窗口的KeyDown事件
        /// </summary>
        /// <param name="control"></param>
        void initKeyDown(Control control)
        {
            // The panel and every descendant send KeyDown to the Escape handler, so Escape closes
            // the shell whichever child has focus. Only controls present at this moment are
            // hooked.
            control.KeyDown += GeoBaseForm_KeyUp;
            for (int i = 0; i < control.Controls.Count; i++)
            {
                initKeyDown(control.Controls[i]);
            }
        }

        void InitializeControl(GeoFormPanel formPanel, bool bChangeVisile)
        {
            initKeyDown(formPanel);

            this.buttonClose.Text = LanguageManage.getString("button_close");
            this.buttonMin.Text = LanguageManage.getString("button_min");
            this.buttonChange.Text = LanguageManage.getString("button_max");
            this.buttonMin.Image = LanguageManage.getResImage("img_nav_minmize_white.png");
            this.buttonMin.SelectImage = LanguageManage.getResImage("img_nav_minmize_skyblue.png");
            this.buttonClose.Image = LanguageManage.getResImage("img_nav_colse_white.png");
            this.buttonClose.SelectImage = LanguageManage.getResImage("img_nav_colse_skyblue.png");
            this.buttonChange.Image = LanguageManage.getResImage("img_nav_maxmize_white.png");
            this.buttonChange.SelectImage = LanguageManage.getResImage("img_nav_maxmize_skyblue.png");
            this.panelLine.BackColor = GeoColor.AppAssistColorGray60;
            this.panelLine.Visible = false;
            this.panelHeader.BackColor = GeoColor.AppHeaderBackColor;
            this.labelTitle.Font = GeoFont.AppTitleFont;
            this.labelTitle.ForeColor = Color.White;
            // Window title, header text and icon all come from the panel's form type through
            // MainMenuType.
            MainMenuType Type1 = new MainMenuType(formPanel.getFormType());
            this.labelTitle.Text = Type1.getFromTitle();
            this.Text = Type1.getFromTitle();
            this.pictureBox.Image = Type1.getIconFrom();
            // With no type icon, the picture box is hidden, the title moves left into its place
            // and the window icon falls back to the application logo. Otherwise the window icon is
            // built from the type icon. Both paths cast the image to Bitmap.
            if (this.pictureBox.Image == null)
            {
                this.pictureBox.Visible = false;
                this.labelTitle.Location = new Point(this.pictureBox.Location.X, this.labelTitle.Location.Y);
                Icon = System.Drawing.Icon.FromHandle(((Bitmap)AppFinalUtil.getAppID().getLogoId()).GetHicon());
            }
            else
            {
                Icon = System.Drawing.Icon.FromHandle(((Bitmap)this.pictureBox.Image).GetHicon());
            }
            // Centres the title vertically in the header: a 44-pixel header and a 12-pixel label
            // give Top = (44 - 12) / 2 = 16.
            this.labelTitle.Top = ((this.panelHeader.Height - this.labelTitle.Height) / 2);
            mCurMainFrom = formPanel;
            // The shell first inherits the panel's existing listener, then becomes the panel's
            // listener below, so the panel's buttons now reach OnCilckCallBack and close this
            // window.
            setControlFormListener(formPanel.getControlFormListener());
            if (mCurMainFrom != null)
            {
                if (!bChangeVisile)
                {
                    this.buttonChange.Hide();
                }
                // Minimise is always hidden, and maximise/restore is hidden unless bChangeVisile
                // is true.
                this.buttonMin.Hide();
                mCurMainFrom.setControlFormListener(this);
            }
            if (bChangeVisile)
            {
                // Maximising is limited to the primary screen's working area, so a maximised shell
                // does not cover the taskbar.
                this.MaximizedBounds = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;
            }
        }

        /// <summary>
        /// 获得弹出窗口的类型
        /// </summary>
        /// <returns>The: 窗口类型 <see cref="eMainMenuType"/>.</returns>
        public override eMainMenuType getFormType()
        {
            return mCurMainFrom.getFormType();
        }

        public void OnCilckCallBack(object sender, eMainMenuType nMenuType)
        {
            // Only BUTTON_CLOSE and BUTTON_OK act, and any other type is ignored. OK sets
            // DialogResult.OK before closing, so a ShowDialog caller can tell it apart from
            // Escape, which gives Cancel.
            switch (nMenuType)
            {
                case eMainMenuType.BUTTON_CLOSE:
                    {
                        Close();
                    }
                    break;
                case eMainMenuType.BUTTON_OK:
                    {
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                    break;
            }
        }

        private void GetBaseForm_Load(object sender, System.EventArgs e)
        {
            // Without a panel there is nothing to show, so the window closes straight away.
            if (mCurMainFrom == null)
            {
                Close();
                return;
            }

            // Same reparenting steps as elsewhere: TopLevel must be off before Parent can be
            // panelMain.
            mCurMainFrom.TopLevel = false;
            mCurMainFrom.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            mCurMainFrom.Parent = panelMain;

            int w = panelMain.Width;
            int h = panelMain.Height;

            // Resizes the window by the gap between panelMain and the panel; panelMain is anchored
            // on all sides, so it grows or shrinks with the window. Example: panelMain 1080x496
            // and child 800x500 give Width 1080 - 280 = 800 and Height 540 + 4 = 544, and the
            // window moves by (140, -2), keeping its centre in place.
            this.Width -= w - mCurMainFrom.Width;
            this.Height -= h - mCurMainFrom.Height;

            this.Location = new Point(this.Location.X + (w - mCurMainFrom.Width) / 2, this.Location.Y + (h - mCurMainFrom.Height) / 2);

            mCurMainFrom.Show();

            // Mono's ShowDialog disables every form open before it, the pages already shown
            // inside mCurMainFrom among them.
            foreach (Form form in Application.OpenForms)
            {
                // Only forms whose top-level control is this shell are re-enabled, meaning the
                // embedded panel and anything shown inside it; other open windows stay as the
                // dialog left them.
                if (form.TopLevelControl == this)
                {
                    form.Enabled = true;
                }
            }
        }

        /// <summary>
        /// 关闭窗口和内部窗口
        /// </summary>
        public override void Close()
        {
            // The embedded panel is closed before the shell, so it gets its own closing events
            // while still parented here.
            if (mCurMainFrom != null)
            {
                mCurMainFrom.Close();
            }

            // 关闭窗口
            base.Close();
        }

        private void panelMain_SizeChanged(object sender, System.EventArgs e)
        {
            // Acts only once the panel is shown. A zoom panel is pinned at the origin and
            // stretched to panelMain; otherwise the panel keeps its size and the whole window
            // shifts by half of the size difference.
            if (mCurMainFrom != null && mCurMainFrom.Visible)
            {
                int w = panelMain.Width;
                int h = panelMain.Height;

                if (mCurMainFrom.isZoomForm())
                {
                    mCurMainFrom.Location = new Point(0, 0);
                    mCurMainFrom.Size = new Size(w, h);
                }
                else
                {
                    this.Location = new Point(this.Location.X + (w - mCurMainFrom.Width) / 2, this.Location.Y + (h - mCurMainFrom.Height) / 2);
                }
            }
        }

        private void buttonClose_ButtonClick(object sender, System.EventArgs e)
        {
            Close();
        }

        private void Button_Change_ButtonClick(object sender, System.EventArgs e)
        {
            // Ignored unless resizing was enabled. Each branch sets the text and images for the
            // action the next click will perform.
            if (!this.bChangeVisile)
                return;
            if (WindowState == FormWindowState.Maximized)
            {
                WindowState = FormWindowState.Normal;
                this.buttonChange.Text = LanguageManage.getString("button_max");
                this.buttonChange.Image = LanguageManage.getResImage("img_nav_maxmize_black.png");
                this.buttonChange.SelectImage = LanguageManage.getResImage("img_nav_maxmize_skyblue.png");
            }
            else
            {
                WindowState = FormWindowState.Maximized;
                this.buttonChange.Text = LanguageManage.getString("button_restore");
                this.buttonChange.Image = LanguageManage.getResImage("img_nav_restores_black.png");
                this.buttonChange.SelectImage = LanguageManage.getResImage("img_nav_restores_skyblue.png");
            }
        }

        private void buttonMin_ButtonClick(object sender, System.EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Drag starts by recording the mouse's screen position; the header, title and label all
        /// share these three handlers.
        /// </summary>
        private void panelHeader_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.nCurPositionX = System.Windows.Forms.Control.MousePosition.X;
                this.nCurPositionY = System.Windows.Forms.Control.MousePosition.Y;
            }
        }

        private void panelHeader_MouseMove(object sender, MouseEventArgs e)
        {
            // Reads the live button state instead of the event's. Each move adds the change since
            // the last position: going from (500, 300) to (510, 296) moves the window 10 pixels
            // right and 4 up.
            if ((Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left)
            {
                this.Left += System.Windows.Forms.Control.MousePosition.X - this.nCurPositionX;
                this.Top += System.Windows.Forms.Control.MousePosition.Y - this.nCurPositionY;
                this.nCurPositionX = System.Windows.Forms.Control.MousePosition.X;
                this.nCurPositionY = System.Windows.Forms.Control.MousePosition.Y;
            }
        }

        private void panelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.nCurPositionX = 0;
                this.nCurPositionY = 0;
            }
        }

        private void GeoBaseForm_KeyUp(object sender, KeyEventArgs e)
        {
            // Escape closes with DialogResult.Cancel and reaches here from both this form's KeyUp
            // and every hooked child's KeyDown.
            if (e.KeyData == Keys.Escape)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            }
        }

        private void GeoBaseForm_Activated(object sender, System.EventArgs e)
        {
            // Activating the shell passes focus on to the embedded panel, so its controls receive
            // keys.
            if (mCurMainFrom != null)
                mCurMainFrom.Focus();
        }

        private void panelHeader_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The button is visible only when bChangeVisile was true, so double-clicking the
            // header toggles maximise only in that case.
            if (buttonChange.Visible)
                Button_Change_ButtonClick(sender, e);
        }
    }
}
