/*
 * Shows GNSS closed rings from the shared base line manager in an upper list. When a ring is
 * selected, its base lines appear in a lower list that takes the bottom half of the panel.
 * Notification handlers for list and item updates are attached only while the panel is visible.
 * Each refresh runs on the UI thread, rewrites existing rows in place, adds rows as needed and
 * removes leftover rows. Each lower-list row stores its base line key id in its item text, and the
 * right-click menu and every menu action parse that id to find the BaseLineItem they act on.
 */
using Norrarix.Common;
using geo.basic;
using geo.basic.Interface;
using geo.basic.widget;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VelvaLin
{
    /// <summary>
    /// Panel form that also receives menu button clicks through IControlMenuButtonListener, both
    /// from the drop-down menu it creates and from the lower list it registers with.
    /// </summary>
    public class FormPanelColsedRingList : GeoFormPanel, IControlMenuButtonListener
    {
        /// <summary>
        /// True while the FormUINotify handlers and the right-click handler are attached, so
        /// VisibleChanged and FormClosed add and remove them exactly once; without it repeated show
        /// events would stack duplicate subscriptions and each update would run several times.
        /// </summary>
        bool bEventHandlerLoad = false;
        /// <summary>
        /// Never assigned in InitializeComponent, so it stays null and Dispose skips it, leaving
        /// only the base class disposal.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Upper list; row i shows element i of getClosedRingList, and its SelectedIndex is used
        /// directly as an index into that list.
        /// </summary>
        GeoCustomListView listViewClosedRingList;
        /// <summary>
        /// Lower list; each row's Text holds the base line key id, which the menu handlers parse
        /// back with CommonFunction.parseInt to fetch the BaseLineItem.
        /// </summary>
        GeoCustomListView listViewDataList;

        /// <summary>
        /// Columns must be defined after InitializeComponent has created both list views, and their
        /// counts must match the sub-items the refresh methods create.
        /// </summary>
        public FormPanelColsedRingList()
        {
            InitializeComponent();

            listViewClosedRingList.Columns.Clear();
            listViewClosedRingList.Multiselect = false;
            listViewClosedRingList.setFixColumnCount(2);
            listViewClosedRingList.RowHeight = 32;
            // Zero-width first column holds item.Text (the row number) out of sight; the twelve
            // columns here match Text plus the eleven sub-items added in updateClosedRingList.
            listViewClosedRingList.Columns.Add(" ", 0, HorizontalAlignment.Center);
            listViewClosedRingList.Columns.Add(getString("string_colsed_ring_name"), 150, HorizontalAlignment.Center);
            listViewClosedRingList.Columns.Add(getString("string_colsed_ring_type"), 100, HorizontalAlignment.Center);
            listViewClosedRingList.Columns.Add(getString("string_colsed_ring_quality"), 100, HorizontalAlignment.Center);
            listViewClosedRingList.Columns.Add(getString("string_colsed_ring_tatol_length"), 100, HorizontalAlignment.Center);
            listViewClosedRingList.Columns.Add(getString("string_closure_error_X"), 100, HorizontalAlignment.Center);
            listViewClosedRingList.Columns.Add(getString("string_closure_error_Y"), 100, HorizontalAlignment.Center);
            listViewClosedRingList.Columns.Add(getString("string_closure_error_Z"), 100, HorizontalAlignment.Center);
            listViewClosedRingList.Columns.Add(getString("string_closure_error"), 100, HorizontalAlignment.Center);
            listViewClosedRingList.Columns.Add(getString("string_relative_error"), 100, HorizontalAlignment.Center);
            listViewClosedRingList.Columns.Add(getString("string_component_tolerance"), 120, HorizontalAlignment.Center);
            listViewClosedRingList.Columns.Add(getString("string_closing_tolerance"), 120, HorizontalAlignment.Center);
            listViewClosedRingList.initializeScrollBar();
            // Selecting a ring drives both the split layout and the loading of that ring's base
            // lines; the handler is wired to the ring list despite its name.
            listViewClosedRingList.SelectedIndexChanged += listViewDataList_SelectedIndexChanged;

            listViewDataList.Columns.Clear();
            listViewDataList.Multiselect = false;
            listViewDataList.setFixColumnCount(3);
            listViewDataList.RowHeight = 32;
            // Zero-width first column holds the key id in item.Text; the fifteen columns match
            // Text plus the fourteen sub-items added in updateBaseLineList.
            listViewDataList.Columns.Add(" ", 0, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString("string_start_point"), 100, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString("string_end_point"), 100, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString("string_sync_time"), 120, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString("string_solution_state"), 100, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString("string_ratio"), 100, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString("string_rms"), 100, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString("string_base_line_DX"), 100, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString("string_base_line_DY"), 100, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString("string_base_line_DZ"), 100, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString("string_base_line_length"), 100, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString("string_relative_error"), 100, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString("string_azimuth"), 175, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString("string_horizontal_distance"), 120, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString("string_height_diff"), 100, HorizontalAlignment.Center);
            listViewDataList.initializeScrollBar();
            // Registers this panel as the lower list's listener, passing the object that
            // implements OnCilckCallBack.
            listViewDataList.setControlFormListener(this);
        }

        /// <summary>
        /// Subscribes on the first show and unsubscribes on hide, so update notifications are only
        /// processed while the panel can be seen.
        /// </summary>
        private void FormPanel_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible && bEventHandlerLoad == false)
            {
                bEventHandlerLoad = true;
                // Both handlers can be invoked from threads other than the UI thread, which is why
                // each target method checks InvokeRequired first.
                FormUINotify.getInstance().GetBaseLineListUpdateHandler += updateClosedRingList;
                FormUINotify.getInstance().GetBaseLineItemUpdateHandler += updateBaseLineItem;
                listViewDataList.MouseRightClick += listViewDataList_MouseRightClick;
            }
            else if (!Visible && bEventHandlerLoad == true)
            {
                bEventHandlerLoad = false;
                FormUINotify.getInstance().GetBaseLineListUpdateHandler -= updateClosedRingList;
                FormUINotify.getInstance().GetBaseLineItemUpdateHandler -= updateBaseLineItem;
                listViewDataList.MouseRightClick -= listViewDataList_MouseRightClick;
            }
        }
        /// <summary>
        /// Detaches handlers still attached at close, so the FormUINotify singleton does not keep
        /// this closed panel alive or call into its disposed controls.
        /// </summary>
        private void FormPanel_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (bEventHandlerLoad)
            {
                bEventHandlerLoad = false;
                FormUINotify.getInstance().GetBaseLineListUpdateHandler -= updateClosedRingList;
                FormUINotify.getInstance().GetBaseLineItemUpdateHandler -= updateBaseLineItem;
                listViewDataList.MouseRightClick -= listViewDataList_MouseRightClick;
            }
        }

        /// <summary>
        /// Rebuilds the ring rows from current data, then sets the ring selection to -1 so that no
        /// ring is selected after the refresh; always reports success.
        /// </summary>
        protected override bool updateControlValue()
        {
            updateClosedRingList();
            listViewClosedRingList.SelectedIndex = -1;
            return true;
        }
        /// <summary>
        /// Identifies this panel to the menu system as the closed ring list.
        /// </summary>
        public override eMainMenuType getFormType()
        {
            return eMainMenuType.MENU_TYPE_CLOSED_RING_LIST;
        }
        /// <summary>
        /// Returning true marks this panel as a zoom form for its host.
        /// </summary>
        public override bool isZoomForm()
        {
            return true;
        }

        /// <summary>
        /// Each call passes a resource key with its default display text; the return values are not
        /// used, so the calls only matter for their effect inside LanguageManage.
        /// </summary>
        public override void initLanguageString()
        {
            LanguageManage.getString("string_colsed_ring_name", "名称");
            LanguageManage.getString("string_colsed_ring_constitute", "组成");
            LanguageManage.getString("string_colsed_ring_type", "类型");
            LanguageManage.getString("string_colsed_ring_quality", "质量");
            LanguageManage.getString("string_colsed_ring_tatol_length", "环总长");
            LanguageManage.getString("string_observe_time", "观测时间");
            LanguageManage.getString("string_closure_error_X", "X闭合差(mm)");
            LanguageManage.getString("string_closure_error_Y", "Y闭合差(mm)");
            LanguageManage.getString("string_closure_error_Z", "Z闭合差(mm)");
            LanguageManage.getString("string_closure_error", "边长闭合差(mm)");
            LanguageManage.getString("string_component_tolerance", "分量限差(mm)");
            LanguageManage.getString("string_closing_tolerance", "闭合限差(mm)");
            LanguageManage.getString("string_colsed_ring_type_sync", "同步环");
            LanguageManage.getString("string_colsed_ring_type_async", "异步环");
            LanguageManage.getString("string_colsed_ring_length_error", "边长不满足要求");
            LanguageManage.getString("string_colsed_ring_average_length", "闭合环平均边长");
            LanguageManage.getString("string_colsed_ring_max_length", "闭合环最大边长");
            LanguageManage.getString("string_colsed_ring_min_length", "闭合环最小边长");
            LanguageManage.getString("string_colsed_ring_max_points", "闭合环最大节点数");
            LanguageManage.getString("string_closing_error", "限差");
            LanguageManage.getString("string_colsed_ring_sync_count", "同步闭合环总数");
            LanguageManage.getString("string_colsed_ring_async_count", "异步闭合环总数");
            LanguageManage.getString("string_colsed_ring_fail_count", "未通过");
            LanguageManage.getString("string_colsed_ring_sync", "同步闭合环");
            LanguageManage.getString("string_colsed_ring_async", "异步闭合环");
            LanguageManage.getString("string_adjustment_results_3d", "三维平差结果");
            LanguageManage.getString("string_adjustment_results_2d", "二维平差结果");
            LanguageManage.getString("string_adjustment_results_height", "高程平差");
            LanguageManage.getString("string_baseline_and_adjustment", "基线及其改正");
            LanguageManage.getString("string_correct_mm", "改正(mm)");
            LanguageManage.getString("string_adjustment_distance", "平差后距离");
            LanguageManage.getString("string_unit_rms", "单位权中误差");
            LanguageManage.getString("string_fitting_height", "拟合后高程");
            LanguageManage.getString("string_height_fitting", "正常高(拟合)");
            LanguageManage.getString("string_report_control_point_constraint", "控制点约束");
        }

        /// <summary>
        /// Splits the panel when a ring is selected and gives the whole height back to the ring
        /// list otherwise; it is also called on resize to redo the layout. Example: with Height 640
        /// the ring list gets 320, the base line list gets 310 placed at y 330, and so ends at 640
        /// with a 10-pixel gap.
        /// </summary>
        private void listViewDataList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listViewClosedRingList.SelectedIndex < 0)
            {
                listViewDataList.Visible = false;
                listViewClosedRingList.Height = this.Height;
                return;
            }
            // Heights must be set before the Location, because the lower list's y position is read
            // from the ring list's new height.
            listViewClosedRingList.Height = this.Height / 2;
            listViewDataList.Height = this.Height / 2 - 10;
            listViewDataList.Location = new Point(0, listViewClosedRingList.Height + 10);
            listViewDataList.Visible = true;
            // Fills the lower list only after it is placed and visible, using the just-selected
            // ring index.
            updateBaseLineList();
        }

        /// <summary>
        /// Rebuilds the ring rows on the UI thread. Called from another thread, it re-enters itself
        /// through a synchronous Invoke and returns; any exception from Invoke, such as a control
        /// whose handle is gone, is ignored and the refresh is skipped.
        /// </summary>
        public void updateClosedRingList()
        {
            if (listViewClosedRingList.InvokeRequired)
            {
                try
                {
                    listViewClosedRingList.Invoke(new MethodInvoker(() =>
                    {
                        updateClosedRingList();
                    }));
                }
                catch (Exception)
                {

                }
                return;
            }
            // Fetched fresh on every call, so row order always follows the manager's current list
            // order.
            List<ClosedRingItem> closedRingList = ObserveDataFileManage.getInstance().getBaseLineManage().getClosedRingList();
            // Graphics passed to setViewItemText for the name column.
            System.Drawing.Graphics g = CreateGraphics();
            int index = 0;
            for (; index < closedRingList.Count; index++)
            {
                ClosedRingItem closedRing = closedRingList[index];
                ListViewItem item = null;
                // Existing rows are reused; a new row gets eleven empty sub-items first so that
                // indices 1 to 11 exist before any are assigned. UseItemStyleForSubItems is false
                // so each cell can carry its own style.
                if (index >= listViewClosedRingList.Items.Count)
                {
                    item = new ListViewItem();
                    item.UseItemStyleForSubItems = false;
                    item.ImageIndex = index;
                    item.Text = "";
                    item.SubItems.Add("");
                    item.SubItems.Add("");
                    item.SubItems.Add("");
                    item.SubItems.Add("");
                    item.SubItems.Add("");
                    item.SubItems.Add("");
                    item.SubItems.Add("");
                    item.SubItems.Add("");
                    item.SubItems.Add("");
                    item.SubItems.Add("");
                    item.SubItems.Add("");
                    listViewClosedRingList.Items.Add(item);
                }
                else
                {
                    item = listViewClosedRingList.Items[index];
                }
                // Text is the row position, not a ring id, since rings are looked up by position.
                item.Text = string.Format("{0}", index);
                // itemIndex walks the columns in order: name 1, type 2, quality 3, total length 4,
                // X/Y/Z misclosures 5 to 7, length misclosure 8, relative error 9, component limit
                // 10, closing limit 11.
                int itemIndex = 1;
                listViewClosedRingList.setViewItemText(g, item, itemIndex++, closedRing.getName());
                item.SubItems[itemIndex++].Text = closedRing.isSyncRing() ? getString("string_colsed_ring_type_sync") : getString("string_colsed_ring_type_async");

                double totalLen = closedRing.getTatolLength();
                XYZCoord totalDXYZ = closedRing.getDXYZ();
                // Length misclosure is the vector magnitude; e.g. dX 0.003, dY 0.004, dZ 0 gives
                // 0.005, shown as 5 mm.
                double totalDMag = Math.Sqrt(totalDXYZ.dX * totalDXYZ.dX + totalDXYZ.dY * totalDXYZ.dY + totalDXYZ.dZ * totalDXYZ.dZ);
                double DWX_Limit = closedRing.getDWXLimit(); //分量闭合差
                double DWC_Limit = closedRing.getDWCLimit(); //闭合差
                // Over limit if any single component exceeds the component limit or the magnitude
                // exceeds the closing limit. Example: with limits 0.010 and 0.015, dX 0.012 fails
                // even though a magnitude of 0.013 would pass.
                item.SubItems[itemIndex++].Text = (Math.Abs(totalDXYZ.dX) > DWX_Limit
                            || Math.Abs(totalDXYZ.dY) > DWX_Limit || Math.Abs(totalDXYZ.dZ) > DWX_Limit
                            || totalDMag > DWC_Limit) ? getString("string_over_limit") : getString("string_qualified");

                item.SubItems[itemIndex++].Text = StringFunction.valueOf(totalLen);
                // Misclosures and their limits are shown in millimetres, as their headers say.
                item.SubItems[itemIndex++].Text = StringFunction.valueOf(totalDXYZ.dX * 1000);
                item.SubItems[itemIndex++].Text = StringFunction.valueOf(totalDXYZ.dY * 1000);
                item.SubItems[itemIndex++].Text = StringFunction.valueOf(totalDXYZ.dZ * 1000);
                item.SubItems[itemIndex++].Text = StringFunction.valueOf(totalDMag * 1000);
                // Relative error in parts per million of ring length: 0.005 over a 5000 length
                // gives 0.005 × 1,000,000 / 5000 = 1. Left empty when the length is within 0.0001
                // of zero to avoid dividing by it.
                item.SubItems[itemIndex++].Text = Math.Abs(totalLen) > 0.0001 ? StringFunction.valueOf(totalDMag*1000000 / totalLen) : "";
                item.SubItems[itemIndex++].Text = StringFunction.valueOf(DWX_Limit * 1000);
                item.SubItems[itemIndex++].Text = StringFunction.valueOf(DWC_Limit * 1000);
            }
            // Removes stale trailing rows when the ring count shrank; the index stays fixed while
            // Count drops, e.g. 5 rows and 3 rings removes at index 3 twice.
            for (; index < listViewClosedRingList.Items.Count; )
            {
                listViewClosedRingList.Items.RemoveAt(index);
            }
            // Called once after all rows are written and trimmed.
            listViewClosedRingList.updateDeviceList();
            // Keeps the lower list in step with fresh data for whichever ring index is still
            // selected.
            if (listViewDataList.Visible)
            {
                updateBaseLineList();
            }
        }

        /// <summary>
        /// Refreshes the selected ring's base lines, marshalling to the UI thread the same way as
        /// updateClosedRingList. Returns without touching existing rows when nothing is selected or
        /// the selection is past the end of the ring list, e.g. after the ring list shrank.
        /// </summary>
        public void updateBaseLineList()
        {
            if (listViewDataList.InvokeRequired)
            {
                try
                {
                    listViewDataList.Invoke(new MethodInvoker(() =>
                    {
                        updateBaseLineList();
                    }));
                }
                catch (Exception)
                {

                }
                return;
            }
            List<ClosedRingItem> closedRingList = ObserveDataFileManage.getInstance().getBaseLineManage().getClosedRingList();
            if (listViewClosedRingList.SelectedIndex < 0 || listViewClosedRingList.SelectedIndex >= closedRingList.Count)
                return;
            ClosedRingItem closedRing = closedRingList[listViewClosedRingList.SelectedIndex];
            // Angle format is read once per refresh and used for every azimuth in this pass.
            AngleFormatType anigleFormType = ConfigSystem.getInstance().getAngleFormatType();
            System.Drawing.Graphics g = CreateGraphics();
            int index = 0;
            for (; index < closedRing.baseLines.Count; index++)
            {
                BaseLineItem baseLine = closedRing.baseLines[index];
                ListViewItem item = null;
                // New rows get fourteen empty sub-items so indices 1 to 14 are valid before
                // assignment.
                if (index >= listViewDataList.Items.Count)
                {
                    item = new ListViewItem();
                    item.UseItemStyleForSubItems = false;
                    item.ImageIndex = index;
                    item.Text = "";
                    item.SubItems.Add("");
                    item.SubItems.Add("");
                    item.SubItems.Add("");
                    item.SubItems.Add("");
                    item.SubItems.Add("");
                    item.SubItems.Add("");
                    item.SubItems.Add("");
                    item.SubItems.Add("");
                    item.SubItems.Add("");
                    item.SubItems.Add("");
                    item.SubItems.Add("");
                    item.SubItems.Add("");
                    item.SubItems.Add("");
                    item.SubItems.Add("");
                    listViewDataList.Items.Add(item);
                }
                else
                {
                    item = listViewDataList.Items[index];
                }
                // The key id stored here is what every menu action parses to find the base line.
                item.Text = string.Format("{0}", baseLine.getKeyId());
                // Columns by index: start 1, end 2, sync time 3, solution state 4, ratio 5, RMS 6,
                // DX/DY/DZ 7 to 9, length 10, relative error 11, azimuth 12, horizontal distance
                // 13, height difference 14.
                int itemIndex = 1;
                item.SubItems[itemIndex++].Text = baseLine.getStartName();
                item.SubItems[itemIndex++].Text = baseLine.getEndName();
                item.SubItems[itemIndex++].Text = TimeFunction.getTimeString(baseLine.nSyncTime);
                listViewDataList.setViewItemText(g, item, itemIndex++, baseLine.getSolutionState());

                // Only static base lines fill columns 5 to 14; for other types those cells keep
                // their current text, empty on a newly created row.
                if (baseLine.getBaseLineType() == eGnssDataType.TYPE_GNSS_STATIC)
                {
                    // The cast depends on the type check just above.
                    StaticResult result = ((BaseLineStaticItem)baseLine).getSloveResult();

                    XYZCoord s = baseLine.getStartCoord();
                    XYZCoord e = baseLine.getEndCoord();
                    item.SubItems[itemIndex++].Text = StringFunction.valueOf(result.Ratio);
                    item.SubItems[itemIndex++].Text = StringFunction.valueOf(result.Rms);
                    // Baseline components are end minus start coordinates, so swapping end points
                    // flips their signs.
                    item.SubItems[itemIndex++].Text = StringFunction.valueOf(e.dX - s.dX);
                    item.SubItems[itemIndex++].Text = StringFunction.valueOf(e.dY - s.dY);
                    item.SubItems[itemIndex++].Text = StringFunction.valueOf(e.dZ - s.dZ);
                    double dDeltaLen = Math.Sqrt(Math.Pow(e.dX - s.dX, 2) + Math.Pow(e.dY - s.dY, 2) + Math.Pow(e.dZ - s.dZ, 2));
                    item.SubItems[itemIndex++].Text = StringFunction.valueOf(dDeltaLen);
                    // Relative error in parts per million from the diagonal of the result's Q
                    // matrix: a Q11+Q22+Q33 sum of 1e-6 gives 0.001, and over a length of 1000
                    // that is 0.001 × 1,000,000 / 1000 = 1. Left empty when the length is within
                    // 1e-6 of zero.
                    item.SubItems[itemIndex++].Text = Math.Abs(dDeltaLen) > 0.000001 ? StringFunction.valueOf(Math.Sqrt(result.Q11 + result.Q22 + result.Q33) * 1000000 / dDeltaLen) : "";
                    // Both ends are converted from WGS84 XYZ to BLH, then projected with the start
                    // point's longitude and latitude passed as reference to BLHtoxyh, so both ends
                    // use the same projection arguments and the azimuth, distance and height
                    // difference are taken in one plane.
                    BLHCoord blfS = CommonFunction.WGS84_XYZtoBLH(s);
                    BLHCoord blfE = CommonFunction.WGS84_XYZtoBLH(e);
                    xyhCoord xyzS = ProjectCoordSystem.getInstance().BLHtoxyh(blfS, blfS.dLongitude, blfS.dLatitude);
                    xyhCoord xyzE = ProjectCoordSystem.getInstance().BLHtoxyh(blfE, blfS.dLongitude, blfS.dLatitude);
                    item.SubItems[itemIndex++].Text = anigleFormType.toString(CommonFunction.GetAzimuth(xyzS.dx, xyzS.dy, xyzE.dx, xyzE.dy));
                    item.SubItems[itemIndex++].Text = StringFunction.valueOf(CommonFunction.GetDistance(xyzS.dx, xyzS.dy, xyzE.dx, xyzE.dy));
                    item.SubItems[itemIndex++].Text = StringFunction.valueOf(xyzE.dh - xyzS.dh);
                }
            }
            // Removes rows left over from a ring that had more base lines, in the same way as the
            // ring list trim.
            for (; index < listViewDataList.Items.Count; )
            {
                listViewDataList.Items.RemoveAt(index);
            }
            // Called once after the rows are rewritten and trimmed.
            listViewDataList.updateDeviceList();
        }

        /// <summary>
        /// Widths follow the panel directly; heights and position depend on the selection, so the
        /// layout handler is re-run instead of being repeated here.
        /// </summary>
        private void FormPanel_SizeChanged(object sender, EventArgs e)
        {
            listViewClosedRingList.Location = new Point(0, 0);
            listViewClosedRingList.Width = this.Width;
            listViewDataList.Width = this.Width;
            listViewDataList_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Updates the solution state cell (column 4) of every row whose parsed key id matches
        /// keyId, re-reading the base line from the manager. Other rows are untouched; any
        /// exception during the update is ignored.
        /// </summary>
        public void updateBaseLineItem(int keyId, eBaseLineState state, int pos)
        {
            if (listViewDataList.InvokeRequired)
            {
                try
                {
                    listViewDataList.Invoke(new MethodInvoker(() =>
                    {
                        updateBaseLineItem(keyId, state, pos);
                    }));
                }
                catch (Exception)
                {

                }
                return;
            }
            try
            {
                for (int index = 0; index < listViewDataList.Items.Count; index++)
                {
                    ListViewItem item = listViewDataList.Items[index];
                    if (CommonFunction.parseInt(item.Text) == keyId)
                    {
                        BaseLineItem observeEdge = ObserveDataFileManage.getInstance().getBaseLineManage().getForKeyId(keyId);
                        if(observeEdge != null)
                        {
                            System.Drawing.Graphics g = CreateGraphics();
                            listViewDataList.setViewItemText(g, item, 4, observeEdge.getSolutionState());
                        }
                    }
                }
            }
            catch (Exception )
            {

            }
        }
        /// <summary>
        /// Builds the right-click menu from the selected rows' states. A base line in the solving
        /// state sets bHasSolving, any other state sets bHasWaitSolve, and any enabled line sets
        /// bHasEnable. The flags are combined across lines: with one solving disabled line and one
        /// succeeded enabled line both selected, both re-solve and abort are offered.
        /// </summary>
        private void listViewDataList_MouseRightClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                GeoDropDownMenuList menuPanel = new GeoDropDownMenuList(this);
                {
                    bool bHasWaitSolve = false;
                    bool bHasSolving = false;
                    bool bHasEnable = false;
                    BaseLineManage repetionBaseLineManage = ObserveDataFileManage.getInstance().getBaseLineManage();
                    for (int index = 0; index < listViewDataList.SelectedItemsIndex.Count; index++)
                    {
                        ListViewItem item = listViewDataList.Items[listViewDataList.SelectedItemsIndex[index]];
                        BaseLineItem baseLine = repetionBaseLineManage.getForKeyId(CommonFunction.parseInt(item.Text));
                        if (baseLine != null)
                        {
                            if (baseLine.baseLineState == eBaseLineState.STATE_SOLVING)
                            {
                                bHasSolving = true;
                            }
                            else
                            {
                                bHasWaitSolve = true;
                            }
                            if (baseLine.bEnable)
                            {
                                bHasEnable = true;
                            }
                        }
                    }
                    for (int index = 0; index < listViewDataList.Items.Count; index++)
                    {
                        ListViewItem item = listViewDataList.Items[index];

                        BaseLineItem baseLine = repetionBaseLineManage.getForKeyId(CommonFunction.parseInt(item.Text));
                        if (baseLine != null && baseLine.baseLineState != eBaseLineState.STATE_UNDO && baseLine.baseLineState != eBaseLineState.STATE_FAILED)
                        {
                            if (baseLine.baseLineState == eBaseLineState.STATE_SUCCEED)
                            {
                                baseLine.isSolutionSucceed();
                            }
                        }
                    }

                    if (bHasWaitSolve && bHasEnable)
                    {
                        menuPanel.addMenu(eMainMenuType.BUTTON_BASELINE_RESLOVE);
                    }
                    if (bHasSolving && bHasEnable)
                    {
                        menuPanel.addMenu(eMainMenuType.BUTTON_BASELINE_ABORT);
                    }
                    // Settings need exactly one selected row, matching the check made in
                    // OnCilckCallBack.
                    if (listViewDataList.SelectedItemsIndex.Count == 1)
                    {
                        menuPanel.addMenu(eMainMenuType.BUTTON_BASELINE_SETTING);
                    }
                }
                // The click point is in the list's own coordinates, so it is converted to screen
                // coordinates for the menu position.
                menuPanel.Location = ((Control)sender).PointToScreen(new System.Drawing.Point(e.X, e.Y));
                menuPanel.Show();
            }
        }

        /// <summary>
        /// Dispatches a menu choice. Each action maps a row back to its base line through the key
        /// id in item.Text and skips rows whose id is no longer known to the manager; some actions
        /// use the selected rows, others every row in the list.
        /// </summary>
        public void OnCilckCallBack(object sender, eMainMenuType nMenuType)
        {
            switch (nMenuType)
            {
                // Edit and settings open the static processing options for the single selected
                // row. With a known static line the dialog starts from that line's options in
                // current-line mode; with no matching line it starts from the global options in
                // all-lines mode; a known non-static line opens nothing.
                case eMainMenuType.BUTTON_EDIT:
                case eMainMenuType.BUTTON_BASELINE_SETTING:
                    {
                        BaseLineItem vectorItem = null;
                        if (listViewDataList.SelectedItemsIndex.Count != 1)
                        {
                            break;
                        }
                        BaseLineManage repetionBaseLineManage = ObserveDataFileManage.getInstance().getBaseLineManage();
                        // Uses SelectedIndex, which the count check above has made refer to the
                        // single selected row.
                        ListViewItem item = listViewDataList.Items[listViewDataList.SelectedIndex];
                        vectorItem = repetionBaseLineManage.getForKeyId(CommonFunction.parseInt(item.Text));
                        if (vectorItem == null || vectorItem.getBaseLineType() == eGnssDataType.TYPE_GNSS_STATIC)
                        {
                            FormPanelStaticOption formPanel = new FormPanelStaticOption();
                            if (vectorItem != null)
                            {
                                formPanel.setSolveOption(((BaseLineStaticItem)vectorItem).getProcessOption());
                                formPanel.setApplyMode(eApplyMode.MODE_CUR);
                            }
                            else
                            {
                                formPanel.setSolveOption(ConfigStaticOption.getInstance().getProcessOption());
                                formPanel.setApplyMode(eApplyMode.MODE_ALL);
                            }
                            GeoSemiDialogForm dlg = new GeoSemiDialogForm(formPanel);
                            if (DialogResult.OK == dlg.ShowDialog())
                            {
                                // Apply modes use the chosen options on: all static lines in this
                                // list plus the global default; only succeeded lines whose
                                // isSolutionSucceed is false; only lines in the undo state plus
                                // the global default; or just the current line.
                                switch (formPanel.getApplyMode())
                                {
                                    case eApplyMode.MODE_ALL:
                                        for (int index = 0; index < listViewDataList.Items.Count; index++)
                                        {
                                            item = listViewDataList.Items[index];
                                            BaseLineItem vectorItemTemp = repetionBaseLineManage.getForKeyId(CommonFunction.parseInt(item.Text));
                                            if (vectorItemTemp != null && vectorItemTemp.getBaseLineType() == eGnssDataType.TYPE_GNSS_STATIC)
                                            {
                                                ((BaseLineStaticItem)vectorItemTemp).setProcessOption(formPanel.getSolveOption());
                                            }
                                        }
                                        ConfigStaticOption.getInstance().setProcessOption(formPanel.getSolveOption());
                                        break;
                                    case eApplyMode.MODE_FAILED:
                                        for (int index = 0; index < listViewDataList.Items.Count; index++)
                                        {
                                            item = listViewDataList.Items[index];
                                            BaseLineItem vectorItemTemp = repetionBaseLineManage.getForKeyId(CommonFunction.parseInt(item.Text));
                                            if (vectorItemTemp != null && vectorItemTemp.getBaseLineType() == eGnssDataType.TYPE_GNSS_STATIC)
                                            {
                                                if (vectorItemTemp.baseLineState == eBaseLineState.STATE_SUCCEED && !vectorItemTemp.isSolutionSucceed())
                                                {
                                                    ((BaseLineStaticItem)vectorItemTemp).setProcessOption(formPanel.getSolveOption());
                                                }
                                            }
                                        }
                                        break;
                                    case eApplyMode.MODE_NEW:
                                        for (int index = 0; index < listViewDataList.Items.Count; index++)
                                        {
                                            item = listViewDataList.Items[index];
                                            BaseLineItem vectorItemTemp = repetionBaseLineManage.getForKeyId(CommonFunction.parseInt(item.Text));
                                            if (vectorItemTemp != null && vectorItemTemp.getBaseLineType() == eGnssDataType.TYPE_GNSS_STATIC)
                                            {
                                                if (vectorItemTemp.baseLineState == eBaseLineState.STATE_UNDO)
                                                {
                                                    ((BaseLineStaticItem)vectorItemTemp).setProcessOption(formPanel.getSolveOption());
                                                }
                                            }
                                        }
                                        ConfigStaticOption.getInstance().setProcessOption(formPanel.getSolveOption());
                                        break;
                                    case eApplyMode.MODE_CUR:
                                        if (vectorItem != null)
                                        {
                                            ((BaseLineStaticItem)vectorItem).setProcessOption(formPanel.getSolveOption());
                                        }
                                        break;
                                }
                                // Options are saved and the rows redrawn after any apply mode,
                                // including one that changed nothing.
                                repetionBaseLineManage.saveConfig();
                                updateBaseLineList();
                            }
                        }
                    }
                    break;
                // Starts solving every selected line, whatever its state.
                case eMainMenuType.BUTTON_BASELINE_RESLOVE:
                    {
                        BaseLineManage repetionBaseLineManage = ObserveDataFileManage.getInstance().getBaseLineManage();
                        for (int index = 0; index < listViewDataList.SelectedItemsIndex.Count; index++)
                        {
                            ListViewItem item = listViewDataList.Items[listViewDataList.SelectedItemsIndex[index]];
                            BaseLineItem baseLine = repetionBaseLineManage.getForKeyId(CommonFunction.parseInt(item.Text));
                            if (baseLine != null)
                            {
                                baseLine.startSloveBaseLine();
                            }
                        }
                    }
                    break;
                // Starts solving every line shown for the selected ring.
                case eMainMenuType.BUTTON_BASELINE_RESLOVE_ALL:
                    {
                        BaseLineManage repetionBaseLineManage = ObserveDataFileManage.getInstance().getBaseLineManage();
                        for (int index = 0; index < listViewDataList.Items.Count; index++)
                        {
                            ListViewItem item = listViewDataList.Items[index];
                            BaseLineItem baseLine = repetionBaseLineManage.getForKeyId(CommonFunction.parseInt(item.Text));
                            if (baseLine != null)
                            {
                                baseLine.startSloveBaseLine();
                            }
                        }
                    }
                    break;
                // Starts solving only lines in the undo state.
                case eMainMenuType.BUTTON_BASELINE_RESLOVE_UNDO:
                    {
                        BaseLineManage repetionBaseLineManage = ObserveDataFileManage.getInstance().getBaseLineManage();
                        for (int index = 0; index < listViewDataList.Items.Count; index++)
                        {
                            ListViewItem item = listViewDataList.Items[index];
                            BaseLineItem baseLine = repetionBaseLineManage.getForKeyId(CommonFunction.parseInt(item.Text));
                            if (baseLine != null && baseLine.baseLineState == eBaseLineState.STATE_UNDO)
                            {
                                baseLine.startSloveBaseLine();
                            }
                        }
                    }
                    break;
                // Re-solves lines whose solve finished but whose isSolutionSucceed check is false.
                case eMainMenuType.BUTTON_BASELINE_RESLOVE_UNQUALIFIED:
                    {
                        BaseLineManage repetionBaseLineManage = ObserveDataFileManage.getInstance().getBaseLineManage();
                        for (int index = 0; index < listViewDataList.Items.Count; index++)
                        {
                            ListViewItem item = listViewDataList.Items[index];
                            BaseLineItem baseLine = repetionBaseLineManage.getForKeyId(CommonFunction.parseInt(item.Text));
                            if (baseLine != null && baseLine.baseLineState == eBaseLineState.STATE_SUCCEED)
                            {
                                if (!baseLine.isSolutionSucceed())
                                {
                                    baseLine.startSloveBaseLine();
                                }
                            }
                        }
                    }
                    break;
                // Re-solves only lines in the failed state.
                case eMainMenuType.BUTTON_BASELINE_RESLOVE_FAILED:
                    {
                        BaseLineManage repetionBaseLineManage = ObserveDataFileManage.getInstance().getBaseLineManage();
                        for (int index = 0; index < listViewDataList.Items.Count; index++)
                        {
                            ListViewItem item = listViewDataList.Items[index];
                            BaseLineItem baseLine = repetionBaseLineManage.getForKeyId(CommonFunction.parseInt(item.Text));
                            if (baseLine != null && baseLine.baseLineState == eBaseLineState.STATE_FAILED)
                            {
                                baseLine.startSloveBaseLine();
                            }
                        }
                    }
                    break;
                // Stops solving on every selected line.
                case eMainMenuType.BUTTON_BASELINE_ABORT:
                    {
                        BaseLineManage repetionBaseLineManage = ObserveDataFileManage.getInstance().getBaseLineManage();
                        for (int index = 0; index < listViewDataList.SelectedItemsIndex.Count; index++)
                        {
                            ListViewItem item = listViewDataList.Items[listViewDataList.SelectedItemsIndex[index]];
                            BaseLineItem baseLine = repetionBaseLineManage.getForKeyId(CommonFunction.parseInt(item.Text));
                            if (baseLine != null)
                            {
                                baseLine.stopSloveBaseLine();
                            }
                        }
                    }
                    break;
                // Enables each selected line and writes the enable text into column 4, the same
                // cell that refreshes fill with the solution state.
                case eMainMenuType.BUTTON_BASELINE_ENABLE:
                    {
                        BaseLineManage repetionBaseLineManage = ObserveDataFileManage.getInstance().getBaseLineManage();
                        for (int index = 0; index < listViewDataList.SelectedItemsIndex.Count; index++)
                        {
                            ListViewItem item = listViewDataList.Items[listViewDataList.SelectedItemsIndex[index]];
                            BaseLineItem baseLine = repetionBaseLineManage.getForKeyId(CommonFunction.parseInt(item.Text));
                            if (baseLine != null)
                            {
                                baseLine.bEnable = true;
                                item = listViewDataList.Items[listViewDataList.SelectedItemsIndex[index]];
                                item.SubItems[4].Text = baseLine.bEnable ? getString("string_enable") : getString("string_disable");
                            }
                        }
                    }
                    break;
                // Disables each selected line and writes the disable text into column 4, in the
                // same way as enabling.
                case eMainMenuType.BUTTON_BASELINE_DISABLE:
                    {
                        BaseLineManage repetionBaseLineManage = ObserveDataFileManage.getInstance().getBaseLineManage();
                        for (int index = 0; index < listViewDataList.SelectedItemsIndex.Count; index++)
                        {
                            ListViewItem item = listViewDataList.Items[listViewDataList.SelectedItemsIndex[index]];
                            BaseLineItem baseLine = repetionBaseLineManage.getForKeyId(CommonFunction.parseInt(item.Text));
                            if (baseLine != null)
                            {
                                baseLine.bEnable = false;
                                item = listViewDataList.Items[listViewDataList.SelectedItemsIndex[index]];
                                item.SubItems[4].Text = baseLine.bEnable ? getString("string_enable") : getString("string_disable");
                            }
                        }
                    }
                    break;
                // Swaps the selected line's end points, then refreshes so that the DX/DY/DZ,
                // azimuth and height difference columns are recomputed from the swapped
                // coordinates.
                case eMainMenuType.BUTTON_BASELINE_POINT_SWAP:
                    {
                        BaseLineManage repetionBaseLineManage = ObserveDataFileManage.getInstance().getBaseLineManage();
                        ListViewItem item = listViewDataList.Items[listViewDataList.SelectedIndex];
                        BaseLineItem baseLine = repetionBaseLineManage.getForKeyId(CommonFunction.parseInt(item.Text));
                        if (baseLine != null)
                        {
                            baseLine.swapEndPoint();
                            updateBaseLineList();
                        }
                    }
                    break;
                case eMainMenuType.BUTTON_BASELINE_INFO:
                    {
                        BaseLineManage repetionBaseLineManage = ObserveDataFileManage.getInstance().getBaseLineManage();
                        ListViewItem item = listViewDataList.Items[listViewDataList.SelectedIndex];
                        BaseLineItem baseLine = repetionBaseLineManage.getForKeyId(CommonFunction.parseInt(item.Text));
                    }
                    break;
                case eMainMenuType.BUTTON_BASELINE_REPORT:
                    {
                        BaseLineManage repetionBaseLineManage = ObserveDataFileManage.getInstance().getBaseLineManage();
                        ListViewItem item = listViewDataList.Items[listViewDataList.SelectedIndex];
                        BaseLineItem baseLine = repetionBaseLineManage.getForKeyId(CommonFunction.parseInt(item.Text));
                    }
                    break;
                case eMainMenuType.BUTTON_BASELINE_QUALITY:
                    {
                        BaseLineManage repetionBaseLineManage = ObserveDataFileManage.getInstance().getBaseLineManage();
                        ListViewItem item = listViewDataList.Items[listViewDataList.SelectedIndex];
                        BaseLineItem baseLine = repetionBaseLineManage.getForKeyId(CommonFunction.parseInt(item.Text));
                    }
                    break;
            }
        }


        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region 组件设计器生成的代码

        /// <summary>
        /// Creates both list views and wires FormClosed, SizeChanged and VisibleChanged, so it must
        /// run before the constructor configures the columns. The lower list starts hidden at y 320
        /// with half the 640 height, and the upper list fills the whole panel; SuspendLayout and
        /// ResumeLayout(false) batch the layout work.
        /// </summary>
        private void InitializeComponent()
        {
            listViewClosedRingList = new GeoCustomListView();
            listViewDataList = new GeoCustomListView();
            SuspendLayout();
            // 
            // listViewClosedRingList
            // 
            listViewClosedRingList.BackColor = System.Drawing.Color.FromArgb(73, 93, 120);
            listViewClosedRingList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            listViewClosedRingList.Cursor = System.Windows.Forms.Cursors.Default;
            listViewClosedRingList.Location = new System.Drawing.Point(0, 0);
            listViewClosedRingList.Name = "listViewDataList";
            listViewClosedRingList.RowHeight = 32;
            listViewClosedRingList.SelectedIndex = -1;
            listViewClosedRingList.Size = new System.Drawing.Size(1200, 640);
            listViewClosedRingList.StateImageList = null;
            listViewClosedRingList.TabIndex = 1;
            // 
            // listViewDataList
            // 
            listViewDataList.BackColor = System.Drawing.Color.FromArgb(73, 93, 120);
            listViewDataList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            listViewDataList.Cursor = System.Windows.Forms.Cursors.Default;
            listViewDataList.ForeColor = System.Drawing.Color.White;
            listViewDataList.Location = new System.Drawing.Point(0, 320);
            listViewDataList.Name = "listViewBaseLineList";
            listViewDataList.RowHeight = 32;
            listViewDataList.SelectedIndex = -1;
            listViewDataList.Size = new System.Drawing.Size(1200, 320);
            listViewDataList.StateImageList = null;
            listViewDataList.TabIndex = 2;
            listViewDataList.Visible = false;

            // 
            // FormPanelColsedRingList
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            BackColor = System.Drawing.Color.White;
            BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            ClientSize = new System.Drawing.Size(1200, 640);
            ControlBox = false;
            Controls.Add(listViewClosedRingList);
            Controls.Add(listViewDataList);
            Cursor = System.Windows.Forms.Cursors.Default;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            MinimizeBox = false;
            Name = "FormPanelRepetitionBaseLineList";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "FormPanelObserveDataList";
            FormClosed += FormPanel_FormClosed;
            SizeChanged += FormPanel_SizeChanged;
            VisibleChanged += FormPanel_VisibleChanged;

            ResumeLayout(false);
        }

        #endregion
    }
}
