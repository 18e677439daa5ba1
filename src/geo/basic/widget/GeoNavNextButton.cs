/*
 * A step button built from a panel that holds a label and a check icon, drawn in one of three
 * states: DEFAULT, CHECKING while hovered, and CHECKED while pressed or selected. Mouse events
 * from the panel, label and icon all go to the same handlers, which move between states through
 * updateButtonState. That method applies the image and colours for the new state only when the
 * state changes. OnClickRefreshButton is told which menu type is now chosen and marks this button
 * selected or not, while a click notifies the listener with this button's menu type. setWindowStep
 * picks the normal and selected background images for steps 1 to 3.
 */
using geo.basic.Interface;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace geo.basic.widget
{
    public partial class GeoNavNextButton : GeoUserControl
    {
        /// <summary>
        /// Null when the default constructor is used; getMenuType then reports MENU_TYPE_NULL.
        /// </summary>
        private MainMenuType mMenuItem = null;
        private IControlMenuButtonListener mControlItemListener = null;
        protected eButtonState mButtonState = eButtonState.DEFAULT;
        private Boolean bCheckFinish = false;
        private Image backImage = null;
        private Image backSelectImage = null;
        /// <summary>
        /// Set by OnClickRefreshButton; while true, MouseUp leaves the CHECKED look in place.
        /// </summary>
        private Boolean bSelectChecked = false;
        /// <summary>
        /// Kept by the ForeTextColor setter so that leaving CHECKED restores the colour the caller
        /// chose.
        /// </summary>
        private Color mDefaultForeTextColor;
        private Color mDefaultBackColor;
        private Boolean bMouseEnter = false;
        private Boolean bDropDownChecking = false;

        protected virtual Color getForeColor()
        {
            // CHECKED swaps the text to the application back colour, shown over the selected
            // background image; the other states use the caller's colour.
            switch (mButtonState)
            {
                case eButtonState.CHECKED:
                    return GeoColor.AppBackColor;
                case eButtonState.CHECKING:
                    return mDefaultForeTextColor;
                case eButtonState.DEFAULT:
                default:
                    return mDefaultForeTextColor;
            }
        }
        protected virtual Color getBackColor()
        {
            // Every state returns the same colour, so states differ only by image and text colour.
            switch (mButtonState)
            {
                case eButtonState.CHECKED:
                case eButtonState.CHECKING:
                case eButtonState.DEFAULT:
                default://默认
                    return mDefaultBackColor;
            }
        }

        protected virtual Image getBackImage()
        {
            switch (mButtonState)
            {
                case eButtonState.CHECKED:
                    return backSelectImage;
                case eButtonState.CHECKING:
                case eButtonState.DEFAULT:
                default://默认
                    return backImage;
            }
        }

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public GeoNavNextButton()
        {
            // InitializeComponent must run first, because the ForeTextColor, BackColor and
            // CheckFinish setters touch controls it creates. CheckFinish false hides the check
            // icon.
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            ForeTextColor = GeoColor.AppForeColor;
            BackColor = Color.White;
            valueLable.Font = GeoFont.AppContentFont;
            iconPicture.Image = Norrarix.Common.LanguageManage.getResImage("img_round_completed.png");            
            CheckFinish = false;
        }

        public GeoNavNextButton(eMainMenuType menuType, IControlMenuButtonListener listener)
        {
            mMenuItem = new MainMenuType(menuType);
            mControlItemListener = listener;
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            ForeTextColor = GeoColor.AppForeColor;
            BackColor = Color.White;
            valueLable.Font = GeoFont.AppContentFont;
            // Goes through the Text setter, which also centres the label and places the icon.
            Text = mMenuItem.getTitle();
            iconPicture.Image = Norrarix.Common.LanguageManage.getResImage("img_round_completed.png");
            CheckFinish = false;
        }

        public void setWindowStep(Int32 step)
        {
            // Values other than 1, 2 and 3 leave both images unchanged. BackImage shows at once,
            // while BackSelectImage waits until the state next becomes CHECKED.
            switch (step)
            {
                case 1:
                    BackImage = VelvaLin.Properties.Resources.img_progress_bar_information;
                    BackSelectImage = VelvaLin.Properties.Resources.img_progress_bar_information_selected;
                    break;
                case 2:
                    BackImage = VelvaLin.Properties.Resources.img_progress_bar_coordinate;
                    BackSelectImage = VelvaLin.Properties.Resources.img_progress_bar_coordinate_selected;
                    break;
                case 3:
                    BackImage = VelvaLin.Properties.Resources.img_progress_bar_net;
                    BackSelectImage = VelvaLin.Properties.Resources.img_progress_bar_net_selected;
                    break;
            }
        }

        public eMainMenuType getMenuType()
        {
            if (mMenuItem == null)
            {
                return eMainMenuType.MENU_TYPE_NULL;
            }
            return mMenuItem.getMenuType();
        }

        /// <summary>
        /// A matching type selects this button and keeps it CHECKED. Any other type clears the
        /// selection and falls back to CHECKING if the pointer is over the button, otherwise
        /// DEFAULT. A default-constructed button counts as MENU_TYPE_NULL, so it matches a call
        /// with that type.
        /// </summary>
        public void OnClickRefreshButton(eMainMenuType menuType)
        {
            eButtonState tempState = eButtonState.DEFAULT;
            if (menuType == getMenuType())
            {
                bSelectChecked = true;
                tempState = eButtonState.CHECKED;
            }
            else
            {
                bSelectChecked = false;
                tempState = (bMouseEnter || bDropDownChecking) ? eButtonState.CHECKING : eButtonState.DEFAULT;
            }

            this.updateButtonState(tempState);
        }

        protected virtual Boolean updateButtonState(eButtonState buttonState)
        {
            // An unchanged state returns false and does no repaint.
            if (mButtonState == buttonState)
            {
                return false;
            }
            this.mButtonState = buttonState;
            this.panelControl.BackgroundImage = this.getBackImage();
            this.valueLable.ForeColor = this.getForeColor();
            this.panelControl.BackColor = this.getBackColor();
            this.Invalidate();
            return true;
        }

        [Browsable(true)]
        [Description("ForeTextColor")]
        [System.ComponentModel.Category("自定义属性")]
        public Color ForeTextColor
        {
            set
            {
                // Writes the label directly without checking the state, so if the button is
                // CHECKED at the time, the label shows this colour until the next state change.
                valueLable.ForeColor = value;
                mDefaultForeTextColor = value;
                this.Invalidate();
            }
            get
            {
                return valueLable.ForeColor;
            }
        }

        [Browsable(true)]
        [Description("背景颜色")]
        [System.ComponentModel.Category("自定义属性")]
        public Color BackColor
        {
            // Declared without override, so this hides the inherited BackColor; it colours the
            // inner panel and records the colour for getBackColor.
            set
            {
                panelControl.BackColor = value;
                mDefaultBackColor = value;
                this.Invalidate();
            }
            get
            {
                return panelControl.BackColor;
            }
        }

        [Browsable(true)]
        [Description("CheckFinish")]
        [System.ComponentModel.Category("自定义属性")]
        public Boolean CheckFinish
        {
            set
            {
                bCheckFinish = value;
                iconPicture.Visible = value;
                this.Invalidate();
            }
            get
            {
                return bCheckFinish;
            }
        }

        [Browsable(true)]
        [Description("设置背景图片")]
        [System.ComponentModel.Category("自定义分组")]
        public Image BackImage
        {
            // Shown immediately whatever the current state.
            set
            {
                backImage = value;
                panelControl.BackgroundImage = backImage;
                this.Invalidate();
            }
            get
            {
                return backImage;
            }
        }

        [Browsable(true)]
        [Description("设置背景图片")]
        [System.ComponentModel.Category("自定义分组")]
        public Image BackSelectImage
        {
            set
            {
                backSelectImage = value;
            }
            get
            {
                return backSelectImage;
            }
        }

        [Browsable(true)]
        [Description("Text")]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public override String Text
        {
            set
            {
                valueLable.Text = value;
                // Centres the label using its size at this moment, then puts the icon just left of
                // it. Example: a 200 by 50 button with a 53 by 12 label gives Top 19 and Left 73,
                // and a 16-wide icon lands at Left 57.
                valueLable.Top = (this.Height - valueLable.Size.Height) / 2;
                valueLable.Left = (this.Width - valueLable.Size.Width) / 2;
                iconPicture.Left = valueLable.Left - iconPicture.Width;
                this.Invalidate();
            }
            get
            {
                return valueLable.Text;
            }
        }

        private void GeoPanel_MouseEnter(object sender, EventArgs e)
        {
            // Hover highlight applies only when the button is not already CHECKED.
            bMouseEnter = true;
            if (mButtonState != eButtonState.CHECKED && !bDropDownChecking)
            {
                this.updateButtonState(eButtonState.CHECKING);
            }
        }

        private void GeoPanel_MouseLeave(object sender, EventArgs e)
        {
            bMouseEnter = false;
            if (mButtonState != eButtonState.CHECKED && !bDropDownChecking)
            {
                this.updateButtonState(eButtonState.DEFAULT);
            }
        }

        /// <summary>
        /// Hides the inherited MouseDown; the sender passed on is the inner control that was
        /// pressed, not this button.
        /// </summary>
        public event EventHandler MouseDown;
        private void GeoPanel_MouseDown(object sender, MouseEventArgs e)
        {
            // Shows the pressed look before subscribers run.
            this.updateButtonState(eButtonState.CHECKED);
            if (MouseDown != null)
            {
                MouseDown(sender, e);
            }
        }

        public event EventHandler MouseUp;        
        private void GeoPanel_MouseUp(object sender, MouseEventArgs e)
        {
            if (MouseUp != null)
            {
                MouseUp(sender, e);
            }
            // A button that is not selected reverts to the hover or default look after the press;
            // a selected one stays CHECKED.
            if (!bSelectChecked)
            {
                this.updateButtonState(bMouseEnter ? eButtonState.CHECKING : eButtonState.DEFAULT);
            }
        }

        public event EventHandler Click;
        private void GeoPanel_Click(object sender, EventArgs e)
        {
            if (Click != null)
            {
                // Passes this button as sender, unlike MouseDown and MouseUp. The listener check
                // comes first, and the default constructor leaves the listener null, so mMenuItem
                // is not read when it is null.
                Click(this, e);
            }
            if (mControlItemListener != null && mMenuItem.menuType != eMainMenuType.MENU_TYPE_NULL)
            {
                mControlItemListener.OnCilckCallBack(this, mMenuItem.getMenuType());
            }
        }
    }
}
