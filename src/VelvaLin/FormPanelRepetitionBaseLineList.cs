/*
 * Shows repeated GNSS baselines in two levels: the top list has one row per repeat group from the
 * baseline manager, with its averaged DX, DY, DZ, length, spread and limit. Selecting a group
 * splits the panel and lists that group's individual baselines below it. Refreshes come from the
 * UI notification singleton, which the panel subscribes to only while visible, and calls from
 * other threads are moved onto the UI thread before either list is touched. Rows are reused in
 * place and surplus rows trimmed, and each detail row's hidden first cell holds the baseline key
 * id that every menu action uses to look the baseline up again. A right-click builds a context
 * menu from the selection's states, and the chosen menu entry comes back through the listener
 * callback to re-solve, abort, enable, disable, swap ends or change solve options.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using Norrarix.Common;
using geo.basic.widget;
using geo.basic.Interface;

namespace VelvaLin
{
    /// <summary>
    /// Implements IControlMenuButtonListener so that both the detail list and the drop-down menu
    /// built on right-click can report the chosen menu type back to OnCilckCallBack.
    /// </summary>
    public class FormPanelRepetitionBaseLineList : GeoFormPanel, IControlMenuButtonListener
    {
        /// <summary>
        /// True while the two notification handlers and the right-click handler are attached. It
        /// keeps attach and detach paired, so repeated visibility changes never add a handler twice
        /// or remove one that is not attached.
        /// </summary>
        private bool bEventHandlerLoad = false;

        /// <summary>
        /// Designer container; nothing in InitializeComponent assigns it, so Dispose only releases
        /// it if other code sets it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Upper list with one row per repeat-baseline group. A row's Text and ImageIndex hold its
        /// position in the manager's repeat list, and that position is how the detail list finds
        /// the group.
        /// </summary>
        private GeoCustomListView listViewRepetBaseLineList;
        /// <summary>
        /// Lower, initially hidden list of the individual baselines in the selected group. Each
        /// row's Text is the baseline key id, which the update and menu code parse back to fetch
        /// the BaseLineItem.
        /// </summary>
        private GeoCustomListView listViewDataList;

        public FormPanelRepetitionBaseLineList()
        {
            InitializeComponent();

            // Column 0 has zero width and is never visible. It carries the row's Text (here the
            // group index), so the ten visible-or-hidden columns line up with the Text plus nine
            // sub-items that updateRepetitionBaseLineList creates per row.
            this.listViewRepetBaseLineList.Columns.Clear();
            this.listViewRepetBaseLineList.Multiselect = false;
            this.listViewRepetBaseLineList.setFixColumnCount(2);
            this.listViewRepetBaseLineList.RowHeight = 32;
            this.listViewRepetBaseLineList.Columns.Add(" ", 0, HorizontalAlignment.Center);
            this.listViewRepetBaseLineList.Columns.Add(getString("string_base_line_name"), 120, HorizontalAlignment.Center);
            this.listViewRepetBaseLineList.Columns.Add(getString("string_repet_baseline_quality"), 100, HorizontalAlignment.Center);
            this.listViewRepetBaseLineList.Columns.Add(getString("string_base_line_DX"), 100, HorizontalAlignment.Center);
            this.listViewRepetBaseLineList.Columns.Add(getString("string_base_line_DY"), 100, HorizontalAlignment.Center);
            this.listViewRepetBaseLineList.Columns.Add(getString("string_base_line_DZ"), 100, HorizontalAlignment.Center);
            this.listViewRepetBaseLineList.Columns.Add(getString("string_average_length"), 100, HorizontalAlignment.Center);
            this.listViewRepetBaseLineList.Columns.Add(getString("string_relative_error"), 100, HorizontalAlignment.Center);
            this.listViewRepetBaseLineList.Columns.Add(getString("string_length_poor_error"), 120, HorizontalAlignment.Center);
            this.listViewRepetBaseLineList.Columns.Add(getString("string_length_error_over_limit"), 120, HorizontalAlignment.Center);
            this.listViewRepetBaseLineList.initializeScrollBar();
            // Selection in the upper list drives the split layout and the detail refresh. The
            // handler has the detail list's name but is wired to the upper list.
            this.listViewRepetBaseLineList.SelectedIndexChanged += new EventHandler(listViewDataList_SelectedIndexChanged);

            // Sixteen columns in all, matching the Text plus fifteen sub-items made per row in
            // updateBaseLineList. Column 5 is the solution state cell that updateBaseLineItem
            // rewrites by index, and column 3 is the enable cell that the enable and disable
            // actions rewrite.
            this.listViewDataList.Columns.Clear();
            this.listViewDataList.Multiselect = false;
            this.listViewDataList.setFixColumnCount(3);
            this.listViewDataList.RowHeight = 32;
            this.listViewDataList.Columns.Add(" ", 0, HorizontalAlignment.Center);
            this.listViewDataList.Columns.Add(getString("string_start_point"), 100, HorizontalAlignment.Center);
            this.listViewDataList.Columns.Add(getString("string_end_point"), 100, HorizontalAlignment.Center);
            this.listViewDataList.Columns.Add(getString("string_is_enable"), 80, HorizontalAlignment.Center);
            this.listViewDataList.Columns.Add(getString("string_sync_time"), 120, HorizontalAlignment.Center);

            this.listViewDataList.Columns.Add(getString("string_solution_state"), 100, HorizontalAlignment.Center);
            this.listViewDataList.Columns.Add(getString("string_ratio"), 100, HorizontalAlignment.Center);
            this.listViewDataList.Columns.Add(getString("string_rms"), 100, HorizontalAlignment.Center);
            this.listViewDataList.Columns.Add(getString("string_base_line_DX"), 100, HorizontalAlignment.Center);
            this.listViewDataList.Columns.Add(getString("string_base_line_DY"), 100, HorizontalAlignment.Center);
            this.listViewDataList.Columns.Add(getString("string_base_line_DZ"), 100, HorizontalAlignment.Center);
            this.listViewDataList.Columns.Add(getString("string_base_line_length"), 100, HorizontalAlignment.Center);
            this.listViewDataList.Columns.Add(getString("string_relative_error"), 100, HorizontalAlignment.Center);
            this.listViewDataList.Columns.Add(getString("string_azimuth"), 175, HorizontalAlignment.Center);
            this.listViewDataList.Columns.Add(getString("string_horizontal_distance"), 120, HorizontalAlignment.Center);
            this.listViewDataList.Columns.Add(getString("string_height_diff"), 100, HorizontalAlignment.Center);
            this.listViewDataList.initializeScrollBar();
            // Registers this panel as the listener the detail list reports menu-button clicks to,
            // which ends up in OnCilckCallBack.
            this.listViewDataList.setControlFormListener(this);
        }
        /// <summary>
        /// Attaches the notification and right-click handlers when the panel becomes visible and
        /// detaches them when it is hidden, so a hidden panel neither redraws on baseline updates
        /// nor opens menus.
        /// </summary>
        private void FormPanel_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible && !bEventHandlerLoad)
            {
                // The flag is set before subscribing so that the two branches stay mutually
                // exclusive. For example, two Visible=true events in a row subscribe only once.
                bEventHandlerLoad = true;
                FormUINotify.getInstance().GetBaseLineListUpdateHandler += updateRepetitionBaseLineList;
                FormUINotify.getInstance().GetBaseLineItemUpdateHandler += updateBaseLineItem;
                this.listViewDataList.MouseRightClick += listViewDataList_MouseRightClick;
            }
            else if (!this.Visible && bEventHandlerLoad)
            {
                bEventHandlerLoad = false;
                FormUINotify.getInstance().GetBaseLineListUpdateHandler -= updateRepetitionBaseLineList;
                FormUINotify.getInstance().GetBaseLineItemUpdateHandler -= updateBaseLineItem;
                this.listViewDataList.MouseRightClick -= listViewDataList_MouseRightClick;
            }
        }

        /// <summary>
        /// Detaches the handlers if the panel closes while still subscribed. Otherwise the
        /// long-lived notification singleton would keep a reference to this closed panel and keep
        /// calling its update methods.
        /// </summary>
        private void FormPanel_FormClosed(object sender, FormClosedEventArgs e)
        {
            if(bEventHandlerLoad)
            {
                bEventHandlerLoad = false;
                FormUINotify.getInstance().GetBaseLineListUpdateHandler -= updateRepetitionBaseLineList;
                FormUINotify.getInstance().GetBaseLineItemUpdateHandler -= updateBaseLineItem;
                this.listViewDataList.MouseRightClick -= listViewDataList_MouseRightClick;
            }
        }
        /// <summary>
        /// Called by the base panel to refresh its contents. It rebuilds the group list and then
        /// clears the group selection, so no stale group is left selected over data that may have
        /// changed.
        /// </summary>
        protected override bool updateControlValue()
        {
            this.updateRepetitionBaseLineList();
            this.listViewRepetBaseLineList.SelectedIndex = -1;
            return true;
        }

        public override eMainMenuType getFormType()
        {
            return eMainMenuType.MENU_TYPE_REPETITION_BASE_LINE_LIST;
        }
        public override bool isZoomForm()
        {
            return true;
        }

        /// <summary>
        /// Calls LanguageManage.getString with the four keys this panel adds and a default text for
        /// each, ahead of the getString lookups used for the column headers. The returned strings
        /// are not used here.
        /// </summary>
        public override void initLanguageString()
        {
            LanguageManage.getString("string_repet_baseline_quality", "质量");
            LanguageManage.getString("string_average_length", "平均长度");
            LanguageManage.getString("string_length_poor_error", "长度较差(mm)");
            LanguageManage.getString("string_length_error_over_limit", "长度限差(mm)");
        }

        /// <summary>
        /// Lays out the split from the upper list's selection. With no selection the upper list
        /// takes the whole height and the detail list is hidden. With a selection the height is
        /// halved: for a 640-pixel panel the upper list gets 320, the detail list gets 310 and
        /// starts at y=330, leaving a 10-pixel gap, and the detail rows are refilled for the chosen
        /// group.
        /// </summary>
        private void listViewDataList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.listViewRepetBaseLineList.SelectedIndex < 0)
            {
                this.listViewDataList.Visible = false;
                this.listViewRepetBaseLineList.Height = this.Height;
                return;
            }
            this.listViewRepetBaseLineList.Height = this.Height / 2;
            this.listViewDataList.Height = this.Height / 2 - 10;
            this.listViewDataList.Location = new Point(0, this.listViewRepetBaseLineList.Height + 10);
            this.listViewDataList.Visible = true;
            this.updateBaseLineList();
        }

        /// <summary>
        /// Rebuilds the upper list from the manager's repeat-baseline list. Existing rows are
        /// reused by position, new rows are appended when the source grew, and rows past the source
        /// count are removed. It must run on the UI thread, so calls from other threads re-enter it
        /// through Invoke.
        /// </summary>
        public void updateRepetitionBaseLineList()
        {
            if (this.listViewRepetBaseLineList.InvokeRequired)
            {
                try
                {
                    // Invoke blocks until the UI thread has run the re-entrant call. Exceptions
                    // from the marshalling, such as a form whose handle is already gone, are
                    // swallowed, and the worker thread simply returns.
                    this.listViewRepetBaseLineList.Invoke(new MethodInvoker(() => {
                        updateRepetitionBaseLineList(); //recursion  
                    }));
                }
                catch (Exception) { }
                return;
            }
           List<RepeatBaseLineItem> baselines = ObserveDataFileManage.getInstance().getBaseLineManage().getRepeatBaseLineList();
            int i = 0;
            for (; i < baselines.Count; i++)
            {
                RepeatBaseLineItem repetBaseLine = baselines[i];
                ListViewItem item = null;
                // A row is created only when the list is shorter than the source. It gets nine
                // empty sub-items so that the indexed writes below, j from 1 to 9, always have a
                // cell to land on.
                if (i >= this.listViewRepetBaseLineList.Items.Count)
                {
                    item = new ListViewItem();
                    item.UseItemStyleForSubItems = false;
                    item.ImageIndex = i;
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
                    this.listViewRepetBaseLineList.Items.Add(item);
                }
                else
                {
                    item = this.listViewRepetBaseLineList.Items[i];
                }
                // The row text is the group's position, which updateBaseLineList later reads back
                // through SelectedIndex to pick the group.
                item.Text = string.Format("{0}", i);
                int j = 1;
                item.SubItems[j++].Text = repetBaseLine.getName();

                XYZCoord aveXYZ = repetBaseLine.getAverageDXYZ();
                XYZCoord fXYZ = repetBaseLine.getFXYZ();
                double fs = repetBaseLine.getFS();
                double fslimit = repetBaseLine.getFSLimit();
                // Quality compares the spread fs with its limit. A spread equal to the limit still
                // counts as qualified; only a strictly larger one is over the limit.
                item.SubItems[j++].Text = fs > fslimit ? getString("string_over_limit") : getString("string_qualified");
                item.SubItems[j++].Text = StringFunction.valueOf(aveXYZ.dX);
                item.SubItems[j++].Text = StringFunction.valueOf(aveXYZ.dY);
                item.SubItems[j++].Text = StringFunction.valueOf(aveXYZ.dZ);
                // The average length is the Euclidean norm of the averaged DX, DY, DZ. For
                // example, an average of (3, 4, 12) gives sqrt(9+16+144) = 13.
                double length = Math.Sqrt(aveXYZ.dX*aveXYZ.dX + aveXYZ.dY*aveXYZ.dY + aveXYZ.dZ*aveXYZ.dZ);
                item.SubItems[j++].Text = StringFunction.valueOf(length);
                // The relative error is fs divided by the average length, scaled by one million.
                // For example, fs = 0.002 with a length of 1000 gives 0.002*1000000/1000 = 2.
                // Lengths of 0.0001 or less leave the cell empty instead of dividing by a
                // near-zero length.
                item.SubItems[j++].Text = Math.Abs(length)>0.0001? StringFunction.valueOf(fs * 1000000 / length):"";
                // Both in millimetres, as their headers say.
                item.SubItems[j++].Text = StringFunction.valueOf(fs * 1000);
                item.SubItems[j++].Text = StringFunction.valueOf(fslimit * 1000);
            }
            // Trims rows left over from a longer earlier list. Removing at the same index i each
            // time shifts the next surplus row into place until the count equals the source size.
            // An empty source clears the list.
            while(i< this.listViewRepetBaseLineList.Items.Count)
            {
                this.listViewRepetBaseLineList.Items.RemoveAt(i);
            }
            // Pushes the modified rows to the custom list view's display after the batch of text
            // changes.
            this.listViewRepetBaseLineList.updateDeviceList(); 
            // The detail list only shows while a group is selected, and the group's members may
            // have changed in this refresh, so it is refilled as well.
            if (this.listViewDataList.Visible)
            {
                updateBaseLineList();
            }
        }

        /// <summary>
        /// Fills the detail list with the baselines of the group selected in the upper list. It
        /// reuses rows by position and trims surplus rows the same way as the group list, and is
        /// moved onto the UI thread when called from elsewhere.
        /// </summary>
        public void updateBaseLineList()
        {
            if (this.listViewDataList.InvokeRequired)
            {
                try
                {
                    this.listViewDataList.Invoke(new MethodInvoker(() =>
                    {
                        updateBaseLineList(); //recursion  
                    }));
                }
                catch (Exception) { }
                return;
            }

            List<RepeatBaseLineItem> repetBaseLines = ObserveDataFileManage.getInstance().getBaseLineManage().getRepeatBaseLineList();
            // With no selection, or a selection past the end of a list that has shrunk, it returns
            // without touching the detail rows.
            if(this.listViewRepetBaseLineList.SelectedIndex < 0 || this.listViewRepetBaseLineList.SelectedIndex >= repetBaseLines.Count)
                return;
            RepeatBaseLineItem repeatBaseLine = repetBaseLines[this.listViewRepetBaseLineList.SelectedIndex];
            List<BaseLineStaticItem> baselines = repeatBaseLine.baseLines;
            // Read once before the loop so every azimuth in this pass uses the same angle format.
            AngleFormatType aft = ConfigSystem.getInstance().getAngleFormatType();
            // One Graphics object serves every setViewItemText call in the loop, which needs it to
            // draw the solution-state cell.
            System.Drawing.Graphics g = this.CreateGraphics();
            int i = 0;
            for (; i < baselines.Count; i++)
            {
                BaseLineItem item1 = baselines[i];
                ListViewItem item = null;
                // New rows get fifteen empty sub-items, matching the sixteen detail columns, so
                // the indexed writes never run past the end of a row.
                if (i >= this.listViewDataList.Items.Count)
                {
                    item = new ListViewItem();
                    item.UseItemStyleForSubItems = false;
                    item.ImageIndex = i;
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
                    item.SubItems.Add("");
                    this.listViewDataList.Items.Add(item);
                }
                else
                {
                    item = this.listViewDataList.Items[i];
                }
                // The key id stored here is the only link from a row back to its BaseLineItem.
                // updateBaseLineItem, the right-click menu and every menu action parse it with
                // CommonFunction.parseInt and pass it to getForKeyId.
                item.Text = string.Format("{0}", item1.getKeyId());
                int j = 1;
                item.SubItems[j++].Text = item1.getStartName();
                item.SubItems[j++].Text = item1.getEndName();
                item.SubItems[j++].Text = item1.bEnable ? getString("string_enable") : getString("string_disable");
                item.SubItems[j++].Text = TimeFunction.getTimeString(item1.nSyncTime);

                // The solution state goes through setViewItemText rather than a plain text write
                // and lands in column 5, the same index that updateBaseLineItem uses for live
                // state changes.
                this.listViewDataList.setViewItemText(g, item, j++, item1.getSolutionState());

                // Only static baselines fill the columns after the solution state, which is also
                // what makes the cast to BaseLineStaticItem valid.
                if (item1.getBaseLineType() == eGnssDataType.TYPE_GNSS_STATIC)
                {
                    StaticResult result = ((BaseLineStaticItem)item1).getSloveResult();
                    XYZCoord startCoord = item1.getStartCoord();
                    XYZCoord endCoord = item1.getEndCoord();
                    item.SubItems[j++].Text = StringFunction.valueOf(result.Ratio);
                    item.SubItems[j++].Text = StringFunction.valueOf(result.Rms);

                    // DX, DY and DZ are end minus start in the XYZ frame, so swapping the end
                    // points flips the sign of all three.
                    item.SubItems[j++].Text = StringFunction.valueOf(endCoord.dX - startCoord.dX);
                    item.SubItems[j++].Text = StringFunction.valueOf(endCoord.dY - startCoord.dY);
                    item.SubItems[j++].Text = StringFunction.valueOf(endCoord.dZ - startCoord.dZ);

                    // The slope length is the norm of the three differences. For example,
                    // differences of (30, 40, 0) give 50.
                    double Length = Math.Sqrt(Math.Pow(endCoord.dX - startCoord.dX, 2) + Math.Pow(endCoord.dY - startCoord.dY, 2) + Math.Pow(endCoord.dZ - startCoord.dZ, 2));

                    item.SubItems[j++].Text = StringFunction.valueOf(Length);
                    // The relative error takes the square root of the sum of the result's Q11, Q22
                    // and Q33, divides it by the length and scales it by one million. Lengths of
                    // 0.000001 or less leave the cell empty.
                    item.SubItems[j++].Text = Math.Abs(Length) > 0.000001 ? StringFunction.valueOf(Math.Sqrt(result.Q11 + result.Q22 + result.Q33) * 1000000 / Length): "";

                    BLHCoord blh1 = CommonFunction.WGS84_XYZtoBLH(startCoord);
                    BLHCoord blh2 = CommonFunction.WGS84_XYZtoBLH(endCoord);
                    // Both ends are converted from WGS84 XYZ to latitude, longitude and height,
                    // then projected with the start point's longitude and latitude as the extra
                    // arguments in both calls. Both ends therefore share the same projection
                    // parameters, and azimuth, distance and height difference are computed in one
                    // plane.
                    xyhCoord xyh1 = ProjectCoordSystem.getInstance().BLHtoxyh(blh1, blh1.dLongitude, blh1.dLatitude);
                    xyhCoord xyh2 = ProjectCoordSystem.getInstance().BLHtoxyh(blh2, blh1.dLongitude, blh1.dLatitude);

                    // Azimuth and horizontal distance go from the start to the end point in the
                    // projected plane, and the height difference is end minus start.
                    item.SubItems[j++].Text = aft.toString(CommonFunction.GetAzimuth(xyh1.dx, xyh1.dy, xyh2.dx, xyh2.dy));
                    item.SubItems[j++].Text = StringFunction.valueOf(CommonFunction.GetDistance(xyh1.dx, xyh1.dy, xyh2.dx, xyh2.dy));
                    item.SubItems[j++].Text = StringFunction.valueOf(xyh2.dh - xyh1.dh);
                }
            }
            while (i < this.listViewDataList.Items.Count)
            {
                this.listViewDataList.Items.RemoveAt(i);
            }
            this.listViewDataList.updateDeviceList();
        }

        /// <summary>
        /// Keeps both lists as wide as the panel and re-runs the selection layout, so the split
        /// heights follow the new panel height.
        /// </summary>
        private void FormPanel_SizeChanged(object sender, EventArgs e)
        {
            this.listViewRepetBaseLineList.Location = new Point(0, 0);
            this.listViewRepetBaseLineList.Width = this.Width;
            this.listViewDataList.Width = this.Width;
            this.listViewDataList_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Live update for one baseline, raised through the notification singleton while the panel
        /// is visible. It finds rows whose hidden text matches keyId and redraws only their
        /// solution-state cell. The state and pos arguments are not read; the current state is
        /// fetched from the manager instead.
        /// </summary>
        public void updateBaseLineItem(int keyId, eBaseLineState state, int pos)
        {
            if (this.listViewDataList.InvokeRequired)
            {
                try
                {
                    this.listViewDataList.Invoke(new MethodInvoker(() =>
                    {
                        updateBaseLineItem(keyId, state, pos); //recursion  
                    }));
                }
                catch (Exception) { }
                return;
            }
            try
            {
                // The scan does not stop at the first match, so every row carrying this key id
                // gets the new state. Keys not shown in the detail list are ignored, and any
                // exception is swallowed so a failed redraw does not reach the caller.
                for (int i = 0; i < this.listViewDataList.Items.Count; i++)
                {
                    ListViewItem item = this.listViewDataList.Items[i];
                    if (CommonFunction.parseInt(item.Text) == keyId)
                    {
                        BaseLineItem baseLine = ObserveDataFileManage.getInstance().getBaseLineManage().getForKeyId(keyId);
                        if (baseLine != null)
                        {
                            Graphics g = this.CreateGraphics();
                            // Index 5 is the solution state column, after the hidden key, start
                            // point, end point, enable flag and sync time.
                            this.listViewDataList.setViewItemText(g, item, 5, baseLine.getSolutionState());
                        }
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Builds a context menu for the current selection in the detail list. Each menu entry is
        /// offered only when at least one selected baseline is in a state the action applies to.
        /// </summary>
        private void listViewDataList_MouseRightClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                GeoDropDownMenuList geoDropDownMenuList = new GeoDropDownMenuList(this);
                bool result = false;
                bool result2 = false;
                bool result3 = false;
                bool result4 = false;
                BaseLineManage baselineManage = ObserveDataFileManage.getInstance().getBaseLineManage();
                // The four flags summarise the selection. result means some baseline is not
                // solving, result2 means some baseline is solving, result3 means some is enabled,
                // and result4 means some is disabled. Rows whose key no longer resolves to a
                // baseline set none of them.
                for (int i = 0; i < this.listViewDataList.SelectedItemsIndex.Count; i++)
                {
                    ListViewItem listViewItem = this.listViewDataList.Items[this.listViewDataList.SelectedItemsIndex[i]];
                    BaseLineItem forKeyId = baselineManage.getForKeyId(CommonFunction.parseInt(listViewItem.Text));
                    if (forKeyId != null)
                    {
                        if (forKeyId.baseLineState == eBaseLineState.STATE_SOLVING)
                        {
                            result2 = true;
                        }
                        else
                        {
                            result = true;
                        }
                        if (forKeyId.bEnable)
                        {
                            result3 = true;
                        }
                        else
                        {
                            result4 = true;
                        }
                    }
                }
                for (int j = 0; j < this.listViewDataList.Items.Count; j++)
                {
                    ListViewItem listViewItem2 = this.listViewDataList.Items[j];
                    BaseLineItem forKeyId2 = baselineManage.getForKeyId(CommonFunction.parseInt(listViewItem2.Text));
                    if (forKeyId2 != null && forKeyId2.baseLineState != eBaseLineState.STATE_UNDO && forKeyId2.baseLineState != eBaseLineState.STATE_FAILED && forKeyId2.baseLineState == eBaseLineState.STATE_SUCCEED)
                    {
                        forKeyId2.isSolutionSucceed();
                    }
                }
                // The flags are combined across the whole selection, not per baseline. For
                // example, one idle disabled baseline plus one solving enabled baseline sets all
                // four flags and offers resolve, abort, enable and disable together.
                if (result & result3)
                {
                    geoDropDownMenuList.addMenu(eMainMenuType.BUTTON_BASELINE_RESLOVE);
                }
                if (result2 & result3)
                {
                    geoDropDownMenuList.addMenu(eMainMenuType.BUTTON_BASELINE_ABORT);
                }
                if (result4)
                {
                    geoDropDownMenuList.addMenu(eMainMenuType.BUTTON_BASELINE_ENABLE);
                }
                if (result3)
                {
                    geoDropDownMenuList.addMenu(eMainMenuType.BUTTON_BASELINE_DISABLE);
                }
                // Settings are only offered for exactly one selected row, which OnCilckCallBack
                // checks again before opening the dialog.
                if (this.listViewDataList.SelectedItemsIndex.Count == 1)
                {
                    geoDropDownMenuList.addMenu(eMainMenuType.BUTTON_BASELINE_SETTING);
                }
                // The mouse point is in the clicked control's coordinates, so it is converted to
                // screen coordinates to place the menu at the cursor.
                geoDropDownMenuList.Location = ((Control)sender).PointToScreen(new Point(e.X, e.Y));
                geoDropDownMenuList.Show();
            }
        }

        /// <summary>
        /// Handles a menu choice from the detail list or its context menu. Each action re-reads the
        /// selection, parses each row's hidden key id and acts on the baseline the manager returns
        /// for it, skipping keys that no longer resolve.
        /// </summary>
        public void OnCilckCallBack(object sender, eMainMenuType nMenuType)
        {
            switch (nMenuType)
            {
                case eMainMenuType.BUTTON_EDIT:
                case eMainMenuType.BUTTON_BASELINE_SETTING:
                    {
                        BaseLineItem baseLine = null;
                        // The dialog opens only with exactly one row selected. The row itself is
                        // read through SelectedIndex.
                        if (this.listViewDataList.SelectedItemsIndex.Count == 1)
                        {
                            BaseLineManage baselineManage = ObserveDataFileManage.getInstance().getBaseLineManage();
                            ListViewItem listViewItem = this.listViewDataList.Items[this.listViewDataList.SelectedIndex];
                            baseLine = baselineManage.getForKeyId(CommonFunction.parseInt(listViewItem.Text));
                            // A row whose key no longer resolves still opens the dialog. In that
                            // case it starts from the global static options in apply-to-all mode,
                            // while an existing static baseline starts from its own options in
                            // current-only mode.
                            if (baseLine == null || baseLine.getBaseLineType() == eGnssDataType.TYPE_GNSS_STATIC)
                            {
                                FormPanelStaticOption formPanel = new FormPanelStaticOption();
                                if (baseLine != null)
                                {
                                    formPanel.setSolveOption(((BaseLineStaticItem)baseLine).getProcessOption());
                                    formPanel.setApplyMode(eApplyMode.MODE_CUR);
                                }
                                else
                                {
                                    formPanel.setSolveOption(ConfigStaticOption.getInstance().getProcessOption());
                                    formPanel.setApplyMode(eApplyMode.MODE_ALL);
                                }
                                GeoSemiDialogForm dialog = new GeoSemiDialogForm(formPanel);
                                // Options change only when the dialog returns OK. The apply mode
                                // chosen in the dialog, not the initial one, decides which
                                // baselines receive the options.
                                if (DialogResult.OK == dialog.ShowDialog())
                                {
                                    eApplyMode eApplyMode = formPanel.getApplyMode();
                                    switch (eApplyMode)
                                    {
                                        // Gives the options to every static baseline in the detail
                                        // list and also makes them the global default.
                                        case eApplyMode.MODE_ALL:
                                            {
                                                for (int i = 0; i < this.listViewDataList.Items.Count; i++)
                                                {
                                                    listViewItem = this.listViewDataList.Items[i];
                                                    BaseLineItem baseLine2 = baselineManage.getForKeyId(CommonFunction.parseInt(listViewItem.Text));
                                                    if (baseLine2 != null && baseLine2.getBaseLineType() == eGnssDataType.TYPE_GNSS_STATIC)
                                                    {
                                                        ((BaseLineStaticItem)baseLine2).setProcessOption(formPanel.getSolveOption());
                                                    }
                                                }
                                                ConfigStaticOption.getInstance().setProcessOption(formPanel.getSolveOption());
                                            }
                                            break;
                                        // Targets static baselines whose state is succeeded but
                                        // whose isSolutionSucceed check fails. The global default
                                        // is left unchanged in this mode.
                                        case eApplyMode.MODE_FAILED:
                                            {
                                                for (int i = 0; i < this.listViewDataList.Items.Count; i++)
                                                {
                                                    listViewItem = this.listViewDataList.Items[i];
                                                    BaseLineItem baseLine2 = baselineManage.getForKeyId(CommonFunction.parseInt(listViewItem.Text));
                                                    if (baseLine2 != null && baseLine2.getBaseLineType() == eGnssDataType.TYPE_GNSS_STATIC && (baseLine2.baseLineState == eBaseLineState.STATE_SUCCEED && !baseLine2.isSolutionSucceed()))
                                                    {
                                                        ((BaseLineStaticItem)baseLine2).setProcessOption(formPanel.getSolveOption());
                                                    }
                                                }
                                            }
                                            break;
                                        // Targets static baselines still in the undone state and
                                        // also updates the global default, so baselines solved
                                        // later start from these options.
                                        case eApplyMode.MODE_NEW:
                                            {
                                                for (int i = 0; i < this.listViewDataList.Items.Count; i++)
                                                {
                                                    listViewItem = this.listViewDataList.Items[i];
                                                    BaseLineItem baseLine2 = baselineManage.getForKeyId(CommonFunction.parseInt(listViewItem.Text));
                                                    if (baseLine2 != null && baseLine2.getBaseLineType() == eGnssDataType.TYPE_GNSS_STATIC && (baseLine2.baseLineState == eBaseLineState.STATE_UNDO))
                                                    {
                                                        ((BaseLineStaticItem)baseLine2).setProcessOption(formPanel.getSolveOption());
                                                    }
                                                }
                                                ConfigStaticOption.getInstance().setProcessOption(formPanel.getSolveOption());
                                            }
                                            break;
                                        // Only the baseline selected when the dialog opened is
                                        // changed. That baseline is null when its key did not
                                        // resolve, and then nothing is applied.
                                        case eApplyMode.MODE_CUR:
                                            {
                                                if (baseLine != null)
                                                {
                                                    ((BaseLineStaticItem)baseLine).setProcessOption(formPanel.getSolveOption());
                                                }
                                            }
                                            break;
                                    }
                                    // Saves the manager's configuration after any apply mode and
                                    // redraws the detail rows.
                                    baselineManage.saveConfig();
                                    updateBaseLineList();
                                }
                            }
                        }
                    }
                    break;
                // Starts solving each selected baseline, whatever its current state.
                case eMainMenuType.BUTTON_BASELINE_RESLOVE:
                    {
                        BaseLineManage baselineManage = ObserveDataFileManage.getInstance().getBaseLineManage();
                        for (int i = 0; i < this.listViewDataList.SelectedItemsIndex.Count; i++)
                        {
                            ListViewItem listViewItem = this.listViewDataList.Items[this.listViewDataList.SelectedItemsIndex[i]];
                            BaseLineItem baseLine = baselineManage.getForKeyId(CommonFunction.parseInt(listViewItem.Text));
                            if (baseLine != null)
                            {
                                baseLine.startSloveBaseLine();
                            }
                        }
                    }
                    break;
                // The four batch re-solve actions walk every row in the detail list, not just the
                // selection, and differ only in which states they solve. All of them solve every
                // baseline; the undo variant solves only undone baselines; the unqualified variant
                // solves succeeded baselines whose isSolutionSucceed check fails; the failed
                // variant solves only failed ones.
                case eMainMenuType.BUTTON_BASELINE_RESLOVE_ALL:
                    {
                        BaseLineManage baselineManage = ObserveDataFileManage.getInstance().getBaseLineManage();
                        for (int i = 0; i < this.listViewDataList.Items.Count; i++)
                        {
                            ListViewItem listViewItem = this.listViewDataList.Items[i];
                            BaseLineItem baseLine = baselineManage.getForKeyId(CommonFunction.parseInt(listViewItem.Text));
                            if (baseLine != null)
                            {
                                baseLine.startSloveBaseLine();
                            }
                        }
                    }
                    break;
                case eMainMenuType.BUTTON_BASELINE_RESLOVE_UNDO:
                    {
                        BaseLineManage baselineManage = ObserveDataFileManage.getInstance().getBaseLineManage();
                        for (int i = 0; i < this.listViewDataList.Items.Count; i++)
                        {
                            ListViewItem listViewItem = this.listViewDataList.Items[i];
                            BaseLineItem baseLine = baselineManage.getForKeyId(CommonFunction.parseInt(listViewItem.Text));
                            if (baseLine != null && baseLine.baseLineState == eBaseLineState.STATE_UNDO)
                            {
                                baseLine.startSloveBaseLine();
                            }
                        }
                    }
                    break;
                case eMainMenuType.BUTTON_BASELINE_RESLOVE_UNQUALIFIED:
                    {
                        BaseLineManage baselineManage = ObserveDataFileManage.getInstance().getBaseLineManage();
                        for (int i = 0; i < this.listViewDataList.Items.Count; i++)
                        {
                            ListViewItem listViewItem = this.listViewDataList.Items[i];
                            BaseLineItem baseLine = baselineManage.getForKeyId(CommonFunction.parseInt(listViewItem.Text));
                            if (baseLine != null && baseLine.baseLineState == eBaseLineState.STATE_SUCCEED && !baseLine.isSolutionSucceed())
                            {
                                baseLine.startSloveBaseLine();
                            }
                        }
                    }
                    break;
                case eMainMenuType.BUTTON_BASELINE_RESLOVE_FAILED:
                    {
                        BaseLineManage baselineManage = ObserveDataFileManage.getInstance().getBaseLineManage();
                        for (int i = 0; i < this.listViewDataList.Items.Count; i++)
                        {
                            ListViewItem listViewItem = this.listViewDataList.Items[i];
                            BaseLineItem baseLine = baselineManage.getForKeyId(CommonFunction.parseInt(listViewItem.Text));
                            if (baseLine != null && baseLine.baseLineState == eBaseLineState.STATE_FAILED)
                            {
                                baseLine.startSloveBaseLine();
                            }
                        }
                    }
                    break;
                // Asks each selected baseline to stop solving.
                case eMainMenuType.BUTTON_BASELINE_ABORT:
                    {
                        BaseLineManage baselineManage = ObserveDataFileManage.getInstance().getBaseLineManage();
                        for (int i = 0; i < this.listViewDataList.SelectedItemsIndex.Count; i++)
                        {
                            ListViewItem listViewItem = this.listViewDataList.Items[this.listViewDataList.SelectedItemsIndex[i]];
                            BaseLineItem baseLine = baselineManage.getForKeyId(CommonFunction.parseInt(listViewItem.Text));
                            if (baseLine != null)
                            {
                                baseLine.stopSloveBaseLine();
                            }
                        }
                    }
                    break;
                // Sets the flag on each selected baseline and rewrites only column 3 of its row,
                // without a full list refresh.
                case eMainMenuType.BUTTON_BASELINE_ENABLE:
                    {
                        BaseLineManage baselineManage = ObserveDataFileManage.getInstance().getBaseLineManage();
                        for (int i = 0; i < this.listViewDataList.SelectedItemsIndex.Count; i++)
                        {
                            ListViewItem listViewItem = this.listViewDataList.Items[this.listViewDataList.SelectedItemsIndex[i]];
                            BaseLineItem baseLine = baselineManage.getForKeyId(CommonFunction.parseInt(listViewItem.Text));
                            if (baseLine != null)
                            {
                                baseLine.bEnable = true;
                                listViewItem = this.listViewDataList.Items[this.listViewDataList.SelectedItemsIndex[i]];
                                listViewItem.SubItems[3].Text = baseLine.bEnable ? getString("string_enable") : getString("string_disable");
                            }
                        }
                    }
                    break;
                // Clears the flag on each selected baseline and rewrites only column 3 of its row.
                case eMainMenuType.BUTTON_BASELINE_DISABLE:
                    {
                        BaseLineManage baselineManage = ObserveDataFileManage.getInstance().getBaseLineManage();
                        for (int i = 0; i < this.listViewDataList.SelectedItemsIndex.Count; i++)
                        {
                            ListViewItem listViewItem = this.listViewDataList.Items[this.listViewDataList.SelectedItemsIndex[i]];
                            BaseLineItem baseLine = baselineManage.getForKeyId(CommonFunction.parseInt(listViewItem.Text));
                            if (baseLine != null)
                            {
                                baseLine.bEnable = false;
                                listViewItem = this.listViewDataList.Items[this.listViewDataList.SelectedItemsIndex[i]];
                                listViewItem.SubItems[3].Text = baseLine.bEnable ? getString("string_enable") : getString("string_disable");
                            }
                        }
                    }
                    break;
                // Swaps the start and end of the single selected baseline, then refreshes the
                // whole detail list, since names, DX, DY, DZ, azimuth and height difference all
                // change with the direction.
                case eMainMenuType.BUTTON_BASELINE_POINT_SWAP:
                    {
                        BaseLineManage baselineManage = ObserveDataFileManage.getInstance().getBaseLineManage();
                        ListViewItem listViewItem = this.listViewDataList.Items[this.listViewDataList.SelectedIndex];
                        BaseLineItem baseLine = baselineManage.getForKeyId(CommonFunction.parseInt(listViewItem.Text));
                        if (baseLine != null)
                        {
                            baseLine.swapEndPoint();
                            updateBaseLineList();
                        }
                    }
                    break;
                case eMainMenuType.BUTTON_BASELINE_INFO:
                    {
                        BaseLineManage baselineManage = ObserveDataFileManage.getInstance().getBaseLineManage();
                        ListViewItem listViewItem = this.listViewDataList.Items[this.listViewDataList.SelectedIndex];
                        BaseLineItem baseLine = baselineManage.getForKeyId(CommonFunction.parseInt(listViewItem.Text));

                    }
                    break;
                case eMainMenuType.BUTTON_BASELINE_REPORT:
                    {
                        BaseLineManage baselineManage = ObserveDataFileManage.getInstance().getBaseLineManage();
                        ListViewItem listViewItem = this.listViewDataList.Items[this.listViewDataList.SelectedIndex];
                        BaseLineItem baseLine = baselineManage.getForKeyId(CommonFunction.parseInt(listViewItem.Text));
                    }
                    break;
                case eMainMenuType.BUTTON_BASELINE_QUALITY:
                    {
                        BaseLineManage baselineManage = ObserveDataFileManage.getInstance().getBaseLineManage();
                        ListViewItem listViewItem = this.listViewDataList.Items[this.listViewDataList.SelectedIndex];
                        BaseLineItem baseLine = baselineManage.getForKeyId(CommonFunction.parseInt(listViewItem.Text));
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds both list views at the panel's initial 1200 by 640 size, with the detail list
        /// hidden until a group is selected. It also wires the close, resize and visibility
        /// handlers that drive the subscriptions and the layout.
        /// </summary>
        private void InitializeComponent()
        {
            this.listViewRepetBaseLineList = new geo.basic.widget.GeoCustomListView();
            this.listViewDataList = new geo.basic.widget.GeoCustomListView();
            this.SuspendLayout();
            // 
            // listViewRepetBaseLineList
            // 
            this.listViewRepetBaseLineList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.listViewRepetBaseLineList.Cursor = System.Windows.Forms.Cursors.Default;
            this.listViewRepetBaseLineList.Location = new System.Drawing.Point(0, 0);
            this.listViewRepetBaseLineList.Name = "listViewDataList";
            this.listViewRepetBaseLineList.RowHeight = 32;
            this.listViewRepetBaseLineList.SelectedIndex = -1;
            this.listViewRepetBaseLineList.Size = new System.Drawing.Size(1200, 640);
            this.listViewRepetBaseLineList.StateImageList = null;
            this.listViewRepetBaseLineList.TabIndex = 1;
            // 
            // listViewDataList
            // 
            this.listViewDataList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.listViewDataList.Cursor = System.Windows.Forms.Cursors.Default;
            this.listViewDataList.ForeColor = System.Drawing.Color.White;
            this.listViewDataList.Location = new System.Drawing.Point(0, 320);
            this.listViewDataList.Name = "listViewBaseLineList";
            this.listViewDataList.RowHeight = 32;
            this.listViewDataList.SelectedIndex = -1;
            this.listViewDataList.Size = new System.Drawing.Size(1200, 320);
            this.listViewDataList.StateImageList = null;
            this.listViewDataList.TabIndex = 2;
            this.listViewDataList.Visible = false;

            // FormPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;

            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1200, 640);
            this.ControlBox = false;
            this.Controls.Add(this.listViewRepetBaseLineList);
            this.Controls.Add(this.listViewDataList);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "FormPanelRepetitionBaseLineList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormPanelObserveDataList";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormPanel_FormClosed);
            this.SizeChanged += new System.EventHandler(this.FormPanel_SizeChanged);
            this.VisibleChanged += new System.EventHandler(this.FormPanel_VisibleChanged);
            this.ResumeLayout(false);
        }
    }
}
