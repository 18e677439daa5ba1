/*
 * Shows a left strip of navigation buttons and a right area that holds one embedded child form
 * panel at a time. Building the menu ends by opening the transform-parameter panel, so that panel
 * exists as soon as this form is constructed. Button clicks reach OnCilckCallBack, which asks
 * OpenFrom to swap the shown panel and then refreshes every button with the type actually on
 * display. The single FormPanelTransformParameter is created on first use, reused afterwards,
 * closed with this form, and kept sized to its container.
 */
using System;
using Norrarix.Common;
using geo.basic.widget;
using geo.basic.Interface;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace VelvaLin
{
    public class FormPanelToolsMain : GeoFormPanel, IControlMenuButtonListener
    {
        /// <summary>
        /// Created on first open and kept for the life of this form, so its state survives being
        /// hidden.
        /// </summary>
        private FormPanelTransformParameter mFormPanelTransformParameter = null;
        GeoFormPanel mCurMainFrom = null;
        private System.ComponentModel.IContainer components = null;
        private Panel panelMenu;
        private Panel panelControl;
        public FormPanelToolsMain()
        {
            InitializeComponent();

            // Set after InitializeComponent so it replaces the designer's Gainsboro colour.
            panelMenu.BackColor = GeoColor.AppMenuColor;
            initMenu();
        }

        protected override bool updateControlValue()
        {
            updateControl();
            return true;
        }
        /// <summary>
        /// Buttons are stacked downward from y = 10 and centred across the menu width; a
        /// 160-pixel-wide button in the 200-pixel panel sits at x = 20. The final call selects the
        /// only entry.
        /// </summary>
        private void initMenu()
        {
            List<eMainMenuType> menuList = new List<eMainMenuType>();
            menuList.Add(eMainMenuType.MENU_TYPE_TRANSFORM_PARAMETER);

            this.panelMenu.Controls.Clear();
            int y = 10;
            for (int i = 0; i < menuList.Count; i++)
            {
                GeoNavigationButton button = new GeoNavigationButton(menuList[i], this);
                button.Location = new Point((panelMenu.Width - button.Width) / 2, y);
                panelMenu.Controls.Add(button);
                y += button.Height;
            }

            OnCilckCallBack(this, eMainMenuType.MENU_TYPE_TRANSFORM_PARAMETER);
        }
        private void updateControl()
        {
        }
        public override eMainMenuType getFormType() { return eMainMenuType.MENU_TYPE_MAIN_TOOLS; }

        public override bool isZoomForm() { return true; }

        public void OnCilckCallBack(object sender, eMainMenuType menuType)
        {
            // OpenFrom returns false when the requested panel is already shown or the type is not
            // handled. In that case the highlight falls back to the current panel's type, so no
            // button marks a panel that is not on display.
            if (OpenFrom(menuType) == false)
            {
                if (mCurMainFrom != null)
                {
                    menuType = mCurMainFrom.getFormType();
                }
            }
            for (int i = 0; i < panelMenu.Controls.Count; i++)
            {
                if (panelMenu.Controls[i] is GeoNavigationButton)
                {
                    ((GeoNavigationButton)panelMenu.Controls[i]).OnClickRefreshButton(menuType);
                }
            }
        }
        /// <summary>
        /// Returns true only when a different panel was embedded and shown.
        /// </summary>
        private bool OpenFrom(eMainMenuType menuType)
        {
            // Reopening the panel that is already shown does nothing, so its file is not re-read
            // on repeat clicks.
            if (mCurMainFrom != null && mCurMainFrom.getFormType() == menuType)
            {
                return false;
            }
            GeoFormPanel newFrom = null;
            if (menuType == eMainMenuType.MENU_TYPE_TRANSFORM_PARAMETER)
            {
                if (mFormPanelTransformParameter == null)
                {
                    mFormPanelTransformParameter = new FormPanelTransformParameter();
                    mFormPanelTransformParameter.setControlFormListener(this);
                }
                // Each switch to this panel points it at ConvertPoint.CP in the project config
                // directory, and setFilePathName reloads the control points from that file.
                string controlpathanme = ProjectManage.GetInstance().getProjectConfigDirectory() + "/ConvertPoint.CP";
                mFormPanelTransformParameter.setFilePathName(controlpathanme);
                newFrom = mFormPanelTransformParameter;
            }
            if (newFrom == null)
            {
                return false;
            }
            // The old panel is only hidden, not closed, so it can be shown again later.
            if (mCurMainFrom != null)
            {
                mCurMainFrom.Hide();
                mCurMainFrom = null;
            }
            // Turning off TopLevel lets the form be parented inside panelControl as a child
            // control.
            newFrom.TopLevel = false;
            newFrom.FormBorderStyle = FormBorderStyle.None;
            newFrom.Parent = panelControl;
            int containerWidth = panelControl.Width;
            int containerHeight = panelControl.Height;
            // Zoom panels fill the container; others keep their size and Y position and are
            // centred horizontally.
            if (newFrom.isZoomForm())
            {
                newFrom.Location = new Point(0, 0);
                newFrom.Size = new Size(containerWidth, containerHeight);
            }
            else
            {
                newFrom.Location = new Point((containerWidth - newFrom.Width) / 2, newFrom.Location.Y);
            }
            newFrom.Show();
            mCurMainFrom = newFrom;
            return true;
        }
        /// <summary>
        /// Closing the child first lets it save its control points and settings before this form
        /// closes.
        /// </summary>
        public override void Close()
        {
            if (mFormPanelTransformParameter != null)
            {
                mFormPanelTransformParameter.Close();
            }

            base.Close();
        }

        /// <summary>
        /// Re-applies OpenFrom's fill-or-centre rule whenever panelControl, which is anchored on
        /// all four sides, changes size.
        /// </summary>
        private void panelControl_SizeChanged(object sender, EventArgs e)
        {
            if (mCurMainFrom != null)
            {
                int containerWidth = panelControl.Width;
                int containerHeight = panelControl.Height;

                if (mCurMainFrom.isZoomForm())
                {
                    mCurMainFrom.Size = new Size(containerWidth, containerHeight);
                }
                else
                {
                    mCurMainFrom.Location = new Point((containerWidth - mCurMainFrom.Width) / 2, mCurMainFrom.Location.Y);
                }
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

        /// <summary>
        /// The menu panel is 200 pixels wide and anchored left. panelControl starts at x = 200 and
        /// stretches with the form, so resizing the form raises its SizeChanged handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelMenu = new System.Windows.Forms.Panel();
            this.panelControl = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panelMenu
            // 
            this.panelMenu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panelMenu.BackColor = System.Drawing.Color.Gainsboro;
            this.panelMenu.Location = new System.Drawing.Point(0, 0);
            this.panelMenu.Name = "panelMenu";
            this.panelMenu.Size = new System.Drawing.Size(200, 640);
            this.panelMenu.TabIndex = 11;
            // 
            // panelControl
            // 
            this.panelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl.BackColor = System.Drawing.Color.White;
            this.panelControl.Location = new System.Drawing.Point(200, 0);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new System.Drawing.Size(800, 640);
            this.panelControl.TabIndex = 11;
            this.panelControl.SizeChanged += new System.EventHandler(this.panelControl_SizeChanged);
            // 
            // FormPanelToolsMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.ControlBox = false;
            this.Controls.Add(this.panelControl);
            this.Controls.Add(this.panelMenu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "FormPanelToolsMain";
            this.Text = "FormPanelSolutionMain";
            this.ResumeLayout(false);
        }
    }

}
