/*
 * Builds a draggable floating toolbar: one GeoImageButton per added menu type, laid out in a grid
 * under a header strip that holds hide and close buttons. The grid is built only in the Load
 * handler, so addMenu calls must come before the control loads. Child buttons are created with
 * this control as their listener, and their clicks come back through OnCilckCallBack, which
 * forwards them to the listener from the constructor or setControlFormListener. Dragging the
 * header moves the control, and resetLocation keeps it inside the parent's client area.
 */
using geo.basic.Interface;
using Norrarix.Common;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace geo.basic.widget
{
    public class GeoBarMenuControl : GeoUserControl,IControlMenuButtonListener
    {
        /// <summary>
        /// May be null; OnCilckCallBack then drops clicks.
        /// </summary>
        private IControlMenuButtonListener mControlItemListener;
        private int nRowCount;
        List<eMainMenuType> menuList = new List<eMainMenuType>();
        /// <summary>
        /// Screen coordinates of the cursor at the previous header mouse event, used to compute
        /// drag deltas.
        /// </summary>
        private int nCurPositionX, nCurPositionY;
        /// <summary>
        /// True while the button grid is collapsed and only the header shows.
        /// </summary>
        private bool bHideControl = false;

        private IContainer components;
        private Panel panelControl;
        private Panel panelHeader;
        private GeoIconButton buttonClose;
        private GeoIconButton buttonHide;

        public GeoBarMenuControl(IControlMenuButtonListener listener)
        {
            InitializeComponent();

            this.mControlItemListener = listener;
            // Goes through the setter, so the width is set too: 2 gives 40 * 2 + 4 = 84 pixels.
            RowCount = 2;
        }
        public void setControlFormListener(IControlMenuButtonListener itemListener)
        {
            this.mControlItemListener = itemListener;
        }
        /// <summary>
        ///行数
        /// </summary>
        [Browsable(true)]
        [Description("RowCount")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public int RowCount
        {
            get { return nRowCount; }
            set
            {
                nRowCount = value;
                // RowCount is the number of buttons per grid row, each 40 pixels wide plus a
                // 4-pixel margin: 3 gives 124, and Load then centres the 120-pixel grid with a
                // 2-pixel offset.
                this.Width = 40 * nRowCount + 4;

                // buttonClose is anchored right, so after a width change the hide button is placed
                // again relative to it.
                VisibleChange();
            }
        }

        /// <summary>
        ///隐藏显示按钮
        /// </summary>
        [Browsable(true)]
        [Description("HideVisible")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool HideVisible
        {
            get { return buttonHide.Visible; }
            set {
                buttonHide.Visible = value;
            }
        }

        /// <summary>
        ///显示关闭按钮
        /// </summary>
        [Browsable(true)]
        [Description("HideVisible")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool ColseVisible
        {
            get { return buttonClose.Visible; }
            set {
                buttonClose.Visible = value;
                VisibleChange();
             }
        }

        /// <summary>
        /// Keeps the hide button just left of the close button, or in the close button's slot when
        /// that is hidden: close at 60 and 20 wide puts hide at 40.
        /// </summary>
        private void VisibleChange()
        {
            if (buttonClose.Visible)
            {
                buttonHide.Left = buttonClose.Left - buttonHide.Width;
            } else
            {
                buttonHide.Left = buttonClose.Left;
            }
        }

        public void addMenu(eMainMenuType menuType)
        {
            menuList.Add(menuType);
        }

        private void GeoBarMenuControl_Load(object sender, System.EventArgs e)
        {
            buttonClose.Text = LanguageManage.getString("button_close");
            buttonHide.Text = LanguageManage.getString("button_shrink");

            // Centres the grid horizontally: width 84 with 2 per row gives (84 - 80) / 2 = 2.
            int nOffsetX = (this.Width - nRowCount * 40) / 2;
            for (int j = 0; j < menuList.Count; ++j)
            {
                GeoImageButton tempButton = new GeoImageButton(menuList[j], this);
                // Fills row by row: with 2 per row, item 3 goes to column 1, row 1.
                tempButton.Location = new System.Drawing.Point((j % nRowCount) * tempButton.Width + nOffsetX, (j / nRowCount) * tempButton.Height);
                panelControl.Controls.Add(tempButton);
            }

            // Ceiling division for the number of rows: 5 items at 2 per row gives (5 + 1) / 2 = 3
            // rows, 122 pixels; no items gives just 2.
            panelControl.Height = (menuList.Count + nRowCount - 1) / nRowCount * 40 + 2;
            this.Height = panelHeader.Height + panelControl.Height;
        }

        /// <summary>
        /// Returns the switch state of the first button with that menu type, or false if none
        /// matches.
        /// </summary>
        public bool isButtonOn(eMainMenuType nMenuType)
        {
            foreach (Control tempControl in panelControl.Controls)
            {
                if (tempControl is GeoImageButton)
                {
                    GeoImageButton btn = (GeoImageButton)tempControl;
                    if (btn.GetMenuType() == nMenuType)
                    {
                        return btn.SwitchButtonOn;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Left and Top are clamped first and Right and Bottom last, so a control bigger than the
        /// parent's client area ends aligned to its right or bottom edge.
        /// </summary>
        public void resetLocation()
        {
            if (Left < 0)
            {
                this.Left = 0;
            }

            if (Top < 0)
            {
                this.Top = 0;
            }

            if (Parent != null)
            {
                if (Right > Parent.ClientSize.Width)
                {
                    Left = Parent.ClientSize.Width - this.Width;
                }
                if (Bottom > Parent.ClientSize.Height)
                {
                    Top = Parent.ClientSize.Height - this.Height;
                }
            }
        }

        /// <summary>
        /// Called by the child image buttons; passes the original sender on unchanged.
        /// </summary>
        public void OnCilckCallBack(object sender, eMainMenuType nMenuType)
        {
            if (mControlItemListener != null)
            {
                mControlItemListener.OnCilckCallBack(sender, nMenuType);
            }
        }

        private void panelHeader_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // MousePosition is in screen coordinates, so deltas stay correct while the control
                // itself moves.
                nCurPositionX = MousePosition.X;
                nCurPositionY = MousePosition.Y;
            }
        }

        private void panelHeader_MouseMove(object sender, MouseEventArgs e)
        {
            // Reads the current button state rather than e.Button, so the drag continues only
            // while the left button is held.
            if ((MouseButtons & MouseButtons.Left) == MouseButtons.Left)
            {
                Left = Left + (MousePosition.X - nCurPositionX);
                Top = Top + (MousePosition.Y - nCurPositionY);
                resetLocation();

                // Stored after clamping, so the next delta is measured from where the cursor is
                // now.
                nCurPositionX = MousePosition.X;
                nCurPositionY = MousePosition.Y;
            }
        }

        private void panelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                nCurPositionX = 0;
                nCurPositionY = 0;
            }
        }

        private void buttonHide_ButtonClick(object sender, System.EventArgs e)
        {
            if (!bHideControl)
            {
                bHideControl = true;
                // Collapsing leaves only the header; panelControl keeps the height Load gave it,
                // and expanding restores it.
                this.Height = panelHeader.Height;
                buttonHide.Text = LanguageManage.getString("button_expand");
                buttonHide.Image = LanguageManage.getResImage("img_arrow_up.png");
                buttonHide.SelectImage = LanguageManage.getResImage("img_arrow_down.png");
            } else
            {
                bHideControl = false;
                buttonHide.Text = LanguageManage.getString("button_shrink");
                this.Height = panelHeader.Height + panelControl.Height;
                buttonHide.Image = LanguageManage.getResImage("img_nav_colse_skyblue.png");
                buttonHide.SelectImage = LanguageManage.getResImage("img_nav_colse_black.png");
            }
        }

        private void buttonClose_ButtonClick(object sender, System.EventArgs e)
        {
            // Only hides the control; it keeps its buttons and can be shown again.
            this.Hide();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer sizes here are placeholders that the RowCount setter and the Load handler
        /// overwrite.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl = new Panel();
            this.panelHeader = new Panel();
            this.buttonHide = new GeoIconButton();
            this.buttonClose = new GeoIconButton();
            this.panelHeader.SuspendLayout();
            this.SuspendLayout();

            this.panelControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panelControl.BackColor = Color.White;
            this.panelControl.Location = new Point(0, 20);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new Size(80, 280);
            this.panelControl.TabIndex = 0;

            this.panelHeader.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panelHeader.BackColor = Color.LightGray;
            this.panelHeader.Controls.Add(this.buttonHide);
            this.panelHeader.Controls.Add(this.buttonClose);
            this.panelHeader.Location = new Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new Size(80, 20);
            this.panelHeader.TabIndex = 0;
            this.panelHeader.MouseDown += new MouseEventHandler(this.panelHeader_MouseDown);
            this.panelHeader.MouseMove += new MouseEventHandler(this.panelHeader_MouseMove);
            this.panelHeader.MouseUp += new MouseEventHandler(this.panelHeader_MouseUp);

            this.buttonHide.Anchor = AnchorStyles.Top;
            this.buttonHide.BackColor = Color.LightGray;
            this.buttonHide.CheckedBackColor = Color.Gainsboro;
            this.buttonHide.Location = new Point(40, 0);
            this.buttonHide.Name = "buttonHide";
            this.buttonHide.Size = new Size(20, 20);
            this.buttonHide.TabIndex = 0;
            this.buttonHide.Text = "Hide";
            this.buttonHide.ButtonClick += new System.EventHandler(this.buttonHide_ButtonClick);

            this.buttonClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonClose.BackColor = Color.LightGray;
            this.buttonClose.CheckedBackColor = Color.Gainsboro;
            this.buttonClose.Location = new Point(60, 0);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(20, 20);
            this.buttonClose.TabIndex = 0;
            this.buttonClose.Text = "Close";
            this.buttonClose.ButtonClick += new System.EventHandler(this.buttonClose_ButtonClick);

            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = SystemColors.Control;
            this.BackgroundImageLayout = ImageLayout.None;
            this.Controls.Add(this.panelHeader);
            this.Controls.Add(this.panelControl);
            this.Cursor = Cursors.Default;
            this.MinimumSize = new Size(40, 20);
            this.Name = "GeoBarMenuControl";
            this.Size = new Size(80, 300);
            this.Load += new System.EventHandler(this.GeoBarMenuControl_Load);
            this.panelHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
