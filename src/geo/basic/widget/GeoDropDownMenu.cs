/*
 * Draws a clickable menu item, an optional icon plus a text label on a panel, whose colours and
 * icon follow three visual states: DEFAULT, CHECKING (hover or an open drop-down) and CHECKED
 * (mouse pressed). The panel, icon and label all send their mouse events to the same handlers, so
 * the whole surface acts as one button. Setting Text measures the string and resizes the control
 * to fit. A click raises Click and, when the item was built from a menu type, reports that type to
 * the listener.
 */
using geo.basic.Interface;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace geo.basic.widget
{
    public class GeoDropDownMenu : GeoUserControl
    {
        private MainMenuType mMenuItem;
        private IControlMenuButtonListener mControlItemListener;
        protected eButtonState mButtonState;

        private Image iconImage;
        private Image iconSelectImage;
        /// <summary>
        /// Colours restored in the DEFAULT state; kept in step by the ForeTextColor and BackColor
        /// setters.
        /// </summary>
        private Color mDefaultForeTextColor;
        private Color mDefaultBackColor;

        /// <summary>
        /// The hover flag and the drop-down flag together decide whether the item falls back to
        /// CHECKING or DEFAULT after a leave, a release or a drop-down change.
        /// </summary>
        private bool bMouseEnter = false;
        private bool bDropDownChecking = false;

        private IContainer components;
        private GeoPanel panelControl;
        private Label valueLable;
        private PictureBox iconPicture;

        /// <summary>
        /// CHECKED inverts the scheme: the text takes the app background colour on a main-colour
        /// panel.
        /// </summary>
        protected virtual Color getForeColor()
        {
            switch (mButtonState)
            {
                case eButtonState.CHECKED:
                    return GeoColor.AppBackColor;
                case eButtonState.CHECKING:
                    return this.mDefaultForeTextColor;
                case eButtonState.DEFAULT:
                default:
                    return this.mDefaultForeTextColor;
            }
        }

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

        protected virtual Image getIconImage()
        {
            switch (mButtonState)
            {
                case eButtonState.CHECKED:
                    return this.iconSelectImage;
                case eButtonState.CHECKING:
                    return this.iconImage;
                case eButtonState.DEFAULT:
                default:
                    return this.iconImage;
            }
        }

        /// <summary>
        /// Leaves mMenuItem null, so getMenuType reports MENU_TYPE_NULL.
        /// </summary>
        public GeoDropDownMenu()
        {
            InitializeComponent();

            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);

            valueLable.Font = GeoFont.AppContentFont;
            ForeTextColor = Color.Black;
            BackColor = Color.White;
        }

        public GeoDropDownMenu(eMainMenuType menuType, IControlMenuButtonListener listener)
        {
            mMenuItem = new MainMenuType(menuType);
            mControlItemListener = listener;
            InitializeComponent();
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);

            valueLable.Font = GeoFont.AppContentFont;
            ForeTextColor = GeoColor.AppForeColor;
            BackColor = GeoColor.AppBackColor;

            // The Image setter re-runs the Text setter, and Text is then set again here, so the
            // label is placed after the icon.
            Image = mMenuItem.getIcon();
            SelectImage = mMenuItem.getIconSelect();
            Text = mMenuItem.getTitle();
        }

        /// <summary>
        /// Returns false and skips the repaint when the state is unchanged; otherwise it repaints
        /// label colour, panel colour and icon from the getters.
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
            iconPicture.Image = getIconImage();

            Invalidate();
            return true;
        }

        [Browsable(true)]
        [Description("ForeTextColor")]
        [Category("自定义属性")]
        public Color ForeTextColor
        {
            get { return valueLable.ForeColor; }
            set {
                valueLable.ForeColor = value;
                // Also becomes the DEFAULT colour, which the next state change back to DEFAULT
                // restores.
                mDefaultForeTextColor = value;
                Invalidate(); 
            }
        }

        /// <summary>
        /// Hides the inherited BackColor: only the inner panel is coloured, not the control itself.
        /// </summary>
        [Browsable(true)]
        [Description("背景颜色")]
        [Category("自定义属性")]
        public Color BackColor
        {
            get { return this.panelControl.BackColor; }
            set {
                this.panelControl.BackColor = value;
                mDefaultBackColor = value;
                Invalidate();
            }
        }

        [Browsable(true)]
        [Description("设置背景图片")]
        [Category("自定义分组")]
        public Image Image
        {
            get { return this.iconImage; }
            set
            {
                this.iconImage = value;
                iconPicture.Image = this.iconImage;
                // Re-applies the current text so the label position and control width take the
                // icon's presence into account.
                Text = valueLable.Text;
                Invalidate(); }
        }

        [Browsable(true)]
        [Description("设置背景图片")]
        [Category("自定义分组")]
        public Image SelectImage
        {
            get { return this.iconSelectImage; }
            set
            {
                // Not shown right away; it appears only when the state changes to CHECKED.
                this.iconSelectImage = value;
            }
        }

        [Browsable(true)]
        [Description("Text")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return valueLable.Text; }
            set {
                valueLable.Text = value;
                SizeF size = CreateGraphics().MeasureString(valueLable.Text, valueLable.Font);

                if (iconImage != null)
                {
                    iconPicture.Visible = true;
                    // Places the label 8 pixels after the icon: icon at 4 and 24 wide gives 36.
                    valueLable.Location = new Point(iconPicture.Location.X + 8 + iconPicture.Width, valueLable.Location.Y);
                } else
                {
                    iconPicture.Visible = false;
                    valueLable.Location = new Point(6, valueLable.Location.Y);
                }
                valueLable.Size = new Size((int)size.Width, valueLable.Size.Height);
                // Width is label start plus text width plus an 8-pixel right margin: text
                // measuring 50 with an icon gives 36 + 50 + 8 = 94.
                this.Size = new Size(valueLable.Location.X + (int)size.Width + 8, this.Size.Height);
                Invalidate();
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

        private void GeoPanel_MouseEnter(object sender, EventArgs e)
        {
            bMouseEnter = true;
            updateButtonState(eButtonState.CHECKING);
        }

        private void GeoPanel_MouseLeave(object sender, EventArgs e)
        {
            bMouseEnter = false;
            // Stays highlighted after the pointer leaves while the drop-down is open.
            updateButtonState(bDropDownChecking ? eButtonState.CHECKING : eButtonState.DEFAULT);
        }

        public void setDropDownChecking(bool bChecking)
        {
            this.bDropDownChecking = bChecking;
            // Leaves a pressed item alone; the mouse-up handler settles its state.
            if (mButtonState != eButtonState.CHECKED)
            {
                this.updateButtonState(((bChecking || bMouseEnter) ? eButtonState.CHECKING : eButtonState.DEFAULT));
            } 
        }

        public event EventHandler MouseDown;
        private void GeoPanel_MouseDown(object sender, MouseEventArgs e)
        {
            // CHECKED is set before subscribers run, so they see the pressed look.
            updateButtonState(eButtonState.CHECKED);

            if (MouseDown != null)
            {
                // The sender is whichever child received the press, not this control.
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

            // After subscribers run, the state drops back to hover or default.
            updateButtonState(bMouseEnter ? eButtonState.CHECKING : eButtonState.DEFAULT);
        }

        public event EventHandler Click;
        private void GeoPanel_Click(object sender, EventArgs e)
        {
            if (Click != null)
            {
                // Unlike MouseDown and MouseUp, Click is raised with this control as sender.
                Click(this, e);
            }

            // Items without a menu type raise Click but are not reported to the listener.
            if (mControlItemListener != null && mMenuItem.menuType != eMainMenuType.MENU_TYPE_NULL)
            {
                mControlItemListener.OnCilckCallBack(this, mMenuItem.getMenuType());
            }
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
        /// Each of the three child controls is wired to the same five handlers, so a press anywhere
        /// on the item behaves the same.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl = new GeoPanel();
            this.iconPicture = new PictureBox();
            this.valueLable = new Label();
            this.panelControl.SuspendLayout();
            ((ISupportInitialize)this.iconPicture).BeginInit();
            this.SuspendLayout();

            this.panelControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelControl.BackColor = Color.Transparent;
            this.panelControl.BorderColor = Color.Black;
            this.panelControl.BorderSize = 0;
            this.panelControl.Controls.Add(this.iconPicture);
            this.panelControl.Controls.Add(this.valueLable);
            this.panelControl.Location = new Point(0, 0);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new Size(102, 32);
            this.panelControl.TabIndex = 0;
            this.panelControl.Click += new EventHandler(this.GeoPanel_Click);
            this.panelControl.MouseDown += new MouseEventHandler(this.GeoPanel_MouseDown);
            this.panelControl.MouseEnter += new EventHandler(this.GeoPanel_MouseEnter);
            this.panelControl.MouseLeave += new EventHandler(this.GeoPanel_MouseLeave);
            this.panelControl.MouseUp += new MouseEventHandler(this.GeoPanel_MouseUp);

            this.iconPicture.Anchor = AnchorStyles.Left;
            this.iconPicture.InitialImage = null;
            this.iconPicture.Location = new Point(4, 4);
            this.iconPicture.Name = "iconPicture";
            this.iconPicture.Size = new Size(24, 24);
            this.iconPicture.SizeMode = PictureBoxSizeMode.Zoom;
            this.iconPicture.TabIndex = 2;
            this.iconPicture.TabStop = false;
            this.iconPicture.Click += new EventHandler(this.GeoPanel_Click);
            this.iconPicture.MouseDown += new MouseEventHandler(this.GeoPanel_MouseDown);
            this.iconPicture.MouseEnter += new EventHandler(this.GeoPanel_MouseEnter);
            this.iconPicture.MouseLeave += new EventHandler(this.GeoPanel_MouseLeave);
            this.iconPicture.MouseUp += new MouseEventHandler(this.GeoPanel_MouseUp);

            this.valueLable.AutoSize = true;
            this.valueLable.ForeColor = Color.White;
            this.valueLable.Location = new Point(32, 6);
            this.valueLable.Name = "valueLable";
            this.valueLable.Size = new Size(0, 14);
            this.valueLable.TabIndex = 1;
            this.valueLable.TextAlign = ContentAlignment.MiddleCenter;
            this.valueLable.Click += new EventHandler(this.GeoPanel_Click);
            this.valueLable.MouseDown += new MouseEventHandler(this.GeoPanel_MouseDown);
            this.valueLable.MouseEnter += new EventHandler(this.GeoPanel_MouseEnter);
            this.valueLable.MouseLeave += new EventHandler(this.GeoPanel_MouseLeave);
            this.valueLable.MouseUp += new MouseEventHandler(this.GeoPanel_MouseUp);

            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panelControl);
            this.Name = "GeoDropDownMenu";
            this.Size = new Size(102, 32);
            this.panelControl.ResumeLayout(false);
            this.panelControl.PerformLayout();
            ((ISupportInitialize)this.iconPicture).EndInit();
            this.ResumeLayout(false);
        }
    }
}
