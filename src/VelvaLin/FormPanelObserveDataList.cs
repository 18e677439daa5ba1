/*
 * Lists the observation stations held by the ObserveDataFileManage singleton, one row per station,
 * and keeps the rows in step with that manager. Rows are rewritten in place whenever the
 * observe-data-list update event fires or the base form calls updateControlValue. The update
 * subscription and the list's right-click and delete events are attached when the panel becomes
 * visible and detached when it is hidden or closed. Each row carries the station's key id, so
 * selections map back to stations by key rather than by row position. Menu choices arrive in
 * OnCilckCallBack, which changes the manager, saves its config and raises the update events, and
 * that event brings control back to updateDataList.
 */
using geo.basic.Interface;
using geo.basic.widget;
using Norrarix.Common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VelvaLin
{
    /// <summary>
    /// Observation data tab of FormPanelSolutionData: one row per station of
    /// ObserveDataFileManage, refreshed by the observation events, with edit, delete and
    /// known-point actions on the selected rows.
    /// </summary>
    public class FormPanelObserveDataList : GeoFormPanel, IControlMenuButtonListener
    {
        /// <summary>
        /// True while the update handler and the two list events are attached; the visibility and
        /// close handlers check and flip it, so each subscription is added at most once and removed
        /// at most once.
        /// </summary>
        private bool bEventHandlerLoad = false;
        private System.ComponentModel.IContainer components = null;
        private GeoCustomListView listViewDataList;

        public FormPanelObserveDataList()
        {
            InitializeComponent();

            // Clearing first makes Columns.Count exactly the 14 columns added below, which
            // updateDataList relies on when it sizes new rows.
            listViewDataList.Columns.Clear();
            // With several rows selected only delete is offered, because edit and known point act
            // on the first selected row alone.
            listViewDataList.Multiselect = true;
            listViewDataList.setFixColumnCount(2);
            listViewDataList.RowHeight = 32;
            // Width 0 hides this column; it carries the station key id, and the sub-items below
            // are written in this column order.
            listViewDataList.Columns.Add(" ", 0, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString("string_station_point_name"), 100, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString("string_file_name"), 140, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString("string_data_type"), 80, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString("string_start_time"), 160, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString("string_end_time"), 160, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString("string_record_time"), 100, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString("edit_text_antenna_height"), 80, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString("edit_text_antenna_measure_type"), 100, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString("edit_text_antenna_name"), 160, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString("string_X"), 120, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString("string_Y"), 120, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString("string_Z"), 120, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString("string_menu_known_control_point"), 80, HorizontalAlignment.Center);

            listViewDataList.initializeScrollBar();
            // Registers this panel, through its OnCilckCallBack, as the list's control listener.
            listViewDataList.setControlFormListener(this);
        }

        public override eMainMenuType getFormType() { return eMainMenuType.MENU_TYPE_OBSERVE_DATA_LIST; }

        public override bool isZoomForm() { return true; }

        /// <summary>
        /// Only the first six header keys are given fallback texts here; the return values are
        /// discarded.
        /// </summary>
        public override void initLanguageString()
        {
            LanguageManage.getString("string_station_point_name", "点名");
            LanguageManage.getString("string_file_name", "文件名");
            LanguageManage.getString("string_data_type", "数据类型");
            LanguageManage.getString("string_start_time", "开始时间");
            LanguageManage.getString("string_end_time", "结束时间");
            LanguageManage.getString("string_record_time", "记录时长");
        }

        /// <summary>
        /// Rebuilds the rows on every control refresh and always reports success.
        /// </summary>
        override protected bool updateControlValue()
        {
            updateDataList();
            return true;
        }

        private void FormPanel_VisibleChanged(object sender, EventArgs e)
        {
            // Attached once while shown, as the baseline list does.
            if (this.Visible && !bEventHandlerLoad)
            {
                bEventHandlerLoad = true;
                FormUINotify.getInstance().GetObserveDataListUpdateHandler += updateDataList;
                listViewDataList.MouseRightClick += listViewDataList_MouseRightClick;
                listViewDataList.DeleteClick += listViewDataList_DeleteClick;
            }
            else if (!this.Visible && bEventHandlerLoad)
            {
                // Hiding goes through the close handler, so detaching is done in one place; the
                // null arguments are never read there.
                FormPanel_FormClosed(this, null);
            }
        }

        /// <summary>
        /// Runs on both close and hide; once the flag is cleared, a second call does nothing.
        /// </summary>
        private void FormPanel_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (bEventHandlerLoad)
            {
                bEventHandlerLoad = false;
                FormUINotify.getInstance().GetObserveDataListUpdateHandler -= updateDataList;
                listViewDataList.MouseRightClick -= listViewDataList_MouseRightClick;
                listViewDataList.DeleteClick -= listViewDataList_DeleteClick;
            }
        }

        /// <summary>
        /// Rows are reused by position: with 5 rows and 3 stations, rows 0 to 2 are rewritten, the
        /// loop ends at i = 3 and the removal loop deletes two rows; with 5 rows and 7 stations,
        /// rows 0 to 4 are rewritten and rows 5 and 6 are added.
        /// </summary>
        public void updateDataList()
        {
            // Loads report from their own threads; the rows are rebuilt on the list's thread.
            if (listViewDataList.InvokeRequired)
            {
                try
                {
                    // Re-enters on the list's thread and then returns, so the calling thread never
                    // touches the rows; an exception from Invoke is swallowed and that refresh is
                    // dropped.
                    listViewDataList.Invoke(new MethodInvoker(delegate { updateDataList(); }));
                }
                catch (Exception) { }
                return;
            }

            ObserveDataFileManage manage = ObserveDataFileManage.getInstance();
            int i = 0;
            for (; i < manage.size(); i++)
            {
                tagObserveData item = manage.get(i);
                ListViewItem listItem = null;
                if (i >= listViewDataList.Items.Count)
                {
                    listItem = new ListViewItem();
                    // Lets each sub-item carry its own style instead of the row's.
                    listItem.UseItemStyleForSubItems = false;
                    listItem.ImageIndex = i;
                    // Adds 13 empty sub-items to the item's own text cell, 14 in all, so the
                    // sub-item indexes 1 to 13 written below exist before they are assigned.
                    for (int k = 1; k < listViewDataList.Columns.Count; k++)
                    {
                        listItem.SubItems.Add("");
                    }
                    listViewDataList.Items.Add(listItem);
                }
                else
                {
                    listItem = listViewDataList.Items[i];
                }
                // The hidden first column holds the key id; getSelectItem and delete parse it back
                // with CommonFunction.parseInt.
                listItem.Text = String.Format("{0}", item.keyId);
                int column = 1;
                listItem.SubItems[column++].Text = item.strPointName;
                listItem.SubItems[column++].Text = item.getFileName();
                // A station still loading shows its progress in place of its type.
                listItem.SubItems[column++].Text = item.isDataLoading() ? string.Format("{0}{1}%", getString("string_read_loading"), item.getProgressPos()) : item.getDataType();
                listItem.SubItems[column++].Text = TimeFunction.formatDateTime(item.startDateTime);
                listItem.SubItems[column++].Text = TimeFunction.formatDateTime(item.endDateTime);
                // Record time is the interval from the start time to the end time, formatted as a
                // time string.
                listItem.SubItems[column++].Text = TimeFunction.getTimeString(TimeFunction.getTimeInterval(item.startDateTime, item.endDateTime));
                listItem.SubItems[column++].Text = StringFunction.valueOf(item.AntennaParameter.getAntennaHeight());
                listItem.SubItems[column++].Text = item.AntennaParameter.getTypeTitle();
                listItem.SubItems[column++].Text = item.AntennaParameter.getAntennaInfo().StrType;
                listItem.SubItems[column++].Text = StringFunction.valueOf(item.datumCoord.dX);
                listItem.SubItems[column++].Text = StringFunction.valueOf(item.datumCoord.dY);
                listItem.SubItems[column++].Text = StringFunction.valueOf(item.datumCoord.dZ);
                // A station counts as known if any one of the WGS84, local plane or local height
                // flags is set.
                listItem.SubItems[column++].Text = (item.bWGS84Controled || item.bLocalControled_Plane || item.bLocalControled_Height) ? getString("string_yes") : getString("string_no");
            }
            // i stays fixed because each RemoveAt shifts the following rows down into position i.
            while (i < listViewDataList.Items.Count)
            {
                listViewDataList.Items.RemoveAt(i);
            }
            listViewDataList.updateDeviceList();
        }

        /// <summary>
        /// The station of the first selected row, or null.
        /// </summary>
        private tagObserveData getSelectItem()
        {
            // SelectedIndex is -1 when nothing is selected, which the range check turns into null.
            int index = listViewDataList.SelectedIndex;
            if (index < 0 || index >= listViewDataList.Items.Count)
            {
                return null;
            }
            return ObserveDataFileManage.getInstance().getForKeyId(CommonFunction.parseInt(listViewDataList.Items[index].Text));
        }

        /// <summary>
        /// The menu appears only for the right button with at least one row selected; its choices
        /// are delivered to OnCilckCallBack through the listener passed to GeoDropDownMenuList.
        /// </summary>
        private void listViewDataList_MouseRightClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right || listViewDataList.SelectedItemsIndex.Count <= 0)
            {
                return;
            }
            GeoDropDownMenuList dropMenuList = new GeoDropDownMenuList(this);
            if (listViewDataList.SelectedItemsIndex.Count == 1)
            {
                dropMenuList.addMenu(eMainMenuType.BUTTON_OBSERVE_EDIT);
                dropMenuList.addMenu(eMainMenuType.BUTTON_SET_CONTROL_POINT);
            }
            dropMenuList.addMenu(eMainMenuType.BUTTON_DELETE);
            // The click point is relative to the list, so it is converted to screen coordinates
            // for the menu.
            dropMenuList.Location = ((Control)sender).PointToScreen(new Point(e.X, e.Y));
            dropMenuList.Show();
        }

        private void listViewDataList_DeleteClick(object sender, MouseEventArgs e)
        {
            // Uses the same path as the menu's delete, so the confirmation prompt still applies.
            OnCilckCallBack(this, eMainMenuType.BUTTON_DELETE);
        }

        /// <summary>
        /// Menu types other than these four cases fall through the switch and do nothing.
        /// </summary>
        public void OnCilckCallBack(object sender, eMainMenuType nMenuType)
        {
            ObserveDataFileManage manage = ObserveDataFileManage.getInstance();
            switch (nMenuType)
            {
                case eMainMenuType.BUTTON_EDIT:
                case eMainMenuType.BUTTON_OBSERVE_EDIT:
                    {
                        tagObserveData item = getSelectItem();
                        // A station whose data is still loading cannot be edited.
                        if (item == null || item.isDataLoading())
                        {
                            return;
                        }
                        FormPanelEditDataItem panelView = new FormPanelEditDataItem();
                        panelView.setPointName(item.strPointName);
                        panelView.setDataType(item.dataType);
                        panelView.setAntennaParameter(item.AntennaParameter);
                        panelView.setDatumCoord(item.datumCoord, item.recordCoord, item.signgleCoord);
                        // The edit dialog is modal; only OK applies the edited values.
                        if (DialogResult.OK == new GeoSemiDialogForm(panelView).ShowDialog())
                        {
                            // As the map's station edit does, through the manager by index.
                            int nItem = manage.indexOf(item);
                            manage.setPointName(nItem, panelView.getPointName());
                            manage.setDataType(nItem, panelView.getDataType());
                            manage.setAntennaParameter(nItem, panelView.getAntennaParameter());
                            // The datum coordinate is assigned on the station object itself, while
                            // name, type and antenna go through the manager by index.
                            item.datumCoord = panelView.getDatumCoord();
                            // Both the station config and the baseline manager's config are saved,
                            // and both list events are raised, so the baseline list refreshes
                            // along with this one.
                            manage.saveConfig();
                            manage.getBaseLineManage().saveConfig();
                            FormUINotify.getInstance().eventGetObserveDataListUpdate();
                            FormUINotify.getInstance().eventGetBaseLineListUpdate();
                        }
                    }
                    break;
                case eMainMenuType.BUTTON_SET_CONTROL_POINT:
                    {
                        tagObserveData item = getSelectItem();
                        if (item == null)
                        {
                            return;
                        }
                        // Only the point name is passed in; after OK this panel just saves and
                        // refreshes, and the known column is recomputed from the station's control
                        // flags.
                        FormPanelMarkControlPoint panelView = new FormPanelMarkControlPoint(false);
                        panelView.setPointName(item.strPointName);
                        if (DialogResult.OK == new GeoSemiDialogForm(panelView).ShowDialog())
                        {
                            manage.saveConfig();
                            FormUINotify.getInstance().eventGetObserveDataListUpdate();
                        }
                    }
                    break;
                case eMainMenuType.BUTTON_DELETE:
                    {
                        // Stops when nothing is selected or when the confirmation does not return
                        // OK.
                        if (listViewDataList.SelectedItemsIndex.Count <= 0 ||
                            DialogResult.OK != GeoMessageBox.Show(getString("string_prompt_select_delete")))
                        {
                            return;
                        }
                        // Key ids are collected before anything is removed because removal shifts
                        // manager indexes: with rows 1 and 3 selected, removing index 1 first
                        // would move the station at 3 to 2, whereas lookup by key still finds it.
                        List<int> keyIds = new List<int>();
                        foreach (int index in listViewDataList.SelectedItemsIndex)
                        {
                            keyIds.Add(CommonFunction.parseInt(listViewDataList.Items[index].Text));
                        }
                        // The selection is cleared before the stations are removed and the rows
                        // shrink.
                        listViewDataList.SelectedIndex = -1;
                        foreach (int keyId in keyIds)
                        {
                            manage.RemoveAt(manage.indexOf(manage.getForKeyId(keyId)));
                        }
                        // One save and one refresh cover all the removed stations.
                        manage.saveConfig();
                        FormUINotify.getInstance().eventGetObserveDataListUpdate();
                    }
                    break;
            }
        }

        /// <summary>
        /// Disposes the components container only when disposing, then defers to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; it also hooks FormClosed and VisibleChanged, which drive the attaching
        /// and detaching of the events.
        /// </summary>
        private void InitializeComponent()
        {
            this.listViewDataList = new GeoCustomListView();
            this.SuspendLayout();
            // 
            // listViewDataList
            // 
            this.listViewDataList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewDataList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.listViewDataList.Cursor = System.Windows.Forms.Cursors.Default;
            this.listViewDataList.ForeColor = System.Drawing.Color.White;
            this.listViewDataList.Location = new System.Drawing.Point(0, 0);
            this.listViewDataList.Name = "listViewDataList";
            this.listViewDataList.RowHeight = 32;
            this.listViewDataList.SelectedIndex = -1;
            this.listViewDataList.Size = new System.Drawing.Size(1200, 640);
            this.listViewDataList.StateImageList = null;
            this.listViewDataList.TabIndex = 1;
            // 
            // FormPanelObserveDataList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1200, 640);
            this.ControlBox = false;
            this.Controls.Add(this.listViewDataList);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "FormPanelObserveDataList";
            this.Text = "FormPanelObserveDataList";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormPanel_FormClosed);
            this.VisibleChanged += new System.EventHandler(this.FormPanel_VisibleChanged);
            this.ResumeLayout(false);
        }
    }
}
