/*
 * Draws one clickable project entry on an inner panel: an icon, a name, a time kept against the
 * right edge, and a path. Mouse events from the panel and from each label go to the same handlers.
 * These handlers move the item between DEFAULT, CHECKING (hover) and CHECKED (pressed), and
 * recolour the name and background for each state. The item raises its own Click, MouseDown and
 * MouseUp events in place of those of its children. Subclasses can override the colour and offset
 * methods to change how each state looks.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using geo.basic.widget;
using System.Drawing;
using VelvaLin.basic.widget;

namespace VelvaLin
{
    public class PanelProjectItem : GeoUserControl
    {
        /// <summary>
        /// Current visual state; after construction only updateButtonState changes it.
        /// </summary>
        protected eButtonState mButtonState = eButtonState.DEFAULT;

        private System.ComponentModel.IContainer components = null;
        private geo.basic.widget.GeoPanel GeoPanel;
        private System.Windows.Forms.Label nameLable;
        private System.Windows.Forms.Label timeLable;
        private System.Windows.Forms.PictureBox iconPicture;
        private System.Windows.Forms.Label pathLabel;

        /// <summary>
        /// CHECKED gives a grey name; every other state gives the normal fore colour.
        /// </summary>
        protected virtual Color getForeColor()
        {
            switch (mButtonState)
            {
                case eButtonState.CHECKED: return GeoColor.AppAssistColorGray60;
                case eButtonState.CHECKING:return GeoColor.AppForeColor;
                case eButtonState.DEFAULT: return GeoColor.AppForeColor;
                default: return GeoColor.AppForeColor;
            }
        }

        private Color mDefaultForeTextColor;
        /// <summary>
        /// Main colour when pressed, light grey on hover, normal background otherwise.
        /// </summary>
        protected virtual Color getBackColor()
        {
            switch (mButtonState)
            {
                case eButtonState.CHECKED: return GeoColor.AppMainColor;
                case eButtonState.CHECKING: return GeoColor.AppAssistColorGray95;
                case eButtonState.DEFAULT: return GeoColor.AppBackColor;
                default: return GeoColor.AppBackColor;
            }
        }

        public string strProjectPathName = "";
        public PanelProjectItem()
        {
            InitializeComponent();
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);

            nameLable.Font = GeoFont.AppTitleFont;
            timeLable.Font = GeoFont.AppContentFont;
            pathLabel.Font = GeoFont.AppAssistFont;

            timeLable.ForeColor = GeoColor.AppAssistColorGray60;
            pathLabel.ForeColor = GeoColor.AppAssistColorGray60;

            // A BorderSize of 0 replaces the designer's border of 1. The name colour is then set
            // for the starting DEFAULT state.
            BorderSize = 0;
            ForeTextColor = getForeColor();
        }

        /// <summary>
        /// Returns false and does nothing when the state has not changed, so repeated enter events
        /// cause no repaint. Otherwise it recolours the name and background and invalidates.
        /// </summary>
        protected virtual bool updateButtonState(eButtonState buttonState)
        {
            if (mButtonState == buttonState)
            {
                return false;
            }
            mButtonState = buttonState;

            nameLable.ForeColor = getForeColor();
            GeoPanel.BackColor = getBackColor();
            Invalidate();

            return true;
        }


        [Browsable(true)]   //设置该属性是否可以被设计器访问. true为可以被设计器访问, false则不能被访问
        [Category("自定义属性"), Description("边框宽度")]//定义属性面板中的属性种类与属性说明
        public int BorderSize
        {
            get { return GeoPanel.BorderSize; }
            set { GeoPanel.BorderSize = value; Invalidate(); }
        }


        [Browsable(true)]   //设置该属性是否可以被设计器访问. true为可以被设计器访问, false则不能被访问
        [Category("自定义分组"), Description("设置背景图片")]
        public Image Image
        {
            get
            {
                return iconPicture.Image;
            }
            set
            {
                iconPicture.Image = value;
                Invalidate();
            }
        }


        /// <summary>
        /// A colour set here lasts only until the next state change, when getForeColor recolours
        /// the name.
        /// </summary>
        [Browsable(true)]   //设置该属性是否可以被设计器访问. true为可以被设计器访问, false则不能被访问
        [Category("自定义属性"), Description("ForeTextColor")]//定义属性面板中的属性种类与属性说明
        public Color ForeTextColor
        {
            get { return nameLable.ForeColor; }
            set
            {
                nameLable.ForeColor = value;
                mDefaultForeTextColor = value;
                Invalidate();
            }
        }

        [Browsable(true)]   //设置该属性是否可以被设计器访问. true为可以被设计器访问, false则不能被访问
        [Description("Text")]//定义属性面板中的属性种类与属性说明
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return nameLable.Text; }
            set { nameLable.Text = value; Invalidate(); }
        }


        /// <summary>
        /// Setting the time re-anchors its label to the right edge, because the label auto-sizes
        /// and its width follows the text.
        /// </summary>
        [Browsable(true)]   //设置该属性是否可以被设计器访问. true为可以被设计器访问, false则不能被访问
        [Description("RemarkText")]//定义属性面板中的属性种类与属性说明
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string TimeText
        {
            get { return timeLable.Text; }
            set { timeLable.Text = value; reLocationText(); Invalidate(); }
        }


        [Browsable(true)]   //设置该属性是否可以被设计器访问. true为可以被设计器访问, false则不能被访问
        [Description("RemarkText")]//定义属性面板中的属性种类与属性说明
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string PathText
        {
            get { return pathLabel.Text; }
            set { pathLabel.Text = value; Invalidate(); }
        }


        /// <summary>
        /// Keeps a 10-pixel gap on the right. For example, a 280-wide item with a 60-wide label
        /// places the label at x = 210. The vertical position is left unchanged.
        /// </summary>
        protected void reLocationText()
        {
            int nX = (Size.Width - timeLable.Size.Width - 10);
            timeLable.Location = new Point(nX, timeLable.Top);
        }
        /// <summary>
        /// Returns 10 when the item is pressed and 8 in any other state.
        /// </summary>
        protected virtual int getLocationX()
        {
            if (mButtonState == eButtonState.CHECKED)
            {
                return 10;
            }
            return 8;
        }

        /// <summary>
        /// Lets MouseUp go back to the hover state if the pointer is still over the item, or to
        /// DEFAULT if it has left.
        /// </summary>
        private bool bMouseEnter = false;
        private void GeoPanel_MouseEnter(object sender, EventArgs e)
        {
            Cursor = CursorIconManage.buttonMouseEnterCursor();
            bMouseEnter = true;

            updateButtonState(eButtonState.CHECKING);
        }

        private void GeoPanel_MouseLeave(object sender, EventArgs e)
        {
            Cursor = CursorIconManage.nullCursor();
            bMouseEnter = false;

            updateButtonState(eButtonState.DEFAULT);
        }

        /// <summary>
        /// Shadows the inherited MouseDown with a plain EventHandler. It is raised with the child
        /// control as sender, after the item has switched to CHECKED.
        /// </summary>
        public event System.EventHandler MouseDown;
        private void GeoPanel_MouseDown(object sender, MouseEventArgs e)
        {
            updateButtonState(eButtonState.CHECKED);

            if (MouseDown != null)
            {
                MouseDown(sender, e);
            }
        }


        public event System.EventHandler MouseUp;
        /// <summary>
        /// Listeners run while the item is still CHECKED; only then does it return to hover or
        /// default.
        /// </summary>
        private void GeoPanel_MouseUp(object sender, MouseEventArgs e)
        {
            if (MouseUp != null)
            {
                MouseUp(sender, e);
            }
            updateButtonState((bMouseEnter) ? eButtonState.CHECKING : eButtonState.DEFAULT);
        }


        /// <summary>
        /// The inner panel is resized to match the item. The time label moves only when a name is
        /// set, so an empty item keeps its designer position.
        /// </summary>
        private void PanelProjectItem_SizeChanged(object sender, EventArgs e)
        {
            GeoPanel.Size = Size;

            if (string.IsNullOrEmpty(nameLable.Text))
            {
                return;
            }
            reLocationText();
        }

        /// <summary>
        /// Raised with this item as sender, whichever label or the panel was clicked, so handlers
        /// see the item and not the child control.
        /// </summary>
        public event System.EventHandler Click;
        private void GeoPanel_Click(object sender, EventArgs e)
        {
            if (Click != null)
            {
                Click(this, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.GeoPanel = new geo.basic.widget.GeoPanel();
            this.iconPicture = new System.Windows.Forms.PictureBox();
            this.timeLable = new System.Windows.Forms.Label();
            this.pathLabel = new System.Windows.Forms.Label();
            this.nameLable = new System.Windows.Forms.Label();
            this.GeoPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // GeoPanel
            // 
            this.GeoPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GeoPanel.BackColor = System.Drawing.Color.White;
            this.GeoPanel.BorderColor = System.Drawing.SystemColors.Control;
            this.GeoPanel.BorderSize = 1;
            this.GeoPanel.Controls.Add(this.iconPicture);
            this.GeoPanel.Controls.Add(this.timeLable);
            this.GeoPanel.Controls.Add(this.pathLabel);
            this.GeoPanel.Controls.Add(this.nameLable);
            this.GeoPanel.Location = new System.Drawing.Point(0, 0);
            this.GeoPanel.Name = "GeoPanel";
            this.GeoPanel.Size = new System.Drawing.Size(280, 69);
            this.GeoPanel.TabIndex = 0;
            this.GeoPanel.Click += new System.EventHandler(this.GeoPanel_Click);
            this.GeoPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GeoPanel_MouseDown);
            this.GeoPanel.MouseEnter += new System.EventHandler(this.GeoPanel_MouseEnter);
            this.GeoPanel.MouseLeave += new System.EventHandler(this.GeoPanel_MouseLeave);
            this.GeoPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GeoPanel_MouseUp);
            // 
            // iconPicture
            // 
            this.iconPicture.Location = new System.Drawing.Point(16, 20);
            this.iconPicture.Name = "iconPicture";
            this.iconPicture.Size = new System.Drawing.Size(32, 40);
            this.iconPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.iconPicture.TabIndex = 3;
            this.iconPicture.TabStop = false;
            // 
            // timeLable
            // 
            this.timeLable.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.timeLable.AutoSize = true;
            this.timeLable.ForeColor = System.Drawing.SystemColors.Control;
            this.timeLable.Location = new System.Drawing.Point(261, 35);
            this.timeLable.Name = "timeLable";
            this.timeLable.Size = new System.Drawing.Size(0, 14);
            this.timeLable.TabIndex = 2;
            this.timeLable.Click += new System.EventHandler(this.GeoPanel_Click);
            this.timeLable.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GeoPanel_MouseDown);
            this.timeLable.MouseEnter += new System.EventHandler(this.GeoPanel_MouseEnter);
            this.timeLable.MouseLeave += new System.EventHandler(this.GeoPanel_MouseLeave);
            this.timeLable.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GeoPanel_MouseUp);
            // 
            // pathLabel
            // 
            this.pathLabel.AutoSize = true;
            this.pathLabel.ForeColor = System.Drawing.SystemColors.Control;
            this.pathLabel.Location = new System.Drawing.Point(58, 46);
            this.pathLabel.Name = "pathLabel";
            this.pathLabel.Size = new System.Drawing.Size(0, 14);
            this.pathLabel.TabIndex = 0;
            this.pathLabel.Click += new System.EventHandler(this.GeoPanel_Click);
            this.pathLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GeoPanel_MouseDown);
            this.pathLabel.MouseEnter += new System.EventHandler(this.GeoPanel_MouseEnter);
            this.pathLabel.MouseLeave += new System.EventHandler(this.GeoPanel_MouseLeave);
            this.pathLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GeoPanel_MouseUp);
            // 
            // nameLable
            // 
            this.nameLable.AutoSize = true;
            this.nameLable.ForeColor = System.Drawing.SystemColors.Control;
            this.nameLable.Location = new System.Drawing.Point(58, 22);
            this.nameLable.Name = "nameLable";
            this.nameLable.Size = new System.Drawing.Size(0, 14);
            this.nameLable.TabIndex = 0;
            this.nameLable.Click += new System.EventHandler(this.GeoPanel_Click);
            this.nameLable.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GeoPanel_MouseDown);
            this.nameLable.MouseEnter += new System.EventHandler(this.GeoPanel_MouseEnter);
            this.nameLable.MouseLeave += new System.EventHandler(this.GeoPanel_MouseLeave);
            this.nameLable.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GeoPanel_MouseUp);
            // 
            // PanelProjectItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GeoPanel);
            this.Name = "PanelProjectItem";
            this.Size = new System.Drawing.Size(280, 69);
            this.SizeChanged += new System.EventHandler(this.PanelProjectItem_SizeChanged);
            this.GeoPanel.ResumeLayout(false);
            this.GeoPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPicture)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
