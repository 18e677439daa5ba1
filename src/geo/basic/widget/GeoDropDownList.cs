/*
 * Shows a title beside a read-only value label and keeps entries, each a label paired with an
 * integer id; the value shows the label of the selected position. Clicking the arrow, the value
 * label or the value panel opens a GeoDropDownTextList with the current position checked. That
 * list calls OnCilckCallBack with the pick and OnCloseCallBack to restore the arrow. The selection
 * is held as a position in two parallel lists, SelectedIndex reads and writes ids, and
 * setTextValue selects by label. Each path that changes the selection raises SelectedIndexChanged,
 * even when the same entry is chosen again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using geo.basic.Interface;

namespace geo.basic.widget
{
    public class GeoDropDownList : GeoUserControl, IControlMenuTextListener
    {
        /// <summary>
        /// Position into mListId and mListLabel, not an id; -1 means nothing is selected.
        /// </summary>
        protected int mnSelectedItem = -1;
        /// <summary>
        /// Kept in step with mListLabel: both addItem overloads and clear() change the two lists
        /// together, so index i in one matches index i in the other.
        /// </summary>
        protected List<int> mListId = new List<int>();
        protected List<string> mListLabel = new List<string>();
        public GeoDropDownList()
        {
            InitializeComponent();
            panelValue.BorderStyle = BorderStyle.FixedSingle;
            panelControl_SizeChanged(this, EventArgs.Empty);
            textBoxTitle.Font = GeoFont.AppContentFont;
            textBoxValue.Font = GeoFont.AppContentFont;
            pictureBoxImage.Image = Norrarix.Common.LanguageManage.getResImage("img_arrow_down.png");
        }
        public GeoDropDownList(string strTitle)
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
                // Reports the arrow's state. The setter keeps the arrow, the label and the panel
                // in step, and it hides the base Enabled so the control itself stays enabled.
                return pictureBoxImage.Enabled;
            }

            set
            {
                pictureBoxImage.Enabled = value;
                textBoxValue.Enabled = value;
                panelValue.Enabled = value;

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

        [Browsable(true), Description("SelectedIndex"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public int SelectedIndex
        {
            get
            {
                // Returns the id at the selected position, not the position itself. It returns -1
                // when the position is out of range, for example after clear().
                if (mnSelectedItem < 0 || mnSelectedItem >= mListId.Count)
                {
                    return -1;
                }
                return mListId[mnSelectedItem];
            }

            set
            {
                // Looks for the position whose id equals value. If none matches, defaltSelectIndex
                // is used as a position, and anything out of range falls back to position 0. With
                // ids 10, 20, 30 and the default 0, setting 20 selects position 1 and setting 99
                // selects position 0. With no items, nothing changes and no event is raised.
                int nFindIndex = this.defaltSelectIndex;
                for (int i = 0; i < mListId.Count; i++)
                {
                    if (mListId[i] == value)
                    {
                        nFindIndex = i;
                        break;
                    }
                }

                if (nFindIndex < 0 || nFindIndex >= mListId.Count)
                {
                    nFindIndex = 0;
                }

                if (nFindIndex < mListLabel.Count)
                {
                    mnSelectedItem = nFindIndex;
                    textBoxValue.Text = mListLabel[nFindIndex];
                    if (SelectedIndexChanged != null)
                    {
                        SelectedIndexChanged(this, EventArgs.Empty);
                    }
                }
            }
        }
        /// <summary>
        /// The SelectedIndex setter uses this as a fallback position, while setTextValue looks it
        /// up as an id.
        /// </summary>
        private int defaltSelectIndex = 0;
        public void setDefaltSelect(int index)
        {
            this.defaltSelectIndex = index;
        }

        public void setTextValue(string value)
        {
            // Starts from the position whose id equals defaltSelectIndex. A label equal to value,
            // compared case-sensitively, overrides it. If neither is found, the selection is left
            // as it is and no event fires.
            int nFindIndex = -1;
            for (int i = 0; i < mListId.Count; i++)
            {
                if (mListId[i] == this.defaltSelectIndex)
                {
                    nFindIndex = i;
                    break;
                }
            }
            for (int i = 0; i < mListId.Count; i++)
            {
                if (mListLabel[i].Equals(value))
                {
                    nFindIndex = i;
                    break;
                }
            }

            if (nFindIndex < 0)
            {
                return;
            }

            mnSelectedItem = nFindIndex;
            textBoxValue.Text = mListLabel[nFindIndex];
            if (SelectedIndexChanged != null)
            {
                SelectedIndexChanged(this, EventArgs.Empty);
            }
        }


        public String getTextValue()
        {
            return textBoxValue.Text;
        }

        [Browsable(true), Description("Text"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get
            {
                return textBoxTitle.Text;
            }

            set
            {
                textBoxTitle.Text = value;
                this.Invalidate();
            }
        }


        public void addItem(String strItem)
        {
            // Automatic ids continue from the last id, whatever its source: after addItem("a", 5)
            // this gives 6, and on an empty list it gives 0.
            if (mListId.Count <= 0)
            {
                mListId.Add(0);
            }
            else
            {
                mListId.Add(mListId[mListId.Count - 1] + 1);
            }
            mListLabel.Add(strItem);
        }

        public void addItem(String strItem, int index)
        {
            mListId.Add(index);
            mListLabel.Add(strItem);
        }
        /// <summary>
        /// Leaves mnSelectedItem and the shown text as they were; SelectedIndex then reads -1 until
        /// a new selection is made.
        /// </summary>
        public void clear()
        {
            mListId.Clear();
            mListLabel.Clear();
        }
        public int size()
        {
            return mListLabel.Count;
        }


        private void panelControl_SizeChanged(object sender, EventArgs e)
        {
            // Same layout as GeoDropDown. For Width 320, the title is 128 wide, the value panel
            // starts at 138 and is 167 wide, the label is 132 wide and the arrow sits at x 135;
            // the title stops growing at 200.
            int width = Math.Min(200, this.Width * 2 / 5);
            textBoxTitle.Size = new Size(width, textBoxTitle.Size.Height);

            panelValue.Location = new System.Drawing.Point(width + 10, 0);
            panelValue.Size = new Size(this.Width - panelValue.Location.X - 15, panelValue.Height);
            textBoxValue.Width = panelValue.Width - 35;

            pictureBoxImage.Location = new Point(textBoxValue.Location.X + textBoxValue.Width + 2, pictureBoxImage.Location.Y);
        }

        public event EventHandler SelectedIndexChanged;

        public void OnCilckCallBack(object sender, String strTitle, int id)
        {
            textBoxValue.Text = strTitle;
            // id is stored as a position, the same form as the SelectedIndex this control hands to
            // the list when it opens.
            mnSelectedItem = id;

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

            pictureBoxImage.Image = Norrarix.Common.LanguageManage.getResImage("img_arrow_up.png");

            GeoDropDownTextList dropDownTextList = new GeoDropDownTextList(this);

            for (int i = 0; i < mListLabel.Count; i++)
            {
                dropDownTextList.addMenu(mListLabel[i]);
            }
            dropDownTextList.setLocation(panelValue.PointToScreen(new Point(0, panelValue.Height)));
            dropDownTextList.setWidth(panelValue.Width);
            // Checks the current position in the list; -1 checks nothing.
            dropDownTextList.SelectedIndex = mnSelectedItem;
            // Owned by the field's window, so a window manager keeps it above a dialog.
            dropDownTextList.Show(TopLevelControl);
        }

        private IContainer components = null;
        private Panel panelControl;
        private Label textBoxTitle;
        private Panel panelValue;
        private Label textBoxValue;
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
            this.textBoxValue = new Label();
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
            this.panelValue.BackColor = Color.White;
            this.panelValue.Controls.Add(this.pictureBoxImage);
            this.panelValue.Controls.Add(this.textBoxValue);
            this.panelValue.Location = new Point(140, 0);
            this.panelValue.Name = "panelValue";
            this.panelValue.Size = new Size(180, 32);
            this.panelValue.TabIndex = 2;
            this.panelValue.Click += new EventHandler(this.pictureBoxImage_Click);
            // 
            // pictureBoxImage
            // 
            this.pictureBoxImage.Anchor = AnchorStyles.Right;
            this.pictureBoxImage.BackColor = Color.White;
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
            this.textBoxValue.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxValue.BackColor = Color.White;
            this.textBoxValue.Location = new Point(1, 6);
            this.textBoxValue.Name = "textBoxValue";
            this.textBoxValue.Size = new Size(140, 22);
            this.textBoxValue.TabIndex = 1;
            this.textBoxValue.TextAlign = ContentAlignment.MiddleLeft;
            this.textBoxValue.Click += new EventHandler(this.pictureBoxImage_Click);
            // 
            // textBoxTitle
            // 
            this.textBoxTitle.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxTitle.BackColor = Color.Transparent;
            this.textBoxTitle.Location = new Point(10, 6);
            this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.Size = new Size(120, 20);
            this.textBoxTitle.TabIndex = 0;
            // 
            // GeoDropDownList
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.panelControl);
            this.Margin = new Padding(0, 1, 0, 1);
            this.Name = "GeoDropDownList";
            this.Size = new Size(320, 34);
            this.panelControl.ResumeLayout(false);
            this.panelValue.ResumeLayout(false);
            ((ISupportInitialize)(this.pictureBoxImage)).EndInit();
            this.ResumeLayout(false);
        }
    }

}
