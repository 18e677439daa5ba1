/*
 * Edits an ellipsoid definition made of a name, a semi-major axis and a flattening value, shown in
 * a borderless panel. initControl fills a drop-down from the ellipsoid catalogue plus one custom
 * entry and stacks the controls. Picking a catalogue entry copies its values into the fields and
 * locks them, and any other selection unlocks them for manual input. setEllipsoidParameter pushes
 * a value into the controls, and getEllipsoidParameter reads the edit fields back into one held
 * instance.
 */
using geo.basic.widget;
using Norrarix.Common;
using System;

namespace Norrarix.CoordSystem
{
    public class FormPanelCoordSystemEllipsoidParam : GeoFormPanel
    {
        /// <summary>
        /// Held instance that getEllipsoidParameter refreshes and returns on each call, so
        /// references returned earlier also see later edits.
        /// </summary>
        private CoordinateSystem_EllipsoidParameter ellipsoidParameter = new CoordinateSystem_EllipsoidParameter();
        private GeoDropDownList dropDownEllipsoid;
        private GeoEditText editTextEllipsoidName;
        private GeoEditText editTextEllipsoidA;
        private GeoEditText editTextEllipsoidF;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelControl;

        public FormPanelCoordSystemEllipsoidParam()
        {
            InitializeComponent();

            initControl();
        }

        public override eMainMenuType getFormType()
        {
            return eMainMenuType.MENU_TYPE_COORD_SYSTEM_Ellipsoid;
        }

        public override bool isZoomForm() { return true; }

        public void setEllipsoidParameter(CoordinateSystem_EllipsoidParameter parameter)
        {
            ellipsoidParameter.strName = parameter.strName;
            ellipsoidParameter.da = parameter.da;
            ellipsoidParameter.df = parameter.df;

            // The drop-down is set first, so any values its change handler loads are then
            // overwritten by the parameter's own values below.
            dropDownEllipsoid.setTextValue(parameter.strName);
            editTextEllipsoidName.setValue(parameter.strName);
            editTextEllipsoidA.setValue(parameter.da);
            // The "R" round-trip format keeps every digit of the flattening value, so reading the
            // field back with getDoubleValue yields the same double.
            editTextEllipsoidF.setValue(parameter.df.ToString("R"));
        }

        public CoordinateSystem_EllipsoidParameter getEllipsoidParameter()
        {
            // The name is read from the custom name field, which the drop-down handler also fills
            // for catalogue entries, so it holds the name in both modes.
            ellipsoidParameter.strName = editTextEllipsoidName.getTextValue();
            ellipsoidParameter.da = editTextEllipsoidA.getDoubleValue();
            ellipsoidParameter.df = editTextEllipsoidF.getDoubleValue();
            return ellipsoidParameter;
        }

        public override void initLanguageString()
        {
            // Each key is paired with its default label text; the returned strings are not kept
            // here.
            LanguageManage.getString("edit_text_ellipsoid_name", "椭球名称");
            LanguageManage.getString("edit_text_defined_name", "自定义名称");
            LanguageManage.getString("edit_text_ellipsoid_a", "长半轴");
            LanguageManage.getString("edit_text_ellipsoid_f", "扁率倒数");
        }

        private void initControl()
        {
            panelControl.Controls.Clear();

            dropDownEllipsoid = new GeoDropDownList(getString("edit_text_ellipsoid_name"));
            editTextEllipsoidName = new GeoEditText(getString("edit_text_defined_name"));
            editTextEllipsoidA = new GeoEditText(getString("edit_text_ellipsoid_a"));
            editTextEllipsoidF = new GeoEditText(getString("edit_text_ellipsoid_f"));

            // Catalogue entries are added in index order, so a drop-down index equals the
            // catalogue index that the change handler passes to get.
            for (int i = 0; i < EllipsoidManage.GetInstance().size();i++)
            {
                EllipsoidManage.tagEllipsoidItem tempEllipsoid = EllipsoidManage.GetInstance().get(i);
                dropDownEllipsoid.addItem(tempEllipsoid.strName);
            }
            // The custom entry goes last, after all catalogue entries, with -1 as its extra
            // argument.
            dropDownEllipsoid.addItem(getString("string_use_defalut"), -1);

            panelControl.Controls.Add(dropDownEllipsoid);
            panelControl.Controls.Add(editTextEllipsoidName);
            panelControl.Controls.Add(editTextEllipsoidA);
            panelControl.Controls.Add(editTextEllipsoidF);
            // The handler is attached only after the items are added, so filling the list raises
            // no selection changes.
            dropDownEllipsoid.SelectedIndexChanged += new EventHandler(dropDownEllipsoidName_SelectedIndexChanged);

            updateControlUI();

            panelControl.Size = new System.Drawing.Size(Width, Height);
        }

        private void updateControlUI()
        {
            int nTop = 0;
            for (int i = 0; i < panelControl.Controls.Count; i++)
            {
                GeoUserControl tempControl = (GeoUserControl)panelControl.Controls[i];
                if (tempControl.Visible)
                {
                    tempControl.Location = new System.Drawing.Point(0, nTop);
                    tempControl.Size = new System.Drawing.Size(panelControl.Size.Width, tempControl.Size.Height);
                    nTop += tempControl.Size.Height + 10;
                }
            }
        }

        private void dropDownEllipsoidName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Guards against a selection change raised before initControl has created the edit
            // fields.
            if( editTextEllipsoidA == null || editTextEllipsoidF == null)
            {
                return;
            }

            // A non-negative index loads that catalogue entry, fills and locks the three fields,
            // and hides the name field because the drop-down already shows the name.
            if (dropDownEllipsoid.SelectedIndex >= 0)
            {
                EllipsoidManage.tagEllipsoidItem tempEllipsoid = EllipsoidManage.GetInstance().get(dropDownEllipsoid.SelectedIndex);
                editTextEllipsoidName.setValue(tempEllipsoid.strName);
                editTextEllipsoidA.setValue(tempEllipsoid.dA);
                editTextEllipsoidF.setValue(tempEllipsoid.dF.ToString("R"));
                editTextEllipsoidName.Enabled = false;
                editTextEllipsoidA.Enabled = false;
                editTextEllipsoidF.Enabled = false;
                editTextEllipsoidName.Visible = false;
            }
            else
            {        
                // Otherwise the fields are unlocked and the name field is shown so a custom
                // ellipsoid can be typed in; the current values stay as a starting point.
                editTextEllipsoidName.Visible = true;
                editTextEllipsoidName.Enabled = true;
                editTextEllipsoidA.Enabled = true;
                editTextEllipsoidF.Enabled = true;
            }

            // Re-stacks because the name field's visibility may have changed; when it is hidden,
            // the axis field moves up into its row.
            updateControlUI();
        }

        /// <summary>
        /// Keeps the panel at the form size and stretches each child to its width, leaving heights
        /// unchanged.
        /// </summary>
        private void panelControl_SizeChanged(object sender, EventArgs e)
        {
            panelControl.Size = new System.Drawing.Size(Width, Height);
            for (int i = 0; i < panelControl.Controls.Count; i++)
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
            this.panelControl.BackColor = System.Drawing.Color.White;
            this.panelControl.Location = new System.Drawing.Point(0, 0);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new System.Drawing.Size(665, 420);
            this.panelControl.TabIndex = 27;
            this.panelControl.SizeChanged += new System.EventHandler(this.panelControl_SizeChanged);
            // 
            // FormPanelCoordSystemEllipsoidParam
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(665, 420);
            this.Controls.Add(this.panelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormPanelCoordSystemEllipsoidParam";
            this.Text = "FormProjectCreated";
            this.ResumeLayout(false);
        }
    }
}
