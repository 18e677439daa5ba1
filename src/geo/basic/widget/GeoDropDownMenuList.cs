/*
 * Pops up a borderless window that lists main-menu entries as GeoDropDownMenu items stacked
 * vertically, opening at the pointer position by default. Entries and optional labels are
 * collected before the window is shown. Load builds the items, sizes the window to fit them and
 * moves it back inside the screen's working area. A picked entry closes the window and is
 * forwarded to the control listener. Closing reports dropDown_Closed to the optional
 * IMenuDropDownListener, and a flag keeps the click path from reporting it twice.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using geo.basic.Interface;


namespace geo.basic.widget
{
    public class GeoDropDownMenuList : Form, IControlMenuButtonListener
    {
        private IMenuDropDownListener mMenuDropDownListener;
        private IControlMenuButtonListener mControlItemListener;
        private eMainMenuType baseMenuType = eMainMenuType.MENU_TYPE_NULL;
        /// <summary>
        /// Set before a click closes the window, so the Deactivate handler does not report the
        /// close a second time.
        /// </summary>
        private bool mClosingFromClick;
        /// <summary>
        /// Copy of the last Location set through this class. Load re-applies it so the window opens
        /// there rather than wherever its start position would put it.
        /// </summary>
        private Point mLocation;

        private List<eMainMenuType> menuList = new List<eMainMenuType>();
        private List<string> labelList = new List<string>();
        public GeoDropDownMenuList(IControlMenuButtonListener listener)
        {
            InitializeComponent();
            mControlItemListener = listener;
            Location = Control.MousePosition;
        }
        public GeoDropDownMenuList(IControlMenuButtonListener controlListener, IMenuDropDownListener menuLinster, eMainMenuType menuType)
        {
            InitializeComponent();
            mControlItemListener = controlListener;
            mMenuDropDownListener = menuLinster;
            baseMenuType = menuType;
            Location = Control.MousePosition;
        }


        public void addMenu(eMainMenuType menuType)
        {
            this.menuList.Add(menuType);

        }

        public void addMenu(eMainMenuType menuType, string strText)
        {
            // Back-fills labels for entries added without text, using each type's default title,
            // so labels stay aligned with menuList by position. After addMenu(A), addMenu(B),
            // addMenu(C, "x"), the labels are A's title, B's title and "x". Entries added without
            // text after the last labelled one get no label and keep the item's own text.
            for (int i = labelList.Count; i < menuList.Count; i++)
            {
                labelList.Add(new MainMenuType(menuList[i]).getTitle());
            }

            this.menuList.Add(menuType);
            labelList.Add(strText);
        }


        [Browsable(true), Description("Location"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public new Point Location
        {
            get
            {
                return base.Location;
            }

            set
            {
                this.mLocation = value;
                base.Location = value;
            }
        }

        private void GeoDropDownMenuList_Load(object sender, EventArgs e)
        {
            if (mMenuDropDownListener != null)
            {
                // Raised before any item is built.
                mMenuDropDownListener.dropDown_Load(baseMenuType);
            }
            Location = mLocation;

            int top = 0;
            int width = 0;
            for (int i = 0; i < menuList.Count; i++)
            {
                // Each item gets 3 pixels above and below. Two items 24 high land at 3 and 33, top
                // ends at 60, and the window is 59 high.
                top += 3;
                GeoDropDownMenu item = new GeoDropDownMenu(menuList[i], this);

                if (i < labelList.Count)
                {
                    item.Text = labelList[i];
                }
                item.Location = new Point(0, top);
                width = Math.Max(width, item.Width);

                panelControl.Controls.Add(item);
                top += item.Height + 3;
            }
            this.Height = top - 1;
            this.Width = width;

            // Widens every item to the widest one so the rows line up.
            for (int i = 0; i < panelControl.Controls.Count; i++)
            {
                panelControl.Controls[i].Width = width;
            }

            Rectangle temp = Screen.GetWorkingArea(this);
            // Opens to the left of or above the opening point when the window would overrun the
            // right or bottom edge of the working area.
            if ((this.Right) > temp.Right)        //如果窗口右侧坐标大于可用工作区右侧坐标  
            {
                this.Left = this.Left - this.Width;
            }

            if ((this.Bottom) > temp.Bottom)        //如果窗口下侧坐标大于可用工作区下侧坐标  
            {
                this.Top = this.Top - this.Height;
            }
        }

        public void OnCilckCallBack(object sender, eMainMenuType nMenuType)
        {
            mClosingFromClick = true;
            Close();
            if (mControlItemListener != null)
            {
                mControlItemListener.OnCilckCallBack(sender, nMenuType);
            }
            if (mMenuDropDownListener != null)
            {
                mMenuDropDownListener.dropDown_Closed(this.baseMenuType);
            }
        }

        private void GeoDropDownMenuList_Deactivate(object sender, EventArgs e)
        {
            Close();
            if (mMenuDropDownListener != null && !mClosingFromClick)
            {
                mMenuDropDownListener.dropDown_Closed(this.baseMenuType);
            }
        }

        private IContainer components = null;
        private Panel panelControl;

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
            this.panelControl = new Panel();
            this.SuspendLayout();
            // 
            // panelControl
            // 
            this.panelControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelControl.BackColor = Color.White;
            this.panelControl.Location = new Point(0, 0);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new Size(150, 320);
            this.panelControl.TabIndex = 0;
            // 
            // GeoDropDownMenuList
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = SystemColors.Control;
            this.BackgroundImageLayout = ImageLayout.None;
            this.ClientSize = new Size(150, 320);
            this.ControlBox = false;
            this.Controls.Add(this.panelControl);
            this.Cursor = Cursors.Default;
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GeoDropDownMenuList";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "GetBaseForm";
            this.Deactivate += new EventHandler(this.GeoDropDownMenuList_Deactivate);
            this.Load += new EventHandler(this.GeoDropDownMenuList_Load);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Callbacks that carry the menu type given to the constructor: dropDown_Load when the window
    /// loads and dropDown_Closed when it closes.
    /// </summary>
    public interface IMenuDropDownListener
    {
        void dropDown_Load(eMainMenuType baseMenuType);
        void dropDown_Closed(eMainMenuType baseMenuType);
    }
}
