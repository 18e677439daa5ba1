/*
 * Draws a bordered text button: a GeoPanel fills the control and holds an auto-sized label. Mouse
 * events from both feed one three-state machine (DEFAULT, CHECKING, CHECKED). Each state change
 * asks the virtual color getters for the new look, so subclasses restyle by overriding them. The
 * DEFAULT colors are whatever BorderColor and ForeTextColor last set. MouseDown, MouseUp and Click
 * are re-raised through events that hide the inherited ones.
 */
using geo.basic.widget;
using VelvaLin.basic.widget;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace geo.basic.widget
{
    public class GeoButton : GeoUserControl
    {
        /// <summary>
        /// Current visual state; only updateButtonState writes it, and the three color getters read
        /// it.
        /// </summary>
        protected eButtonState mButtonState;

        private System.ComponentModel.IContainer components;
        private GeoPanel GeoPanel;
        private Label valueLable;

        /// <summary>
        /// In DEFAULT or any unlisted state, returns the text color recorded by ForeTextColor, so a
        /// hovered or pressed button reverts to the caller's choice.
        /// </summary>
        protected virtual Color getForeColor()
        {
            switch (mButtonState)
            {
                case eButtonState.CHECKED:
                    return Color.White;
                case eButtonState.CHECKING:
                    return Color.White;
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
            return Color.White;
        }

        /// <summary>
        /// Outside CHECKED and CHECKING, returns the border recorded by the BorderColor setter.
        /// </summary>
        protected virtual Color getBorderColor()
        {
            switch (mButtonState)
            {
                case eButtonState.CHECKED:
                    return Color.White;
                case eButtonState.CHECKING:
                    return Color.FromArgb(0, 198, 255);
                default:
                    break;
            }
            return mDefaultBorderColor;
        }

        /// <summary>
        /// Captured by the BorderColor and ForeTextColor setters so the DEFAULT state can restore
        /// them after hover or press.
        /// </summary>
        private Color mDefaultBorderColor;
        private Color mDefaultForeTextColor;

        public GeoButton()
        {
            // Must run first: the lines below touch valueLable and GeoPanel, which
            // InitializeComponent creates.
            InitializeComponent();
            // 绘制不闪烁
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);

            valueLable.Font = GeoFont.AppContentFont;
            // Set through the properties rather than on the children, so the values are also
            // stored as the DEFAULT-state colors.
            BorderColor = GeoColor.AppMainColor;
            ForeTextColor = GeoColor.AppMainColor;
        }

        /// <summary>
        /// Returns false and skips the repaint when the state is unchanged; subclasses use the
        /// return value to decide whether to do extra work.
        /// </summary>
        protected virtual bool updateButtonState(eButtonState buttonState)
        {
            if (mButtonState == buttonState)
            {
                return false;
            }
            mButtonState = buttonState;
            valueLable.ForeColor = getForeColor();
            GeoPanel.BackColor = getBackColor();
            GeoPanel.BorderColor = getBorderColor();
            Invalidate();
            return true;
        }

        private bool bMouseEnter;

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("边框宽度")]
        [System.ComponentModel.Category("自定义属性")]
        public int BorderSize
        {
            get { return GeoPanel.BorderSize; }
            set
            {
                GeoPanel.BorderSize = value;
                Invalidate();
            }
        }
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("边框颜色")]
        [System.ComponentModel.Category("自定义属性")]
        public Color BorderColor
        {
            get { return GeoPanel.BorderColor; }
            set
            {
                GeoPanel.BorderColor = value;
                mDefaultBorderColor = value;
                Invalidate();
            }
        }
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
        [System.ComponentModel.Description("Text")]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return valueLable.Text; }
            set
            {
                valueLable.Text = value;
                // The label auto-sizes to its text, so its position is recomputed from the new
                // size.
                reLocationText();
                Invalidate();
            }
        }

        /// <summary>
        /// Centers vertically and takes x from getLocationX; e.g. a 100x40 button with a 60x14
        /// label gets x = 20, y = 13.
        /// </summary>
        protected void reLocationText()
        {
            int x = getLocationX();
            int y = (Size.Height - valueLable.Size.Height) / 2;
            valueLable.Location = new Point(x, y);
        }

        protected virtual int getLocationX()
        {
            return (Size.Width - valueLable.Size.Width) / 2;
        }

        /// <summary>
        /// The panel and the label both feed these handlers, so pointing at the text counts as
        /// being on the button.
        /// </summary>
        private void GeoPanel_MouseEnter(object sender, System.EventArgs e)
        {
            Cursor = CursorIconManage.buttonMouseEnterCursor();
            bMouseEnter = true;
            updateButtonState(eButtonState.CHECKING);
        }

        private void GeoPanel_MouseLeave(object sender, System.EventArgs e)
        {
            Cursor = CursorIconManage.nullCursor();
            bMouseEnter = false;
            updateButtonState(eButtonState.DEFAULT);
        }

        /// <summary>
        /// Hides the inherited MouseDown; subscribers get the child control as sender, not this
        /// button.
        /// </summary>
        public new event System.EventHandler MouseDown;
        private void GeoPanel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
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
            // After release, go back to hover if the pointer is still inside, otherwise to the
            // idle look.
            updateButtonState((!bMouseEnter) ? eButtonState.DEFAULT : eButtonState.CHECKING);
        }

        private void GeoButton_SizeChanged(object sender, System.EventArgs e)
        {
            // Keeps the panel filling the control and re-centers the label; with empty text there
            // is nothing to position.
            GeoPanel.Size = Size;
            if (!string.IsNullOrEmpty(valueLable.Text))
            {
                reLocationText();
            }
        }

        public new event System.EventHandler Click;
        private void GeoPanel_Click(object sender, System.EventArgs e)
        {
            if (Click != null)
            {
                // Unlike the mouse events, Click reports this button as sender.
                Click(this, e);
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

        private void InitializeComponent()
        {
            this.GeoPanel = new GeoPanel();
            this.valueLable = new System.Windows.Forms.Label();
            this.GeoPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // GeoPanel
            // 
            this.GeoPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GeoPanel.BackColor = System.Drawing.Color.White;
            this.GeoPanel.BorderColor = System.Drawing.Color.Black;
            this.GeoPanel.BorderSize = 1;
            this.GeoPanel.Controls.Add(this.valueLable);
            this.GeoPanel.Location = new System.Drawing.Point(0, 0);
            this.GeoPanel.Name = "GeoPanel";
            this.GeoPanel.Size = new System.Drawing.Size(100, 40);
            this.GeoPanel.TabIndex = 0;
            this.GeoPanel.Click += new System.EventHandler(this.GeoPanel_Click);
            this.GeoPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GeoPanel_MouseDown);
            this.GeoPanel.MouseEnter += new System.EventHandler(this.GeoPanel_MouseEnter);
            this.GeoPanel.MouseLeave += new System.EventHandler(this.GeoPanel_MouseLeave);
            this.GeoPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GeoPanel_MouseUp);
            // 
            // valueLable
            // 
            this.valueLable.AutoSize = true;
            this.valueLable.ForeColor = System.Drawing.SystemColors.Control;
            this.valueLable.Location = new System.Drawing.Point(47, 19);
            this.valueLable.Name = "valueLable";
            this.valueLable.Size = new System.Drawing.Size(0, 14);
            this.valueLable.TabIndex = 0;
            this.valueLable.Click += new System.EventHandler(this.GeoPanel_Click);
            this.valueLable.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GeoPanel_MouseDown);
            this.valueLable.MouseEnter += new System.EventHandler(this.GeoPanel_MouseEnter);
            this.valueLable.MouseLeave += new System.EventHandler(this.GeoPanel_MouseLeave);
            this.valueLable.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GeoPanel_MouseUp);
            // 
            // GeoButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GeoPanel);
            this.Name = "GeoButton";
            this.Size = new System.Drawing.Size(100, 40);
            this.SizeChanged += new System.EventHandler(this.GeoButton_SizeChanged);
            this.GeoPanel.ResumeLayout(false);
            this.GeoPanel.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}
