/*
 * Provides the settings page: a left menu with coordinate-system and control-level buttons, and a
 * right area that shows one settings panel at a time. Each panel is created on first use, cached
 * in its field, and only hidden when another is chosen, so its state survives switching. Menu
 * clicks go through OnCilckCallBack to OpenFrom, which swaps the panel shown in panelControl, and
 * then every button is refreshed to mark the active entry. Close also closes both cached panels,
 * including hidden ones.
 */
using geo.basic.Interface;
using geo.basic.widget;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VelvaLin
{
    public partial class FormPanelSettingMain : GeoFormPanel, IControlMenuButtonListener
    {
        FormPanelCoordSystemSetting mFormPanelCoordSystemSetting;
        FormPanelControlLevelSetting mFormPanelControlLevelSetting;

        /// <summary>
        /// The panel now shown in panelControl, or null before the first switch.
        /// </summary>
        GeoFormPanel mCurMainFrom;

        public FormPanelSettingMain()
        {
            InitializeComponent();

            this.panelMenu.BackColor = GeoColor.AppMenuColor;
   
            this.initMenu();
        }

        protected override bool updateControlValue()
        {
            this.updateControl();
            return true;
        }
        /// <summary>
        /// Buttons are centered and stacked from y = 10 with no gap; the final call opens the
        /// coordinate-system panel so a panel is showing as soon as the form is built.
        /// </summary>
        private void initMenu()
        {
            List<eMainMenuType> type_list = new List<eMainMenuType>();
            type_list.Add(eMainMenuType.MENU_TYPE_SETTING_COORD_SYSTEM);
            type_list.Add(eMainMenuType.MENU_TYPE_SETTING_CONTROL_LEVEL);

            this.panelMenu.Controls.Clear();

            int y = 10;
            for (int i = 0; i < type_list.Count; i++)
            {
                GeoNavigationButton child = new GeoNavigationButton(type_list[i], this);

                child.Location = new Point((this.panelMenu.Width - child.Width) / 2, y);
                this.panelMenu.Controls.Add(child);
                y = y + child.Height;
            }
            this.OnCilckCallBack(this, eMainMenuType.MENU_TYPE_SETTING_COORD_SYSTEM);
        }
        private void updateControl()
        {

        }
        public override eMainMenuType getFormType()
        {
            return eMainMenuType.MENU_TYPE_MAIN_SETTING;
        }
        public override bool isZoomForm()
        {
            return true;
        }

        /// <summary>
        /// When OpenFrom does nothing (that panel is already shown, or the type is unknown), the
        /// highlight is set back to the current panel's type so the buttons never mark a panel that
        /// is not shown.
        /// </summary>
        public void OnCilckCallBack(object sender, eMainMenuType menuType)
        {
            if (!this.OpenFrom(menuType))
            {
                if (this.mCurMainFrom != null)
                {
                    menuType = this.mCurMainFrom.getFormType();
                }
            }
            for (int i = 0; i < this.panelMenu.Controls.Count; i++)
            {
                if (this.panelMenu.Controls[i] is GeoNavigationButton)
                {
                    ((GeoNavigationButton)(this.panelMenu.Controls[i])).OnClickRefreshButton(menuType);
                }
            }
        }

        /// <summary>
        /// Returns false without changes when the requested type is already showing or has no
        /// panel; otherwise hides the current panel and shows the requested one.
        /// </summary>
        private bool OpenFrom(eMainMenuType menuType)
        {
            if (this.mCurMainFrom != null)
            {
                if (this.mCurMainFrom.getFormType() == menuType)
                {
                    return false;
                }
            }

            GeoFormPanel child_form = null;
            switch (menuType)
            {
                case eMainMenuType.MENU_TYPE_SETTING_COORD_SYSTEM:
                    {
                        if (this.mFormPanelCoordSystemSetting == null)
                        {
                            this.mFormPanelCoordSystemSetting = new FormPanelCoordSystemSetting();
                        }
                        child_form = this.mFormPanelCoordSystemSetting;
                    }
                    break;
                case eMainMenuType.MENU_TYPE_SETTING_CONTROL_LEVEL:
                    {
                        if (this.mFormPanelControlLevelSetting == null)
                        {
                            this.mFormPanelControlLevelSetting = new FormPanelControlLevelSetting();
                        }
                        child_form = this.mFormPanelControlLevelSetting;
                    }
                    break;
                default:
                    break;
            }
            // Unknown menu types end here, before the current panel is hidden.
            if (child_form == null)
            {
                return false;
            }

            if (this.mCurMainFrom != null)
            {
                this.mCurMainFrom.Hide();
                this.mCurMainFrom = null;
            }
            // TopLevel must be false before the panel can be parented inside panelControl.
            child_form.TopLevel = false;
            child_form.FormBorderStyle = FormBorderStyle.None; 
            child_form.Parent = this.panelControl;
            int panel_width = this.panelControl.Width;
            int panel_height = this.panelControl.Height;
            // A zoom panel is moved to the origin and fills panelControl; any other panel is
            // centered horizontally at its current Y.
            if (child_form.isZoomForm())
            {
                child_form.Location = new Point(0, 0);
                child_form.Size = new Size(panel_width, panel_height);
            }
            else
            {
                child_form.Location = new Point((panel_width - child_form.Width) / 2, child_form.Location.Y);
            }
            child_form.Show();

            this.mCurMainFrom = child_form;
            return true;
        }
        
        /// <summary>
        /// Cached panels are closed even when hidden, because only one of them is current at a
        /// time.
        /// </summary>
        public override void Close()
        {
            if (this.mFormPanelCoordSystemSetting != null)
            {
                this.mFormPanelCoordSystemSetting.Close();
            }
            if (this.mFormPanelControlLevelSetting != null)
            {
                this.mFormPanelControlLevelSetting.Close();
            }
            base.Close();
        }
        /// <summary>
        /// Applies the same sizing rule as OpenFrom to the current panel whenever panelControl is
        /// resized.
        /// </summary>
        private void panelControl_SizeChanged(object sender, EventArgs e)
        {
            if (this.mCurMainFrom != null)
            {
                int panel_width = this.panelControl.Width;
                int panel_height = this.panelControl.Height;
                if (this.mCurMainFrom.isZoomForm())
                {
                    this.mCurMainFrom.Size = new Size(panel_width, panel_height);
                }
                else
                {
                    this.mCurMainFrom.Location = new Point((panel_width - this.mCurMainFrom.Width) / 2, this.mCurMainFrom.Location.Y);
                }
            }
        }

    }
}
