/*
 * Draws a navigation menu entry: an icon and a text label on a GeoPanel whose background image
 * follows the same three-state machine as the plain button. Mouse events from the panel, icon and
 * label all go to one set of handlers: hover moves to CHECKING and press to CHECKED, but a
 * selected entry stays CHECKED. Selection is driven from outside. OnClickRefreshButton receives
 * the chosen menu type, and each entry marks itself CHECKED or falls back to hover or idle. A
 * click raises the public Click event and then reports this entry's menu type to the listener
 * given at construction.
 */
using geo.basic.Interface;
using VelvaLin.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace geo.basic.widget
{
    public class GeoNavigationButton : GeoUserControl
    {
        /// <summary>
        /// Null when built with the parameterless constructor; getMenuType then reports
        /// MENU_TYPE_NULL.
        /// </summary>
        private MainMenuType mMenuItem;
        /// <summary>
        /// Receives OnCilckCallBack with this entry and its menu type after each click; may be
        /// null.
        /// </summary>
        private IControlMenuButtonListener mControlItemListener;
        protected eButtonState mButtonState;
        private Image backImage;
        private Image backSelectingImage;
        private Image backSelectImage;
        private Image iconImage;
        private Image iconSelectImage;
        /// <summary>
        /// True while this entry is the selected menu; keeps MouseUp from dropping the CHECKED
        /// look.
        /// </summary>
        private bool bSelectChecked;

        private System.ComponentModel.IContainer components;
        private GeoPanel panelControl;
        private Label valueLable;
        private PictureBox iconPicture;

        protected virtual Color getForeColor()
        {
            switch (mButtonState)
            {
                case eButtonState.CHECKED:
                    return GeoColor.AppBackColor;
                case eButtonState.CHECKING:
                    return GeoColor.AppBackColor;
                default:
                    break;
            }
            return mDefaultForeTextColor;
        }

        protected virtual Color getBackColor()
        {
            switch (mButtonState)
            {
                case eButtonState.CHECKED:
                    return GeoColor.AppMainColor;
                case eButtonState.CHECKING:
                    return GeoColor.AppSelectingColor;
                default:
                    break;
            }
            return mDefaultBackColor;
        }

        protected virtual Image getBackImage()
        {
            switch (mButtonState)
            {
                case eButtonState.CHECKED:
                    return backSelectImage;
                case eButtonState.CHECKING:
                    return backSelectingImage;
                default:
                    break;
            }
            return backImage;
        }

        /// <summary>
        /// Hover and press share the selected icon; only the idle state shows the plain one.
        /// </summary>
        protected virtual Image getIconImage()
        {
            switch (mButtonState)
            {
                case eButtonState.CHECKED:
                    return iconSelectImage;
                case eButtonState.CHECKING:
                    return iconSelectImage;
                default:
                    break;
            }
            return iconImage;
        }

        private Color mDefaultForeTextColor;
        private Color mDefaultBackColor;

        public GeoNavigationButton()
        {
            InitializeComponent();
            // 绘制不闪烁
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            ForeTextColor = GeoColor.AppForeColor;
            BackImage = Resources.img_left_bar_button_background;
            BackSelectingImage = Resources.img_left_bar_button_background_mouse_passing;
            BackSelectImage = Resources.img_left_bar_button_background_selected;
            valueLable.Font = GeoFont.AppContentFont;
        }

        /// <summary>
        /// The menu item and listener are stored before InitializeComponent, and the icon, selected
        /// icon and title are read from the menu item only after the child controls exist.
        /// </summary>
        public GeoNavigationButton(eMainMenuType menuType, IControlMenuButtonListener listener)
        {
            mMenuItem = new MainMenuType(menuType);
            mControlItemListener = listener;
            InitializeComponent();
            // 绘制不闪烁
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            ForeTextColor = GeoColor.AppForeColor;
            BackImage = Resources.img_left_bar_button_background;
            BackSelectingImage = Resources.img_left_bar_button_background_mouse_passing;
            BackSelectImage = Resources.img_left_bar_button_background_selected;
            valueLable.Font = GeoFont.AppContentFont;
            Image = mMenuItem.getIcon();
            SelectImage = mMenuItem.getIconSelect();
            Text = mMenuItem.getTitle();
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
        /// Meant to be called on every entry with the newly chosen type: the match becomes CHECKED,
        /// and the others go to CHECKING if the pointer is over them, else DEFAULT. E.g. choosing
        /// type A while the pointer rests on entry B leaves A checked and B highlighted.
        /// </summary>
        public void OnClickRefreshButton(eMainMenuType menuType)
        {
            eButtonState eButtonState = eButtonState.DEFAULT;
            if (menuType == getMenuType())
            {
                bSelectChecked = true;
                eButtonState = eButtonState.CHECKED;
            }
            else
            {
                bSelectChecked = false;
                eButtonState = ((bMouseEnter || bDropDownChecking) ? eButtonState.CHECKING : eButtonState.DEFAULT);
            }
            updateButtonState(eButtonState);
        }

        /// <summary>
        /// Swaps text color, background image and icon; the background color is not touched here.
        /// </summary>
        protected virtual bool updateButtonState(eButtonState buttonState)
        {
            if (mButtonState == buttonState)
            {
                return false;
            }
            mButtonState = buttonState;
            valueLable.ForeColor = getForeColor();
            panelControl.BackgroundImage = getBackImage();
            iconPicture.Image = getIconImage();
            Invalidate();
            return true;
        }

        private bool bMouseEnter;
        private bool bDropDownChecking;

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("ForeTextColor")]
        [System.ComponentModel.Category("自定义属性")]
        public Color ForeTextColor
        {
            get { return valueLable.ForeColor; }
            set
            {
                valueLable.ForeColor = value;
                mDefaultForeTextColor = value;
                Invalidate();
            }
        }
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("背景颜色")]
        [System.ComponentModel.Category("自定义属性")]
        public new Color BackColor
        {
            get { return panelControl.BackColor; }
            set
            {
                panelControl.BackColor = value;
                mDefaultBackColor = value;
                Invalidate();
            }
        }
        /// <summary>
        /// Applied to the panel at once regardless of state; a later state change replaces it
        /// through getBackImage.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("设置背景图片")]
        [System.ComponentModel.Category("自定义分组")]
        public Image BackImage
        {
            get { return backImage; }
            set
            {
                backImage = value;
                panelControl.BackgroundImage = backImage;
                Invalidate();
            }
        }
        /// <summary>
        /// Only stored; it is shown the next time updateButtonState enters CHECKED.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("设置背景图片")]
        [System.ComponentModel.Category("自定义分组")]
        public Image BackSelectImage
        {
            get { return backSelectImage; }
            set { backSelectImage = value; }
        }
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("设置背景图片")]
        [System.ComponentModel.Category("自定义分组")]
        public Image BackSelectingImage
        {
            get { return backSelectingImage; }
            set { backSelectingImage = value; }
        }
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("设置背景图片")]
        [System.ComponentModel.Category("自定义分组")]
        public Image Image
        {
            get { return iconImage; }
            set
            {
                iconImage = value;
                iconPicture.Image = iconImage;
                Invalidate();
            }
        }
        /// <summary>
        /// Only stored; shown when the next state change enters CHECKED or CHECKING.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("设置背景图片")]
        [System.ComponentModel.Category("自定义分组")]
        public Image SelectImage
        {
            get { return iconSelectImage; }
            set { iconSelectImage = value; }
        }
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Text")]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return valueLable.Text; }
            set
            {
                // The label has a fixed size with middle-left alignment and ellipsis, so long
                // titles are cut rather than repositioned.
                valueLable.Text = value;
                Invalidate();
            }
        }



        #region GeoPanel

        private void GeoPanel_MouseEnter(object sender, System.EventArgs e)
        {
            bMouseEnter = true;
            // A checked entry ignores hover, so the selection stays visible when the pointer
            // passes over or leaves it.
            if (mButtonState != eButtonState.CHECKED && !bDropDownChecking)
            {
                updateButtonState(eButtonState.CHECKING);
            }
        }

        private void GeoPanel_MouseLeave(object sender, System.EventArgs e)
        {
            bMouseEnter = false;
            if (mButtonState != eButtonState.CHECKED && !bDropDownChecking)
            {
                updateButtonState(eButtonState.DEFAULT);
            }
        }

        public new event System.EventHandler MouseDown;
        private void GeoPanel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Every press shows CHECKED, even on an entry that is not selected; MouseUp reverts it
            // unless bSelectChecked was set meanwhile.
            updateButtonState(eButtonState.CHECKED);
            if (MouseDown != null)
            {
                MouseDown(sender, e);
            }
        }
        public new event System.EventHandler MouseUp;
        private void GeoPanel_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (MouseUp != null)
            {
                MouseUp(sender, e);
            }
            // If OnClickRefreshButton marked this entry selected before release, the CHECKED look
            // is kept.
            if (!bSelectChecked)
            {
                updateButtonState((!bMouseEnter) ? eButtonState.DEFAULT : eButtonState.CHECKING);
            }
        }
        public new event System.EventHandler Click;
        private void GeoPanel_Click(object sender, System.EventArgs e)
        {
            if (Click != null)
            {
                Click(this, e);
            }
            // The listener check comes first, so an entry built without a menu item and listener
            // never dereferences the null mMenuItem.
            if (mControlItemListener != null && mMenuItem.menuType != eMainMenuType.MENU_TYPE_NULL)
            {
                mControlItemListener.OnCilckCallBack(this, mMenuItem.getMenuType());
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelControl = new GeoPanel();
            this.iconPicture = new System.Windows.Forms.PictureBox();
            this.valueLable = new System.Windows.Forms.Label();
            this.panelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl
            // 
            this.panelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelControl.BorderColor = System.Drawing.Color.Black;
            this.panelControl.BorderSize = 0;
            this.panelControl.Controls.Add(this.iconPicture);
            this.panelControl.Controls.Add(this.valueLable);
            this.panelControl.Location = new System.Drawing.Point(0, 0);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new System.Drawing.Size(200, 70);
            this.panelControl.TabIndex = 0;
            this.panelControl.Click += new System.EventHandler(this.GeoPanel_Click);
            this.panelControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GeoPanel_MouseDown);
            this.panelControl.MouseEnter += new System.EventHandler(this.GeoPanel_MouseEnter);
            this.panelControl.MouseLeave += new System.EventHandler(this.GeoPanel_MouseLeave);
            this.panelControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GeoPanel_MouseUp);
            // 
            // iconPicture
            // 
            this.iconPicture.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.iconPicture.BackColor = System.Drawing.Color.Transparent;
            this.iconPicture.InitialImage = null;
            this.iconPicture.Location = new System.Drawing.Point(26, 23);
            this.iconPicture.Name = "iconPicture";
            this.iconPicture.Size = new System.Drawing.Size(24, 24);
            this.iconPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.iconPicture.TabIndex = 2;
            this.iconPicture.TabStop = false;
            this.iconPicture.Click += new System.EventHandler(this.GeoPanel_Click);
            this.iconPicture.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GeoPanel_MouseDown);
            this.iconPicture.MouseEnter += new System.EventHandler(this.GeoPanel_MouseEnter);
            this.iconPicture.MouseLeave += new System.EventHandler(this.GeoPanel_MouseLeave);
            this.iconPicture.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GeoPanel_MouseUp);
            // 
            // valueLable
            // 
            this.valueLable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.valueLable.AutoEllipsis = true;
            this.valueLable.BackColor = System.Drawing.Color.Transparent;
            this.valueLable.Location = new System.Drawing.Point(54, 10);
            this.valueLable.Name = "valueLable";
            this.valueLable.Size = new System.Drawing.Size(120, 50);
            this.valueLable.TabIndex = 0;
            this.valueLable.Text = "文本内容";
            this.valueLable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.valueLable.Click += new System.EventHandler(this.GeoPanel_Click);
            this.valueLable.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GeoPanel_MouseDown);
            this.valueLable.MouseEnter += new System.EventHandler(this.GeoPanel_MouseEnter);
            this.valueLable.MouseLeave += new System.EventHandler(this.GeoPanel_MouseLeave);
            this.valueLable.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GeoPanel_MouseUp);
            // 
            // GeoNavigationButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl);
            this.Name = "GeoNavigationButton";
            this.Size = new System.Drawing.Size(200, 70);
            this.panelControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.iconPicture)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
