/*
 * Builds a white, text-only menu button whose caption is centered in a bordered panel. Like the
 * header button it moves between DEFAULT, CHECKING on hover and CHECKED, and updateButtonState
 * pushes getForeColor and getBackColor onto the label and the panel. It has no icon and no
 * drop-down flag. A press checks the button itself before raising MouseDown, Click and the
 * listener callback, and OnClickRefreshButton later clears it when another menu type is chosen.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace geo.basic.widget
{
    public partial class GeoTextMenuButton : GeoUserControl
    {
        /// <summary>
        /// Null when the button is built without a menu type, and getMenuType then gives
        /// MENU_TYPE_NULL.
        /// </summary>
        private MainMenuType mMenuItem = null;
        private geo.basic.Interface.IControlMenuButtonListener mControlItemListener = null;

        protected eButtonState mButtonState = eButtonState.DEFAULT;

        /// <summary>
        /// These colors are restored when the state returns to DEFAULT; the BackColor and
        /// ForeTextColor setters replace them.
        /// </summary>
        private Color mDefaultBackColor = Color.White;
        private Color mDefaultForeTextColor = Color.Black;

        private bool bMouseEnter = false;

        /// <summary>
        /// Hover and checked both use white text; only DEFAULT uses the stored text color.
        /// </summary>
        protected virtual Color getForeColor()
        {
            switch (mButtonState)
            {
                case eButtonState.CHECKED:  
                    return Color.White;
                case eButtonState.CHECKING:          
                    return Color.White;
                case eButtonState.DEFAULT:
                default:              
                    return mDefaultForeTextColor;
            }
        }
        /// <summary>
        /// CHECKED and CHECKING use the shared app colors, so BackColor can change only the DEFAULT
        /// background.
        /// </summary>
        protected virtual Color getBackColor()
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

        public GeoTextMenuButton ()
        {
            // Runs before the setters below, which write to panelControl and valueLable.
            InitializeComponent();

            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);

            valueLable.Font = GeoFont.AppContentFont;

            // Goes through this class's BorderSize, which sets the panel's border width.
            this.BorderSize = (0);
            this.ForeTextColor = Color.Black;
            this.BackColor = Color.White;

            SetWindowRegion();
        }

        /// <summary>
        /// The font is set before Text, so the label width used for bralelixg reflects the content
        /// font.
        /// </summary>
        public GeoTextMenuButton (eMainMenuType menuType, geo.basic.Interface.IControlMenuButtonListener listener)
        {
            // Must be set before Text reads the title from it.
            mMenuItem = new MainMenuType (menuType);
            mControlItemListener = listener;
            
            InitializeComponent();

            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);

            valueLable.Font = GeoFont.AppContentFont;

            this.ForeTextColor = Color.Black;
            this.BackColor = Color.White;
            // The Text setter centers the title in the control's current width.
            this.Text = mMenuItem.getTitle();

            SetWindowRegion();
        }
        /// <summary>
        /// Returns false without repainting when the state is unchanged.
        /// </summary>
        protected virtual bool updateButtonState(eButtonState buttonState)
        {
            if (mButtonState == buttonState)
            {
                return false;
            }
            mButtonState = buttonState;

            valueLable.ForeColor = getForeColor();
            panelControl.BackColor = getBackColor();

            this.Invalidate();
            return true;
        }

        #region 设计器属性定义
        [Browsable(true)]
        [Description("边框宽度")]
        [Category("自定义属性")]
        public int BorderSize
        {
            get { return panelControl.BorderSize; }
            set { panelControl.BorderSize = value; this.Invalidate();  }
        }

        [Browsable(true)]
        [Description("背景颜色")]
        [Category("自定义属性")]
        public Color BackColor
        {
            get { return panelControl.BackColor; }
            // The value also becomes the DEFAULT background. While the button is hovered or
            // checked, the next state change overrides the visible color.
            set { panelControl.BackColor = value; mDefaultBackColor = value; this.Invalidate(); }
        }

        [Browsable(true)]
        [Description("ForeTextColor")]
        [Category("自定义属性")]
        public Color ForeTextColor
        {
            get { return valueLable.ForeColor; }
            // The value also becomes the DEFAULT text color; hover and checked still show white.
            set { valueLable.ForeColor = value; mDefaultForeTextColor = value; this.Invalidate(); }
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
                // The auto-sized label has already taken the new text's width, so this line
                // centers it. In a 150-wide control, a 53-wide label gets Left = (150 - 53) / 2 =
                // 48. The label is not re-centered if the control is resized later.
                valueLable.Left = (this.Width - valueLable.Size.Width) / 2;
                this.Invalidate();
            }
        }
        #endregion

        public  eMainMenuType getMenuType ()
        {
            return mMenuItem == null ? eMainMenuType.MENU_TYPE_NULL : mMenuItem.getMenuType();
        }

        /// <summary>
        /// The button whose menu type matches becomes CHECKED; others fall back to CHECKING while
        /// hovered, otherwise to DEFAULT.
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
                buttonState = (bMouseEnter ? eButtonState.CHECKING : eButtonState.DEFAULT);
            }

            updateButtonState(buttonState);
        }

        #region 事件定义

        /// <summary>
        /// This handler is shared by the panel and the label. A CHECKED button keeps its look on
        /// hover and on leave.
        /// </summary>
        private void GeoPanel_MouseEnter(object sender, EventArgs e)
        {
            bMouseEnter = true;

            if (this.mButtonState != eButtonState.CHECKED)
            {
                updateButtonState(eButtonState.CHECKING);
            }
        }

        private void GeoPanel_MouseLeave(object sender, EventArgs e)
        {
            bMouseEnter = false;

            if (this.mButtonState != eButtonState.CHECKED)
            {
                updateButtonState(eButtonState.DEFAULT);
            }
        }
        

        /// <summary>
        /// Hides the inherited Click and is raised on mouse down.
        /// </summary>
        public new event EventHandler Click;   // 点击事件需要重载
        public event EventHandler MouseDown;// MouseDown 事件处理函数
        /// <summary>
        /// Checks this button first, so MouseDown, Click and listener handlers already see it
        /// CHECKED. MouseDown gets the pressed child as sender, and Click gets this button.
        /// </summary>
        private void GeoPanel_MouseDown(object sender, MouseEventArgs e)
        {
            updateButtonState(eButtonState.CHECKED);
            
            if (MouseDown != null)
            {
                MouseDown(sender, e);
            }
            if (Click != null)
            {
                Click(this, e);
            }

            // mMenuItem exists whenever a listener was given, since only the typed constructor
            // sets both.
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
