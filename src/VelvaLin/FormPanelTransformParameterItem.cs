/*
 * Edits one control point pair for a coordinate transformation: a known point in the current
 * system (name, north, east, height) and its source coordinates, either geodetic latitude,
 * longitude and altitude or plane north, east and height, plus two correction flags. The
 * constructor builds the designer layout and then the field list. setValue copies a record into
 * the controls, and ButtonOK_Click copies the controls back into the single itemData instance that
 * getValue returns. The coordinate-type drop-down decides which source group is visible and, on
 * OK, which group is read. OK and Cancel report to mControlFormListener with BUTTON_OK or
 * BUTTON_CLOSE, so the owner can read getValue once BUTTON_OK arrives.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Norrarix.Common;
using geo.basic.Interface;
using geo.basic.widget;

namespace VelvaLin
{
    /// <summary>
    /// A GeoFormPanel whose designer part, InitializeComponent with the panel and button fields
    /// near the end, has to run before initControl, because initControl fills panelControl.
    /// </summary>
    public class FormPanelTransformParameterItem : GeoFormPanel, IControlMenuButtonListener
    {
        /// <summary>
        /// Holds the source coordinate type. Its SelectedIndex is saved as nSourceType and compared
        /// with eCoordinateSystem_CoordinateInfoType values.
        /// </summary>
        private GeoDropDownList dropDownListCoordType;
        private GeoEditText editTextName;
        private GeoEditText editTextNorth;
        private GeoEditText editTextEast;
        private GeoEditText editTextHeight;
        /// <summary>
        /// Latitude and longitude for the geodetic case, written and read through the angle methods
        /// rather than as plain doubles.
        /// </summary>
        private GeoAngleEditText editTextOrgB;
        private GeoAngleEditText editTextOrgL;
        private GeoEditText editTextOrgH;
        /// <summary>
        /// Plane inputs for the source point. They store their values in the same dSourceB,
        /// dSourceL and dSourceH fields as the geodetic inputs.
        /// </summary>
        private GeoEditText editTextOrgNorth;
        private GeoEditText editTextOrgEast;
        private GeoEditText editTextOrgHeight;
        private GeoCheckButton checkButtonPlane;
        private GeoCheckButton checkButtonHeight;

        /// <summary>
        /// The one record this form writes to. It is created with the form, refilled on each OK and
        /// handed out by getValue without copying.
        /// </summary>
        private ControlCoordinateLibraryData itemData = new ControlCoordinateLibraryData();

        public FormPanelTransformParameterItem()
        {
            // InitializeComponent has to come first, because it creates panelControl and the
            // buttons that initControl and the Load handler use.
            InitializeComponent();

            initControl();
        }

        private void FormPanelTransformParameterItem_Load(object sender, EventArgs e)
        {
            // Button texts and click handlers are set at Load, and the texts replace the designer
            // defaults.
            ButtonOK.Text = getString("button_ok");
            ButtonCancle.Text = getString("button_cancle");
            ButtonCancle.Click += ButtonCancle_Click;
            ButtonOK.Click += ButtonOK_Click;
        }

        /// <summary>
        /// Each call passes a text key with its default text. The return values are not used.
        /// </summary>
        public override void initLanguageString()
        {

            LanguageManage.getString("string_known_point", "当前坐标系已知点");
            LanguageManage.getString("string_wgs84_point", "椭球原始坐标");
            LanguageManage.getString("edit_text_coord_type", "坐标类型");
            LanguageManage.getString("string_coord_type_0", "大地坐标");
            LanguageManage.getString("string_coord_type_1", "平面坐标");
            LanguageManage.getString("string_coord_type_2", "空间坐标");

            LanguageManage.getString("string_use_plane_correct", "是否使用平面校正");
            LanguageManage.getString("string_use_height_correct", "是否使用高程校正");
        }

        private void initControl()
        {
            // Clearing first leaves the panel with only the controls added below, in display
            // order: known point, source point, then options.
            this.panelControl.Controls.Clear();

            GeoImgTitileLabel tipLabel = new GeoImgTitileLabel(getString("string_known_point"));
            this.panelControl.Controls.Add(tipLabel);

            //点名
            this.editTextName = new GeoEditText(getString("string_point_name"));
            panelControl.Controls.Add(this.editTextName);

            //系统坐标
            this.editTextNorth = new GeoEditText(getString("string_north"));
            panelControl.Controls.Add(this.editTextNorth);

            //系统坐标
            this.editTextEast = new GeoEditText(getString("string_east"));
            panelControl.Controls.Add(this.editTextEast);

            //系统坐标
            this.editTextHeight = new GeoEditText(getString("string_height"));
            panelControl.Controls.Add(this.editTextHeight);

            //椭球坐标
            tipLabel = new GeoImgTitileLabel(getString("string_wgs84_point"));
            this.panelControl.Controls.Add(tipLabel);
            this.dropDownListCoordType = new GeoDropDownList(getString("edit_text_coord_type"));
            // Only the geodetic and plane types are offered, and each item is tagged with its enum
            // value.
            this.dropDownListCoordType.addItem(getString("string_coord_type_0"), (int)eCoordinateSystem_CoordinateInfoType.Coordinate_Type_Geodetic);
            this.dropDownListCoordType.addItem(getString("string_coord_type_1"), (int)eCoordinateSystem_CoordinateInfoType.Coordinate_Type_Plane);
            panelControl.Controls.Add(this.dropDownListCoordType);

            this.editTextOrgB = new GeoAngleEditText(getString("string_latitude"));
            panelControl.Controls.Add(this.editTextOrgB);

            this.editTextOrgL = new GeoAngleEditText(getString("string_longitude"));
            panelControl.Controls.Add(this.editTextOrgL);

            this.editTextOrgH = new GeoEditText(getString("string_altitude"));
            panelControl.Controls.Add(this.editTextOrgH);

            //系统坐标
            this.editTextOrgNorth = new GeoEditText(getString("string_north"));
            // The plane inputs start hidden because the first selection, set at the end of this
            // method, is index 0.
            this.editTextOrgNorth.Visible = false;
            panelControl.Controls.Add(this.editTextOrgNorth);

            //系统坐标
            this.editTextOrgEast = new GeoEditText(getString("string_east"));
            this.editTextOrgEast.Visible = false;
            panelControl.Controls.Add(this.editTextOrgEast);

            //系统坐标
            this.editTextOrgHeight = new GeoEditText(getString("string_height"));
            this.editTextOrgHeight.Visible = false;
            panelControl.Controls.Add(this.editTextOrgHeight);

            //其他选项
            tipLabel = new GeoImgTitileLabel(getString("button_option"));
            this.panelControl.Controls.Add(tipLabel);

            this.checkButtonPlane = new GeoCheckButton(getString("string_use_plane_correct"));
            this.panelControl.Controls.Add(this.checkButtonPlane);

            this.checkButtonHeight = new GeoCheckButton(getString("string_use_height_correct"));
            this.panelControl.Controls.Add(this.checkButtonHeight);

            // Both corrections start on, so a new point uses them unless setValue or the user
            // turns them off.
            this.checkButtonPlane.Checked = true;
            this.checkButtonHeight.Checked = true;

            // The handler is attached before the first selection is set, so a change event raised
            // by that assignment reaches it and the visible group matches the selection.
            dropDownListCoordType.SelectedIndexChanged += dropDownListCoordType_SelectedIndexChanged;
            dropDownListCoordType.SelectedIndex = 0;
        }

        /// <summary>
        /// 设置导航界面样式
        /// </summary>
        /// <returns></returns>
        public override eMainMenuType getFormType()
        {
            // Tells the host navigation to use the edit-button style for this panel.
            return eMainMenuType.BUTTON_EDIT;
        }

        /// <summary>
        /// 该界面是否自动缩放
        /// </summary>
        /// <returns></returns>
        public override bool isZoomForm()
        {
            return true;
        }

        //==========================业务逻辑================
        /// <summary>
        /// 获取数值
        /// </summary>
        /// <returns></returns>
        public ControlCoordinateLibraryData getValue()
        {
            // Returns the live itemData instance, not a copy, so its contents change on every OK.
            return itemData;
        }

        /// <summary>
        /// 设置数值
        /// </summary>
        /// <param name="itemData"></param>
        public void setValue(ControlCoordinateLibraryData itemData)
        {
            // Only the controls are filled. The itemData field is not replaced, so getValue keeps
            // returning the form's own record, and OK copies the shown values into that record.
            this.editTextName.setValue(itemData.strSourceName);
            this.editTextNorth.setValue(itemData.dKnownx);
            this.editTextEast.setValue(itemData.dKnowny);
            this.editTextHeight.setValue(itemData.dKnownh);

            // The type is set before the coordinates, so the visibility handler can show the group
            // that is about to be filled.
            this.dropDownListCoordType.SelectedIndex = itemData.nSourceType;
            if (itemData.nSourceType == (int)eCoordinateSystem_CoordinateInfoType.Coordinate_Type_Geodetic) { //大地坐标
                this.editTextOrgB.setAngleValue(itemData.dSourceB);
                this.editTextOrgL.setAngleValue(itemData.dSourceL);
                this.editTextOrgH.setValue(itemData.dSourceH);
            } else { //平面坐标
                // Any type other than geodetic counts as plane, and dSourceB and dSourceL then
                // carry north and east. For example, nSourceType 1 with dSourceB 3400000.5 shows
                // 3400000.5 in the north box.
                this.editTextOrgNorth.setValue(itemData.dSourceB);
                this.editTextOrgEast.setValue(itemData.dSourceL);
                this.editTextOrgHeight.setValue(itemData.dSourceH);
            }

            this.checkButtonPlane.Checked = itemData.bUsePlane;
            this.checkButtonHeight.Checked = itemData.bUseHeight;
        }

        /// <summary>
        /// Shows exactly one of the two source groups: latitude, longitude and altitude for the
        /// geodetic index, or north, east and height for any other index.
        /// </summary>
        private void dropDownListCoordType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.dropDownListCoordType.SelectedIndex == (int)eCoordinateSystem_CoordinateInfoType.Coordinate_Type_Geodetic) {
                this.editTextOrgB.Visible = true;
                this.editTextOrgL.Visible = true;
                this.editTextOrgH.Visible = true;

                this.editTextOrgNorth.Visible = false;
                this.editTextOrgEast.Visible = false;
                this.editTextOrgHeight.Visible = false;
            } else {
                this.editTextOrgB.Visible = false;
                this.editTextOrgL.Visible = false;
                this.editTextOrgH.Visible = false;

                this.editTextOrgNorth.Visible = true;
                this.editTextOrgEast.Visible = true;
                this.editTextOrgHeight.Visible = true;
            }
            // The panel is refreshed after the visibility change so it can lay out the controls
            // that remain visible.
            this.panelControl.updateControl();
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            // The same name text goes into both the source name and the known name.
            itemData.strSourceName = this.editTextName.getTextValue();
            itemData.strKnownName = this.editTextName.getTextValue();

            itemData.dKnownx = this.editTextNorth.getDoubleValue();
            itemData.dKnowny = this.editTextEast.getDoubleValue();
            itemData.dKnownh = this.editTextHeight.getDoubleValue();

            // Only the visible group is read, chosen by the same type test as setValue, so values
            // typed into the hidden group are not saved.
            itemData.nSourceType = this.dropDownListCoordType.SelectedIndex;
            if (itemData.nSourceType == (int)eCoordinateSystem_CoordinateInfoType.Coordinate_Type_Geodetic) { //大地坐标
                itemData.dSourceB = this.editTextOrgB.getAngleValue();
                itemData.dSourceL = this.editTextOrgL.getAngleValue();
                itemData.dSourceH = this.editTextOrgH.getDoubleValue();
            } else { //平面坐标
                itemData.dSourceB = this.editTextOrgNorth.getDoubleValue();
                itemData.dSourceL = this.editTextOrgEast.getDoubleValue();
                itemData.dSourceH = this.editTextOrgHeight.getDoubleValue();
            }
            //重置
            itemData.dResidualPlane = 0;
            itemData.dResidualHeight = 0;

            itemData.bUsePlane = this.checkButtonPlane.Checked;
            itemData.bUseHeight = this.checkButtonHeight.Checked;

            // The listener is told only after itemData is complete, so a getValue call in the
            // BUTTON_OK callback sees the new values.
            if (this.mControlFormListener != null) {
                this.mControlFormListener.OnCilckCallBack(this, eMainMenuType.BUTTON_OK);
            }
        }

        //取消
        private void ButtonCancle_Click(object sender, EventArgs e)
        {
            // Cancel leaves itemData untouched.
            if (this.mControlFormListener != null) {
                this.mControlFormListener.OnCilckCallBack(this, eMainMenuType.BUTTON_CLOSE);
            }
        }

        public void OnCilckCallBack(object sender, eMainMenuType nMenuType)
        {
            // Only BUTTON_SELECT is handled, by showing a message box. Other menu types are
            // ignored.
            if (nMenuType == eMainMenuType.BUTTON_SELECT) { //返回从界面选择
                GeoMessageBox.Show("从点库中选择");
            }
        }

        private IContainer components = null;
        private GeoCustomPanel panelControl;
        private GeoCancelButton ButtonCancle;
        private GeoButton ButtonOK;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a borderless 540x600 form with the field panel at (20,10), sized
        /// 500x520 and anchored on all sides, and Cancel at (300,548) and OK at (420,548), both
        /// anchored to the bottom.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl = new GeoCustomPanel();
            this.ButtonCancle = new GeoCancelButton();
            this.ButtonOK = new GeoButton();
            this.SuspendLayout();

            this.panelControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelControl.BackColor = Color.White;
            this.panelControl.BackgroundImageLayout = ImageLayout.None;
            this.panelControl.Cursor = Cursors.Default;
            this.panelControl.Location = new Point(20, 10);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new Size(500, 520);
            this.panelControl.TabIndex = 11;

            this.ButtonCancle.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.ButtonCancle.BorderColor = Color.Black;
            this.ButtonCancle.BorderSize = 1;
            this.ButtonCancle.ForeTextColor = Color.Black;
            this.ButtonCancle.Location = new Point(300, 548);
            this.ButtonCancle.Name = "ButtonCancle";
            this.ButtonCancle.Size = new Size(100, 40);
            this.ButtonCancle.TabIndex = 12;
            this.ButtonCancle.Text = "取消";

            this.ButtonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ButtonOK.BorderColor = Color.FromArgb(31, 80, 219);
            this.ButtonOK.BorderSize = 1;
            this.ButtonOK.ForeTextColor = Color.FromArgb(31, 80, 219);
            this.ButtonOK.Location = new Point(420, 548);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new Size(100, 40);
            this.ButtonOK.TabIndex = 13;
            this.ButtonOK.Text = "确定";

            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.BackgroundImageLayout = ImageLayout.None;
            this.ClientSize = new Size(540, 600);
            this.ControlBox = false;
            this.Controls.Add(this.ButtonCancle);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.panelControl);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "FormPanelTransformParameterItem";
            this.Text = "OptionsGeneralSetting";
            this.Load += new EventHandler(this.FormPanelTransformParameterItem_Load);
            this.ResumeLayout(false);
        }
    }
}
