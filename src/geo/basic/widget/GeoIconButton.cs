/*
 * Draws an icon button with three visual states: DEFAULT, CHECKING while hovered, and CHECKED
 * while pressed. updateButtonState applies the image and background that the overridable getters
 * pick for each state. Mouse events from the control and its picture box both drive these changes.
 * When Text is non-empty, hovering opens a GeoTipsLabel centred below the button, which closes on
 * leave or disposal. A click raises ButtonClick.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace geo.basic.widget
{
    public class GeoIconButton : GeoUserControl
    {
        Color mBackColor = Color.White;
        Color mCheckedBackColor = Color.Gray;

        protected eButtonState mButtonState;
        String strTextValue = "";
        Image iconImage;
        Image iconSelectImage;
        bool bMouseEnter;
        GeoTipsLabel tipsLabel;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox iconPicture;

        public GeoIconButton()
        {
            InitializeComponent();
            this.BackColor = GeoColor.AppHeaderBackColor;
            // The BackColor setter also records the normal colour; the checked colour changes here
            // from its field default of gray to black.
            this.CheckedBackColor = Color.Black;
        }
        /// <summary>
        /// Hover and press both show the select image, so either returns null when SelectImage was
        /// never set.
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
                        return iconSelectImage;
                    }
                case eButtonState.DEFAULT:
                default:
                    {
                        return iconImage;
                    }
            }
        }

        /// <summary>
        /// Only the pressed state uses the checked colour; hover keeps the normal background.
        /// </summary>
        protected virtual Color getBackColor()
        {
            switch (mButtonState)
            {
                case eButtonState.CHECKED:
                    {
                        return mCheckedBackColor;
                    }
                case eButtonState.CHECKING:
                    {
                        return mBackColor;
                    }
                case eButtonState.DEFAULT:
                default:
                    {
                        return mBackColor;
                    }
            }
        }

        [Browsable(true)]
        [Description("设置背景图片")]
        [Category("自定义分组")]
        public Image Image
        {
            set
            {
                iconImage = value;
                // Shows the new image at once, whatever the state, so setting it while hovered
                // replaces the select image until the next state change.
                this.iconPicture.Image = iconImage;
                this.Invalidate();
            }
            get { return iconImage; }
        }

        [Browsable(true)]
        [Description("设置背景图片")]
        [Category("自定义分组")]
        public Image SelectImage
        {
            set
            {
                // Does not touch the picture box; the new image appears on the next change to
                // CHECKED or CHECKING.
                iconSelectImage = value;
            }
            get { return iconSelectImage; }
        }

        [Browsable(true)]
        [Description("背景颜色")]
        [Category("自定义属性")]
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                // Records the colour as the normal background; updateButtonState writes
                // base.BackColor directly, so state changes never overwrite mBackColor.
                base.BackColor = value;
                mBackColor = value;
            }
        }

         [Browsable(true)]
        [Description("背景颜色")]
        [Category("自定义属性")]
        public Color CheckedBackColor
        {
            get
            {
                return mCheckedBackColor;
            }
            set
            {
                mCheckedBackColor = value;
            }
        }

        [Browsable(true)]
        [Description("Text")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override String Text
        {
            get { return strTextValue; }
            set
            {
                strTextValue = value;
                // Rebuilds the tip only when one is already open, so new text shows while
                // hovering.
                if (tipsLabel != null)
                {
                    showTipsLabel();
                }
            }
        }

        /// <summary>
        /// Returns false and changes nothing when the state is unchanged; otherwise it swaps the
        /// image and background and repaints. The result tells overriding subclasses whether a
        /// change happened.
        /// </summary>
        virtual protected bool updateButtonState(eButtonState buttonState)
        {
            if (mButtonState == buttonState)
            {
                return false;
            }
            mButtonState = buttonState;
            iconPicture.Image = getIconImage();
            base.BackColor = getBackColor();
            this.Invalidate();
            return true;
        }

        void ImageButton_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = VelvaLin.basic.widget.CursorIconManage.buttonMouseEnterCursor();
            bMouseEnter = true;
            updateButtonState(eButtonState.CHECKING);
            if (Text.Length > 0)
            {
                showTipsLabel();
            }
        }
        /// <summary>
        /// Closes any open tip before creating a fresh one, so at most one tip is referenced at a
        /// time.
        /// </summary>
        void showTipsLabel()
        {
            if (tipsLabel != null)
            {
                tipsLabel.Close();
            }
            tipsLabel = new GeoTipsLabel(Text);

            // Converts the button's bottom centre to screen coordinates, because the tip is
            // positioned in screen space.
            Point tipsPoint = this.PointToScreen(new Point(this.Width / 2, this.Height));
            int nTipsX = tipsPoint.X - tipsLabel.Width / 2;
            int nTipsY = tipsPoint.Y ;
            Rectangle rect = Screen.GetWorkingArea(this);

            // If the tip would start left of the work area, it shifts right by half its width. With
            // the area at 0, centre x 30 and width 100: 30-50 = -20, then -20+50 = 30.
            if ( nTipsX < rect.Left)
            {
                nTipsX += tipsLabel.Width / 2;
            }
            else if (nTipsX + tipsLabel.Width > rect.Right)
            {
                // Shifts left by half the tip's width when it would overrun the right edge. With a
                // right edge of 1920, x = 1850 and width 100: 1850+100 = 1950 > 1920, so x becomes
                // 1800.
                nTipsX -= tipsLabel.Width / 2;
            }
            tipsLabel.Location = new Point(nTipsX, nTipsY);
            tipsLabel.Show();
        }
        void ImageButton_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = VelvaLin.basic.widget.CursorIconManage.nullCursor();
            bMouseEnter = false;
            updateButtonState(eButtonState.DEFAULT);
            if (tipsLabel != null)
            {
                tipsLabel.Close();
                tipsLabel = null;
            }
        }

        void ImageButton_MouseDown(object sender, MouseEventArgs e)
        {
            updateButtonState(eButtonState.CHECKED);
        }

        void ImageButton_MouseUp(object sender, MouseEventArgs e)
        {
             if (tipsLabel != null)
            {
                tipsLabel.Activate();
            }
            // A release returns to hover if the pointer is still over the button; otherwise it
            // returns to the default state.
            updateButtonState(bMouseEnter ? eButtonState.CHECKING : eButtonState.DEFAULT);
        }

        public event EventHandler ButtonClick;
        void ImageButton_Click(object sender, EventArgs e)
        {
            if (ButtonClick != null)
            {
                // Passes this control as sender, even when the click came from the inner picture
                // box.
                ButtonClick(this, e);
            }
        }

        public PictureBox getPictureState()
        {
            return this.iconPicture;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The tip is never added to this control's Controls, so it is closed here explicitly.
            if (disposing && tipsLabel != null)
            {
                tipsLabel.Close();
                tipsLabel = null;
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.iconPicture = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.iconPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // iconPicture
            // 
            this.iconPicture.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.iconPicture.BackColor = System.Drawing.Color.Transparent;
            this.iconPicture.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.iconPicture.Location = new System.Drawing.Point(2, 2);
            this.iconPicture.Name = "iconPicture";
            this.iconPicture.Size = new System.Drawing.Size(20, 20);
            this.iconPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.iconPicture.TabIndex = 14;
            this.iconPicture.TabStop = false;
            this.iconPicture.Click += new System.EventHandler(this.ImageButton_Click);
            this.iconPicture.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ImageButton_MouseDown);
            this.iconPicture.MouseEnter += new System.EventHandler(this.ImageButton_MouseEnter);
            this.iconPicture.MouseLeave += new System.EventHandler(this.ImageButton_MouseLeave);
            this.iconPicture.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ImageButton_MouseUp);
            // 
            // GeoIconButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.iconPicture);
            this.Name = "GeoIconButton";
            this.Size = new System.Drawing.Size(24, 24);
            this.Click += new System.EventHandler(this.ImageButton_Click);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ImageButton_MouseDown);
            this.MouseEnter += new System.EventHandler(this.ImageButton_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.ImageButton_MouseLeave);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ImageButton_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.iconPicture)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
