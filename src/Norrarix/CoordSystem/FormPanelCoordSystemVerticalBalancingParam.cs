/*
 * Edits a vertical balancing parameter set: a use checkbox plus five numeric fields for a height
 * value, north and east slopes, and a north and east origin. The fields are built in code by
 * initControl; the designer creates only panelControl. setVerticalBalancingParameter copies a
 * parameter object into the held copy and the fields, and getVerticalBalancingParameter reads the
 * fields back into that same held object and returns it. initLanguageString registers the field
 * labels with their default text for LanguageManage.initLanguage.
 */
using System;
using System.Drawing;

using System.Windows.Forms;

using Norrarix.Common;
using geo.basic.widget;

namespace Norrarix.CoordSystem
{
    public partial class FormPanelCoordSystemVerticalBalancingParam : GeoFormPanel
    {
        public FormPanelCoordSystemVerticalBalancingParam()
        {
            InitializeComponent();
            initControl();
        }
        public override eMainMenuType getFormType()
        {
            return eMainMenuType.MENU_TYPE_COORD_SYSTEM_VerticalBalancing;
        }

        public override bool isZoomForm()
        {
            return true;
        }
        /// <summary>
        /// Copies each value rather than keeping the caller's object, so later changes to that
        /// object don't reach the panel.
        /// </summary>
        public void setVerticalBalancingParameter(CoordinateSystem_VerticalBalancingParameter parameter)
        {
            verticalBalancingParameter.bUse = parameter.bUse;
            verticalBalancingParameter.ddH = parameter.ddH;
            verticalBalancingParameter.dNorthSlope = parameter.dNorthSlope;
            verticalBalancingParameter.dEastSlope = parameter.dEastSlope;
            verticalBalancingParameter.dOrgx = parameter.dOrgx;
            verticalBalancingParameter.dOrgy = parameter.dOrgy;

            checkButtonUse.Checked = parameter.bUse;
            editTextDH.setValue(parameter.ddH);
            editTextNorthSlope.setValue(parameter.dNorthSlope);
            editTextEastSlope.setValue(parameter.dEastSlope);
            editTextOrgx.setValue(parameter.dOrgx);
            editTextOrgy.setValue(parameter.dOrgy);
        }
        /// <summary>
        /// Returns the one object the panel owns, so every caller gets the same instance and a
        /// later call overwrites what earlier callers hold.
        /// </summary>
        public CoordinateSystem_VerticalBalancingParameter getVerticalBalancingParameter()
        {
            verticalBalancingParameter.bUse = checkButtonUse.Checked;
            verticalBalancingParameter.ddH = editTextDH.getDoubleValue();
            verticalBalancingParameter.dNorthSlope = editTextNorthSlope.getDoubleValue();
            verticalBalancingParameter.dEastSlope = editTextEastSlope.getDoubleValue();
            verticalBalancingParameter.dOrgx = editTextOrgx.getDoubleValue();
            verticalBalancingParameter.dOrgy = editTextOrgy.getDoubleValue();
            return verticalBalancingParameter;
        }
        
        /// <summary>
        /// Only registers keys with their defaults; the same keys are read as labels in
        /// initControl. LanguageManage.initLanguage builds a throwaway instance just to call this.
        /// </summary>
        public override void initLanguageString()
        {
            LanguageManage.getString("edit_text_vertical_blancing_height", "平差参数");
            LanguageManage.getString("edit_text_vertical_blancing_north_slope", "北斜坡(ppm)");
            LanguageManage.getString("edit_text_vertical_blancing_east_slope", "东斜坡(ppm)");
            LanguageManage.getString("edit_text_vertical_blancing_north_0", "北原点");
            LanguageManage.getString("edit_text_vertical_blancing_east_0", "东原点");
        }

        #region 控件管理
        private void initControl()
        {
            // Controls are added in creation order and stacked in that order below, so the
            // checkbox sits at the top.
            panelControl.Controls.Clear();
            checkButtonUse = new GeoCheckButton(getString("string_use"));
            checkButtonUse.CheckedChanged += new EventHandler(checkButton_CheckedChanged);
            editTextDH = new GeoEditText(getString("edit_text_vertical_blancing_height"));
            editTextNorthSlope = new GeoEditText(getString("edit_text_vertical_blancing_north_slope"));
            editTextEastSlope = new GeoEditText(getString("edit_text_vertical_blancing_east_slope"));
            editTextOrgx = new GeoEditText(getString("edit_text_vertical_blancing_north_0"));
            editTextOrgy = new GeoEditText(getString("edit_text_vertical_blancing_east_0"));


            panelControl.Controls.Add(checkButtonUse);
            panelControl.Controls.Add(editTextDH);
            panelControl.Controls.Add(editTextNorthSlope);
            panelControl.Controls.Add(editTextEastSlope);
            panelControl.Controls.Add(editTextOrgx);
            panelControl.Controls.Add(editTextOrgy);
            panelControl.Size = new System.Drawing.Size(this.Width, this.Height);
            int nTopHeight = 0;
            // Stacks visible controls top to bottom with a 10-pixel gap, each stretched to the
            // panel width, while hidden ones take no space; every child must be a GeoUserControl
            // or the cast throws.
            for (int i = 0; i < panelControl.Controls.Count; i++)
            {
                GeoUserControl control = (GeoUserControl)panelControl.Controls[i];
                if (control.Visible)
                {
                    control.Location = new Point(0, nTopHeight);
                    control.Size = new Size(panelControl.Size.Width, control.Size.Height);
                    nTopHeight += control.Size.Height + 10;
                }
            }
        }

        #endregion

        #region 消息事件
        private void checkButton_CheckedChanged(object sender, EventArgs e)
        {           
            // Only visibility changes; positions from initControl are kept, so hiding fields
            // leaves their slots empty rather than closing the gap.
            editTextDH.Visible = checkButtonUse.Checked;
            editTextNorthSlope.Visible = checkButtonUse.Checked;
            editTextEastSlope.Visible = checkButtonUse.Checked;         
            editTextOrgx.Visible = checkButtonUse.Checked;
            editTextOrgy.Visible = checkButtonUse.Checked;
        }
        private void panelControl_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the panel at the form's size and stretches each child to the new width with
            // its height unchanged; the cast needs every child to be a UserControl.
            panelControl.Size = new System.Drawing.Size(this.Width, this.Height);
            for (int i = 0; i < panelControl.Controls.Count; i++)
            {
                System.Windows.Forms.UserControl control = (System.Windows.Forms.UserControl)panelControl.Controls[i];
                control.Size = new System.Drawing.Size(panelControl.Size.Width, control.Size.Height);
            }
        }
        #endregion
    }
}
