/*
 * Builds a header menu button from an icon, an auto-sized caption and a black panel that shows its
 * state. The button is DEFAULT, CHECKING (hovered or held by a drop-down) or CHECKED, and
 * updateButtonState turns the state into a text color, a back color and an icon through the three
 * virtual getters. Hover, setDropDownChecking and OnClickRefreshButton each pick the next state
 * from the current state and the two flags bMouseEnter and bDropDownChecking. A press on any child
 * raises MouseDown, then Click, then the listener callback, but does not change the state itself.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace geo.basic.widget
{
    public partial class GeoMainMenuButton : GeoUserControl
    {
        /// <summary>
        /// Stays null when the parameterless constructor is used, and getMenuType then reports
        /// MENU_TYPE_NULL.
        /// </summary>
        private MainMenuType mMenuItem = null;
        private geo.basic.Interface.IControlMenuButtonListener mControlItemListener = null;
        /// <summary>
        /// Starts as DEFAULT, matching the colors set at construction, so a first call with DEFAULT
        /// changes nothing.
        /// </summary>
        protected eButtonState mButtonState = eButtonState.DEFAULT;

        private Image iconImage = null;
        private Image iconSelectImage = null;

        /// <summary>
        /// These colors are used when the state falls back to DEFAULT; the ForeTextColor and
        /// BackColor setters overwrite them.
        /// </summary>
        private Color mDefaultForeTextColor = Color.White;
        private Color mDefaultBackColor = GeoColor.AppHeaderBackColor;

        /// <summary>
        /// bMouseEnter tracks hover over the panel, icon or label, and bDropDownChecking is set
        /// from outside through setDropDownChecking. Either flag keeps an unchecked button in
        /// CHECKING.
        /// </summary>
        private bool bMouseEnter = false,
            bDropDownChecking = false;

        /// <summary>
        /// Returns the same stored color in every state, so the caption color does not follow the
        /// state.
        /// </summary>
        protected virtual Color getForeColor ()
        {
            switch (mButtonState)
            {
                case eButtonState.CHECKED:
                    return mDefaultForeTextColor;
                case eButtonState.CHECKING:
                    return mDefaultForeTextColor;
                case eButtonState.DEFAULT:
                default:
                    return mDefaultForeTextColor;
            }
        }
        protected virtual Color getBackColor ()
        {
            switch (mButtonState)
            {
                case eButtonState.CHECKED:
                    return GeoColor.AppMainColor;
                case eButtonState.CHECKING:
                    return GeoColor.AppSelectingColor;
                case eButtonState.DEFAULT:
                default:
                    return mDefaultBackColor;
            }
        }
        /// <summary>
        /// Only CHECKED shows the selected icon; hover and default both show the normal one, and a
        /// null image leaves the picture box empty.
        /// </summary>
        protected virtual Image getIconImage ()
        {
            switch (mButtonState)
            {
                case eButtonState.CHECKED:
                    return iconSelectImage;
                case eButtonState.CHECKING:
                    return iconImage;
                case eButtonState.DEFAULT:
                default:
                    return iconImage;
            }
        }
        public GeoMainMenuButton ()
        {
            // Must run first, because the property setters below write to panelControl and
            // valueLable, which it creates.
            InitializeComponent();

            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);

            valueLable.Font = GeoFont.AppTitleFont;
            this.ForeColor = GeoColor.AppBackColor;
            // This is the class's own BackColor, which colors panelControl and records the default
            // back color.
            this.BackColor = GeoColor.AppHeaderBackColor;

            SetWindowRegion();
        }
        public GeoMainMenuButton (eMainMenuType menuType, geo.basic.Interface.IControlMenuButtonListener listener)
        {
            // Must be set before the property setters below read the icon, the selected icon and
            // the title from it.
            mMenuItem = new MainMenuType (menuType);
            mControlItemListener = listener;
            
            InitializeComponent();

            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);

            valueLable.Font = GeoFont.AppTitleFont;
            this.ForeColor = GeoColor.AppBackColor;
            this.BackColor = GeoColor.AppHeaderBackColor;
            this.Image = mMenuItem.getIcon();
            this.SelectImage = mMenuItem.getIconSelect();
            // The Text setter widens the whole control to fit this title.
            this.Text = mMenuItem.getTitle();

            SetWindowRegion();
        }
        /// <summary>
        /// Returns false and skips repainting when the state is unchanged; otherwise it pushes the
        /// getters' results onto the label, the panel and the icon.
        /// </summary>
        protected virtual bool updateButtonState (eButtonState buttonState)
        {
            if (mButtonState == buttonState)
            {
                return false;
            }
            mButtonState = buttonState;

            valueLable.ForeColor = getForeColor();
            panelControl.BackColor = getBackColor();
            iconPicture.Image = getIconImage();

            this.Invalidate();
            return true;
        }

        #region 设计器属性定义
        [Browsable(true)]
        [Description("ForeTextColor")]
        [Category("自定义属性")]
        public Color ForeTextColor 
        { 
            get { return valueLable.ForeColor; }
            // The value also becomes the default text color, so later state changes keep it.
            set { valueLable.ForeColor = value; mDefaultForeTextColor = value; this.Invalidate(); }
        }

        [Browsable(true)]
        [Description("背景颜色")]
        [Category("自定义属性")]
        public Color BackColor
        {
            get { return panelControl.BackColor; }
            // Recolors the panel at once, whatever the state; the next state change replaces the
            // color with getBackColor's result.
            set { panelControl.BackColor = value; mDefaultBackColor = value; this.Invalidate(); }
        }

        /// <summary>
        /// 设置背景图片
        /// </summary>
        [Browsable(true)]
        [Description("设置背景图片")]
        [Category("自定义分组")]
        public Image Image
        {
            get { return iconImage; }
            // The image is shown immediately, even while CHECKED; updateButtonState swaps in the
            // selected image on the next change into CHECKED.
            set { iconImage = value; iconPicture.Image = iconImage; this.Invalidate(); }
        }

        /// <summary>
        /// 设置背景图片
        /// </summary>
        [Browsable(true)]
        [Description("设置背景图片")]
        [Category("自定义分组")]
        public Image SelectImage
        {
            get { return iconSelectImage; }
            // The image is only stored, and it appears on the next change into CHECKED.
            set { iconSelectImage = value;  }
        }
        
        [Browsable(true)]
        [Description("Text")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text 
        { 
            get { return valueLable.Text; } 
            set
            { 
                valueLable.Text = value;

                // Measures the caption in the label's font to size both the label and the control.
                // With the label at x 40 and a 48-pixel caption, the control becomes 40 + 48 + 20
                // = 108 wide, and its height is unchanged.
                SizeF size = CreateGraphics().MeasureString(valueLable.Text, valueLable.Font);               
                valueLable.Size = new Size((int)size.Width, valueLable.Size.Height);            
                this.Size = new Size(valueLable.Location.X + (int)size.Width + 20, this.Size.Height);
                this.Invalidate();
            }
        }
        #endregion

        public eMainMenuType getMenuType ()
        {
            return mMenuItem == null ? eMainMenuType.MENU_TYPE_NULL : mMenuItem.getMenuType();
        }

        /// <summary>
        /// Called with the menu type just chosen. The matching button becomes CHECKED, and every
        /// other one drops back to CHECKING if it is still hovered or held by a drop-down,
        /// otherwise to DEFAULT. A button built without a menu type matches MENU_TYPE_NULL.
        /// </summary>
        public void OnClickRefreshButton (eMainMenuType menuType)
        {
            eButtonState buttonState = eButtonState.DEFAULT;
            if (menuType == this.getMenuType())
            {
                buttonState = eButtonState.CHECKED;
            }
            else
            {
                buttonState = (bMouseEnter || bDropDownChecking) ? eButtonState.CHECKING : eButtonState.DEFAULT;
            }

            updateButtonState(buttonState);
        }

        #region 事件定义

        /// <summary>
        /// This handler is shared by the panel, icon and label, so hovering any of them counts. A
        /// CHECKED or drop-down-held button keeps its look.
        /// </summary>
        private void GeoPanel_MouseEnter(object sender, EventArgs e)
        {
            bMouseEnter = true;

            if (!(this.mButtonState == eButtonState.CHECKED || bDropDownChecking))
            {
                updateButtonState(eButtonState.CHECKING);
            }
        }

        /// <summary>
        /// Leaving does not undo CHECKED, nor the CHECKING held by a drop-down.
        /// </summary>
        private void GeoPanel_MouseLeave(object sender, EventArgs e)
        {
            bMouseEnter = false;

            if (!(this.mButtonState == eButtonState.CHECKED || bDropDownChecking))
            {
                updateButtonState(eButtonState.DEFAULT);
            }
        }

        /// <summary>
        /// Leaves a CHECKED button alone; otherwise it recomputes the state from both flags, so
        /// ending the drop-down while the mouse is still over the button keeps it CHECKING.
        /// </summary>
        public void setDropDownChecking (bool bChecking)
        {
            bDropDownChecking = bChecking;
            if (!(this.mButtonState == eButtonState.CHECKED))
            {
                this.updateButtonState(bChecking || bMouseEnter ? eButtonState.CHECKING : eButtonState.DEFAULT);
            }
        }
        
        /// <summary>
        /// Hides the inherited Click and is raised on mouse down, not on release.
        /// </summary>
        public new event EventHandler Click;   // 点击事件需要重载
        public event EventHandler MouseDown;   // MouseDown 事件处理函数
        /// <summary>
        /// Raises MouseDown with the pressed child as sender, then Click with this button as
        /// sender, then the listener. The state is left for OnClickRefreshButton or hover to
        /// change.
        /// </summary>
        private void GeoPanel_MouseDown(object sender, MouseEventArgs e)
        {
            if (MouseDown != null)
            {
                MouseDown(sender, e);
            }
            if (Click != null)
            {
                Click(this, e);
            }

            // The listener is set only by the typed constructor, which also creates mMenuItem, so
            // mMenuItem is not null here.
            if (mControlItemListener != null && this.mMenuItem.menuType != eMainMenuType.MENU_TYPE_NULL)
            {
                this.mControlItemListener.OnCilckCallBack(this, this.mMenuItem.getMenuType());
            }
        }
        public event EventHandler MouseUp;
        /// <summary>
        /// Forwards the release with the pressed child as sender.
        /// </summary>
        private void GeoPanel_MouseUp(object sender, MouseEventArgs e)
        {
            if (MouseUp != null)
            {
                MouseUp(sender, e);
            }
        }
        #endregion

    }
}
