/*
 * Shows the baselines held by the observation-data file's baseline manager as rows of a custom
 * list view, and lets the user re-solve, abort, enable, disable, reconfigure and swap them through
 * a right-click menu. While the form is visible it subscribes to two FormUINotify notifications
 * and the list's right-click event, and it drops them again when hidden or closed, with one flag
 * keeping the two sides paired. A full refresh rewrites rows in place by index from the manager,
 * while a single-item notification rewrites only the solution-state cell of matching rows. Each
 * row carries its baseline key id as its Text, and every handler parses it back and looks the
 * baseline up with getForKeyId. Menu choices come back through OnCilckCallBack, which works on the
 * selected rows or on all rows and, after settings changes or a swap, runs the full refresh again.
 */
using geo.basic;
using geo.basic.Interface;
using geo.basic.widget;
using Norrarix.Common;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace VelvaLin
{
    public partial class FormPanelBaseLineDataList : GeoFormPanel, IControlMenuButtonListener
    {
        /// <summary>
        /// True while the two notification handlers and the right-click handler are attached. The
        /// visibility and close handlers check it so that a handler is never added twice or removed
        /// when it was not added.
        /// </summary>
        private bool bEventHandlerLoad = false;

        /// <summary>
        /// The order of the Columns.Add calls fixes the subitem index of each column: Text is 0,
        /// name 1, start 2, end 3, enabled 4, type 5, sync time 6 and solution state 7. The row
        /// refresh writes cells in this same order, and the hard-coded indexes 4 and 7 used
        /// elsewhere depend on it.
        /// </summary>
        public FormPanelBaseLineDataList()
        {
            InitializeComponent();

            // Removes any columns the designer may have created, so the columns added below start
            // at index 0.
            listViewDataList.Columns.Clear();
            listViewDataList.Multiselect = true;
            listViewDataList.setFixColumnCount(2);
            listViewDataList.RowHeight = 32;
            // Column 0 has zero width, so it is not visible. It still holds the row Text, which is
            // the baseline key id that every handler parses to find the baseline, so it cannot be
            // dropped.
            listViewDataList.Columns.Add(" ", 0, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString("string_base_line_name"), 120, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString("string_start_point"), 100, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString("string_end_point"), 100, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString("string_is_enable"), 80, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString("string_base_line_type"), 120, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString("string_sync_time"), 120, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString("string_solution_state"), 100, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString("string_ratio"), 100, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString("string_rms"), 100, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString("string_base_line_DX"), 80, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString("string_base_line_DY"), 80, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString("string_base_line_DZ"), 80, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString("string_base_line_length"), 80, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString("string_relative_error"), 100, HorizontalAlignment.Center);

            // Eighteen columns in all, matching the Text cell plus the seventeen empty subitems
            // that each new row gets in updateBaseLineList.
            listViewDataList.Columns.Add(getString("string_azimuth"), 160, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString("string_horizontal_distance"), 120, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString("string_height_diff"), 100, HorizontalAlignment.Center);

            // Runs only after every column has been added. The form then registers itself as the
            // list's listener; it implements OnCilckCallBack, the method that handles menu
            // choices.
            listViewDataList.initializeScrollBar();
            listViewDataList.setControlFormListener(this);
        }

        /// <summary>
        /// Handlers are attached only while the panel is visible, so a hidden panel does not
        /// rebuild its rows on every notification. Because of the flag, a repeated change to the
        /// same visibility does nothing.
        /// </summary>
        private void FormPanel_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible && !bEventHandlerLoad)
            {
                bEventHandlerLoad = true;
                // FormUINotify is a shared instance. Every += here needs a matching -= on hide or
                // close, or the instance would keep calling into this form.
                FormUINotify.getInstance().GetBaseLineListUpdateHandler += updateBaseLineList;
                FormUINotify.getInstance().GetBaseLineItemUpdateHandler += updateBaseLineItem;
                listViewDataList.MouseRightClick += listViewDataList_MouseRightClick;
            }
            else if (!this.Visible && bEventHandlerLoad)
            {
                bEventHandlerLoad = false;

                FormUINotify.getInstance().GetBaseLineListUpdateHandler -= updateBaseLineList;
                FormUINotify.getInstance().GetBaseLineItemUpdateHandler -= updateBaseLineItem;
                listViewDataList.MouseRightClick -= listViewDataList_MouseRightClick;
            }
        }

        /// <summary>
        /// Covers a form that is closed while still visible, when no hide event has removed the
        /// handlers. Without this, the shared notifier would keep a reference to the closed form
        /// and keep invoking its methods.
        /// </summary>
        private void FormPanel_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (bEventHandlerLoad)
            {
                bEventHandlerLoad = false;

                FormUINotify.getInstance().GetBaseLineListUpdateHandler -= updateBaseLineList;
                FormUINotify.getInstance().GetBaseLineItemUpdateHandler -= updateBaseLineItem;
                listViewDataList.MouseRightClick -= listViewDataList_MouseRightClick;
            }
        }

        /// <summary>
        /// The base panel's refresh hook; it runs the full list rebuild and always reports success.
        /// </summary>
        override protected bool updateControlValue()
        {
            updateBaseLineList();
            return true;
        }

        public override eMainMenuType getFormType() { return eMainMenuType.MENU_TYPE_BASE_LINE_DATA_LIST; }
        public override bool isZoomForm() { return true; }

        /// <summary>
        /// Each call passes a string key and a literal text, and the return value is discarded. The
        /// keys are the same ones read through getString by the column headers, the enabled and
        /// type cells, and the enable and disable actions.
        /// </summary>
        public override void initLanguageString()
        {
            LanguageManage.getString("string_base_line_name", "基线名称");
            LanguageManage.getString("string_start_point", "起点");
            LanguageManage.getString("string_end_point", "终点");
            LanguageManage.getString("string_is_enable", "是否启用");
            LanguageManage.getString("string_base_line_type", "基线类型");
            LanguageManage.getString("string_sync_time", "同步时间");
            LanguageManage.getString("string_solution_state", "解算状态");
            LanguageManage.getString("string_ratio", "方差比");
            LanguageManage.getString("string_rms", "中误差");
            LanguageManage.getString("string_base_line_DX", "X增量");
            LanguageManage.getString("string_base_line_DY", "Y增量");
            LanguageManage.getString("string_base_line_DZ", "Z增量");
            LanguageManage.getString("string_base_line_length", "基线长度");
            LanguageManage.getString("string_relative_error", "相对误差(ppm)");

            LanguageManage.getString("string_horizontal_distance", "平距");
            LanguageManage.getString("string_height_diff", "高差");

            LanguageManage.getString("string_enable", "启用");
            LanguageManage.getString("string_disable", "禁用");
            LanguageManage.getString("string_static", "静态");
            LanguageManage.getString("string_dynamic", "动态");
        }


        /// <summary>
        /// Brings the rows in line with the manager by position: row i always shows baseline i.
        /// Existing rows are reused, missing rows are appended and extra rows are removed. For
        /// example, with 3 baselines and 1 existing row, row 0 is rewritten and rows 1 and 2 are
        /// created. With 3 baselines and 5 rows, rows 0 to 2 are rewritten and rows 3 and 4 are
        /// deleted.
        /// </summary>
        public void updateBaseLineList()
        {
            // Update notifications may arrive off the UI thread, so the call is re-run on the
            // list's thread, the control that was checked: while the form's own handle is still
            // being made, the form reports no invoke required, and the call would run here again.
            // If Invoke fails, for example because the handle is already gone during close, the
            // exception is swallowed and the update is dropped.
            if (listViewDataList.InvokeRequired)
            {
                try {
                    listViewDataList.Invoke(new MethodInvoker(delegate {
                        updateBaseLineList();
                    }));
                }
                catch (Exception) { }
                return;
            }

            // The angle format is read once per refresh and applies only to the azimuth column.
            AngleFormatType format = ConfigSystem.getInstance().getAngleFormatType();

            BaseLineManage baseLine = ObserveDataFileManage.getInstance().getBaseLineManage();
            // One Graphics object serves the whole refresh. It is passed to setViewItemText for
            // each row's solution-state cell.
            Graphics g = CreateGraphics();
            int i = 0;
            for (; i < baseLine.size(); i++)
            {
                BaseLineItem item = baseLine.get(i);
                ListViewItem listItem = null;
                // The row is appended only when the list has fewer rows than the current baseline
                // index.
                if (i >= listViewDataList.Items.Count)
                {
                    listItem = new ListViewItem();
                    // Turning off the shared item style lets each cell carry its own style instead
                    // of the row's.
                    listItem.UseItemStyleForSubItems = false;
                    listItem.ImageIndex = i;
                    listItem.Text = "";
                    // A new ListViewItem already holds its Text as subitem 0. These seventeen
                    // empty subitems bring it to eighteen cells, one for each column, so the
                    // indexed writes below stay in range.
                    listItem.SubItems.Add("");// base line name
                    listItem.SubItems.Add("");// start point
                    listItem.SubItems.Add("");// end point
                    listItem.SubItems.Add("");// is enable
                    listItem.SubItems.Add("");// base line type
                    listItem.SubItems.Add("");// sync time
                    listItem.SubItems.Add("");// solution state   
                    listItem.SubItems.Add("");// ratio
                    listItem.SubItems.Add("");// rms
                    listItem.SubItems.Add("");// DX
                    listItem.SubItems.Add("");// DY
                    listItem.SubItems.Add("");// DZ
                    listItem.SubItems.Add("");// length
                    listItem.SubItems.Add("");// relative error
                    listItem.SubItems.Add("");// azimuth
                    listItem.SubItems.Add("");// distance
                    listItem.SubItems.Add("");// height diff
                    listViewDataList.Items.Add(listItem);
                }
                else
                {
                    listItem = listViewDataList.Items[i];
                }
                // The key id stored here is the only link from a row back to its baseline; the
                // handlers parse it with CommonFunction.parseInt.
                listItem.Text = String.Format("{0}", item.getKeyId());
                // Starts at 1 because index 0 is the Text set above. Each write then moves the
                // index on by one, so the order of the statements below decides which column each
                // value lands in.
                int column = 1;
                listItem.SubItems[column++].Text = item.getBaseLineName();
                listItem.SubItems[column++].Text = item.getStartName();
                listItem.SubItems[column++].Text = item.getEndName();
                listItem.SubItems[column++].Text = item.bEnable ? getString("string_enable") : getString("string_disable");
                listItem.SubItems[column++].Text = item.getBaseLineType() == eGnssDataType.TYPE_GNSS_STATIC ? getString("string_static") : getString("string_dynamic");
                listItem.SubItems[column++].Text = TimeFunction.getTimeString(item.nSyncTime);
                // This is subitem 7, the same index that updateBaseLineItem writes when a single
                // baseline's state changes.
                listViewDataList.setViewItemText(g, listItem, column++, item.getSolutionState());
                // Only static baselines write columns from ratio onwards; the cast to
                // BaseLineStaticItem below relies on this type check. Other baselines leave them
                // empty, so a reused row keeps no values of the baseline it showed before.
                if(item.getBaseLineType() == eGnssDataType.TYPE_GNSS_STATIC)
                {
                    StaticResult result = ((BaseLineStaticItem)item).getSloveResult();
                    XYZCoord start = item.getStartCoord();
                    XYZCoord end = item.getEndCoord();
                    listItem.SubItems[column++].Text = StringFunction.valueOf(result.Ratio);
                    listItem.SubItems[column++].Text = StringFunction.valueOf(result.Rms);
                    // The three delta columns are end minus start, taken separately in each
                    // Cartesian axis.
                    listItem.SubItems[column++].Text = StringFunction.valueOf(end.dX - start.dX);
                    listItem.SubItems[column++].Text = StringFunction.valueOf(end.dY - start.dY);
                    listItem.SubItems[column++].Text = StringFunction.valueOf(end.dZ - start.dZ);
                    // The straight-line distance between the two ends. For example, deltas of 3, 4
                    // and 12 give sqrt(9 + 16 + 144) = 13.
                    double length = Math.Sqrt(Math.Pow(end.dX - start.dX, 2) + Math.Pow(end.dY - start.dY, 2) + Math.Pow(end.dZ - start.dZ, 2));
                    listItem.SubItems[column++].Text = StringFunction.valueOf(length);
                    // The square root of the summed Q11, Q22 and Q33 terms, scaled by one million
                    // and divided by the length. For example, a sum of 0.0001 gives 0.01, and over
                    // a length of 10000 this yields 0.01 * 1000000 / 10000 = 1. When the length is
                    // at or below 1e-6 the cell is left empty, so the value is not divided by
                    // zero.
                    listItem.SubItems[column++].Text = Math.Abs(length) > 1e-06 ? StringFunction.valueOf(Math.Sqrt(result.Q11 + result.Q22 + result.Q33) * 1000000 / length) : "";

                    // Both ends go from Cartesian WGS84 to BLH coordinates and are then projected.
                    // Each projection call receives the start point's longitude and latitude, so
                    // both ends use the same parameters and their plane coordinates can be
                    // compared.
                    BLHCoord blh_start = CommonFunction.WGS84_XYZtoBLH(start);
                    BLHCoord bln_end = CommonFunction.WGS84_XYZtoBLH(end);
                    xyhCoord xyh_start = ProjectCoordSystem.getInstance().BLHtoxyh(blh_start, blh_start.dLongitude, blh_start.dLatitude);
                    xyhCoord xyh_end = ProjectCoordSystem.getInstance().BLHtoxyh(bln_end, blh_start.dLongitude, blh_start.dLatitude);

                    // Azimuth, horizontal distance and height difference come from the projected
                    // coordinates of the two ends, not from the Cartesian deltas written above.
                    listItem.SubItems[column++].Text = format.toString(CommonFunction.GetAzimuth(xyh_start.dx, xyh_start.dy, xyh_end.dx, xyh_end.dy));
                    listItem.SubItems[column++].Text = StringFunction.valueOf(CommonFunction.GetDistance(xyh_start.dx, xyh_start.dy, xyh_end.dx, xyh_end.dy));
                    listItem.SubItems[column++].Text = StringFunction.valueOf(xyh_end.dh - xyh_start.dh);
                }
                else
                {
                    while (column < listItem.SubItems.Count)
                        listItem.SubItems[column++].Text = "";
                }
            }
            // Removing at the same index each time works because every RemoveAt shifts the
            // following rows up. For example, with 3 baselines and 5 rows, index 3 is removed
            // twice.
            while (i < listViewDataList.Items.Count)
            {
                listViewDataList.Items.RemoveAt(i);
            }
            listViewDataList.updateDeviceList();
        }

        /// <summary>
        /// Passes the call to the list's thread in the same way as updateBaseLineList, and any
        /// failure of Invoke is dropped. The method then looks at every row whose parsed key equals
        /// keyId and rewrites only subitem 7 with the solution state currently held by the manager.
        /// It does not rebuild the row or change which rows exist.
        /// </summary>
        public void updateBaseLineItem(int keyId, eBaseLineState state, int pos)
        {
            if (listViewDataList.InvokeRequired)
            {
                try {
                    listViewDataList.Invoke(new MethodInvoker(delegate {
                        updateBaseLineItem(keyId, state, pos);
                    }));
                }
                catch (Exception) { }
                return;
            }

            // Any exception raised while scanning the rows or rewriting the cell is caught and
            // discarded, so it does not reach the code that sent the notification.
            try
            {
                for (int i = 0; i < listViewDataList.Items.Count; i++)
                {
                    ListViewItem listItem = listViewDataList.Items[i];
                    if (CommonFunction.parseInt(listItem.Text) == keyId)
                    {
                        BaseLineItem item = ObserveDataFileManage.getInstance().getBaseLineManage().getForKeyId(keyId);
                        if (item != null)
                        {
                            Graphics g = CreateGraphics();
                            // Index 7 is the solution-state column only as long as the column
                            // order set in the constructor stays the same.
                            listViewDataList.setViewItemText(g, listItem, 7, item.getSolutionState());
                        }
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Builds the context menu from two passes over the rows. The selected rows set the
        /// solving, not-solving, enabled and disabled flags. All rows set whether any undone,
        /// failed or unqualified baseline exists. The menu opens only for the right mouse button.
        /// </summary>
        private void listViewDataList_MouseRightClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                GeoDropDownMenuList dropMenuList = new GeoDropDownMenuList(this);
                bool isSolving = false;
                bool isNotSolving = false;
                bool isEnable = false;
                bool isNotEnable = false;
                bool isFailedExist = false;
                bool isUnQualifiedExist = false;
                bool isUndoExist = false;
                BaseLineManage baseLineManage = ObserveDataFileManage.getInstance().getBaseLineManage();
                for (int i = 0; i < listViewDataList.SelectedItemsIndex.Count; i++)
                {
                    ListViewItem listItem = listViewDataList.Items[listViewDataList.SelectedItemsIndex[i]];
                    BaseLineItem item = baseLineManage.getForKeyId(CommonFunction.parseInt(listItem.Text));
                    if (item != null)
                    {
                        // Each flag pair can be set by different rows. For example, a selection
                        // holding one disabled idle baseline and one enabled solving baseline sets
                        // all four flags, so re-solve, abort, enable and disable are all offered.
                        if (item.baseLineState == eBaseLineState.STATE_SOLVING) { isSolving = true; }
                        else { isNotSolving = true; }

                        if (item.bEnable) { isEnable = true; }
                        else { isNotEnable = true; }
                    }
                }
                for (int i = 0; i < listViewDataList.Items.Count; i++)
                {
                    ListViewItem listItem = listViewDataList.Items[i];
                    BaseLineItem item = baseLineManage.getForKeyId(CommonFunction.parseInt(listItem.Text));
                    if (item != null)
                    {
                        // These checks form an else-if chain, so each row counts toward at most
                        // one of them. A baseline counts as unqualified when its state is
                        // succeeded but isSolutionSucceed returns false.
                        if (item.baseLineState == eBaseLineState.STATE_UNDO) { isUndoExist = true; }
                        else if (item.baseLineState == eBaseLineState.STATE_FAILED) { isFailedExist = true; }
                        else if (item.baseLineState == eBaseLineState.STATE_SUCCEED && !item.isSolutionSucceed()) { isUnQualifiedExist = true; }
                    }
                }

                // Re-solve and abort each need at least one enabled baseline in the selection.
                // Enable and disable depend only on the mix of enabled states in the selection.
                if (isNotSolving && isEnable) { dropMenuList.addMenu(eMainMenuType.BUTTON_BASELINE_RESLOVE); }
                if (isSolving && isEnable) { dropMenuList.addMenu(eMainMenuType.BUTTON_BASELINE_ABORT); }
                if (isNotEnable) { dropMenuList.addMenu(eMainMenuType.BUTTON_BASELINE_ENABLE); }
                if (isEnable) { dropMenuList.addMenu(eMainMenuType.BUTTON_BASELINE_DISABLE); }
                if (listViewDataList.SelectedItemsIndex.Count == 1) { dropMenuList.addMenu(eMainMenuType.BUTTON_BASELINE_SETTING); }

                // Re-solve-all is always added, even when nothing is selected or the list is
                // empty.
                dropMenuList.addMenu(eMainMenuType.BUTTON_BASELINE_RESLOVE_ALL);
                if (isUndoExist) { dropMenuList.addMenu(eMainMenuType.BUTTON_BASELINE_RESLOVE_UNDO); }
                if (isUnQualifiedExist) { dropMenuList.addMenu(eMainMenuType.BUTTON_BASELINE_RESLOVE_UNQUALIFIED); }
                if (isFailedExist) { dropMenuList.addMenu(eMainMenuType.BUTTON_BASELINE_RESLOVE_FAILED); }

                // Swapping the end points is offered only for a single static baseline that is not
                // currently solving. SelectedIndex is taken as that one selected row.
                if (listViewDataList.SelectedItemsIndex.Count == 1)
                {
                    ListViewItem listItem = listViewDataList.Items[listViewDataList.SelectedIndex];
                    BaseLineItem item = baseLineManage.getForKeyId(CommonFunction.parseInt(listItem.Text));
                    if (item != null && item.getBaseLineType() == eGnssDataType.TYPE_GNSS_STATIC && item.baseLineState != eBaseLineState.STATE_SOLVING) { dropMenuList.addMenu(eMainMenuType.BUTTON_BASELINE_POINT_SWAP); }
                }
                // The click point is relative to the control that raised the event, so it is
                // converted to screen coordinates before the menu is placed there.
                dropMenuList.Location = ((Control)sender).PointToScreen(new Point(e.X, e.Y));
                dropMenuList.Show();
            }
        }

        /// <summary>
        /// Handles a menu choice. Actions on a selection go through SelectedItemsIndex, while the
        /// batch re-solves go through every row. In each case the row's key id is parsed back and
        /// the baseline is looked up in the manager, and rows with no matching baseline are
        /// skipped.
        /// </summary>
        public void OnCilckCallBack(System.Object sender, eMainMenuType nMenuType)
        {

            switch (nMenuType)
            {
                // Runs only when exactly one row is selected. If that row's baseline is static,
                // the dialog opens with its own solve option in current-item mode. If no baseline
                // is found, it opens with the global option in apply-to-all mode. For a non-static
                // baseline nothing happens.
                case eMainMenuType.BUTTON_EDIT:
                case eMainMenuType.BUTTON_BASELINE_SETTING:
                    {
                        BaseLineItem item = null;
                        if (listViewDataList.SelectedItemsIndex.Count != 1) { return; }
                        BaseLineManage baseLine = ObserveDataFileManage.getInstance().getBaseLineManage();
                        ListViewItem listItem = listViewDataList.Items[listViewDataList.SelectedIndex];
                        item = baseLine.getForKeyId(CommonFunction.parseInt(listItem.Text));
                        if (item == null || item.getBaseLineType() == eGnssDataType.TYPE_GNSS_STATIC)
                        {
                            FormPanelStaticOption panelView = new FormPanelStaticOption();
                            if (item != null)
                            {
                                panelView.setSolveOption(((BaseLineStaticItem)item).getProcessOption());
                                panelView.setApplyMode(eApplyMode.MODE_CUR);
                            }
                            else
                            {
                                panelView.setSolveOption(ConfigStaticOption.getInstance().getProcessOption());
                                panelView.setApplyMode(eApplyMode.MODE_ALL);
                            }
                            GeoSemiDialogForm dlg = new GeoSemiDialogForm(panelView);
                            // Options are applied only if the dialog is confirmed with OK. The
                            // apply mode the user leaves selected decides which baselines receive
                            // the new option.
                            if (DialogResult.OK == dlg.ShowDialog())
                            {
                                eApplyMode mode = panelView.getApplyMode();
                                switch (mode)
                                {
                                    // All static baselines in the list get the option, and it is
                                    // also stored as the global static option.
                                    case eApplyMode.MODE_ALL:
                                        {
                                            for (int i = 0; i < listViewDataList.Items.Count; i++)
                                            {
                                                listItem = listViewDataList.Items[i];
                                                BaseLineItem item1 = baseLine.getForKeyId(CommonFunction.parseInt(listItem.Text));
                                                if (item1 != null && item1.getBaseLineType() == eGnssDataType.TYPE_GNSS_STATIC)
                                                {
                                                    ((BaseLineStaticItem)item1).setProcessOption(panelView.getSolveOption());
                                                }
                                            }
                                            ConfigStaticOption.getInstance().setProcessOption(panelView.getSolveOption());
                                        }
                                        break;
                                    // This mode targets static baselines that are in the succeeded
                                    // state but fail isSolutionSucceed, the same test the menu
                                    // uses for unqualified ones. The global option is left
                                    // unchanged.
                                    case eApplyMode.MODE_FAILED:
                                        {
                                            for (int i = 0; i < listViewDataList.Items.Count; i++)
                                            {
                                                listItem = listViewDataList.Items[i];
                                                BaseLineItem item1 = baseLine.getForKeyId(CommonFunction.parseInt(listItem.Text));
                                                if (item1 != null && item1.getBaseLineType() == eGnssDataType.TYPE_GNSS_STATIC && item1.baseLineState == eBaseLineState.STATE_SUCCEED && !item1.isSolutionSucceed())
                                                {
                                                    ((BaseLineStaticItem)item1).setProcessOption(panelView.getSolveOption());
                                                }
                                            }
                                        }
                                        break;
                                    // Static baselines still in the undone state get the option,
                                    // and the option also becomes the new global default.
                                    case eApplyMode.MODE_NEW:
                                        {
                                            for (int i = 0; i < listViewDataList.Items.Count; i++)
                                            {
                                                listItem = listViewDataList.Items[i];
                                                BaseLineItem item1 = baseLine.getForKeyId(CommonFunction.parseInt(listItem.Text));
                                                if (item1 != null && item1.getBaseLineType() == eGnssDataType.TYPE_GNSS_STATIC && item1.baseLineState == eBaseLineState.STATE_UNDO)
                                                {
                                                    ((BaseLineStaticItem)item1).setProcessOption(panelView.getSolveOption());
                                                }
                                            }
                                            ConfigStaticOption.getInstance().setProcessOption(panelView.getSolveOption());
                                        }
                                        break;
                                    // Changes only the baseline that was selected when the dialog
                                    // opened. If no baseline was found for that row, nothing is
                                    // changed.
                                    case eApplyMode.MODE_CUR:
                                        {
                                            if (item != null)
                                            {
                                                ((BaseLineStaticItem)item).setProcessOption(panelView.getSolveOption());
                                            }
                                        }
                                        break;
                                }
                                // Runs after every mode: the manager's configuration is saved and
                                // then all rows are redrawn.
                                baseLine.saveConfig();
                                updateBaseLineList();
                            }
                        }
                    }
                    break;
                // Starts solving each selected baseline that is found in the manager, with no
                // check of its enabled or solving state here.
                case eMainMenuType.BUTTON_BASELINE_RESLOVE:
                    {
                        BaseLineManage baseLine = ObserveDataFileManage.getInstance().getBaseLineManage();
                        for (int i = 0; i < listViewDataList.SelectedItemsIndex.Count; i++)
                        {
                            ListViewItem listItem = listViewDataList.Items[listViewDataList.SelectedItemsIndex[i]];
                            BaseLineItem item = baseLine.getForKeyId(CommonFunction.parseInt(listItem.Text));
                            if (item != null)
                            {
                                item.startSloveBaseLine();
                            }
                        }
                    }
                    break;
                // Starts solving every baseline in the list, whatever its current state.
                case eMainMenuType.BUTTON_BASELINE_RESLOVE_ALL:
                    {
                        BaseLineManage baseLine = ObserveDataFileManage.getInstance().getBaseLineManage();
                        for (int i = 0; i < listViewDataList.Items.Count; i++)
                        {
                            ListViewItem listItem = listViewDataList.Items[i];
                            BaseLineItem item = baseLine.getForKeyId(CommonFunction.parseInt(listItem.Text));
                            if (item != null)
                            {
                                item.startSloveBaseLine();
                            }
                        }
                    }
                    break;
                // The filters in the next three batch actions match the flags that decide whether
                // their menu entries are offered.
                case eMainMenuType.BUTTON_BASELINE_RESLOVE_UNDO:
                    {
                        BaseLineManage baseLine = ObserveDataFileManage.getInstance().getBaseLineManage();
                        for (int i = 0; i < listViewDataList.Items.Count; i++)
                        {
                            ListViewItem listItem = listViewDataList.Items[i];
                            BaseLineItem item = baseLine.getForKeyId(CommonFunction.parseInt(listItem.Text));
                            if (item != null && item.baseLineState == eBaseLineState.STATE_UNDO)
                            {
                                item.startSloveBaseLine();
                            }
                        }
                    }
                    break;
                case eMainMenuType.BUTTON_BASELINE_RESLOVE_UNQUALIFIED:
                    {
                        BaseLineManage baseLine = ObserveDataFileManage.getInstance().getBaseLineManage();
                        for (int i = 0; i < listViewDataList.Items.Count; i++)
                        {
                            ListViewItem listItem = listViewDataList.Items[i];
                            BaseLineItem item = baseLine.getForKeyId(CommonFunction.parseInt(listItem.Text));
                            if (item != null && item.baseLineState == eBaseLineState.STATE_SUCCEED && !item.isSolutionSucceed())
                            {
                                item.startSloveBaseLine();
                            }
                        }
                    }
                    break;
                case eMainMenuType.BUTTON_BASELINE_RESLOVE_FAILED:
                    {
                        BaseLineManage baseLine = ObserveDataFileManage.getInstance().getBaseLineManage();
                        for (int i = 0; i < listViewDataList.Items.Count; i++)
                        {
                            ListViewItem listItem = listViewDataList.Items[i];
                            BaseLineItem item = baseLine.getForKeyId(CommonFunction.parseInt(listItem.Text));
                            if (item != null && item.baseLineState == eBaseLineState.STATE_FAILED)
                            {
                                item.startSloveBaseLine();
                            }
                        }
                    }
                    break;
                // Stops solving for each selected baseline found in the manager.
                case eMainMenuType.BUTTON_BASELINE_ABORT:
                    {
                        BaseLineManage baseLine = ObserveDataFileManage.getInstance().getBaseLineManage();
                        for (int i = 0; i < listViewDataList.SelectedItemsIndex.Count; i++)
                        {
                            ListViewItem listItem = listViewDataList.Items[listViewDataList.SelectedItemsIndex[i]];
                            BaseLineItem item = baseLine.getForKeyId(CommonFunction.parseInt(listItem.Text));
                            if (item != null)
                            {
                                item.stopSloveBaseLine();
                            }
                        }
                    }
                    break;
                // Only the enabled cell (subitem 4) is rewritten here, not the whole list.
                // recombinationClosedRing runs once for each baseline that changes, inside the
                // loop.
                case eMainMenuType.BUTTON_BASELINE_ENABLE:
                    {
                        BaseLineManage baseLine = ObserveDataFileManage.getInstance().getBaseLineManage();
                        for (int i = 0; i < listViewDataList.SelectedItemsIndex.Count; i++)
                        {
                            ListViewItem listItem = listViewDataList.Items[listViewDataList.SelectedItemsIndex[i]];
                            BaseLineItem item = baseLine.getForKeyId(CommonFunction.parseInt(listItem.Text));
                            if (item != null)
                            {
                                item.bEnable = true;
                                listItem = listViewDataList.Items[listViewDataList.SelectedItemsIndex[i]];
                                listItem.SubItems[4].Text = item.bEnable ? getString("string_enable") : getString("string_disable");

                                baseLine.recombinationClosedRing();
                            }
                        }
                    }
                    break;
                // Mirrors the enable case: it sets the flag to false, rewrites subitem 4 and calls
                // recombinationClosedRing once for each changed baseline.
                case eMainMenuType.BUTTON_BASELINE_DISABLE:
                    {
                        BaseLineManage baseLine = ObserveDataFileManage.getInstance().getBaseLineManage();
                        for (int i = 0; i < listViewDataList.SelectedItemsIndex.Count; i++)
                        {
                            ListViewItem listItem = listViewDataList.Items[listViewDataList.SelectedItemsIndex[i]];
                            BaseLineItem item = baseLine.getForKeyId(CommonFunction.parseInt(listItem.Text));
                            if (item != null)
                            {
                                item.bEnable = false;
                                listItem = listViewDataList.Items[listViewDataList.SelectedItemsIndex[i]];
                                listItem.SubItems[4].Text = item.bEnable ? getString("string_enable") : getString("string_disable");

                                baseLine.recombinationClosedRing();
                            }
                        }
                    }
                    break;
                // After the end points are swapped, the full refresh rewrites the row from the
                // manager, so its name, delta and projected columns reflect the new order.
                case eMainMenuType.BUTTON_BASELINE_POINT_SWAP:
                    {
                        BaseLineManage baseLine = ObserveDataFileManage.getInstance().getBaseLineManage();
                        ListViewItem listItem = listViewDataList.Items[listViewDataList.SelectedIndex];
                        BaseLineItem item = baseLine.getForKeyId(CommonFunction.parseInt(listItem.Text));
                        if (item != null)
                        {
                            item.swapEndPoint();
                            updateBaseLineList();
                        }
                    }
                    break;
                case eMainMenuType.BUTTON_BASELINE_INFO:
                    {
                        BaseLineManage baseLine = ObserveDataFileManage.getInstance().getBaseLineManage();
                        ListViewItem listItem = listViewDataList.Items[listViewDataList.SelectedIndex];
                        BaseLineItem item = baseLine.getForKeyId(CommonFunction.parseInt(listItem.Text));
                    }
                    break;
                case eMainMenuType.BUTTON_BASELINE_REPORT:
                    {
                        BaseLineManage baseLine = ObserveDataFileManage.getInstance().getBaseLineManage();
                        ListViewItem listItem = listViewDataList.Items[listViewDataList.SelectedIndex];
                        BaseLineItem item = baseLine.getForKeyId(CommonFunction.parseInt(listItem.Text));
                    }
                    break;
                case eMainMenuType.BUTTON_BASELINE_QUALITY:
                    {
                        BaseLineManage baseLine = ObserveDataFileManage.getInstance().getBaseLineManage();
                        ListViewItem listItem = listViewDataList.Items[listViewDataList.SelectedIndex];
                        BaseLineItem item = baseLine.getForKeyId(CommonFunction.parseInt(listItem.Text));
                    }
                    break;
                default:
                    break;
            }
        }
    }
}
