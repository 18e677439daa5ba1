/*
 * Edits a correction made of north, east and height offsets plus an on/off flag, shown in a
 * borderless panel. The constructor builds the designer panel, then initControl creates the check
 * button and three edit fields and stacks them vertically. setCorrectParameter pushes a value into
 * the controls, and getCorrectParameter reads the controls back into the same held instance. The
 * check button's handler shows or hides the offset fields.
 */
using geo.basic.widget;
using System;

namespace Norrarix.CoordSystem
{
    public class FormPanelCoordSystemCorrectParam : GeoFormPanel
    {
        /// <summary>
        /// Held instance that getCorrectParameter refreshes and returns on every call, so a caller
        /// keeping a returned object sees later edits too.
        /// </summary>
        private CoordinateSystem_CorrectParameter correctParameter = new CoordinateSystem_CorrectParameter();
        private GeoCheckButton checkButtonUse;
        private GeoEditText editTextDN;
        private GeoEditText editTextDE;
        private GeoEditText editTextDH;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelControl;

        public FormPanelCoordSystemCorrectParam()
        {
            InitializeComponent();

            initControl();
        }

        public override void initLanguageString()
        {
        }

        public override eMainMenuType getFormType()
        {
            return eMainMenuType.MENU_TYPE_COORD_SYSTEM_Four;
        }

        public override bool isZoomForm() { return true; }

        public void setCorrectParameter(CoordinateSystem_CorrectParameter parameter)
        {
            // Values are copied into the held instance instead of keeping a reference, so later
            // edits never change the caller's object.
            correctParameter.bUse = parameter.bUse;
            correctParameter.ddx = parameter.ddx;
            correctParameter.ddy = parameter.ddy;
            correctParameter.ddh = parameter.ddh;

            checkButtonUse.Checked = parameter.bUse;            
            // ddx maps to the north field, ddy to east and ddh to height; getCorrectParameter
            // reads them back with the same mapping.
            editTextDN.setUnitDoubleValue(parameter.ddx);
            editTextDE.setUnitDoubleValue(parameter.ddy);
            editTextDH.setUnitDoubleValue(parameter.ddh);
        }

        public CoordinateSystem_CorrectParameter getCorrectParameter()
        {
            correctParameter.bUse = checkButtonUse.Checked;
            correctParameter.ddx = editTextDN.getUnitDoubleValue();
            correctParameter.ddy = editTextDE.getUnitDoubleValue();
            correctParameter.ddh = editTextDH.getUnitDoubleValue();
            return correctParameter;
        }

        private void initControl()
        {
            // Clearing first leaves only these four controls for the stacking loop below.
            panelControl.Controls.Clear();

            checkButtonUse = new GeoCheckButton(getString("string_use"));
            checkButtonUse.CheckedChanged += new EventHandler(checkButton_CheckedChanged);

            editTextDN = new GeoEditText(getString("string_north"));
            editTextDE = new GeoEditText(getString("string_east"));
            editTextDH = new GeoEditText(getString("string_height"));
           
            panelControl.Controls.Add(checkButtonUse);
            panelControl.Controls.Add(editTextDN);
            panelControl.Controls.Add(editTextDE);
            panelControl.Controls.Add(editTextDH);
            panelControl.Size = new System.Drawing.Size(Width, Height);

            // Visible controls are placed top to bottom with a 10-pixel gap and stretched to the
            // panel width; with controls 30 pixels high the tops come out 0, 40, 80 and 120.
            int nTop = 0;
            for (int i = 0; i < panelControl.Controls.Count; i++)
            {
                GeoUserControl tempControl = (GeoUserControl)panelControl.Controls[i];
                if (tempControl.Visible)
                {
                    tempControl.Location = new System.Drawing.Point(0, nTop);
                    tempControl.Size = new System.Drawing.Size( panelControl.Size.Width, tempControl.Size.Height);
                    nTop += tempControl.Size.Height + 10;
                }
            }
        }

        /// <summary>
        /// The three offset fields are shown only while the check button is ticked.
        /// </summary>
        private void checkButton_CheckedChanged(object sender, EventArgs e)
        {
            editTextDN.Visible = checkButtonUse.Checked;
            editTextDE.Visible = checkButtonUse.Checked;
            editTextDH.Visible = checkButtonUse.Checked;
        }

        /// <summary>
        /// Keeps the panel at the form's size and widens every child to it, leaving heights alone;
        /// every child must be a UserControl or the cast throws.
        /// </summary>
        private void panelControl_SizeChanged(object sender, EventArgs e)
        {
            panelControl.Size = new System.Drawing.Size(Width, Height);
            for ( int i = 0; i < panelControl.Controls.Count; i++)
            {
                System.Windows.Forms.UserControl tempControl = (System.Windows.Forms.UserControl)panelControl.Controls[i];
                tempControl.Size = new System.Drawing.Size(panelControl.Size.Width, tempControl.Size.Height);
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
            this.panelControl = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panelControl
            // 
            this.panelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl.Location = new System.Drawing.Point(0, 0);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new System.Drawing.Size(665, 420);
            this.panelControl.TabIndex = 27;
            this.panelControl.SizeChanged += new System.EventHandler(this.panelControl_SizeChanged);
            // 
            // FormPanelCoordSystemCorrectParam
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(665, 420);
            this.Controls.Add(this.panelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormPanelCoordSystemCorrectParam";
            this.Text = "FormProjectCreated";
            this.ResumeLayout(false);
        }
    }
}
