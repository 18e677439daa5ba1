/*
 * Shows a titled, read-only path field with a browse button that fills it from a folder picker or
 * a single-file picker, depending on bSelectFilePath. Layout is recomputed from the control's
 * width: the title takes two fifths of it, capped at 200 px, and the value panel with the button
 * takes the rest. The path changes only through the browse dialog or setValue, and both raise this
 * control's TextChanged. Text sets the title label, while getValue reads the path.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace geo.basic.widget
{
    public class GeoEditFilePath : geo.basic.widget.GeoUserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelControl;
        private System.Windows.Forms.Label textBoxTitle;
        private System.Windows.Forms.TextBox textBoxValue;
        private System.Windows.Forms.Panel panelValue;
        private GeoButton buttonBrowse;

        Color mForeColor = GeoColor.AppButtonColor;
        /// <summary>
        /// Chooses the dialog in buttonBrowse_Click: true opens a FolderBrowserDialog, false opens
        /// an OpenFileDialog.
        /// </summary>
        bool bSelectFilePath = true;
        /// <summary>
        /// Uses OpenFileDialog's filter format of description|pattern pairs and is replaced by
        /// setFileFilter.
        /// </summary>
        String strFileFilter = "文件(*.*)|*.*";
        /// <summary>
        /// Used as the starting location only when the path field is empty.
        /// </summary>
        String strInitialDirectory = "";

        public GeoEditFilePath()
        {
            InitializeComponent();
            this.panelValue.BorderStyle = BorderStyle.FixedSingle;
            textBoxTitle.Font = GeoFont.AppContentFont;
            textBoxValue.Font = GeoFont.AppContentFont;
            // SizeChanged is wired to the inner panel, so it fires only on later resizes; this
            // call sizes the title and value area for the current width.
            panelControl_SizeChanged(this, EventArgs.Empty);
        }
        public GeoEditFilePath(String strTitle)
        {
            InitializeComponent();
            textBoxTitle.Text = strTitle;
            textBoxTitle.Font = GeoFont.AppContentFont;
            textBoxValue.Font = GeoFont.AppContentFont;
            panelValue.BorderStyle = BorderStyle.FixedSingle;
            buttonBrowse.Left = panelValue.Width - this.buttonBrowse.Width - 1;
            panelControl_SizeChanged(this, EventArgs.Empty);
        }

        [Browsable(true)]
        [Description("Enabled")]
        [Category("自定义属性")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool Enabled
        {
            get { return buttonBrowse.Enabled; }
            set
            {
                buttonBrowse.Enabled = value;
                if (buttonBrowse.Enabled)
                {
                    this.textBoxValue.ForeColor = Color.Black;
                }
                else
                {
                    this.textBoxValue.ForeColor = GeoColor.AppForeColor;
                }
            }
        }

        [Browsable(true)]
        [Description("Text")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override String Text
        {
            get { return textBoxTitle.Text; }
            set { textBoxTitle.Text = value; this.Invalidate(); }
        }

        [Browsable(true)]
        [Description("ForeTextColor")]
        [Category("自定义属性")]
        public Color ForeTextColor
        {
            get { return mForeColor; }
            set { mForeColor = value; }
        }

        public void setInitialDirectory(String strDirectory)
        {
            strInitialDirectory = strDirectory;
        }

        public void setFileFilter(String fileFilter)
        {
            strFileFilter = fileFilter;
        }
        /// <summary>
        /// Raised only when the path changes, never for title changes.
        /// </summary>
        public event EventHandler TextChanged;

        void buttonBrowse_Click(object sender, EventArgs e)
        {
            if (bSelectFilePath)
            {
                FolderBrowserDialog dlg = new FolderBrowserDialog();
                // Opens the dialog at the current path, or at strInitialDirectory when the field
                // is empty.
                dlg.SelectedPath = textBoxValue.Text;
                if (dlg.SelectedPath.Length <= 0)
                {
                    dlg.SelectedPath = strInitialDirectory;
                }
                dlg.Description = "请选择文件夹";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    textBoxValue.Text = dlg.SelectedPath;
                    if (TextChanged != null)
                    {
                        // Passes the browse button and its click args on, so handlers receive the
                        // button as sender, not this control.
                        TextChanged(sender, e);
                    }
                }
            }
            else
            {
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Multiselect = false;
                dlg.Title = "请选择文件";
                // Same fallback as the folder branch: current path first, then strInitialDirectory
                // when the field is empty.
                dlg.InitialDirectory = textBoxValue.Text;
                if (dlg.InitialDirectory.Length <= 0)
                {
                    dlg.InitialDirectory = strInitialDirectory;
                }
                dlg.Filter = strFileFilter;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    textBoxValue.Text = dlg.FileName;
                    if (TextChanged != null)
                    {
                        TextChanged(sender, e);
                    }
                }
            }
        }
        void panelControl_SizeChanged(object sender, EventArgs e)
        {
            // For a width of 343: 343*2/5 = 137 (integer division), so the title is 137 wide. The
            // panel starts at 10+137 = 147 and is 343-147-15 = 181 wide, and the button sits at
            // 181-65-1 = 115. From a width of 500 up, the title stays at 200.
            int nWidth = Math.Min(200, this.Width * 2 / 5);
            textBoxTitle.Size = new Size(nWidth, textBoxTitle.Size.Height);
            this.panelValue.Location = new Point(textBoxTitle.Location.X + nWidth, 0);
            this.panelValue.Size = new Size(this.Width - panelValue.Location.X - 15, panelValue.Height);
            buttonBrowse.Left = panelValue.Width - this.buttonBrowse.Width - 1;
        }

        public void setValue(String strValue)
        {
            // Raises TextChanged with this as sender, even when the new value equals the old one.
            textBoxValue.Text = strValue;
            if (TextChanged != null)
            {
                TextChanged(this, EventArgs.Empty);
            }
        }

        public String getValue()
        {
            return textBoxValue.Text;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.panelControl = new System.Windows.Forms.Panel();
            this.panelValue = new System.Windows.Forms.Panel();
            this.buttonBrowse = new GeoButton();
            this.textBoxValue = new System.Windows.Forms.TextBox();
            this.textBoxTitle = new System.Windows.Forms.Label();
            this.panelControl.SuspendLayout();
            this.panelValue.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl
            // 
            this.panelControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panelControl.BackColor = System.Drawing.Color.White;
            this.panelControl.Controls.Add(this.panelValue);
            this.panelControl.Controls.Add(this.textBoxTitle);
            this.panelControl.Location = new System.Drawing.Point(0, 1);
            this.panelControl.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new System.Drawing.Size(343, 33);
            this.panelControl.TabIndex = 0;
            this.panelControl.SizeChanged += new System.EventHandler(this.panelControl_SizeChanged);
            // 
            // panelValue
            // 
            this.panelValue.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panelValue.BackColor = System.Drawing.Color.Transparent;
            this.panelValue.Controls.Add(this.buttonBrowse);
            this.panelValue.Controls.Add(this.textBoxValue);
            this.panelValue.Location = new System.Drawing.Point(130, 0);
            this.panelValue.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.panelValue.Name = "panelValue";
            this.panelValue.Size = new System.Drawing.Size(213, 33);
            this.panelValue.TabIndex = 2;
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.buttonBrowse.BorderColor = System.Drawing.Color.FromArgb(31, 80, 219);
            this.buttonBrowse.BorderSize = 2;
            this.buttonBrowse.ForeTextColor = System.Drawing.Color.FromArgb(31, 80, 219);
            this.buttonBrowse.Location = new System.Drawing.Point(147, 1);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new System.Drawing.Size(65, 32);
            this.buttonBrowse.TabIndex = 2;
            this.buttonBrowse.Text = "浏览";
            this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
            // 
            // textBoxValue
            // 
            this.textBoxValue.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textBoxValue.BackColor = System.Drawing.Color.White;
            this.textBoxValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxValue.Location = new System.Drawing.Point(4, 6);
            this.textBoxValue.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.textBoxValue.Name = "textBoxValue";
            this.textBoxValue.ReadOnly = true;
            this.textBoxValue.Size = new System.Drawing.Size(138, 14);
            this.textBoxValue.TabIndex = 1;
            // 
            // textBoxTitle
            // 
            this.textBoxTitle.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textBoxTitle.BackColor = System.Drawing.Color.Transparent;
            this.textBoxTitle.ForeColor = System.Drawing.Color.Black;
            this.textBoxTitle.Location = new System.Drawing.Point(10, 6);
            this.textBoxTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.Size = new System.Drawing.Size(110, 22);
            this.textBoxTitle.TabIndex = 0;
            this.textBoxTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // GeoEditFilePath
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelControl);
            this.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.Name = "GeoEditFilePath";
            this.Size = new System.Drawing.Size(343, 34);
            this.panelControl.ResumeLayout(false);
            this.panelValue.ResumeLayout(false);
            this.panelValue.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
