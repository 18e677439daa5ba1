/*
 * Edits a datum transformation parameter set on a panel, using a use check box, a model drop-down,
 * three shifts, three rotations entered in seconds, a scale entered in PPK and an X0/Y0/Z0 origin,
 * all stacked in a GeoCustomPanel. setSevenParameter copies the incoming values into the panel's
 * own sevenParameter and loads the editors, multiplying rotations by 3600 and the scale by
 * 1000000. getSevenParameter reads the editors back into that same object, dividing by the same
 * factors. The check box shows or hides everything except itself, and together with the drop-down
 * it decides whether the origin editors appear. panelControl.updateControl runs after each
 * visibility change.
 */
using Norrarix.Common;
using geo.basic.widget;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Norrarix.CoordSystem
{
    /// <summary>
    /// The panel holds one sevenParameter instance, which both the loading and the reading methods
    /// use.
    /// </summary>
    public class FormPanelCoordSystemSevenParam : GeoFormPanel
    {
        /// <summary>
        /// 是否使用
        /// </summary>
        private GeoCheckButton checkButtonUse;
        /// <summary>
        /// 模型
        /// </summary>
        private GeoDropDownList dropDownType;
        /// <summary>
        /// X偏移量
        /// </summary>
        private GeoEditText editTextDX;
        /// <summary>
        /// Y偏移量
        /// </summary>
        private GeoEditText editTextDY;
        /// <summary>
        /// Z偏移量
        /// </summary>
        private GeoEditText editTextDZ;
        /// <summary>
        /// X旋转角(秒)
        /// </summary>
        private GeoEditText editTextRX;
        /// <summary>
        /// Y旋转角(秒)
        /// </summary>
        private GeoEditText editTextRY;
        /// <summary>
        /// Z旋转角(秒)
        /// </summary>
        private GeoEditText editTextRZ;
        /// <summary>
        /// 比例尺(PPK)
        /// </summary>
        private GeoEditText editTextPPK;
        /// <summary>
        /// The origin editors show only when the check box is checked and the selected model id is
        /// 3.
        /// </summary>
        private GeoEditText editTextX0;
        private GeoEditText editTextY0;
        private GeoEditText editTextZ0;

        private IContainer components;

        /// <summary>
        /// Holds every editor in the order added in initControl. updateControl is called after each
        /// change in visibility.
        /// </summary>
        private GeoCustomPanel panelControl;

        /// <summary>
        /// 系统参数
        /// </summary>
        private CoordinateSystem_SevenParameter sevenParameter = new CoordinateSystem_SevenParameter();

        /// <summary>
        /// The designer layout must exist before initControl fills panelControl.
        /// </summary>
        public FormPanelCoordSystemSevenParam()
        {
            InitializeComponent();
            initControl();
        }

        /// <summary>
        /// 获取界面类型
        /// </summary>
        /// <returns></returns>
        public override eMainMenuType getFormType()
        {
            return eMainMenuType.MENU_TYPE_COORD_SYSTEM_Seven;
        }

        /// <summary>
        /// 设置是否会放大
        /// </summary>
        /// <returns></returns>
        public override bool isZoomForm()
        {
            return true;
        }

        /// <summary>
        /// Refreshes the panel layout and reports success.
        /// </summary>
        protected override bool updateControlValue()
        {
            panelControl.updateControl();
            return true;
        }

        public void setSevenParameter(CoordinateSystem_SevenParameter parameter)
        {
            // The fields are copied into the panel's own instance, so getSevenParameter never
            // writes into the caller's object.
            sevenParameter.bUse = parameter.bUse;
            sevenParameter.nMode = parameter.nMode;
            sevenParameter.ddX = parameter.ddX;
            sevenParameter.ddY = parameter.ddY;
            sevenParameter.ddZ = parameter.ddZ;
            sevenParameter.dRX = parameter.dRX;
            sevenParameter.dRY = parameter.dRY;
            sevenParameter.dRZ = parameter.dRZ;
            sevenParameter.dK = parameter.dK;
            sevenParameter.dX0 = parameter.dX0;
            sevenParameter.dY0 = parameter.dY0;
            sevenParameter.dZ0 = parameter.dZ0;


            // The check box is set before the model, so the model's visibility rule sees the new
            // use state.
            checkButtonUse.Checked = parameter.bUse;
            dropDownType.SelectedIndex = parameter.nMode;
            editTextDX.setUnitDoubleValue(parameter.ddX);
            editTextDY.setUnitDoubleValue(parameter.ddY);
            editTextDZ.setUnitDoubleValue(parameter.ddZ);
            
            // The stored rotation times 3600 gives seconds, so a stored 0.0005 shows as 1.8. For
            // scale, a stored 0.0000035 shows as 3.5. Both show 15 significant digits, which drops
            // the last-bit error of the scaling, so a typed value reads back as typed.
            editTextRX.setValue((parameter.dRX * 3600).ToString());
            editTextRY.setValue((parameter.dRY * 3600).ToString());
            editTextRZ.setValue((parameter.dRZ * 3600).ToString());
            editTextPPK.setValue((parameter.dK * 1000000).ToString());

            // The origin values go through the unit-aware setter, like the shifts.
            editTextX0.setUnitDoubleValue(parameter.dX0);
            editTextY0.setUnitDoubleValue(parameter.dY0);
            editTextZ0.setUnitDoubleValue(parameter.dZ0);
        }

        /// <summary>
        /// Reads every editor back into sevenParameter and returns it. Hidden editors still
        /// contribute their last values.
        /// </summary>
        public CoordinateSystem_SevenParameter getSevenParameter()
        {
            sevenParameter.bUse = checkButtonUse.Checked;
            // nMode round-trips through SelectedIndex, the item's id, in both directions.
            sevenParameter.nMode = dropDownType.SelectedIndex;
            sevenParameter.ddX = editTextDX.getUnitDoubleValue();
            sevenParameter.ddY = editTextDY.getUnitDoubleValue();
            sevenParameter.ddZ = editTextDZ.getUnitDoubleValue();
            // Dividing undoes the display scaling. For example, 2 typed in seconds is stored as
            // 0.000555…, and −1.2 PPK is stored as −0.0000012.
            sevenParameter.dRX = editTextRX.getDoubleValue() / 3600;
            sevenParameter.dRY = editTextRY.getDoubleValue() / 3600;
            sevenParameter.dRZ = editTextRZ.getDoubleValue() / 3600;
            sevenParameter.dK = editTextPPK.getDoubleValue() / 1000000;

            // The origin is read even when its editors are hidden for the selected model.
            sevenParameter.dX0 = editTextX0.getUnitDoubleValue();
            sevenParameter.dY0 = editTextY0.getUnitDoubleValue();
            sevenParameter.dZ0 = editTextZ0.getUnitDoubleValue();

            return sevenParameter;
        }

        /// <summary>
        /// The Molodensky key is listed here, but initControl does not add that model to the
        /// drop-down.
        /// </summary>
        public override void initLanguageString()
        {
            LanguageManage.getString("edit_text_seven_mode", "模型");
            LanguageManage.getString("string_seven_parameter_mode_bursa", "布尔莎");
            LanguageManage.getString("string_seven_parameter_mode_bursa_org", "布尔莎(带参数)");
            LanguageManage.getString("string_seven_parameter_mode_bursa_arithmetic", "布尔莎严密算法");
            LanguageManage.getString("string_seven_parameter_mode_helmert", "Helmert");
            LanguageManage.getString("string_seven_parameter_mode_molodensky", "莫洛登斯基(三参数)");
            LanguageManage.getString("edit_text_seven_dx", "ΔX");
            LanguageManage.getString("edit_text_seven_dy", "ΔY");
            LanguageManage.getString("edit_text_seven_dz", "ΔZ");
            LanguageManage.getString("edit_text_seven_rx", "Δα(秒)");
            LanguageManage.getString("edit_text_seven_ry", "Δβ(秒)");
            LanguageManage.getString("edit_text_seven_rz", "Δγ(秒)");
            LanguageManage.getString("edit_text_seven_k", "比例尺(PPK)");
            LanguageManage.getString("edit_text_seven_x0", "X0");
            LanguageManage.getString("edit_text_seven_y0", "Y0");
            LanguageManage.getString("edit_text_seven_z0", "Z0");
        }

        private void initControl()
        {
            // Emptying the panel first leaves its children as exactly the controls added below.
            panelControl.Controls.Clear();

            checkButtonUse = new GeoCheckButton(getString("string_use"));
            // The handler is attached before the other editors exist. Setting Checked before those
            // are created would reach fields that are still null.
            checkButtonUse.CheckedChanged += new EventHandler(checkButton_CheckedChanged);

            dropDownType = new GeoDropDownList(getString("edit_text_seven_mode"));
            // Items are added in this order with ids 0, 3, 1, 2; nMode and the X0 check use these
            // ids, which SelectedIndex gets and sets.
            dropDownType.addItem(getString("string_seven_parameter_mode_bursa"), 0);
            dropDownType.addItem(getString("string_seven_parameter_mode_bursa_org"), 3);
            dropDownType.addItem(getString("string_seven_parameter_mode_bursa_arithmetic"), 1);
            dropDownType.addItem(getString("string_seven_parameter_mode_helmert"), 2);
            dropDownType.SelectedIndexChanged += new EventHandler(dropDownType_SelectedIndexChanged);

            editTextDX = new GeoEditText(getString("edit_text_seven_dx"));
            editTextDY = new GeoEditText(getString("edit_text_seven_dy"));
            editTextDZ = new GeoEditText(getString("edit_text_seven_dz"));
            editTextRX = new GeoEditText(getString("edit_text_seven_rx"));
            editTextRY = new GeoEditText(getString("edit_text_seven_ry"));
            editTextRZ = new GeoEditText(getString("edit_text_seven_rz"));
            editTextPPK = new GeoEditText(getString("edit_text_seven_k"));
            editTextX0 = new GeoEditText(getString("edit_text_seven_x0"));
            editTextY0 = new GeoEditText(getString("edit_text_seven_y0"));
            editTextZ0 = new GeoEditText(getString("edit_text_seven_z0"));

            // The add order is the display order that updateControl works from.
            panelControl.Controls.Add(checkButtonUse);
            panelControl.Controls.Add(dropDownType);
            panelControl.Controls.Add(editTextDX);
            panelControl.Controls.Add(editTextDY);
            panelControl.Controls.Add(editTextDZ);
            panelControl.Controls.Add(editTextRX);
            panelControl.Controls.Add(editTextRY);
            panelControl.Controls.Add(editTextRZ);
            panelControl.Controls.Add(editTextPPK);
            panelControl.Controls.Add(editTextX0);
            panelControl.Controls.Add(editTextY0);
            panelControl.Controls.Add(editTextZ0);
            // Lays out the panel once after it has been filled.
            panelControl.updateControl();
        }

        /// <summary>
        /// Shows the model, shift, rotation and scale editors only while the check box is checked.
        /// The check box itself always stays visible.
        /// </summary>
        private void checkButton_CheckedChanged(object sender, EventArgs e)
        {
            dropDownType.Visible = checkButtonUse.Checked;
            editTextDX.Visible = checkButtonUse.Checked;
            editTextDY.Visible = checkButtonUse.Checked;
            editTextDZ.Visible = checkButtonUse.Checked;
            editTextRX.Visible = checkButtonUse.Checked;
            editTextRY.Visible = checkButtonUse.Checked;
            editTextRZ.Visible = checkButtonUse.Checked;
            editTextPPK.Visible = checkButtonUse.Checked;
            // The origin editors depend on both the check box and the model, so their rule is
            // re-run here, and that also refreshes the layout.
            dropDownType_SelectedIndexChanged(sender, e);
        }

        private void dropDownType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Visible only when both conditions hold. A checked box with model id 0 hides the
            // origin, and id 3 with an unchecked box hides it too.
            editTextX0.Visible = (checkButtonUse.Checked && dropDownType.SelectedIndex == 3);
            editTextY0.Visible = (checkButtonUse.Checked && dropDownType.SelectedIndex == 3);
            editTextZ0.Visible = (checkButtonUse.Checked && dropDownType.SelectedIndex == 3);
            // Relays the panel so the visible controls close up around the hidden ones.
            panelControl.updateControl();
        }

        /// <summary>
        /// Disposes components when disposing, then lets the base class release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates panelControl at 665 by 420, anchored to all four edges so it follows the form's
        /// size. initControl then fills it.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl = new GeoCustomPanel();
            this.SuspendLayout();
            // 
            // panelControl
            // 
            this.panelControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelControl.BackColor = Color.White;
            this.panelControl.BackgroundImageLayout = ImageLayout.None;
            this.panelControl.Cursor = Cursors.Default;
            this.panelControl.Location = new Point(0, 0);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new Size(665, 420);
            this.panelControl.TabIndex = 27;
            // 
            // FormPanelCoordSystemSevenParam
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = Color.White;
            this.ClientSize = new Size(665, 420);
            this.Controls.Add(this.panelControl);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FormPanelCoordSystemSevenParam";
            this.Text = "FormProjectCreated";
            this.ResumeLayout(false);
        }
    }
}
