/*
 * Every change takes the same path: the library in ControlPointManage is changed first, and then
 * updateDataList rebuilds the rows from it. updateDataList runs when the panel refreshes its
 * values, after setResidualLimit, and after each accepted add, edit or delete. Because rows are
 * always rebuilt in library order, a row position or selected index is used directly as a library
 * index by edit and delete. The two residual limits are the only other state, and they decide
 * which residual cells turn red. Toolbar actions other than edit and delete leave this panel and
 * go to the listener.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using geo.basic.widget;
using geo.basic.Interface;
using Norrarix.Common;

namespace VelvaLin
{
    /// <summary>
    /// Control point list tab of FormPanelTransformParameter. Row i shows library index i of the
    /// ControlPointManage that the page shares with the map tab. The toolbar hands add, import,
    /// export, options and calculate to the control-form listener; edit and delete act on the
    /// library here. LanguageManage.initLanguage builds it with null only to register its strings,
    /// so the constructor leaves the manager alone and the rows are filled when the panel is shown.
    /// </summary>
    public class FormPanelTransformParameterDataList : GeoFormPanel, IControlMenuButtonListener
    {
        /// <summary>
        /// Shared with the map tab and never replaced after construction, so every row refresh
        /// reads the current library.
        /// </summary>
        private ControlPointManage mControlPointManage = null;
        /// <summary>
        /// Both limits start at 0, so until setResidualLimit is called any used residual other than
        /// 0 shows red; for example, 0.001 is greater than 0.
        /// </summary>
        private double mdResidualLimitH = 0;
        private double mdResidualLimitV = 0;
        private System.ComponentModel.IContainer components = null;
        private GeoImgTitileLabel titileLabel;
        private GeoCustomListView listViewDataList;

        public FormPanelTransformParameterDataList(ControlPointManage pointManage)
        {
            // Runs first so the title label and list exist before the buttons, columns and
            // handlers below are attached to them.
            InitializeComponent();
            mControlPointManage = pointManage;

            titileLabel.Text = getString("string_menu_control_point_list");
            titileLabel.addButton(new GeoImageButton(eMainMenuType.FUNCTION_TYPE_DATA_ADD, this));
            titileLabel.addButton(new GeoImageButton(eMainMenuType.FUNCTION_TYPE_DATA_IMPORT, this));
            titileLabel.addButton(new GeoImageButton(eMainMenuType.FUNCTION_TYPE_DATA_EXPORT, this));
            titileLabel.addButton(new GeoImageButton(eMainMenuType.FUNCTION_TYPE_CONFIG_SETTING, this));
            titileLabel.addButton(new GeoImageButton(eMainMenuType.FUNCTION_TYPE_CALCULATE, this));

            listViewDataList.Columns.Clear();
            listViewDataList.Multiselect = true;
            // The list reports its menu actions back to this panel, which is why edit and delete
            // arrive in OnCilckCallBack.
            listViewDataList.setControlFormListener(this);
            listViewDataList.setFixColumnCount(2);
            listViewDataList.RowHeight = 32;
            // This column has zero width and only holds the library index of the row.
            listViewDataList.Columns.Add(" ", 0, HorizontalAlignment.Center);
            // The eleven visible columns plus the hidden index column make 12 in total, which
            // updateDataList relies on when it fills sub-items 1 to 11.
            listViewDataList.Columns.Add(getString("string_point_name"), 100, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString("string_north"), 130, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString("string_east"), 130, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString("string_height"), 85, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString("string_latitude"), 160, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString("string_longitude"), 160, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString("string_altitude"), 85, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString("string_residual_plane"), 90, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString("string_residual_height"), 90, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString("string_use_plane"), 80, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString("string_use_height"), 80, HorizontalAlignment.Center);

            // The list's delete event goes through the same confirmation and removal as the menu's
            // delete entry.
            listViewDataList.DeleteClick += new MouseEventHandler(listViewDataList_DeleteClick);
            listViewDataList.MouseRightClick += listViewDataList_MouseRightClick;
            listViewDataList.initializeScrollBar();
        }

        public override eMainMenuType getFormType() { return eMainMenuType.MENU_TYPE_TRANSFORM_PARAMETER_DATA_LIST; }

        public override bool isZoomForm() { return true; }

        public override void initLanguageString()
        {
            LanguageManage.getString("string_point_name", "点名");
            LanguageManage.getString("string_residual_plane", "平面残差");
            LanguageManage.getString("string_residual_height", "高程残差");
            LanguageManage.getString("string_use_plane", "平面使用");
            LanguageManage.getString("string_use_height", "高程使用");
        }

        override protected bool updateControlValue()
        {
            // Always reports success, since the rows are rebuilt from the library with no input to
            // check.
            updateDataList();
            return true;
        }

        /// <summary>
        /// Rebuilds the rows in library order, reusing rows by position. Source B/L are shown as
        /// angles, or as plain north/east when the source is plane (type 1). A used residual above
        /// its limit is shown red, as in the report.
        /// </summary>
        public void updateDataList()
        {
            // A call from another thread is re-run on the list's UI thread through Invoke and then
            // returns. Any exception raised during that call is caught and discarded here.
            if (this.listViewDataList.InvokeRequired)
            {
                try
                {
                    this.listViewDataList.Invoke(new MethodInvoker(delegate
                    {
                        this.updateDataList();
                    }));
                }
                catch (Exception)
                {

                }
                return;
            }

            AngleFormatType angleFormat = ConfigSystem.getInstance().getAngleFormatType();
            // One buffer is reused for every row, and GetAt loads the entry for index i into it
            // before the row is written.
            ControlCoordinateLibraryData data = new ControlCoordinateLibraryData();
            int i = 0;
            for (; i < mControlPointManage.ControlCoordinateLibrary_GetSize(); i++)
            {
                mControlPointManage.ControlCoordinateLibrary_GetAt(i, data);
                ListViewItem item = null;
                // Rows are reused by position, and a new row is made only when the library has
                // more entries than the list. The new row gets sub-items 1 to 11, so with 12
                // columns SubItems holds 12 entries, and the writes from j = 1 to j = 11 below
                // never go out of range.
                if (i >= listViewDataList.Items.Count)
                {
                    item = new ListViewItem();
                    // Without this the list would draw every cell in the row's own style, and the
                    // red residual colour set below would not show.
                    item.UseItemStyleForSubItems = false;
                    item.ImageIndex = i;
                    item.Text = "";
                    for (int k = 1; k < listViewDataList.Columns.Count; k++)
                    {
                        item.SubItems.Add("");
                    }
                    listViewDataList.Items.Add(item);
                }
                else
                {
                    item = listViewDataList.Items[i];
                }

                // The hidden first column holds the library index as text; for example, row 3
                // holds "3".
                item.Text = string.Format("{0}", i);
                int j = 1;
                item.SubItems[j++].Text = data.strKnownName;
                item.SubItems[j++].Text = StringFunction.valueOf(data.dKnownx);
                item.SubItems[j++].Text = StringFunction.valueOf(data.dKnowny);
                item.SubItems[j++].Text = StringFunction.valueOf(data.dKnownh);
                // A source type of 1 shows B and L as plain numbers, because they hold north and
                // east. Any other type formats them with the angle format set in the system
                // configuration.
                item.SubItems[j++].Text = data.nSourceType == 1 ? StringFunction.valueOf(data.dSourceB) : angleFormat.toString(data.dSourceB);
                item.SubItems[j++].Text = data.nSourceType == 1 ? StringFunction.valueOf(data.dSourceL) : angleFormat.toString(data.dSourceL);
                item.SubItems[j++].Text = StringFunction.valueOf(data.dSourceH);
                // A cell turns red only when its point is used for the plane and the absolute
                // residual is strictly greater than the limit. With a limit of 0.02, a residual of
                // -0.03 is red, 0.02 stays black, and an unused point stays black whatever its
                // residual.
                item.SubItems[j].ForeColor = data.bUsePlane && Math.Abs(data.dResidualPlane) > mdResidualLimitH ? Color.Red : Color.Black;
                item.SubItems[j++].Text = StringFunction.valueOf(data.dResidualPlane);
                item.SubItems[j].ForeColor = data.bUseHeight && Math.Abs(data.dResidualHeight) > mdResidualLimitV ? Color.Red : Color.Black;
                item.SubItems[j++].Text = StringFunction.valueOf(data.dResidualHeight);
                item.SubItems[j++].Text = data.bUsePlane ? getString("string_yes") : getString("string_no");
                item.SubItems[j++].Text = data.bUseHeight ? getString("string_yes") : getString("string_no");
            }

            // Removes rows left over when the library shrank. Removing at the same i lets later
            // rows move down; with 5 rows and 3 entries, RemoveAt(3) runs twice.
            while (i < listViewDataList.Items.Count)
            {
                listViewDataList.Items.RemoveAt(i);
            }
            listViewDataList.updateDeviceList();
        }

        /// <summary>
        /// Plane and height residual limits that mark a point as out of tolerance.
        /// </summary>
        public void setResidualLimit(double dLimitH, double dLimitV)
        {
            // The new limits take effect at once because the rows are redrawn with the new colours
            // straight after.
            mdResidualLimitH = dLimitH;
            mdResidualLimitV = dLimitV;
            updateDataList();
        }

        /// <summary>
        /// Toolbar functions go to the control-form listener (the page); edit and delete come
        /// from the list's double-click, right-click menu and Delete key.
        /// </summary>
        public void OnCilckCallBack(object sender, eMainMenuType nMenuType)
        {
            // Any menu type not listed here is ignored.
            switch (nMenuType)
            {
                case eMainMenuType.FUNCTION_TYPE_DATA_ADD:
                case eMainMenuType.FUNCTION_TYPE_DATA_IMPORT:
                case eMainMenuType.FUNCTION_TYPE_DATA_EXPORT:
                case eMainMenuType.FUNCTION_TYPE_CONFIG_SETTING:
                case eMainMenuType.FUNCTION_TYPE_CALCULATE:
                    // Without a listener the five toolbar actions do nothing.
                    if (mControlFormListener != null)
                    {
                        mControlFormListener.OnCilckCallBack(this, nMenuType);
                    }
                    break;
                case eMainMenuType.BUTTON_EDIT:
                    onButtonEdit();
                    break;
                case eMainMenuType.BUTTON_DELETE:
                    onButtonDelete();
                    break;
            }
        }

        private void listViewDataList_MouseRightClick(object sender, MouseEventArgs e)
        {
            // With nothing selected, no menu appears.
            if (listViewDataList.SelectedItemsIndex.Count <= 0)
            {
                return;
            }
            GeoDropDownMenuList dropDownMenuList = new GeoDropDownMenuList(this);
            // Edit is offered only for a single selection, because onButtonEdit works on
            // SelectedIndex alone.
            if (listViewDataList.SelectedItemsIndex.Count == 1)
            {
                dropDownMenuList.addMenu(eMainMenuType.BUTTON_EDIT);
            }
            dropDownMenuList.addMenu(eMainMenuType.BUTTON_DELETE);
            // The click point is in the list's own coordinates and is turned into screen
            // coordinates for the menu's location.
            dropDownMenuList.Location = ((Control)sender).PointToScreen(new System.Drawing.Point(e.X, e.Y));
            dropDownMenuList.Show();
        }

        private void listViewDataList_DeleteClick(object sender, MouseEventArgs e)
        {
            onButtonDelete();
        }

        /// <summary>
        /// The new pair is appended to the library only when the dialog returns OK.
        /// </summary>
        public void onButtonAdd()
        {
            // Cancelling the dialog leaves both the library and the rows unchanged.
            FormPanelTransformParameterItem form = new FormPanelTransformParameterItem();
            GeoSemiDialogForm dlg = new GeoSemiDialogForm(form);
            if (DialogResult.OK == dlg.ShowDialog())
            {
                mControlPointManage.ControlCoordinateLibrary_Add(form.getValue());
                updateDataList();
            }
        }

        private void onButtonEdit()
        {
            int index = listViewDataList.SelectedIndex;
            // With no row selected, or a stale index, the user gets a notice; AbortRetryIgnore
            // shows only the OK button.
            if (index < 0 || index >= listViewDataList.Items.Count)
            {
                GeoMessageBox.Show(getString("string_prompt_select_item"), MessageBoxButtons.AbortRetryIgnore);
                return;
            }

            ControlCoordinateLibraryData data = new ControlCoordinateLibraryData();
            // The row index can be used as the library index because updateDataList writes rows in
            // library order.
            mControlPointManage.ControlCoordinateLibrary_GetAt(index, data);
            FormPanelTransformParameterItem form = new FormPanelTransformParameterItem();
            form.setValue(data);
            GeoSemiDialogForm dlg = new GeoSemiDialogForm(form);
            if (DialogResult.OK == dlg.ShowDialog())
            {
                // Replaces the entry in place, so the point keeps its position and its row.
                mControlPointManage.ControlCoordinateLibrary_SetAt(index, form.getValue());
                updateDataList();
            }
        }

        /// <summary>
        /// Selected rows are removed from the library from the highest index down, so the indexes
        /// still to remove keep their meaning.
        /// </summary>
        private void onButtonDelete()
        {
            // Removes nothing unless the confirmation returns OK.
            if (DialogResult.OK == GeoMessageBox.Show(getString("string_prompt_select_delete")))
            {
                // Copies the selection so it can be sorted here and still be read after the list's
                // own selection is cleared.
                List<int> ls = new List<int>(listViewDataList.SelectedItemsIndex);
                // Sorting ascending and then walking backwards removes the highest index first.
                // Selected rows {4, 1, 2} become [1, 2, 4] and are removed as 4, 2, 1; removing 1
                // first would have shifted 4 to position 3.
                ls.Sort();
                for (int i = ls.Count - 1; i >= 0; i--)
                {
                    mControlPointManage.ControlCoordinateLibrary_RemoveAt(ls[i]);
                }
                // The old indexes no longer match the shrunken library, so they are dropped before
                // the rows are rebuilt.
                listViewDataList.SelectedItemsIndex.Clear();
                updateDataList();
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
        /// The title bar is 40 high at the top and stretches sideways. The list starts at y = 60,
        /// fills the remaining 580 and stretches with the panel on all sides.
        /// </summary>
        private void InitializeComponent()
        {
            this.titileLabel = new GeoImgTitileLabel();
            this.listViewDataList = new GeoCustomListView();
            this.SuspendLayout();
            // 
            // titileLabel
            // 
            this.titileLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.titileLabel.BackColor = System.Drawing.Color.White;
            this.titileLabel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.titileLabel.Location = new System.Drawing.Point(0, 10);
            this.titileLabel.Name = "titileLabel";
            this.titileLabel.Size = new System.Drawing.Size(1000, 40);
            this.titileLabel.TabIndex = 0;
            // 
            // listViewDataList
            // 
            this.listViewDataList.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                                            | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.listViewDataList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.listViewDataList.Cursor = System.Windows.Forms.Cursors.Default;
            this.listViewDataList.Location = new System.Drawing.Point(0, 60);
            this.listViewDataList.Name = "listViewDataList";
            this.listViewDataList.RowHeight = 32;
            this.listViewDataList.SelectedIndex = -1;
            this.listViewDataList.Size = new System.Drawing.Size(1000, 580);
            this.listViewDataList.StateImageList = null;
            this.listViewDataList.TabIndex = 1;
            // 
            // FormPanelTransformParameterDataList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.ControlBox = false;
            this.Controls.Add(this.listViewDataList);
            this.Controls.Add(this.titileLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "FormPanelTransformParameterDataList";
            this.Text = "FormPanelTransformParameterDataList";
            this.ResumeLayout(false);
        }
    }
}
