/*
 * Shows a title label beside a bordered value field whose text box can be typed into. Clicking the
 * arrow picture opens a GeoDropDownTextList of the added labels just under the field. The control
 * passes itself to that list as its listener: OnCilckCallBack copies the picked text into the
 * field and raises SelectedIndexChanged, and OnCloseCallBack turns the arrow back down. The value
 * is read and written as text, and the int and double helpers convert through shared parse and
 * format functions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using geo.basic.Interface;

namespace geo.basic.widget
{
    public class GeoDropDown : GeoUserControl, IControlMenuTextListener
    {
        /// <summary>
        /// Labels offered on each opening, in insertion order. Duplicates are kept, and nothing
        /// removes entries.
        /// </summary>
        protected List<string> mListLabel = new List<string>();
        public GeoDropDown()
        {
            InitializeComponent();
            panelValue.BorderStyle = BorderStyle.FixedSingle;
            // Runs the resize layout once for the initial size. After that it runs only when
            // panelControl, anchored on all sides, resizes along with the control.
            panelControl_SizeChanged(this, EventArgs.Empty);
            textBoxTitle.Font = GeoFont.AppContentFont;
            textBoxValue.Font = GeoFont.AppContentFont;
            pictureBoxImage.Image = Norrarix.Common.LanguageManage.getResImage("img_arrow_down.png");
        }
        public GeoDropDown(string strTitle)
        {
            InitializeComponent();
            textBoxTitle.Text = strTitle;
            panelValue.BorderStyle = BorderStyle.FixedSingle;
            panelControl_SizeChanged(this, EventArgs.Empty);
            textBoxTitle.Font = GeoFont.AppContentFont;
            textBoxValue.Font = GeoFont.AppContentFont;
            pictureBoxImage.Image = Norrarix.Common.LanguageManage.getResImage("img_arrow_down.png");
        }

        [Browsable(true), Description("Enabled"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Category("自定义属性")]
        public new bool Enabled
        {
            get
            {
                return textBoxValue.Enabled;
            }

            set
            {
                // This hides the base Enabled and toggles only the value text box, so the control
                // itself stays enabled. pictureBoxImage_Click reads this property to refuse
                // opening, and disabling also resets the arrow to point down.
                textBoxValue.Enabled = value;
                if (textBoxValue.Enabled)
                {
                    textBoxValue.ForeColor = Color.Black;
                }
                else
                {
                    textBoxValue.ForeColor = Color.Silver;
                    pictureBoxImage.Image = Norrarix.Common.LanguageManage.getResImage("img_arrow_down.png");
                }
            }
        }

        [Browsable(true), Description("Text"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get
            {
                // Text is the title label, not the value; getTextValue returns the value.
                return textBoxTitle.Text;
            }

            set
            {
                textBoxTitle.Text = value;
                this.Invalidate();
            }
        }


        public void setValue(String value)
        {
            textBoxValue.Text = value;
        }

        public void setValue(Double value)
        {
            textBoxValue.Text = StringFunction.valueOf(value);
        }

        public void setValue(int value)
        {
            textBoxValue.Text = StringFunction.valueOf(value);
        }


        public String getTextValue()
        {
            return textBoxValue.Text;
        }

        public int getIntValue()
        {
            // The text box is editable, so its text may not be numeric; how such text is handled
            // is left to the shared parse function.
            return Norrarix.Common.CommonFunction.parseInt(textBoxValue.Text);
        }

        public Double getDoubleValue()
        {
            return Norrarix.Common.CommonFunction.parseDouble(textBoxValue.Text);
        }

        public void addItem(String strItem)
        {
            mListLabel.Add(strItem);
        }


        public event EventHandler SelectedIndexChanged;

        private void panelControl_SizeChanged(object sender, EventArgs e)
        {
            // The title takes two fifths of the width, up to 200 pixels. The value panel fills the
            // rest less a 15-pixel right margin, and the text box leaves 35 pixels for the arrow.
            // For Width 320: title 128, panel at x 138 and 167 wide, text box 132 wide, arrow at x
            // 135.
            int width = Math.Min(200, this.Width * 2 / 5);
            textBoxTitle.Size = new Size(width, textBoxTitle.Size.Height);

            panelValue.Location = new System.Drawing.Point(width + 10, 0);
            panelValue.Size = new Size(this.Width - panelValue.Location.X - 15, panelValue.Height);
            textBoxValue.Width = panelValue.Width - 35;

            pictureBoxImage.Location = new Point(textBoxValue.Location.X + textBoxValue.Width + 2, pictureBoxImage.Location.Y);
        }

        /// <summary>
        /// Called by the open list when an entry is picked. id is ignored because this control
        /// keeps no selection, only the text.
        /// </summary>
        public void OnCilckCallBack(object sender, String strTitle, int id)
        {
            textBoxValue.Text = strTitle;

            if (SelectedIndexChanged != null)
            {
                SelectedIndexChanged(this, EventArgs.Empty);
            }
        }

        public void OnCloseCallBack()
        {
            pictureBoxImage.Image = Norrarix.Common.LanguageManage.getResImage("img_arrow_down.png");
        }

        private void pictureBoxImage_Click(object sender, EventArgs e)
        {
            if (!this.Enabled)
                return;

            // The arrow points up while the list is open; OnCloseCallBack, called by the list when
            // it closes, puts the down arrow back.
            pictureBoxImage.Image = Norrarix.Common.LanguageManage.getResImage("img_arrow_up.png");

            // A new list is built on each opening, so items added while a list is open do not
            // appear in it. It is filled from mListLabel, placed below the value panel in screen
            // coordinates with the panel's width, and no entry is checked.
            GeoDropDownTextList dropDownTextList = new GeoDropDownTextList(this);

            for (int i = 0; i < mListLabel.Count; i++)
            {
                dropDownTextList.addMenu(mListLabel[i]);
            }
            dropDownTextList.setLocation(panelValue.PointToScreen(new Point(0, panelValue.Height)));
            dropDownTextList.setWidth(panelValue.Width);
            // Owned by the field's window, so a window manager keeps it above a dialog.
            dropDownTextList.Show(TopLevelControl);
        }

        private IContainer components = null;
        private Panel panelControl;
        private Label textBoxTitle;
        private Panel panelValue;
        private TextBox textBoxValue;
        private PictureBox pictureBoxImage;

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
            this.panelControl = new Panel();
            this.panelValue = new Panel();
            this.pictureBoxImage = new PictureBox();
            this.textBoxValue = new TextBox();
            this.textBoxTitle = new Label();
            this.panelControl.SuspendLayout();
            this.panelValue.SuspendLayout();
            ((ISupportInitialize)(this.pictureBoxImage)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl
            // 
            this.panelControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelControl.BackColor = Color.White;
            this.panelControl.Controls.Add(this.panelValue);
            this.panelControl.Controls.Add(this.textBoxTitle);
            this.panelControl.Location = new Point(0, 1);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new Size(320, 32);
            this.panelControl.TabIndex = 0;
            this.panelControl.SizeChanged += new EventHandler(this.panelControl_SizeChanged);
            // 
            // panelValue
            // 
            this.panelValue.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelValue.BackColor = Color.Transparent;
            this.panelValue.Controls.Add(this.pictureBoxImage);
            this.panelValue.Controls.Add(this.textBoxValue);
            this.panelValue.Location = new Point(140, 0);
            this.panelValue.Name = "panelValue";
            this.panelValue.Size = new Size(180, 32);
            this.panelValue.TabIndex = 2;
            // 
            // pictureBoxImage
            // 
            this.pictureBoxImage.Anchor = AnchorStyles.Right;
            this.pictureBoxImage.InitialImage = null;
            this.pictureBoxImage.Location = new Point(150, 7);
            this.pictureBoxImage.Name = "pictureBoxImage";
            this.pictureBoxImage.Size = new Size(20, 20);
            this.pictureBoxImage.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBoxImage.TabIndex = 2;
            this.pictureBoxImage.TabStop = false;
            this.pictureBoxImage.Click += new EventHandler(this.pictureBoxImage_Click);
            // 
            // textBoxValue
            // 
            this.textBoxValue.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxValue.BackColor = Color.White;
            this.textBoxValue.BorderStyle = BorderStyle.None;
            this.textBoxValue.Location = new Point(1, 6);
            this.textBoxValue.Name = "textBoxValue";
            this.textBoxValue.Size = new Size(140, 14);
            this.textBoxValue.TabIndex = 1;
            // 
            // textBoxTitle
            // 
            this.textBoxTitle.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxTitle.BackColor = Color.Transparent;
            this.textBoxTitle.Location = new Point(10, 6);
            this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.Size = new Size(120, 20);
            this.textBoxTitle.TabIndex = 0;
            // 
            // GeoDropDown
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.panelControl);
            this.Margin = new Padding(0, 1, 0, 1);
            this.Name = "GeoDropDown";
            this.Size = new Size(320, 34);
            this.panelControl.ResumeLayout(false);
            this.panelValue.ResumeLayout(false);
            this.panelValue.PerformLayout();
            ((ISupportInitialize)(this.pictureBoxImage)).EndInit();
            this.ResumeLayout(false);
        }
    }

}
