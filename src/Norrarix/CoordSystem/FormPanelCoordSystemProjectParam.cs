/*
 * Edits the projection part of a coordinate system on a WinForms panel, using a type drop-down and
 * eleven labelled editors stacked in panelControl. setProjectParameter copies an incoming
 * parameter into the panel's own projectParameter and loads every editor from it.
 * getProjectParameter reads the editors back into that same object. A change of drop-down
 * selection hides the editors the chosen type does not use and restacks the visible ones from the
 * top. The constructor must build panelControl before initControl fills it, and the selected type
 * decides which editor supplies the central meridian and how the south flag is set.
 */
using Norrarix.Common;
using geo.basic.widget;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Norrarix.CoordSystem
{
    /// <summary>
    /// 投影参数界面
    /// </summary>
    public class FormPanelCoordSystemProjectParam : GeoFormPanel
    {
        /// <summary>
        /// 投影类型
        /// </summary>
        private GeoDropDownList dropDownType;

        /// <summary>
        /// 中央子午线
        /// </summary>
        private GeoAngleEditText editText_CentralMeridian;

        /// <summary>
        /// 北偏移量
        /// </summary>
        private GeoEditText editText_Tx;

        /// <summary>
        /// 东偏移量
        /// </summary>
        private GeoEditText editText_Ty;

        /// <summary>
        /// 比例因子
        /// </summary>
        private GeoEditText editText_TK;

        /// <summary>
        /// 投影高
        /// </summary>
        private GeoEditText editText_ProjectionHeight;

        /// <summary>
        /// 基准经度
        /// </summary>
        private GeoAngleEditText editText_ReferenceLongitude;

        /// <summary>
        /// 基准纬度
        /// </summary>
        private GeoAngleEditText editText_ReferenceLatitude;

        /// <summary>
        /// 平行圈1
        /// </summary>
        private GeoAngleEditText editText_Parallel1;

        /// <summary>
        /// 平行圈2
        /// </summary>
        private GeoAngleEditText editText_Parallel2;

        /// <summary>
        /// 方位角
        /// </summary>
        private GeoAngleEditText editText_Azimuth;

        /// <summary>
        /// GridAngle
        /// </summary>
        private GeoAngleEditText editText_GridAngle;

        /// <summary>
        /// Released in Dispose when it is not null.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Holds the drop-down and every editor. The order of its children is the order in which
        /// both layout handlers walk them.
        /// </summary>
        private Panel panelControl;

        /// <summary>
        /// 投影参数
        /// </summary>
        private CoordinateSystem_ProjectParameter projectParameter = new CoordinateSystem_ProjectParameter();

        /// <summary>
        /// Builds the designer layout first and then the editors, which need panelControl to exist.
        /// </summary>
        public FormPanelCoordSystemProjectParam()
        {
            // Creates panelControl; initControl below clears and fills it, so this call must come
            // first.
            InitializeComponent();
            initControl();
        }


        /// <summary>
        /// 获取界面类型
        /// </summary>
        /// <returns></returns>
        public override eMainMenuType getFormType()
        {
            // Identifies this panel as the projection page of the coordinate system menu.
            return eMainMenuType.MENU_TYPE_COORD_SYSTEM_Project;
        }

        /// <summary>
        /// 设置是否会放大
        /// </summary>
        /// <returns></returns>
        public override bool isZoomForm()
        {
            // The panel reports itself as zoomable.
            return true;
        }

        /// <summary>
        /// 设置投影参数
        /// </summary>
        /// <param name="parameter"></param>
        public void setProjectParameter(CoordinateSystem_ProjectParameter parameter)
        {
            // Copies the fields one by one into the panel's own instance, so getProjectParameter
            // later writes into projectParameter and never into the caller's argument.
            projectParameter.nType = parameter.nType;
            projectParameter.dCentralMeridian = parameter.dCentralMeridian;
            projectParameter.dTx = parameter.dTx;
            projectParameter.dTy = parameter.dTy;
            projectParameter.dTK = parameter.dTK;
            projectParameter.dProjectionHeight = parameter.dProjectionHeight;
            projectParameter.dReferenceLatitude = parameter.dReferenceLatitude;
            projectParameter.dParallel1 = parameter.dParallel1;
            projectParameter.dParallel2 = parameter.dParallel2;
            projectParameter.dAzimuth = parameter.dAzimuth;
            projectParameter.dGridAngle = parameter.dGridAngle;
            projectParameter.bSouth = parameter.bSouth;

            // The selection is set from nType, which is the id that initControl gives each item,
            // namely the integer value of its CoordinateSystem_ProjectType.
            dropDownType.SelectedIndex = parameter.nType;
            editText_CentralMeridian.setAngleValue(parameter.dCentralMeridian);
            // Both the central meridian editor and the reference longitude editor show
            // dCentralMeridian. getProjectParameter reads the value back from only one of them,
            // chosen by type.
            editText_ReferenceLongitude.setAngleValue(parameter.dCentralMeridian);
            editText_Tx.setUnitDoubleValue(parameter.dTx);
            editText_Ty.setUnitDoubleValue(parameter.dTy);
            // The scale factor uses the plain setValue/getDoubleValue pair with no unit step,
            // while the offsets and the projection height go through the unit-aware setters and
            // getters.
            editText_TK.setValue(parameter.dTK);
            editText_ProjectionHeight.setUnitDoubleValue(parameter.dProjectionHeight);
            editText_ReferenceLatitude.setAngleValue(parameter.dReferenceLatitude);
            editText_Parallel1.setAngleValue(parameter.dParallel1);
            editText_Parallel2.setAngleValue(parameter.dParallel2);
            editText_Azimuth.setAngleValue(parameter.dAzimuth);
            editText_GridAngle.setAngleValue(parameter.dGridAngle);
        }

        /// <summary>
        /// 获取投影参数
        /// </summary>
        /// <returns></returns>
        public CoordinateSystem_ProjectParameter getProjectParameter()
        {
            // The selection is read back as the item id, so nType holds the
            // CoordinateSystem_ProjectType value that the cast below relies on.
            projectParameter.nType = dropDownType.SelectedIndex;

            CoordinateSystem_ProjectType type = (CoordinateSystem_ProjectType)dropDownType.SelectedIndex;
            // For these four types dCentralMeridian comes from the reference longitude editor, and
            // every other type reads the central meridian editor. For example, with PRJ_OMERC
            // selected, 12°30' typed as reference longitude is stored as dCentralMeridian, and
            // whatever the central meridian editor holds is ignored.
            if (CoordinateSystem_ProjectType.PRJ_LAMBERT_CONFORMAL_CONIC_2SP == type
                || CoordinateSystem_ProjectType.PRJ_OMERC == type
                || CoordinateSystem_ProjectType.PRJ_SOMERC == type
                || CoordinateSystem_ProjectType.PRJ_KROVAK == type)
            {
                projectParameter.dCentralMeridian = editText_ReferenceLongitude.getAngleValue();
            }
            else
            {
                projectParameter.dCentralMeridian = editText_CentralMeridian.getAngleValue();
            }

            // Every remaining field is read back whether or not its editor is visible for the
            // current type, so a hidden editor returns whatever it last held.
            projectParameter.dTx = editText_Tx.getUnitDoubleValue();
            projectParameter.dTy = editText_Ty.getUnitDoubleValue();
            projectParameter.dTK = editText_TK.getDoubleValue();
            projectParameter.dProjectionHeight = editText_ProjectionHeight.getUnitDoubleValue();
            projectParameter.dReferenceLatitude = editText_ReferenceLatitude.getAngleValue();
            projectParameter.dParallel1 = editText_Parallel1.getAngleValue();
            projectParameter.dParallel2 = editText_Parallel2.getAngleValue();
            projectParameter.dAzimuth = editText_Azimuth.getAngleValue();
            projectParameter.dGridAngle = editText_GridAngle.getAngleValue();

            // bSouth comes from the type rather than from an editor. It is true only for
            // PRJ_TRANSVERSE_MERCATOR_SOUTH and PRJ_KROVAK, and false for every other type.
            if (CoordinateSystem_ProjectType.PRJ_TRANSVERSE_MERCATOR_SOUTH == type || CoordinateSystem_ProjectType.PRJ_KROVAK == type)
            {
                projectParameter.bSouth = true;
            }
            else
            {
                projectParameter.bSouth = false;
            }
            // The returned object is projectParameter itself, refreshed from the editors on each
            // call.
            return projectParameter;
        }

        /// <summary>
        /// Lists each language key with its default text. The results are discarded here, and
        /// initControl looks up several of these same keys through getString.
        /// </summary>
        public override void initLanguageString()
        {
            LanguageManage.getString("edit_text_projection_type", "投影方式");
            LanguageManage.getString("string_projection_name_gauss", "高斯投影");
            LanguageManage.getString("string_projection_name_romania_70", "罗马尼亚1970投影");
            LanguageManage.getString("string_projection_name_romania_30", "罗马尼亚1930投影");
            LanguageManage.getString("string_projection_name_utm", "UTM投影");
            LanguageManage.getString("string_projection_name_utm_south", "UTM投影(南半球)");
            LanguageManage.getString("string_projection_name_transverse_mercator", "横轴墨卡托投影");
            LanguageManage.getString("string_projection_name_transverse_mercator_south", "横轴墨卡托投影(南半球)");
            LanguageManage.getString("string_projection_name_ambert_1", "兰伯特等角切圆锥");
            LanguageManage.getString("string_projection_name_lambert_1", "兰伯特等角割圆锥");
            LanguageManage.getString("string_projection_name_stereo", "倾斜赤平投影");
            LanguageManage.getString("string_projection_name_stereoa", "双赤平投影");
            LanguageManage.getString("string_projection_name_cassini_soldner", "Cassini Soldner");
            LanguageManage.getString("string_projection_name_oblique_mercator", "斜轴墨卡托投影");
            LanguageManage.getString("string_projection_name_hotine_oblique_mercator", "霍廷斜轴墨卡托投影");
            LanguageManage.getString("string_projection_name_krovak_oblique_conic_conformal", "Krovak Oblique Conic Conformal");
            LanguageManage.getString("edit_text_projection_central_meridian", "中央子午线");
            LanguageManage.getString("edit_text_projection_north", "北加常数");
            LanguageManage.getString("edit_text_projection_east", "东加常数");
            LanguageManage.getString("edit_text_projection_k", "比例尺");
            LanguageManage.getString("edit_text_projection_height", "投影高");
            LanguageManage.getString("edit_text_reference_longitude", "基准经度");
            LanguageManage.getString("edit_text_reference_latitude", "基准纬度");
            LanguageManage.getString("edit_text_parallel1", "平行圈1");
            LanguageManage.getString("edit_text_parallel2", "平行圈2");
            LanguageManage.getString("edit_text_azimuth", "方位角");
            LanguageManage.getString("edit_text_rrid_angle", "GridAngle");
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void initControl()
        {
            // Emptying the panel first means its children are exactly the controls added below, in
            // that order.
            panelControl.Controls.Clear();

            // The drop-down is created before its items are added.
            dropDownType = new GeoDropDownList(getString("edit_text_projection_type"));

            // These seven types are the only ones the drop-down offers, listed in this order.
            List<CoordinateSystem_ProjectType> list = new List<CoordinateSystem_ProjectType>();
            list.Add(CoordinateSystem_ProjectType.ProjectType_GAUSS);
            list.Add(CoordinateSystem_ProjectType.PRJ_UTM);
            list.Add(CoordinateSystem_ProjectType.PRJ_UTM_SOUTH);
            list.Add(CoordinateSystem_ProjectType.PRJ_TRANSVERSE_MERCATOR);
            list.Add(CoordinateSystem_ProjectType.PRJ_TRANSVERSE_MERCATOR_SOUTH);
            list.Add(CoordinateSystem_ProjectType.ProjectType_Romania_70);
            list.Add(CoordinateSystem_ProjectType.ProjectType_Romania_30);

            for (int i = 0; i < list.Count; i++)
            {
                CoordinateSystem_ProjectType type = list[i];
                string text = CoordSystemTemplateManage.getProjectionName(type);
                // The item id is the enum's integer value, not the position in the list. PRJ_UTM
                // is the second entry, but its id is (int)PRJ_UTM, which is what SelectedIndex
                // returns and accepts.
                dropDownType.addItem(text, (int)type);
            }

            editText_CentralMeridian = new GeoAngleEditText(getString("edit_text_projection_central_meridian"));
            editText_Tx = new GeoEditText(getString("edit_text_projection_north"));
            editText_Ty = new GeoEditText(getString("edit_text_projection_east"));
            editText_TK = new GeoEditText(getString("edit_text_projection_k"));
            editText_ProjectionHeight = new GeoEditText(getString("edit_text_projection_height"));
            editText_ReferenceLongitude = new GeoAngleEditText(getString("edit_text_reference_longitude"));
            editText_ReferenceLatitude = new GeoAngleEditText(getString("edit_text_reference_latitude"));
            editText_Parallel1 = new GeoAngleEditText(getString("edit_text_parallel1"));
            editText_Parallel2 = new GeoAngleEditText(getString("edit_text_parallel2"));
            editText_Azimuth = new GeoAngleEditText(getString("edit_text_azimuth"));
            editText_GridAngle = new GeoAngleEditText(getString("edit_text_rrid_angle"));

            // The add order fixes the top-to-bottom order of the visible editors in the stacking
            // loop.
            panelControl.Controls.Add(dropDownType);
            panelControl.Controls.Add(editText_CentralMeridian);
            panelControl.Controls.Add(editText_Tx);
            panelControl.Controls.Add(editText_Ty);
            panelControl.Controls.Add(editText_TK);
            panelControl.Controls.Add(editText_ProjectionHeight);
            panelControl.Controls.Add(editText_ReferenceLongitude);
            panelControl.Controls.Add(editText_ReferenceLatitude);
            panelControl.Controls.Add(editText_Parallel1);
            panelControl.Controls.Add(editText_Parallel2);
            panelControl.Controls.Add(editText_Azimuth);
            panelControl.Controls.Add(editText_GridAngle);
            // The handler is attached only after every editor exists, because it sets the
            // visibility of all of them.
            dropDownType.SelectedIndexChanged += new EventHandler(dropDownType_SelectedIndexChanged);
        }

        /// <summary>
        /// Shows the editors that the selected type uses, then stacks the visible controls from the
        /// top at full panel width with a gap of 10 between them.
        /// </summary>
        private void dropDownType_SelectedIndexChanged(object sender, EventArgs e)
        {
            CoordinateSystem_ProjectType type = (CoordinateSystem_ProjectType)dropDownType.SelectedIndex;
            // The switch names more types than the drop-down offers. Those cases run only when
            // SelectedIndex holds one of those values. Any type not listed falls to the Gauss
            // layout through default.
            switch (type)
            {
                case CoordinateSystem_ProjectType.PRJ_LAMBERT_CONFORMAL_CONIC_2SP:
                    editText_CentralMeridian.Visible = false;
                    editText_Tx.Visible = true;
                    editText_Ty.Visible = true;
                    editText_TK.Visible = false;
                    editText_ProjectionHeight.Visible = false;
                    editText_ReferenceLongitude.Visible = true;
                    editText_ReferenceLatitude.Visible = true;
                    editText_Parallel1.Visible = true;
                    editText_Parallel2.Visible = true;
                    editText_Azimuth.Visible = false;
                    editText_GridAngle.Visible = false;
                    break;
                case CoordinateSystem_ProjectType.PRJ_SOMERC:
                    editText_CentralMeridian.Visible = false;
                    editText_Tx.Visible = true;
                    editText_Ty.Visible = true;
                    editText_TK.Visible = true;
                    editText_ProjectionHeight.Visible = false;
                    editText_ReferenceLongitude.Visible = true;
                    editText_ReferenceLatitude.Visible = true;
                    editText_Parallel1.Visible = false;
                    editText_Parallel2.Visible = false;
                    editText_Azimuth.Visible = false;
                    editText_GridAngle.Visible = false;
                    break;
                case CoordinateSystem_ProjectType.PRJ_OMERC:
                    editText_CentralMeridian.Visible = false;
                    editText_Tx.Visible = true;
                    editText_Ty.Visible = true;
                    editText_TK.Visible = true;
                    editText_ProjectionHeight.Visible = false;
                    editText_ReferenceLongitude.Visible = true;
                    editText_ReferenceLatitude.Visible = true;
                    editText_Parallel1.Visible = false;
                    editText_Parallel2.Visible = false;
                    editText_Azimuth.Visible = true;
                    editText_GridAngle.Visible = true;
                    break;
                case CoordinateSystem_ProjectType.PRJ_LAMBERT_CONFORMAL_CONIC_1SP:
                case CoordinateSystem_ProjectType.PRJ_STERE:
                case CoordinateSystem_ProjectType.PRJ_STEREA:
                case CoordinateSystem_ProjectType.PRJ_TRANSVERSE_MERCATOR:
                case CoordinateSystem_ProjectType.PRJ_TRANSVERSE_MERCATOR_SOUTH:
                    editText_CentralMeridian.Visible = true;
                    editText_Tx.Visible = true;
                    editText_Ty.Visible = true;
                    editText_TK.Visible = true;
                    editText_ProjectionHeight.Visible = false;
                    editText_ReferenceLongitude.Visible = false;
                    editText_ReferenceLatitude.Visible = true;
                    editText_Parallel1.Visible = false;
                    editText_Parallel2.Visible = false;
                    editText_Azimuth.Visible = false;
                    editText_GridAngle.Visible = false;
                    break;
                case CoordinateSystem_ProjectType.PRJ_UTM:
                case CoordinateSystem_ProjectType.PRJ_UTM_SOUTH:
                    editText_CentralMeridian.Visible = true;
                    editText_Tx.Visible = false;
                    editText_Ty.Visible = false;
                    editText_TK.Visible = false;
                    editText_ProjectionHeight.Visible = false;
                    editText_ReferenceLongitude.Visible = false;
                    editText_ReferenceLatitude.Visible = false;
                    editText_Parallel1.Visible = false;
                    editText_Parallel2.Visible = false;
                    editText_Azimuth.Visible = false;
                    editText_GridAngle.Visible = false;
                    break;
                case CoordinateSystem_ProjectType.PRJ_CASSINI:
                    editText_CentralMeridian.Visible = true;
                    editText_Tx.Visible = true;
                    editText_Ty.Visible = true;
                    editText_TK.Visible = false;
                    editText_ProjectionHeight.Visible = false;
                    editText_ReferenceLongitude.Visible = false;
                    editText_ReferenceLatitude.Visible = true;
                    editText_Parallel1.Visible = false;
                    editText_Parallel2.Visible = false;
                    editText_Azimuth.Visible = false;
                    editText_GridAngle.Visible = false;
                    break;
                case CoordinateSystem_ProjectType.PRJ_KROVAK:
                    editText_CentralMeridian.Visible = true;
                    editText_Tx.Visible = true;
                    editText_Ty.Visible = true;
                    editText_TK.Visible = false;
                    editText_ProjectionHeight.Visible = false;
                    editText_ReferenceLongitude.Visible = false;
                    editText_ReferenceLatitude.Visible = true;
                    editText_Parallel1.Visible = false;
                    editText_Parallel2.Visible = false;
                    editText_Azimuth.Visible = true;
                    editText_GridAngle.Visible = false;
                    break;
                case CoordinateSystem_ProjectType.ProjectType_GAUSS:
                default:
                    editText_CentralMeridian.Visible = true;
                    editText_Tx.Visible = true;
                    editText_Ty.Visible = true;
                    editText_TK.Visible = true;
                    editText_ProjectionHeight.Visible = true;
                    editText_ReferenceLongitude.Visible = false;
                    editText_ReferenceLatitude.Visible = true;
                    editText_Parallel1.Visible = false;
                    editText_Parallel2.Visible = false;
                    editText_Azimuth.Visible = false;
                    editText_GridAngle.Visible = false;
                    break;
                // The Romania types hide every editor, which leaves only the drop-down in the
                // panel.
                case CoordinateSystem_ProjectType.ProjectType_Romania_30:
                case CoordinateSystem_ProjectType.ProjectType_Romania_70:
                    editText_CentralMeridian.Visible = false;
                    editText_Tx.Visible = false;
                    editText_Ty.Visible = false;
                    editText_TK.Visible = false;
                    editText_ProjectionHeight.Visible = false;
                    editText_ReferenceLongitude.Visible = false;
                    editText_ReferenceLatitude.Visible = false;
                    editText_Parallel1.Visible = false;
                    editText_Parallel2.Visible = false;
                    editText_Azimuth.Visible = false;
                    editText_GridAngle.Visible = false;
                    break;
            }
            // The panel is sized to the form before stacking, so each control takes the current
            // form width.
            panelControl.Size = new Size(this.Width, this.Height);
            // Running y offset for the next visible control. For example, with three visible
            // controls 30 high, they land at y = 0, 40 and 80.
            int height = 0;
            for (int i = 0; i < panelControl.Controls.Count; i++)
            {
                // The cast holds because initControl adds only Geo widgets, each of which is used
                // here as a GeoUserControl.
                GeoUserControl control = (GeoUserControl)panelControl.Controls[i];

                // Hidden controls keep their old location and take no space, so the remaining
                // controls close up with no gap.
                if (control.Visible)
                {
                    control.Location = new Point(0, height);
                    control.Size = new Size(panelControl.Size.Width, control.Size.Height);
                    height += control.Size.Height + 10;
                }
            }
        }

        /// <summary>
        /// Keeps the panel at the form's size and stretches every child to the panel width, hidden
        /// ones included. Heights and positions are left unchanged.
        /// </summary>
        private void panelControl_SizeChanged(object sender, EventArgs e)
        {
            panelControl.Size = new Size(this.Width, this.Height);
            for (int i = 0; i < panelControl.Controls.Count; i++)
            {
                // The cast here is to UserControl, which the Geo widgets in the panel are used as.
                UserControl control = (UserControl)panelControl.Controls[i];

                control.Size = new Size(panelControl.Size.Width, control.Size.Height);
            }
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
        /// size, and wires its SizeChanged handler. initControl then fills it.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl = new Panel();
            this.SuspendLayout();
            // 
            // panelControl
            // 
            this.panelControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelControl.Location = new Point(0, 0);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new Size(665, 420);
            this.panelControl.TabIndex = 27;
            this.panelControl.SizeChanged += new EventHandler(this.panelControl_SizeChanged);
            // 
            // FormPanelCoordSystemProjectParam
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = Color.White;
            this.ClientSize = new Size(665, 420);
            this.Controls.Add(this.panelControl);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FormPanelCoordSystemProjectParam";
            this.Text = "FormProjectCreated";
            this.ResumeLayout(false);
        }
    }
}
