/*
 * Square icon button whose background and icon follow three states: CHECKED while the mouse is
 * held down, CHECKING for hover or for an on/off button that is switched on, and DEFAULT
 * otherwise. Every state change goes through updateButtonState, which reads the color from
 * getBackColor and the icon from getIconImage. The panel and the picture box share one set of
 * mouse handlers. Entering shows a GeoTipsLabel with the button's text under the button, and
 * leaving closes it. A click raises Click, flips SwitchButtonOn and reports the button's menu type
 * to the listener.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using geo.basic.Interface;

namespace geo.basic.widget
{
    public class GeoImageButton : GeoUserControl
    {
        /// <summary>
        /// Null when the parameterless constructor is used. GetMenuType then reports
        /// MENU_TYPE_NULL, SwitchButtonOn ignores writes, and hover always applies the CHECKING
        /// look.
        /// </summary>
        MainMenuType mMenuItem = null;
        IControlMenuButtonListener mControlItemListener = null;

        protected eButtonState mButtonState  = eButtonState.DEFAULT;

        public GeoImageButton()
        {
            InitializeComponent();
            
            this.SetStyle(ControlStyles.UserPaint, true);    //禁止重绘背景
            this.SetStyle(ControlStyles.DoubleBuffer, true); //双缓冲

            BackColor = GeoColor.AppBackColor;
            CheckedBackColor = GeoColor.AppMainColor;
        }

        public GeoImageButton(eMainMenuType menuType, IControlMenuButtonListener listener)
        {
            mMenuItem = new MainMenuType(menuType);
            
            mControlItemListener = listener;

            InitializeComponent();

            this.SetStyle(ControlStyles.UserPaint, true);    //禁止重绘背景
            this.SetStyle(ControlStyles.DoubleBuffer, true); //双缓冲

            this.BackColor = GeoColor.AppBackColor;
            this.CheckedBackColor = GeoColor.AppMainColor;

            // Image, SelectImage and Text are set only after InitializeComponent, because the
            // Image setter writes into iconPicture.
            this.Image = mMenuItem.getIcon();
            this.SelectImage = mMenuItem.getIconSelect();
            this.Text = mMenuItem.getTitle();
        }

        public eMainMenuType GetMenuType()
        {
            if (mMenuItem != null)
            {
                return mMenuItem.getMenuType();
            }
            return eMainMenuType.MENU_TYPE_NULL;
        }

        /// <summary>
        /// Background used only in the CHECKED state; both constructors replace this gray default
        /// with the app main color.
        /// </summary>
        private System.Drawing.Color mCheckedBackColor = System.Drawing.Color.Gray;
        private Image iconImage;
        private Image iconSelectImage;
        private String  strTextValue = "";
        private bool mbSwitchButtonOn = false;

        protected virtual System.Drawing.Color getBackColor()
        {
            switch (mButtonState)
            {
                case eButtonState.CHECKED:
                    {
                        return mCheckedBackColor;
                    }
                case eButtonState.CHECKING:
                    {
                        return GeoColor.AppSelectingColor;
                    }
                case eButtonState.DEFAULT:
                    {
                        return mDefaultBackColor;
                    }
                default:
                    {
                        return mDefaultBackColor;
                    }
            }
        }

        /// <summary>
        /// The selected icon appears only while pressed; hovered and switched-on buttons keep the
        /// normal icon and differ only by background.
        /// </summary>
        protected virtual Image getIconImage()
        {
            switch (mButtonState)
            {
                case eButtonState.CHECKED:
                    {
                        return iconSelectImage;
                    }
                case eButtonState.CHECKING:
                    {
                        return iconImage;
                    }
                case eButtonState.DEFAULT:
                    {
                        return iconImage;
                    }
                default:
                    {
                        return iconImage;
                    }
            }
        }

        /// <summary>
        /// 按键状态改变
        /// </summary>
        /// <param name="buttonState"></param>
        protected virtual bool updateButtonState(eButtonState buttonState)
        {
            // When the state is unchanged, returns false without touching the panel or icon.
            // Otherwise it applies both the background and the icon for the new state and returns
            // true.
            if (mButtonState == buttonState)
            {
                return false;
            }

            mButtonState = buttonState;

            this.panelControl.BackColor = getBackColor();
            this.iconPicture.Image = getIconImage();

            this.Invalidate();
            return true;
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("按键是否已选中")]
        [System.ComponentModel.Category("自定义分组")]
        public bool SwitchButtonOn
        {
            get
            {
                return mbSwitchButtonOn;
            }
            set
            {
                // Writes are dropped unless the button has a menu item marked as on/off, so the
                // flag stays false for plain buttons.
                if (mMenuItem == null || !mMenuItem.isOnOffButton())
                {
                    return;
                }

                mbSwitchButtonOn = value;

                // A switched-on button shows CHECKING, and a switched-off one shows DEFAULT.
                // MouseEnter never sets bMouseEnter for on/off buttons, so here their state
                // follows the switch alone.
                eButtonState buttonState = 
                    !bMouseEnter && !mbSwitchButtonOn ? eButtonState.DEFAULT : eButtonState.CHECKING;
                updateButtonState(buttonState);
            }
        }

        /// <summary>
        /// 背景颜色
        /// </summary>
        private Color mDefaultBackColor;
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("背景颜色")]
        [System.ComponentModel.Category("自定义属性")]
        public System.Drawing.Color BackColor
        {
            get
            {
                // Returns the stored default rather than the panel's current color, so it reads
                // the same in every state.
                return mDefaultBackColor;
            }
            set
            {
                this.panelControl.BackColor = value;
                mDefaultBackColor = value;
                this.Invalidate();
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("背景颜色")]
        [System.ComponentModel.Category("自定义属性")]
        public System.Drawing.Color CheckedBackColor
        {
            get
            {
                return mCheckedBackColor;
            }
            set
            {
                // Not repainted here; the new color appears the next time the button enters
                // CHECKED.
                mCheckedBackColor = value;
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("设置背景图片")]
        [System.ComponentModel.Category("自定义分组")]
        public Image Image
        {
            get
            {
                return iconImage;
            }
            set
            {
                // Shown at once whatever the current state; getIconImage uses it for the hover and
                // default states.
                this.iconImage = value;
                this.iconPicture.Image = iconImage;
                this.Invalidate();
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("设置背景图片")]
        [System.ComponentModel.Category("自定义分组")]
        public Image SelectImage
        {
            get
            {
                return iconSelectImage;
            }
            set
            {
                // Only stored; it is shown when the button next becomes CHECKED.
                this.iconSelectImage = value;
            }
        }
        
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Text")]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get
            {
                return strTextValue;
            }
            set
            {
                strTextValue = value;

                // Rebuilds an open tip so it shows the new text; no tip is opened if none is
                // showing.
                if (tipsLabel != null)
                {
                    showTipsLabel();
                }
            }
        }

        private bool bMouseEnter = false;
        private GeoTipsLabel tipsLabel = null;
        private void GeoPanel_MouseEnter(object sender, EventArgs e)
        {
            // On/off buttons skip the hover look, so their background keeps showing whether they
            // are switched on.
            if (this.mMenuItem == null || !mMenuItem.isOnOffButton())
            {
                bMouseEnter = true;
                updateButtonState(eButtonState.CHECKING);
            }

            // Empty text shows no tip.
            if (Text.Length > 0)
            {
                showTipsLabel();
            }
        }

        private void GeoPanel_MouseLeave(object sender, EventArgs e)
        {
            bMouseEnter = false;
            // Falls back to CHECKING for a switched-on button and to DEFAULT otherwise, then
            // closes any open tip.
            updateButtonState(mbSwitchButtonOn ? eButtonState.CHECKING : eButtonState.DEFAULT);

            if (tipsLabel != null)
            {
                tipsLabel.Close();
                tipsLabel = null;
            }
        }


        /// <summary>
        /// 鼠标按下事件响应
        /// </summary>
        public new event EventHandler MouseDown;

        /// <summary>
        /// Runs on a press over the panel or the picture box. It shows the CHECKED color and the
        /// pressed icon, then forwards the original sender to MouseDown subscribers.
        /// </summary>
        private void GeoPanel_MouseDown(object sender, MouseEventArgs e)
        {
            this.updateButtonState(eButtonState.CHECKED);
            if (this.MouseDown != null)
            {
                this.MouseDown(sender, e);
            }
        }


        /// <summary>
        /// 鼠标放开事件响应
        /// </summary>
        public new event EventHandler MouseUp;

        private void GeoPanel_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.MouseUp != null)
            {
                this.MouseUp(sender, e);
            }

            // Leaves CHECKED on release: goes to CHECKING if the pointer is still flagged as over
            // the button or the switch is on, else to DEFAULT.
            this.updateButtonState
                (bMouseEnter || mbSwitchButtonOn ? eButtonState.CHECKING : eButtonState.DEFAULT);
        }

        /// <summary>
        /// Replaces any open tip with a new GeoTipsLabel holding Text, centered under the middle of
        /// the button's bottom edge in screen coordinates. For a 40x40 button with its top-left at
        /// screen 100,200 and a 60-wide tip, the anchor point is 120,240 and the tip's left edge is
        /// at 90.
        /// </summary>
        private void showTipsLabel()
        {
            if (tipsLabel != null)
            {
                tipsLabel.Close();
            }

            tipsLabel = new GeoTipsLabel(Text);

            System.Drawing.Point pointScreen = this.PointToScreen(new System.Drawing.Point(this.Width / 2, this.Height));
            int x = pointScreen.X - tipsLabel.Width / 2;
            int y = pointScreen.Y;

            //check if out of border

            System.Drawing.Rectangle rcScreen = Screen.GetWorkingArea(this);
            // Moves the tip right by half its width when it starts left of the work area, or left
            // by half its width when its right edge passes the work area's right edge.
            if (x < rcScreen.Left)
            {
                x = x + tipsLabel.Width / 2;
            }
          
            else if (x + (tipsLabel.Width) > rcScreen.Right)
            {
                x = x - tipsLabel.Width / 2;
            }
            tipsLabel.Location = new System.Drawing.Point(x, y);
            tipsLabel.Show();
        }

        /// <summary>
        /// 点击响应
        /// </summary>
        public new event EventHandler Click;

        /// <summary>
        /// Raises Click with this control as sender, then toggles SwitchButtonOn, which has no
        /// effect on plain buttons. Finally it reports the menu type to the listener, unless the
        /// button has no menu item.
        /// </summary>
        private void GeoPanel_Click(object sender, EventArgs e)
        {
            if (this.Click != null)
            {
                this.Click(this, e); 
            }

            this.SwitchButtonOn = !this.SwitchButtonOn;

            if (mControlItemListener != null && GetMenuType() != eMainMenuType.MENU_TYPE_NULL)
            {
                mControlItemListener.OnCilckCallBack(this, GetMenuType());
            }
        }

        private System.ComponentModel.IContainer components = null;
        private GeoPanel panelControl;
        private System.Windows.Forms.PictureBox iconPicture;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The panel and the picture box each get Click, MouseDown, MouseEnter, MouseLeave and
        /// MouseUp handlers, since the picture box covers all but a 2-pixel border of the panel and
        /// receives those events itself.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl = new GeoPanel();
            this.iconPicture = new System.Windows.Forms.PictureBox();
            this.panelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl
            // 
            this.panelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl.BackColor = System.Drawing.SystemColors.Control;
            this.panelControl.BorderColor = System.Drawing.SystemColors.Control;
            this.panelControl.BorderSize = 0;
            this.panelControl.Controls.Add(this.iconPicture);
            this.panelControl.Location = new System.Drawing.Point(0, 0);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new System.Drawing.Size(40, 40);
            this.panelControl.TabIndex = 0;
            this.panelControl.Click += new System.EventHandler(this.GeoPanel_Click);
            this.panelControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GeoPanel_MouseDown);
            this.panelControl.MouseEnter += new System.EventHandler(this.GeoPanel_MouseEnter);
            this.panelControl.MouseLeave += new System.EventHandler(this.GeoPanel_MouseLeave);
            this.panelControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GeoPanel_MouseUp);
            // 
            // iconPicture
            // 
            this.iconPicture.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.iconPicture.InitialImage = null;
            this.iconPicture.Location = new System.Drawing.Point(2, 2);
            this.iconPicture.Name = "iconPicture";
            this.iconPicture.Size = new System.Drawing.Size(36, 36);
            this.iconPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.iconPicture.TabIndex = 2;
            this.iconPicture.TabStop = false;
            this.iconPicture.Click += new System.EventHandler(this.GeoPanel_Click);
            this.iconPicture.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GeoPanel_MouseDown);
            this.iconPicture.MouseEnter += new System.EventHandler(this.GeoPanel_MouseEnter);
            this.iconPicture.MouseLeave += new System.EventHandler(this.GeoPanel_MouseLeave);
            this.iconPicture.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GeoPanel_MouseUp);
            // 
            // GeoImageButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl);
            this.Name = "GeoImageButton";
            this.Size = new System.Drawing.Size(40, 40);
            this.panelControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.iconPicture)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
