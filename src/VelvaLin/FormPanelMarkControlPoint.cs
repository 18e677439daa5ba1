/*
 * Edits the control-point settings of one observed station: a WGS84 block on the left panel and a
 * local plane/height block on the right. initControl builds the widgets, attaches handlers, and
 * then calls each handler once by hand, so that enable states and visible fields match the
 * starting values before the stored record of the preselected point is loaded. The stored WGS84
 * position is X/Y/Z; the left panel shows it either as X/Y/Z or as latitude/longitude/altitude,
 * and switching the coordinate type converts the visible trio into the hidden one. On OK every
 * record whose name matches the selected point is overwritten from the fields and the listener is
 * told; Cancel only notifies the listener.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using geo.basic.widget;
using Norrarix.Common;

namespace VelvaLin
{
    public partial class FormPanelMarkControlPoint : GeoFormPanel
    {
        /// <summary>
        /// Title label whose Checked state is kept equal to the WGS84 check button.
        /// </summary>
        GeoImgTitileLabel titileLabelWGS84 = null;
        private GeoCheckButton checkButtonWGS84;
        /// <summary>
        /// Holds items with ids 0 and 2; selected index 0 means latitude/longitude/altitude are
        /// shown, and any other index means X/Y/Z are shown.
        /// </summary>
        private GeoDropDownList dropDownListCoordType;
        /// <summary>
        /// Only one trio is visible at a time: B/L/H for index 0 of the coordinate type, X/Y/Z
        /// otherwise.
        /// </summary>
        private GeoAngleEditText angleEditTextB;
        private GeoAngleEditText angleEditTextL;
        private GeoEditText editTextH;
        private GeoEditText editTextX;
        private GeoEditText editTextY;
        private GeoEditText editTextZ;

        /// <summary>
        /// Checked is true when either the plane or the height control is on.
        /// </summary>
        private GeoImgTitileLabel titileLabelLocal = null;
        private GeoCheckButton checkButtonPlane;
        private GeoCheckButton checkButtonHeight;
        private GeoEditText editTextNorth;
        private GeoEditText editTextEath;
        private GeoEditText editTextHeight;

        /// <summary>
        /// bAdd picks the point list passed to getPointList (1 when adding, 0 otherwise) and
        /// whether the point name can be changed; InitializeComponent must run first because
        /// initControl fills the designer's panels.
        /// </summary>
        public FormPanelMarkControlPoint(bool bAdd)
        {
            InitializeComponent();

            // 初始化界面
            initControl(bAdd);
        }


        #region 重写控制界面基本
        override public eMainMenuType getFormType()
        { return eMainMenuType.FUNCTION_TYPE_CONTROL_POINT_ITEM; }

        override public bool isZoomForm()
        { return true; }
        #endregion

        override public void initLanguageString()
        {
            String strWGS84 = LanguageManage.getString("string_wgs84_coord", "WGS84坐标");
            String strWGS84_USE = LanguageManage.getString("string_use_wgs84_coord", "使用WGS84约束");

            String strLocal = LanguageManage.getString("string_local_coord", "地方坐标");

        }

        /// <summary>
        /// Sets the shown point name only; the stored data for it is loaded by the point-name
        /// selection handler.
        /// </summary>
        public void setPointName(String strPointName)
        { dropDownPointName.setTextValue(strPointName); }

        #region 初始化界面
        private void initControl(bool bAdd)
        {
            ButtonOK.Text = getString("button_ok");
            ButtonCancle.Text = getString("button_cancle");

            dropDownPointName.Text = getString("string_station_point_name");
            // With bAdd false this asks for getPointList(0), and the name drop-down is then
            // disabled, so the first listed point is the one edited.
            List<String> stationPointNameList = ObserveDataFileManage.getInstance().getPointList(bAdd ? 1 : 0);
            foreach (String tem in stationPointNameList)
            {
                dropDownPointName.addItem(tem);
            }
            // Set before the point-name handler is attached, so no data is loaded here; the load
            // happens by the explicit handler call at the end of initControl.
            dropDownPointName.SelectedIndex = 0;
            dropDownPointName.Enabled = bAdd;

            titileLabelWGS84 = new GeoImgTitileLabel(getString("string_wgs84_coord"));
            panelLeft.Controls.Add(new GeoImgTitileLabel(getString("string_wgs84_coord")));
            checkButtonWGS84 = new GeoCheckButton(getString("string_use_wgs84_coord"), true);
            dropDownListCoordType = new GeoDropDownList(getString("edit_text_coord_type"));
            dropDownListCoordType.addItem(getString("string_coord_type_0"), 0);
            dropDownListCoordType.addItem(getString("string_coord_type_2"), 2);

            // The configured display type is used directly as the item's id. It is set before
            // the handler at 105 is attached, so no conversion runs here.
            dropDownListCoordType.SelectedIndex = (ConfigSystem.getInstance().getCoordDisplayType());

            // The angle trio starts hidden and X/Y/Z visible; the coordinate-type handler called
            // below sets the final visibility.
            angleEditTextB = new GeoAngleEditText(getString("string_latitude"));
            angleEditTextB.Visible = false;
            panelLeft.Controls.Add(angleEditTextB);
            angleEditTextL = new GeoAngleEditText(getString("string_longitude"));
            angleEditTextL.Visible = false;
            panelLeft.Controls.Add(angleEditTextL);
            editTextH = new GeoEditText(getString("string_altitude"));
            editTextH.Visible = false;
            panelLeft.Controls.Add(editTextH);
            editTextX = new GeoEditText(getString("string_X"));
            panelLeft.Controls.Add(editTextX);
            editTextY = new GeoEditText(getString("string_Y"));
            panelLeft.Controls.Add(editTextY);
            editTextZ = new GeoEditText(getString("string_Z"));
            panelLeft.Controls.Add(editTextZ);

            panelLeft.Controls.Add(dropDownListCoordType);
            panelLeft.Controls.Add(checkButtonWGS84);
            // Both handlers are attached after the coordinate type's starting index is set, so
            // setting it ran no conversion.
            checkButtonWGS84.CheckedChanged += new EventHandler(checkButtonWGS84_CheckedChanged);
            dropDownListCoordType.SelectedIndexChanged += new EventHandler(dropDownListCoordType_SelectedIndexChanged);

            // Run once so the visible trio matches the configured type; the conversion it does
            // works on fields not yet filled, and the real values arrive when the point's record
            // is loaded further down.
            dropDownListCoordType_SelectedIndexChanged(this, EventArgs.Empty);



            titileLabelLocal = new GeoImgTitileLabel(getString("string_local_coord"));
            panelRight.Controls.Add(new GeoImgTitileLabel(getString("string_local_coord")));
            checkButtonPlane = new GeoCheckButton(getString("string_use_plane"), true);
            checkButtonHeight = new GeoCheckButton(getString("string_use_height"), true);
            editTextNorth = new GeoEditText(getString("string_north"));
            panelRight.Controls.Add(editTextNorth);
            editTextEath = new GeoEditText(getString("string_east"));
            panelRight.Controls.Add(editTextEath);
            editTextHeight = new GeoEditText(getString("string_height"));
            panelRight.Controls.Add(editTextHeight);

            panelRight.Controls.Add(checkButtonPlane);
            panelRight.Controls.Add(checkButtonHeight);
            checkButtonPlane.CheckedChanged += new EventHandler(checkButtonPlane_CheckedChanged);
            checkButtonHeight.CheckedChanged += new EventHandler(checkButtonHeight_CheckedChanged);


            // Refreshed after every child is added so each panel updates with its full set of
            // controls.
            panelLeft.updateControl();
            panelRight.updateControl();

            // Brings the enable states and title labels in line with the starting checked values
            // (all true) without waiting for a change event.
            checkButtonWGS84_CheckedChanged(this, EventArgs.Empty);
            checkButtonPlane_CheckedChanged(this, EventArgs.Empty);
            checkButtonHeight_CheckedChanged(this, EventArgs.Empty);

            //预先存储数据
            dropDownPointName.SelectedIndexChanged += new EventHandler(dropDownPointName_SelectedIndexChanged);
            // Attached last and run once, so the record of the preselected point fills the fields
            // after all other handlers and states are in place.
            dropDownPointName_SelectedIndexChanged(this, EventArgs.Empty);

            ButtonCancle.Click += new EventHandler(ButtonCancle_Click);
            ButtonOK.Click += new EventHandler(ButtonOK_Click);
        }

        /// <summary>
        /// Enables or disables the coordinate type and both trios together, hidden ones included,
        /// so a later type switch keeps the same state.
        /// </summary>
        void checkButtonWGS84_CheckedChanged(object sender, EventArgs e)
        {
            dropDownListCoordType.Enabled = checkButtonWGS84.Checked;
            angleEditTextB.Enabled = checkButtonWGS84.Checked;
            angleEditTextL.Enabled = checkButtonWGS84.Checked;
            editTextH.Enabled = checkButtonWGS84.Checked;
            editTextX.Enabled = checkButtonWGS84.Checked;
            editTextY.Enabled = checkButtonWGS84.Checked;
            editTextZ.Enabled = checkButtonWGS84.Checked;

            titileLabelWGS84.Checked = checkButtonWGS84.Checked;
        }

        /// <summary>
        /// Both local handlers recompute the same OR for the title label, so it is right whichever
        /// check button changed.
        /// </summary>
        void checkButtonPlane_CheckedChanged(object sender, EventArgs e)
        {
            editTextNorth.Enabled = checkButtonPlane.Checked;
            editTextEath.Enabled = checkButtonPlane.Checked;
            titileLabelLocal.Checked = checkButtonPlane.Checked || checkButtonHeight.Checked;

        }

        void checkButtonHeight_CheckedChanged(object sender, EventArgs e)
        {
            editTextHeight.Enabled = checkButtonHeight.Checked;
            titileLabelLocal.Checked = checkButtonPlane.Checked || checkButtonHeight.Checked;
        }

        /// <summary>
        /// Copies the stored record of the named point into the controls; if no record is found
        /// nothing changes.
        /// </summary>
        void dropDownPointName_SelectedIndexChanged(object sender, EventArgs e)
        {
            tagObserveData tag = ObserveDataFileManage.getInstance().get(dropDownPointName.getTextValue());
            if (tag != null)
            {
                // The check handlers are already attached, so setting Checked here also updates
                // enable states.
                checkButtonWGS84.Checked = tag.bWGS84Controled;
                checkButtonPlane.Checked = tag.bLocalControled_Plane;
                checkButtonHeight.Checked = tag.bLocalControled_Height;


                double dData1 = tag.dWGS84SpaPos_X;
                double dData2 = tag.dWGS84SpaPos_Y;
                double dData3 = tag.dWGS84SpaPos_Z;

                // With neither local flag set, the local fields are derived instead of read:
                // datumCoord X/Y/Z is turned into latitude/longitude/altitude, then projected to
                // north/east/height by the project coordinate system.
                if (!tag.bLocalControled_Plane && !tag.bLocalControled_Height)
                {
                    BLHCoord tagBLH = CommonFunction.WGS84_XYZtoBLH(
                        new XYZCoord
                        {
                            dX = tag.datumCoord.dX,
                            dY = tag.datumCoord.dY,
                            dZ = tag.datumCoord.dZ
                        });

                    xyhCoord xyh = ProjectCoordSystem.getInstance().
                        BLHtoxyh(tagBLH.dLatitude, tagBLH.dLongitude, tagBLH.dAltitude);

                    editTextNorth.setValue(xyh.dx);
                    editTextEath.setValue(xyh.dy);
                    editTextHeight.setValue(xyh.dh);
                }
                else
                {
                    editTextNorth.setValue(tag.dLocalPos_N);
                    editTextEath.setValue(tag.dLocalPos_E);
                    editTextHeight.setValue(tag.dLocalPos_h);
                }

                // Only the trio currently visible is filled; the hidden one keeps its old values
                // until a type switch converts the visible values into it.
                if (dropDownListCoordType.SelectedIndex == 0)
                {
                    BLHCoord tagCoord = CommonFunction.WGS84_XYZtoBLH(
                        new XYZCoord { dX = dData1, dY = dData2, dZ = dData3 });
                    angleEditTextB.setAngleValue(tagCoord.dLatitude);
                    angleEditTextL.setAngleValue(tagCoord.dLongitude);
                    editTextH.setValue(tagCoord.dAltitude);


                }
                else
                {
                    editTextX.setValue(dData1);
                    editTextY.setValue(dData2);
                    editTextZ.setValue(dData3);
                }
            }
        }


        /// <summary>
        /// Converts in the direction of the new selection: index 0 reads X/Y/Z and writes B/L/H,
        /// any other index reads B/L/H and writes X/Y/Z. Example: switching from X/Y/Z to index 0
        /// converts the three X/Y/Z fields to latitude, longitude and altitude, shows those and
        /// hides X/Y/Z.
        /// </summary>
        void dropDownListCoordType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (dropDownListCoordType.SelectedIndex == 0)
            {
                BLHCoord tagCoord = CommonFunction.WGS84_XYZtoBLH(
                     new XYZCoord
                     {
                         dX = editTextX.getDoubleValue(),
                         dY = editTextY.getDoubleValue(),
                         dZ = editTextZ.getDoubleValue()
                     });
                angleEditTextB.setAngleValue(tagCoord.dLatitude);
                angleEditTextL.setAngleValue(tagCoord.dLongitude);
                editTextH.setValue(tagCoord.dAltitude);

                angleEditTextB.Visible = true;
                angleEditTextL.Visible = true;
                editTextH.Visible = true;

                editTextX.Visible = false;
                editTextY.Visible = false;
                editTextZ.Visible = false;
            }
            else
            {
                XYZCoord tagCoord = CommonFunction.WGS84_BLHtoXYZ(
                    new BLHCoord
                       {
                           dLatitude = angleEditTextB.getAngleValue(),
                           dLongitude = angleEditTextL.getAngleValue(),
                           dAltitude = editTextH.getDoubleValue()
                       });

                editTextX.setValue(tagCoord.dX);
                editTextY.setValue(tagCoord.dY);
                editTextZ.setValue(tagCoord.dZ);

                angleEditTextB.Visible = false;
                angleEditTextL.Visible = false;
                editTextH.Visible = false;

                editTextX.Visible = true;
                editTextY.Visible = true;
                editTextZ.Visible = true;
            }
            // Visibility of six fields changed, so the left panel is refreshed.
            panelLeft.updateControl();
        }
        #endregion

        #region 控件响应函数
        /// <summary>
        /// Walks all records by index and writes to each whose name equals the selected point name;
        /// matching is by string Equals, so case must agree.
        /// </summary>
        void ButtonOK_Click(object sender, EventArgs e)
        {
            String strPointName = dropDownPointName.getTextValue();
            for (int i = 0; i < ObserveDataFileManage.getInstance().size(); ++i)
            {
                tagObserveData tagItem = ObserveDataFileManage.getInstance().get(i);
                if (tagItem != null && tagItem.strPointName.Equals(strPointName))
                {
                    // WGS84
                    tagItem.bWGS84Controled = checkButtonWGS84.Checked;
                    // Stored WGS84 values are always X/Y/Z, so the angle trio is converted back
                    // before saving when it is the one shown.
                    if (dropDownListCoordType.SelectedIndex == 0)
                    {
                        XYZCoord tagCoord = CommonFunction.WGS84_BLHtoXYZ(new BLHCoord
                        {
                            dLatitude = angleEditTextB.getAngleValue(),
                            dLongitude = angleEditTextL.getAngleValue(),
                            dAltitude = editTextH.getDoubleValue()
                        });

                        tagItem.dWGS84SpaPos_X = tagCoord.dX;
                        tagItem.dWGS84SpaPos_Y = tagCoord.dY;
                        tagItem.dWGS84SpaPos_Z = tagCoord.dZ;
                    }
                    else
                    {
                        tagItem.dWGS84SpaPos_X = editTextX.getDoubleValue();
                        tagItem.dWGS84SpaPos_Y = editTextY.getDoubleValue();
                        tagItem.dWGS84SpaPos_Z = editTextZ.getDoubleValue();
                    }

                    //Local
                    tagItem.bLocalControled_Plane = checkButtonPlane.Checked;
                    tagItem.bLocalControled_Height = checkButtonHeight.Checked;

                    // Local values are saved from the fields whatever the two local flags are, so
                    // values derived from datumCoord at load time are stored as well.
                    tagItem.dLocalPos_N = editTextNorth.getDoubleValue();
                    tagItem.dLocalPos_E = editTextEath.getDoubleValue();
                    tagItem.dLocalPos_h = editTextHeight.getDoubleValue();
                }
            }

            // The listener is told only after every matching record has been written.
            if (mControlFormListener != null)
            { mControlFormListener.OnCilckCallBack(this, eMainMenuType.BUTTON_OK); }
        }

        /// <summary>
        /// Closes without touching any record; edits in the fields are dropped.
        /// </summary>
        void ButtonCancle_Click(object sender, EventArgs e)
        {
            if (mControlFormListener != null)
            { mControlFormListener.OnCilckCallBack(this, eMainMenuType.BUTTON_CLOSE); }
        }
        #endregion

    }
}
