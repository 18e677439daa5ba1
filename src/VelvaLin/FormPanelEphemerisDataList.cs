/*
 * Lists the files held by the EphemerisFileManage of ObserveDataFileManage, one row each, and lets
 * the user import more or delete selected ones. Handlers are attached the first time the panel
 * becomes visible and detached when it is hidden or closed, with bEventHandlerLoad keeping the two
 * in step. Every change goes through the manager and then raises the ephemeris update event, which
 * rebuilds the rows through updateDataList.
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
    /// Ephemeris data tab of FormPanelSolutionData: one row per file of EphemerisFileManage,
    /// refreshed by the ephemeris and observation events (imports announce only the latter), with
    /// import and delete actions.
    /// </summary>
    public class FormPanelEphemerisDataList : GeoFormPanel, IControlMenuButtonListener
    {
        /// <summary>
        /// True while the notify and list handlers are attached; it prevents adding them twice or
        /// removing handlers that are absent.
        /// </summary>
        private bool bEventHandlerLoad = false;
        private System.ComponentModel.IContainer components = null;
        private GeoCustomListView listViewDataList;

        public FormPanelEphemerisDataList()
        {
            InitializeComponent();

            listViewDataList.Columns.Clear();
            listViewDataList.Multiselect = true;
            listViewDataList.setFixColumnCount(2);
            listViewDataList.RowHeight = 32;
            // Width 0 hides this column; it carries the row's index in EphemerisFileManage.
            listViewDataList.Columns.Add(" ", 0, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString("string_station_point_name"), 100, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString("string_file_name"), 160, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString("string_file_path"), 600, HorizontalAlignment.Left);

            listViewDataList.initializeScrollBar();
            listViewDataList.setControlFormListener(this);
        }

        public override eMainMenuType getFormType() { return eMainMenuType.MENU_TYPE_EPHEMERIS_LIST; }

        public override bool isZoomForm() { return true; }

        public override void initLanguageString()
        {
            LanguageManage.getString("string_file_path", "文件路径");
            LanguageManage.getString("string_file_ephemeris_data", "星历文件");
        }

        /// <summary>
        /// Rebuilds the rows whenever the base class asks for a value update, and always reports
        /// success.
        /// </summary>
        override protected bool updateControlValue()
        {
            updateDataList();
            return true;
        }

        private void FormPanel_VisibleChanged(object sender, EventArgs e)
        {
            // Only a show without handlers attached adds them. Hiding runs the same detach code as
            // closing, so a later show attaches them again.
            if (this.Visible && !bEventHandlerLoad)
            {
                bEventHandlerLoad = true;
                FormUINotify.getInstance().GetEphemerisDataListUpdateHandler += updateDataList;
                FormUINotify.getInstance().GetObserveDataListUpdateHandler += updateDataList;
                listViewDataList.MouseRightClick += listViewDataList_MouseRightClick;
                listViewDataList.DeleteClick += listViewDataList_DeleteClick;
            }
            else if (!this.Visible && bEventHandlerLoad)
            {
                FormPanel_FormClosed(this, null);
            }
        }

        private void FormPanel_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Does nothing when the handlers are not attached, so hiding followed by closing
            // detaches only once.
            if (bEventHandlerLoad)
            {
                bEventHandlerLoad = false;
                FormUINotify.getInstance().GetEphemerisDataListUpdateHandler -= updateDataList;
                FormUINotify.getInstance().GetObserveDataListUpdateHandler -= updateDataList;
                listViewDataList.MouseRightClick -= listViewDataList_MouseRightClick;
                listViewDataList.DeleteClick -= listViewDataList_DeleteClick;
            }
        }

        public void updateDataList()
        {
            // When called off the list's UI thread, the call is re-run on that thread through
            // Invoke, and any exception from Invoke is swallowed.
            if (listViewDataList.InvokeRequired)
            {
                try
                {
                    listViewDataList.Invoke(new MethodInvoker(delegate { updateDataList(); }));
                }
                catch (Exception) { }
                return;
            }

            EphemerisFileManage manage = ObserveDataFileManage.getInstance().getEphemerisManage();
            // Rows are reused in place: existing rows are overwritten, new ones are appended and
            // surplus ones are removed from the end. For example, with 5 rows and 3 files, rows 0
            // to 2 are rewritten and the loop below removes index 3 twice.
            int i = 0;
            for (; i < manage.size(); i++)
            {
                tagEphemerisData item = manage.get(i);
                ListViewItem listItem = null;
                if (i >= listViewDataList.Items.Count)
                {
                    listItem = new ListViewItem();
                    listItem.UseItemStyleForSubItems = false;
                    listItem.ImageIndex = i;
                    listItem.SubItems.Add("");
                    listItem.SubItems.Add("");
                    listItem.SubItems.Add("");
                    listViewDataList.Items.Add(listItem);
                }
                else
                {
                    listItem = listViewDataList.Items[i];
                }
                // Writes the manager index as text into the hidden column; the delete action
                // parses it back.
                listItem.Text = String.Format("{0}", i);
                listItem.SubItems[1].Text = item.strPointName;
                listItem.SubItems[2].Text = item.getFileName();
                listItem.SubItems[3].Text = item.strFilePathName;
            }
            // RemoveAt(i) shifts later rows down, so i stays fixed until Count falls to it.
            while (i < listViewDataList.Items.Count)
            {
                listViewDataList.Items.RemoveAt(i);
            }
            listViewDataList.updateDeviceList();
        }

        private void listViewDataList_MouseRightClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
            {
                return;
            }
            GeoDropDownMenuList dropMenuList = new GeoDropDownMenuList(this);
            dropMenuList.addMenu(eMainMenuType.FUNCTION_TYPE_DATA_IMPORT);
            // Import is always offered, delete only when at least one row is selected; the menu
            // gets this panel as its listener.
            if (listViewDataList.SelectedItemsIndex.Count > 0)
            {
                dropMenuList.addMenu(eMainMenuType.BUTTON_DELETE);
            }
            // Converts the click point from the sender's client coordinates to screen coordinates,
            // so the menu opens at the cursor.
            dropMenuList.Location = ((Control)sender).PointToScreen(new Point(e.X, e.Y));
            dropMenuList.Show();
        }

        private void listViewDataList_DeleteClick(object sender, MouseEventArgs e)
        {
            // The list's delete gesture takes the same path as the menu entry, including the
            // confirmation prompt.
            OnCilckCallBack(this, eMainMenuType.BUTTON_DELETE);
        }

        public void OnCilckCallBack(object sender, eMainMenuType nMenuType)
        {
            // Fetched before the switch because both branches change this manager.
            EphemerisFileManage manage = ObserveDataFileManage.getInstance().getEphemerisManage();
            switch (nMenuType)
            {
                case eMainMenuType.FUNCTION_TYPE_DATA_IMPORT:
                    {
                        // Broadcast files of any system and precise SP3 files, which the station
                        // import does not take.
                        OpenFileDialog openDialog = new OpenFileDialog();
                        openDialog.Multiselect = true;
                        openDialog.Title = getString("string_data_input");
                        openDialog.InitialDirectory = ConfigSystem.getInstance().getImportDataPath();
                        openDialog.Filter = string.Format("{0}(*.*N;*.*C;*.*L;*.*F;*.*R;*.*P;*N.rnx;*.sp3)|*.*N;*.*C;*.*L;*.*F;*.*R;*.*P;*N.rnx;*.sp3|*.*|*.*", getString("string_file_ephemeris_data"));
                        if (DialogResult.OK == openDialog.ShowDialog())
                        {
                            foreach (string file in openDialog.FileNames)
                            {
                                // Each path goes through ProjectManage.toProgramPath before
                                // loading, and saveConfig runs once after the whole batch rather
                                // than once per file.
                                ObserveDataFileManage.getInstance().loadEphemerisData(ProjectManage.toProgramPath(file));
                            }
                            manage.saveConfig();
                            // The refresh comes through the event, which reaches updateDataList
                            // while this panel's handlers are attached.
                            FormUINotify.getInstance().eventGetEphemerisDataListUpdate();
                        }
                    }
                    break;
                case eMainMenuType.BUTTON_DELETE:
                    {
                        // Nothing happens without a selection, or when the user does not confirm
                        // with OK.
                        if (listViewDataList.SelectedItemsIndex.Count <= 0 ||
                            DialogResult.OK != GeoMessageBox.Show(getString("string_prompt_select_delete")))
                        {
                            return;
                        }
                        // Highest index first, so the lower ones keep their place.
                        List<int> indexs = new List<int>();
                        foreach (int index in listViewDataList.SelectedItemsIndex)
                        {
                            // Uses the index written in the row's text rather than the row's
                            // position.
                            indexs.Add(CommonFunction.parseInt(listViewDataList.Items[index].Text));
                        }
                        indexs.Sort();
                        // Clears the selection before the manager's entries change.
                        listViewDataList.SelectedIndex = -1;
                        // For example, with 1 and 4 selected, 4 is removed first, so entry 1 is
                        // still at index 1 when its turn comes.
                        for (int i = indexs.Count - 1; i >= 0; i--)
                        {
                            manage.RemoveAt(indexs[i]);
                        }
                        FormUINotify.getInstance().eventGetEphemerisDataListUpdate();
                    }
                    break;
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
            // FormPanelEphemerisDataList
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
            this.Name = "FormPanelEphemerisDataList";
            this.Text = "FormPanelEphemerisDataList";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormPanel_FormClosed);
            this.VisibleChanged += new System.EventHandler(this.FormPanel_VisibleChanged);
            this.ResumeLayout(false);
        }
    }
}
