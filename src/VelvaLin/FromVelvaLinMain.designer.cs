using System.Windows.Forms;
using geo.basic.widget;

namespace VelvaLin
{
    partial class FromVelvaLinMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelProjectName = new System.Windows.Forms.Label();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.labelLogo = new System.Windows.Forms.Label();
            this.panelMainMenu = new System.Windows.Forms.Panel();
            this.buttonMin = new geo.basic.widget.GeoIconButton();
            this.buttonClose = new geo.basic.widget.GeoIconButton();
            this.buttonChange = new geo.basic.widget.GeoIconButton();
            this.panelMain = new System.Windows.Forms.Panel();
            this.panelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelProjectName
            // 
            this.labelProjectName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.labelProjectName.ForeColor = System.Drawing.Color.White;
            this.labelProjectName.Location = new System.Drawing.Point(938, 10);
            this.labelProjectName.Name = "labelProjectName";
            this.labelProjectName.Size = new System.Drawing.Size(218, 24);
            this.labelProjectName.TabIndex = 16;
            this.labelProjectName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelProjectName.DoubleClick += new System.EventHandler(this.buttonChange_ButtonClick);
            this.labelProjectName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelHeader_MouseDown);
            this.labelProjectName.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelHeader_MouseMove);
            this.labelProjectName.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelHeader_MouseUp);
            // 
            // panelHeader
            // 
            this.panelHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelHeader.BackColor = System.Drawing.Color.Black;
            this.panelHeader.Controls.Add(this.labelLogo);
            this.panelHeader.Controls.Add(this.labelProjectName);
            this.panelHeader.Controls.Add(this.panelMainMenu);
            this.panelHeader.Controls.Add(this.buttonMin);
            this.panelHeader.Controls.Add(this.buttonClose);
            this.panelHeader.Controls.Add(this.buttonChange);
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(1280, 44);
            this.panelHeader.TabIndex = 0;
            this.panelHeader.DoubleClick += new System.EventHandler(this.buttonChange_ButtonClick);
            this.panelHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelHeader_MouseDown);
            this.panelHeader.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelHeader_MouseMove);
            this.panelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelHeader_MouseUp);
            // 
            // labelLogo
            // 
            this.labelLogo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.labelLogo.BackColor = System.Drawing.Color.Black;
            this.labelLogo.ForeColor = System.Drawing.Color.White;
            this.labelLogo.Location = new System.Drawing.Point(0, 0);
            this.labelLogo.Name = "labelLogo";
            this.labelLogo.Size = new System.Drawing.Size(200, 44);
            this.labelLogo.TabIndex = 16;
            this.labelLogo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelLogo.DoubleClick += new System.EventHandler(this.buttonChange_ButtonClick);
            this.labelLogo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelHeader_MouseDown);
            this.labelLogo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelHeader_MouseMove);
            this.labelLogo.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelHeader_MouseUp);
            // 
            // panelMainMenu
            // 
            this.panelMainMenu.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMainMenu.Location = new System.Drawing.Point(200, 0);
            this.panelMainMenu.Name = "panelMainMenu";
            this.panelMainMenu.Size = new System.Drawing.Size(720, 44);
            this.panelMainMenu.TabIndex = 15;
            this.panelMainMenu.DoubleClick += new System.EventHandler(this.buttonChange_ButtonClick);
            this.panelMainMenu.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelHeader_MouseDown);
            this.panelMainMenu.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelHeader_MouseMove);
            this.panelMainMenu.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelHeader_MouseUp);
            // 
            // buttonMin
            // 
            this.buttonMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.buttonMin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(46)))), ((int)(((byte)(73)))));
            this.buttonMin.CheckedBackColor = System.Drawing.Color.Black;
            this.buttonMin.Image = null;
            this.buttonMin.Location = new System.Drawing.Point(1160, 10);
            this.buttonMin.Name = "buttonMin";
            this.buttonMin.SelectImage = null;
            this.buttonMin.Size = new System.Drawing.Size(24, 24);
            this.buttonMin.TabIndex = 13;
            this.buttonMin.ButtonClick += new System.EventHandler(this.buttonMin_ButtonClick);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(46)))), ((int)(((byte)(73)))));
            this.buttonClose.CheckedBackColor = System.Drawing.Color.Black;
            this.buttonClose.Image = null;
            this.buttonClose.Location = new System.Drawing.Point(1240, 10);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.SelectImage = null;
            this.buttonClose.Size = new System.Drawing.Size(24, 24);
            this.buttonClose.TabIndex = 11;
            this.buttonClose.Text = "Close";
            this.buttonClose.ButtonClick += new System.EventHandler(this.buttonClose_ButtonClick);
            // 
            // buttonChange
            // 
            this.buttonChange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.buttonChange.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(46)))), ((int)(((byte)(73)))));
            this.buttonChange.CheckedBackColor = System.Drawing.Color.Black;
            this.buttonChange.Image = null;
            this.buttonChange.Location = new System.Drawing.Point(1200, 10);
            this.buttonChange.Name = "buttonChange";
            this.buttonChange.SelectImage = null;
            this.buttonChange.Size = new System.Drawing.Size(24, 24);
            this.buttonChange.TabIndex = 12;
            this.buttonChange.ButtonClick += new System.EventHandler(this.buttonChange_ButtonClick);
            // 
            // panelMain
            // 
            this.panelMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(246)))), ((int)(((byte)(250)))));
            this.panelMain.Location = new System.Drawing.Point(0, 44);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(1280, 676);
            this.panelMain.TabIndex = 0;
            this.panelMain.SizeChanged += new System.EventHandler(this.panelMain_SizeChanged);
            // 
            // FromVelvaLinMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1280, 720);
            this.ControlBox = false;
            this.Controls.Add(this.panelHeader);
            this.Controls.Add(this.panelMain);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1280, 720);
            this.Name = "FromVelvaLinMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "VelvaLin";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FromVelvaLinMain_FormClosed);
            this.Load += new System.EventHandler(this.FromVelvaLinMain_Load);
            this.SizeChanged += new System.EventHandler(this.FromVelvaLinMain_SizeChanged);
            this.panelHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private Panel panelHeader;
        private GeoIconButton buttonClose;
        private GeoIconButton buttonChange;
        private Panel panelMain;
        private Panel panelMainMenu;
        private GeoIconButton buttonMin;
        private Label labelProjectName;
        private Label labelLogo;
    }
}
