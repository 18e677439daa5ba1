/*
 * A menu tab: a centred label on a panel, with a 4 px colour bar underneath. Its look follows
 * three states: DEFAULT, CHECKING (pointer over it or dropdown highlight) and CHECKED. The virtual
 * colour getters map each state to colours, and updateButtonState applies them. Hover events and
 * setDropDownChecking switch only between DEFAULT and CHECKING and leave CHECKED alone. Only
 * OnClickRefreshButton sets or clears CHECKED, by comparing menu types. A mouse press on the panel
 * or the label raises this control's own events and notifies the listener with the menu type.
 */
using geo.basic.Interface;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace geo.basic.widget
{
       /// <summary>
    /// 主菜单注释提示标号：子目录选择框
    /// </summary>
    public partial class GeoSubMenuButton : GeoUserControl
    { 


        #region 属性
        /// <summary>
        /// Stays null with the parameterless constructor, so getMenuType then reports
        /// MENU_TYPE_NULL.
        /// </summary>
        private MainMenuType mMenuItem = null;
        private IControlMenuButtonListener  mControlItemListener = null;
        //基础控件
        protected eButtonState mButtonState = eButtonState.DEFAULT;
        /// <summary>
        /// tagLabel显示字体颜色
        /// </summary>
        private Color mDefaultForeTextColor = Color.Transparent;
        /// <summary>
        /// 按钮背景颜色
        /// </summary>
        private Color mDefaultBackColor = Color.Transparent;

        #endregion

        // 光标进入
       private bool  bMouseEnter = false;
        //选中菜单下拉标志，直接进入菜单切换判断
       private bool  bDropDownChecking = false;

        /// <summary>
        /// 获取前景色
        /// </summary>
        /// <returns></returns>
        protected virtual Color getForeColor()
        {
            // CHECKED uses the main colour and CHECKING the selecting colour. DEFAULT falls back
            // to the colour last given to the ForeColor setter.
            switch (mButtonState)
            {
                case eButtonState.CHECKED:
                    {
                        return GeoColor.AppMainColor;
                    }
                case eButtonState.CHECKING:
                    {
                        return GeoColor.AppSelectingColor;
                    }
                case eButtonState.DEFAULT:
                default:
                    {
                        return mDefaultForeTextColor;
                    }
            }
        }
        /// <summary>
        /// 获取背景颜色
        /// </summary>
        /// <returns></returns>
        protected virtual Color getBackColor()
        {
            // Returns the application background for every state; a subclass can override it to
            // vary.
            switch (mButtonState)
            {
                case eButtonState.CHECKED:
                    {
                        return GeoColor.AppBackColor;
                    }
                case eButtonState.CHECKING:
                    {
                        return GeoColor.AppBackColor;
                    }
                case eButtonState.DEFAULT:
                default:
                    {
                        return GeoColor.AppBackColor;
                    }
            }
        }
        /// <summary>
        /// 获取下方选择色带颜色
        /// </summary>
        /// <returns></returns>
        protected virtual Color getSelectColor()
        {
            // Only CHECKED gives the bar a visible colour, taken from getForeColor so an override
            // of that also recolours the bar. The other states paint the bar in the background
            // colour, hiding it.
            switch (mButtonState)
            {
                case eButtonState.CHECKED:
                    {
                        return getForeColor();
                    }
                case eButtonState.CHECKING:
                    {
                        return GeoColor.AppBackColor;
                    }
                case eButtonState.DEFAULT:
                default:
                    {
                        return GeoColor.AppBackColor;
                    }
            }
        }

        public GeoSubMenuButton()
        {
            InitializeComponent();

            // UserPaint and DoubleBuffer set the control to paint itself into a buffer.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);

            //基础控件
            this.valueLable.Font = GeoFont.AppTitleFont;

            // These go through the new ForeColor and BackColor properties, so they also record the
            // defaults used by the DEFAULT state.
            this.ForeColor = GeoColor.AppForeColor;
            this.BackColor = GeoColor.AppBackColor;
        }

        public GeoSubMenuButton(eMainMenuType menuType, IControlMenuButtonListener listener)
        {
            // The menu item is built before InitializeComponent, but Text is set last because its
            // setter measures the label and panel, which exist only afterwards.
            mMenuItem = new MainMenuType(menuType);
            mControlItemListener = listener;

            InitializeComponent();

            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);

            //基础控件
            this.valueLable.Font = GeoFont.AppTitleFont;

            this.ForeColor = GeoColor.AppForeColor;
            this.BackColor = GeoColor.AppBackColor;

            Text = mMenuItem.getTitle();
        }

        /// <summary>
        /// 更新按键状态
        /// </summary>
        /// <param name="buttonState">eButtonState</param>
        protected virtual bool updateButtonState(eButtonState  buttonState)
        {
            // Returns false and skips repainting when the state is unchanged. The state is stored
            // first because the colour getters read it.
            if (mButtonState == buttonState)
            {
                return false;
            }

            mButtonState = buttonState;
            
            //banner
            this.panelSelect.BackColor = getSelectColor();
            this.valueLable.ForeColor = getForeColor();

            //this
            this.panelControl.BackColor = getBackColor();

            this.Invalidate();

            return true;
        }
        #region UI NET 属性设置函数
        /// <summary>
        /// 获取或设置前景颜色
        /// </summary>
        [Browsable(true)]
        [Description("ForeTextColor")]
        [Category("自定义属性")]
        public new Color ForeColor
        {
            get
            {
                return this.valueLable.ForeColor;
            }
            set
            {
                this.valueLable.ForeColor = value;

                mDefaultForeTextColor = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// 获取或设置背景颜色
        /// </summary>
        [Browsable(true)]
        [Description("背景颜色")]
        [Category("自定义属性")]
        public new Color BackColor
        {
            get
            {
                return panelControl.BackColor;
            }
            set
            {
                panelControl.BackColor = value;
                mDefaultBackColor = value;

                Invalidate();
            }
        }
        /// <summary>
        /// Text
        /// </summary>
        [Browsable(true)]
        [Description("Text")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return this.valueLable.Text; }
            set
            {
                this.valueLable.Text = value;
                // The width is the label width + 30, and the label is AutoSize with a minimum of
                // 60, so the button is at least 90 wide. A 60x12 label in the 40 px high panel
                // gets top (40 - 12) / 2 = 14. Because the panel is anchored on all sides, it
                // follows the new width, giving left (90 - 60) / 2 = 15.
                this.Width = valueLable.Width + 20 + 10;
                this.valueLable.Top = (this.panelControl.Height - valueLable.Height) / 2;
                this.valueLable.Left = (panelControl.Width - valueLable.Width) / 2 ;
                this.Invalidate();
            }
        }
        #endregion
        #region //动态UI显示按钮、污染物类型、标题等
        public eMainMenuType  getMenuType()
        {
            if (mMenuItem == null)
            {
                return eMainMenuType.MENU_TYPE_NULL;
            }
            return mMenuItem.getMenuType() ;
        }

       /// <summary>
       /// 点击菜单子选项，刷新选择样式
       /// </summary>
        public  void  OnClickRefreshButton(eMainMenuType menuType)
        {
            // A matching type becomes CHECKED. Any other type drops to CHECKING if the pointer is
            // over the button or the dropdown highlight is on, and otherwise to DEFAULT.
            eButtonState nbuttonState = eButtonState.DEFAULT;
            if (menuType == getMenuType())
            {
                nbuttonState = eButtonState.CHECKED;
            }
            else
            {
                nbuttonState = (bMouseEnter || bDropDownChecking ) ? eButtonState.CHECKING : eButtonState.DEFAULT;
            }

            updateButtonState(nbuttonState);
        }

        #endregion
        #region 鼠标点击事件及响应

        private void GeoPanel_MouseEnter(object sender, EventArgs e)
        {
            this.bMouseEnter = true;

            // Hover changes the look only when the button is not CHECKED and no dropdown highlight
            // is active, so the highlight survives the pointer leaving.
            if ((this.mButtonState != eButtonState.CHECKED) && !bDropDownChecking)
            {
                eButtonState nbuttonState = eButtonState.CHECKING;

                this.updateButtonState(nbuttonState);
            }
        }

        private void GeoPanel_MouseLeave(object sender, EventArgs e)
        {
            this.bMouseEnter = false;

            if ((this.mButtonState != eButtonState.CHECKED) && !bDropDownChecking)
            {
                eButtonState nbuttonState = eButtonState.DEFAULT;

                this.updateButtonState(nbuttonState);
            }
        }
        /// <summary>
        /// Records the dropdown flag and, unless the button is CHECKED, shows CHECKING while either
        /// the flag or hover is set.
        /// </summary>
        public void setDropDownChecking(bool bChecking)
        {
            bDropDownChecking = bChecking;

            if ((this.mButtonState != eButtonState.CHECKED) )
            {
                this.updateButtonState((bChecking || bMouseEnter )? eButtonState.CHECKING : eButtonState.DEFAULT);
            }
        }


        #endregion
        
     #region 事件
        /// <summary>
        /// These hide the base events and are raised from the panel and label handlers, so a press
        /// on the label counts too. Click passes this control as sender, while MouseDown passes the
        /// inner control.
        /// </summary>
        public new event EventHandler Click;
        public new event EventHandler MouseDown;
        private void GeoPanel_MouseDown(object sender, MouseEventArgs e)
        {
            if (MouseDown != null) { MouseDown(sender, e); }
            if (Click != null) { Click(this, e); }
            // The listener receives this button and its menu type only when the item's type is not
            // MENU_TYPE_NULL.
            if (mControlItemListener != null && mMenuItem.menuType != eMainMenuType.MENU_TYPE_NULL)
            {
                mControlItemListener.OnCilckCallBack(this,mMenuItem.getMenuType());
            }
        }

        public new event EventHandler MouseUp;
        private void GeoPanel_MouseUp(object sender, MouseEventArgs e)
        {
            // Forwards the release with the inner control as sender.
            if (MouseUp != null) { MouseUp(sender, e); }
        }
        #endregion

    }
}
