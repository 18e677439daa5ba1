/*
 * Clickable text item that shows one of three states: DEFAULT, CHECKING while the pointer is over
 * it, and CHECKED once pressed. It shows each state by recoloring an inner panel and its label.
 * Mouse events from both the panel and the label go to the same handlers, which keep a hover flag
 * and pass the new state to updateButtonState. That method takes its colors from getForeColor and
 * getBackColor. A press raises the control's own MouseDown and Click events, then calls the
 * listener with the label text and the id given at construction. BackColor and ForeTextColor
 * record the colors that the unpressed states fall back to.
 */
using System;
using System.Windows.Forms;
using geo.basic.Interface;
using System.Drawing;

namespace geo.basic.widget
{
    public class GeoDropDownText : GeoUserControl
    {
        /// <summary>
        /// Id passed back to the listener on a press; it stays -1 when the parameterless
        /// constructor is used.
        /// </summary>
        int keyId = -1;
        private IControlMenuTextListener mControlItemListener = null;

        protected eButtonState mButtonState = eButtonState.DEFAULT;

        public GeoDropDownText()
        {
            InitializeComponent();

            this.SetStyle(ControlStyles.UserPaint, true);    //禁止重绘背景
            this.SetStyle(ControlStyles.DoubleBuffer, true); //双缓冲

            // The ForeTextColor and BackColor properties are used here, rather than the label and
            // panel directly, so that the defaults the unpressed states return to are stored as
            // well.
            this.valueLable.Font = GeoFont.AppContentFont;
            this.ForeTextColor = GeoColor.AppForeColor;
            this.BackColor = GeoColor.AppMainColor;
        }

        public GeoDropDownText(string strTitle, int id, IControlMenuTextListener listener)
        {
            mControlItemListener = listener;

            InitializeComponent();

            this.SetStyle(ControlStyles.UserPaint, true);    //禁止重绘背景
            this.SetStyle(ControlStyles.DoubleBuffer, true); //双缓冲
          
            this.valueLable.Font = GeoFont.AppContentFont;

            this.ForeTextColor = Color.Black;
            this.BackColor = Color.White;

            // Set only after InitializeComponent, because the Text setter measures and resizes
            // valueLable, which exists only from then on.
            this.Text = strTitle;

            keyId = id;
        }

        /// <summary>
        /// Only CHECKED changes the text color; hover and default both use the color last given to
        /// ForeTextColor.
        /// </summary>
        protected virtual Color getForeColor()
        {
            switch (mButtonState)
            {
                case eButtonState.CHECKED:
                    {
                        return GeoColor.AppBackColor;
                    }
                case eButtonState.CHECKING:
                    {
                        return mDefaultForeTextColor;
                    }
                case eButtonState.DEFAULT:
                    {
                        return mDefaultForeTextColor;
                    }
                default:
                    {
                        return mDefaultForeTextColor;
                    }
            }
        }

        /// <summary>
        /// Hover gets the shared selecting color and pressed gets the main color; only DEFAULT uses
        /// the color last given to BackColor.
        /// </summary>
        protected virtual System.Drawing.Color getBackColor()
        {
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
        /// When the state is unchanged, returns false and skips the recolor and repaint, so
        /// repeated enter or leave events do nothing. Otherwise it applies the new state's colors
        /// and returns true.
        /// </summary>
        protected virtual bool updateButtonState(eButtonState buttonState)
        {
            if (mButtonState == buttonState)
            {
                return false;
            }

            mButtonState = buttonState;

            this.valueLable.ForeColor = getForeColor();
            this.panelControl.BackColor = getBackColor();

            this.Invalidate();
            return true;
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
                return this.panelControl.BackColor;
            }
            set
            {
                this.panelControl.BackColor = value;
                // Remembered so getBackColor can return to it when the state goes back to DEFAULT.
                mDefaultBackColor = value;
                this.Invalidate();
            }
        }


        /// <summary>
        /// 文字颜色
        /// </summary>
        private Color mDefaultForeTextColor;
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("ForeTextColor")]
        [System.ComponentModel.Category("自定义属性")]
        public System.Drawing.Color ForeTextColor
        {
            get
            {
                return valueLable.ForeColor;
            }
            set
            {
                valueLable.ForeColor = value;
                mDefaultForeTextColor = value;
                this.Invalidate();
            }
        }


        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Checked")]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Category("自定义属性")]
        public bool Checked
        {
            get
            {
                return mButtonState == eButtonState.CHECKED;
            }
            set
            {
                // Unchecking lands on CHECKING rather than DEFAULT while the pointer is still over
                // the item, so the hover look is kept.
                eButtonState eState = value ? eButtonState.CHECKED : bMouseEnter ? eButtonState.CHECKING : eButtonState.DEFAULT;
                updateButtonState(eState);
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Text")]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get
            {
                return valueLable.Text;
            }
            set
            {
                this.valueLable.Text = value;

                // Sizes the label to the measured text width, then widens the whole control to the
                // label's left offset plus that width. With the label at x 8 and text measuring
                // 63.6 pixels, the label becomes 63 wide and the control 71.
                SizeF sizeF = this.CreateGraphics().MeasureString(valueLable.Text, valueLable.Font);
                valueLable.Size = new System.Drawing.Size((int)sizeF.Width, valueLable.Size.Height);

                this.Size = new System.Drawing.Size(valueLable.Location.X + (int)sizeF.Width, this.Size.Height);
                this.Invalidate();
            }
        }
        private bool bMouseEnter = false;
        private void GeoPanel_MouseEnter(object sender, EventArgs e)
        {
            bMouseEnter = true;
            // A checked item keeps its pressed look while hovered; only unchecked items switch to
            // the hover state.
            if (mButtonState != eButtonState.CHECKED)
                this.updateButtonState(eButtonState.CHECKING);
        }

        private void GeoPanel_MouseLeave(object sender, EventArgs e)
        {
            bMouseEnter = false;
            // Leaving restores DEFAULT only for unchecked items; CHECKED stays until Checked is
            // set to false.
            if (mButtonState != eButtonState.CHECKED)
                this.updateButtonState(eButtonState.DEFAULT);
        }
        /// <summary>
        /// 点击响应
        /// </summary>
        public new event EventHandler Click;

        /// <summary>
        /// 鼠标按下事件响应
        /// </summary>
        public new event System.EventHandler MouseDown;

        /// <summary>
        /// Runs on a press over either the panel or the label. It marks the item CHECKED, forwards
        /// the original sender to MouseDown subscribers, raises Click with this control as sender,
        /// then tells the listener the current label text and keyId.
        /// </summary>
        private void GeoPanel_MouseDown(object sender, MouseEventArgs e)
        {
            this.updateButtonState(eButtonState.CHECKED);
            if (this.MouseDown != null)
            {
                this.MouseDown(sender, e);
            }
            if (this.Click != null)
            {
                this.Click(this, e);
            }

            if (mControlItemListener != null)
            {
                mControlItemListener.OnCilckCallBack(this, valueLable.Text, keyId);
            }
        }


        /// <summary>
        /// 鼠标放开事件响应
        /// </summary>
        public new event System.EventHandler MouseUp;

        /// <summary>
        /// Only forwards the release; the CHECKED state set on press is left in place.
        /// </summary>
        private void GeoPanel_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.MouseUp != null)
            {
                this.MouseUp(sender, e);
            }
        }

        private System.ComponentModel.IContainer components = null;
        private GeoPanel panelControl;
        private System.Windows.Forms.Label valueLable;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires the same four mouse handlers to the panel and to the label, because the label
        /// covers part of the panel and receives those events itself. The label's position of 8,8
        /// gives the left offset that the Text setter adds to the control width.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl = new GeoPanel();
            this.valueLable = new System.Windows.Forms.Label();
            this.panelControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl
            // 
            this.panelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl.BackColor = System.Drawing.Color.White;
            this.panelControl.BorderColor = System.Drawing.Color.Black;
            this.panelControl.BorderSize = 0;
            this.panelControl.Controls.Add(this.valueLable);
            this.panelControl.Location = new System.Drawing.Point(0, 0);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new System.Drawing.Size(100, 30);
            this.panelControl.TabIndex = 0;
            this.panelControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GeoPanel_MouseDown);
            this.panelControl.MouseEnter += new System.EventHandler(this.GeoPanel_MouseEnter);
            this.panelControl.MouseLeave += new System.EventHandler(this.GeoPanel_MouseLeave);
            this.panelControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GeoPanel_MouseUp);
            // 
            // valueLable
            // 
            this.valueLable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.valueLable.AutoSize = true;
            this.valueLable.ForeColor = System.Drawing.Color.Black;
            this.valueLable.Location = new System.Drawing.Point(8, 8);
            this.valueLable.Name = "valueLable";
            this.valueLable.Size = new System.Drawing.Size(63, 14);
            this.valueLable.TabIndex = 0;
            this.valueLable.Text = "测试文本";
            this.valueLable.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.valueLable.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GeoPanel_MouseDown);
            this.valueLable.MouseEnter += new System.EventHandler(this.GeoPanel_MouseEnter);
            this.valueLable.MouseLeave += new System.EventHandler(this.GeoPanel_MouseLeave);
            this.valueLable.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GeoPanel_MouseUp);
            // 
            // GeoDropDownText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl);
            this.Name = "GeoDropDownText";
            this.Size = new System.Drawing.Size(100, 30);
            this.panelControl.ResumeLayout(false);
            this.panelControl.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
