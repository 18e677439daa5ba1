/*
 * Shows the observed points that carry known control coordinates in a list view, and lets the user
 * add, edit, clear and import them. updateDataList reads point names from ObserveDataFileManage,
 * looks up each record and writes one row per point. It reuses existing rows and trims extra ones,
 * so the list can be refreshed in place after any change. Add and Edit open a
 * FormPanelMarkControlPoint in a modal GeoSemiDialogForm; Delete and Import change flags and
 * coordinates directly on the shared records. The OK button hands control back to the registered
 * mControlFormListener.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using geo.basic;
using geo.basic.widget;
using geo.basic.Interface;
using Norrarix.Common;

namespace VelvaLin
{
    /// <summary>
    /// Implements IControlMenuButtonListener so OnCilckCallBack can route BUTTON_ADD, BUTTON_EDIT
    /// and BUTTON_DELETE to the same handlers the buttons use.
    /// </summary>
    public class FormPanelMarkControlPointList : GeoFormPanel, IControlMenuButtonListener
    {
        private System.ComponentModel.IContainer components = null;
        private geo.basic.widget.GeoCustomListView listViewDataList;
        private geo.basic.widget.GeoImgTitileLabel titileLabel;
        private GeoButton ButtonOK;
        private geo.basic.widget.GeoCancelButton buttonAdd;
        private geo.basic.widget.GeoCancelButton buttonEdit;
        private geo.basic.widget.GeoCancelButton buttonDelete;
        private geo.basic.widget.GeoCancelButton buttonImport;

        public FormPanelMarkControlPointList()
        {
            InitializeComponent();

            // Columns are rebuilt here, and their order fixes the subitem indices used elsewhere:
            // index 0 is the row number and index 1 is the point name, which onButtonEdit and
            // onButtonDelete read back to identify points.
            listViewDataList.Columns.Clear();
            listViewDataList.Multiselect = true;
            listViewDataList.setControlFormListener(this);
            listViewDataList.setFixColumnCount( 2 );
            listViewDataList.RowHeight = 32;
            
            // The zero-width first column holds item.Text, which updateDataList sets to the row
            // number, so that column takes no visible space.
            listViewDataList.Columns.Add( " ", 0, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString( "string_station_point_name" ), 100, HorizontalAlignment.Center);
            listViewDataList.Columns.Add( getString("string_north"), 140, HorizontalAlignment.Center );
            listViewDataList.Columns.Add(getString( "string_east" ), 140, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString( "string_height" ), 85, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString( "string_use_plane" ), 80, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString( "string_use_height" ), 80, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString( "string_latitude" ), 200, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString( "string_longitude" ), 200, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString( "string_altitude" ), 85, HorizontalAlignment.Center);
            listViewDataList.Columns.Add(getString( "string_use_wgs84_coord" ), 120,HorizontalAlignment.Center);
            
            listViewDataList.DeleteClick += new MouseEventHandler(listViewDataList_DeleteClick);
            listViewDataList.initializeScrollBar();
            listViewDataList.MouseRightClick += listViewDataList_MouseRightClick;

            // The list is filled once at construction from the current ObserveDataFileManage
            // records, before the buttons get their texts and handlers.
            updateDataList();
            initControl();
        }

        public override eMainMenuType getFormType()
        {
            return eMainMenuType.FUNCTION_TYPE_CONTROL_POINT_LIST;
        }

        public override bool isZoomForm()
        {
            return true;
        }

        public override void initLanguageString()
        {
        }

        /// <summary>
        /// Sets the localized button and title texts and attaches the click handlers; it is called
        /// only from the constructor, so each handler is attached once.
        /// </summary>
        private void initControl()
        {
            ButtonOK.Text = getString( "button_ok" );
            buttonAdd.Text = getString( "button_add" );
            buttonEdit.Text = getString( "button_edit" );
            buttonDelete.Text = getString( "button_delete" );
            buttonImport.Text = getString( "button_import" );
            // The title joins the two localized menu names with a 》 separator.
            titileLabel.Text = string.Format( "{0}》{1}", getString( "string_main_menu_gnss_static" ), getString( "string_menu_known_control_point" ));
            ButtonOK.Click += new EventHandler( ButtonOK_Click );
            buttonAdd.Click += new EventHandler( buttonAdd_Click );
            buttonEdit.Click += new EventHandler( buttonEdit_Click );
            buttonDelete.Click += new EventHandler( buttonDelete_Click );
            buttonImport.Click += new EventHandler( buttonImport_Click );
        }

        /// <summary>
        /// When called from a non-UI thread, it re-enters itself through Invoke on the list view's
        /// thread and returns. Any exception from Invoke is swallowed, so such a caller never sees
        /// a failure.
        /// </summary>
        public void updateDataList()
        {
            if (this.listViewDataList.InvokeRequired)
            {
                try
                {
                    this.listViewDataList.Invoke(new MethodInvoker(delegate
                    {
                        this.updateDataList();
                    }));
                }
                catch(Exception)
                {

                }
               
                return;
            }

            // The angle format is read once and used for every latitude and longitude cell in the
            // loop.
            AngleFormatType angleFormat = ConfigSystem.getInstance().getAngleFormatType();
            // Returns point names; each name is then resolved to its record with get(string).
            List<string> list = ObserveDataFileManage.getInstance().getPointList( 2 );
            int i = 0;
            // i is declared outside the loop, so after the loop it equals list.Count, the index of
            // the first row with no point behind it.
            for ( ; i < list.Count; i++ )
            {
                tagObserveData data = ObserveDataFileManage.getInstance().get( list[i] );
                ListViewItem item = null;
                // Rows are reused by position and created only when there are more points than
                // rows. For example, with 3 rows and 5 points, rows 0 to 2 are overwritten and
                // rows 3 and 4 are created.
                if ( i >= listViewDataList.Items.Count )
                {
                    item = new ListViewItem();
                    ImageList imgl = item.ImageList;
                    // Turning off UseItemStyleForSubItems lets each cell keep its own style
                    // instead of the row's.
                    item.UseItemStyleForSubItems = false;
                    item.ImageIndex = i;
                    item.StateImageIndex = i;
                    item.Text = "";
                    // Ten empty subitems plus the item text give eleven cells, one per column
                    // added in the constructor; the j++ writes below depend on that count.
                    item.SubItems.Add( "" );
                    item.SubItems.Add( "" );
                    item.SubItems.Add( "" );
                    item.SubItems.Add( "" );
                    item.SubItems.Add( "" );
                    item.SubItems.Add( "" );
                    item.SubItems.Add( "" );
                    item.SubItems.Add( "" );
                    item.SubItems.Add( "" );
                    item.SubItems.Add( "" );
                    listViewDataList.Items.Add( item );
                }
                else
                {
                    item = listViewDataList.Items[i];
                }

                item.Text = string.Format("{0}",i);
                int j = 1;
                item.SubItems[j++].Text = data.strPointName;
                // The plane flag gates both North and East, the height flag gates height, and a
                // point without the flag shows "-" instead of a number.
                item.SubItems[j++].Text = data.bLocalControled_Plane ? StringFunction.valueOf(data.dLocalPos_N):"-";
                item.SubItems[j++].Text = data.bLocalControled_Plane ? StringFunction.valueOf(data.dLocalPos_E):"-";
                item.SubItems[j++].Text = data.bLocalControled_Height ? StringFunction.valueOf(data.dLocalPos_h): "-";
                item.SubItems[j++].Text = data.bLocalControled_Plane ? getString("string_yes") : getString("string_no");

                item.SubItems[j++].Text = data.bLocalControled_Height ? getString("string_yes") : getString("string_no");

                // With display type 0, the stored WGS84 XYZ is converted to latitude, longitude
                // and altitude for display. Any other value writes the raw X, Y and Z into the
                // same three cells.
                if (ConfigSystem.getInstance().getCoordDisplayType() == 0)
                {
                    XYZCoord xyzCoord = new XYZCoord();
                    xyzCoord.dX = data.dWGS84SpaPos_X;
                    xyzCoord.dY = data.dWGS84SpaPos_Y;
                    xyzCoord.dZ = data.dWGS84SpaPos_Z;

                    BLHCoord blhCoord = CommonFunction.WGS84_XYZtoBLH(xyzCoord);
                    item.SubItems[j++].Text = data.bWGS84Controled ? angleFormat.toString(blhCoord.dLatitude) : "-";
                    item.SubItems[j++].Text = data.bWGS84Controled ? angleFormat.toString( blhCoord.dLongitude ) :"-";
                    item.SubItems[j++].Text = data.bWGS84Controled ? StringFunction.valueOf( blhCoord.dAltitude ) :"-";
                }
                else
                {
                    item.SubItems[j++].Text = data.bWGS84Controled ? StringFunction.valueOf( data.dWGS84SpaPos_X ) :"-";
                    item.SubItems[j++].Text = data.bWGS84Controled ? StringFunction.valueOf( data.dWGS84SpaPos_Y ) :"-";
                    item.SubItems[j++].Text = data.bWGS84Controled ? StringFunction.valueOf( data.dWGS84SpaPos_Z ) :"-";
                }

                item.SubItems[j++].Text = data.bWGS84Controled ? getString("string_yes") : getString("string_no");
            }

            // RemoveAt is repeated at the same index because later rows shift down. For example,
            // with 5 rows and 3 points, index 3 is removed twice, leaving 3 rows.
            while ( i < listViewDataList.Items.Count )
            {
                listViewDataList.Items.RemoveAt( i );
            }
            listViewDataList.updateDeviceList();
        }

        /// <summary>
        /// Menu types other than add, edit and delete are ignored.
        /// </summary>
        public void OnCilckCallBack( Object sender, eMainMenuType nMenuType )
        {
            switch ( nMenuType )
            {
                case eMainMenuType.BUTTON_ADD:
                    onButtonAdd();
                    break;
                case eMainMenuType.BUTTON_EDIT:
                    onButtonEdit();
                    break;
                case eMainMenuType.BUTTON_DELETE:
                    onButtonDelete();
                    break;
            }
        }
        
		/// <summary>
		/// Only a right button opens the menu, and only when something is selected. Edit is offered
		/// for exactly one selected row; Delete is offered for any non-empty selection.
		/// </summary>
		private void listViewDataList_MouseRightClick( object sender, MouseEventArgs e )
		{
			if ( e.Button == MouseButtons.Right )
			{
                if ( listViewDataList.SelectedItemsIndex.Count <= 0 )
				{
					return;
				}
				GeoDropDownMenuList dropDownMenuList = new GeoDropDownMenuList(this);
                if ( listViewDataList.SelectedItemsIndex.Count == 1 )
				{
					dropDownMenuList.addMenu( eMainMenuType.BUTTON_EDIT );
				}

                if ( listViewDataList.SelectedItemsIndex.Count > 0 )
                {
                    dropDownMenuList.addMenu( eMainMenuType.BUTTON_DELETE );
                }
				
				// The click point is relative to the control that raised the event, so it is
				// converted to screen coordinates to place the menu there.
				dropDownMenuList.Location = ((Control)sender).PointToScreen( new System.Drawing.Point(e.X,e.Y) );
				dropDownMenuList.Show();
			}
		}

		/// <summary>
		/// The list view's own delete gesture goes through the same confirmation as the Delete
		/// button.
		/// </summary>
		private void listViewDataList_DeleteClick( object sender, MouseEventArgs e )
		{
			onButtonDelete();
		}

		/// <summary>
		/// On OK the ObserveDataFileManage config is saved and the list refreshed; on cancel
		/// neither happens.
		/// </summary>
		public void onButtonAdd()
		{
            GeoSemiDialogForm dlg = new GeoSemiDialogForm(new FormPanelMarkControlPoint(true));
			if ( DialogResult.OK == dlg.ShowDialog() )
			{
                ObserveDataFileManage.getInstance().saveConfig();
				updateDataList();
			}
		}

		private void onButtonEdit()
		{
            // SelectedIndex is checked against the item count because -1 stands for no selection.
            int index = listViewDataList.SelectedIndex;
            if (index < 0 || index >= listViewDataList.Items.Count)
			{
                // The prompt's result is not used; the method returns without opening the editor.
                GeoMessageBox.Show( getString( "string_prompt_select_item" ), MessageBoxButtons.AbortRetryIgnore );
				return;
			}
            
			ListViewItem item = listViewDataList.Items[index];
            FormPanelMarkControlPoint form = new FormPanelMarkControlPoint(false);
            // The editor receives the point by name from subitem 1, not by row index.
            form.setPointName( item.SubItems[1].Text );

			GeoSemiDialogForm dlg = new GeoSemiDialogForm( form );
			if ( DialogResult.OK == dlg.ShowDialog() )
			{
                ObserveDataFileManage.getInstance().saveConfig();
                updateDataList();
			}
		}

		/// <summary>
		/// Records are not removed: after confirmation, the three control flags are cleared on each
		/// record whose name matches a selected row.
		/// </summary>
		private void onButtonDelete()
		{
			if ( DialogResult.OK == GeoMessageBox.Show( getString( "string_prompt_select_delete" ) ) )
			{
                // Names are gathered first from the selected rows. Every record is then scanned by
                // index, so all records sharing a selected name are cleared.
                List<string> ls = new List<string>();
                for ( int i = 0; i < listViewDataList.SelectedItemsIndex.Count; i++ )
                {
                    ListViewItem item = listViewDataList.Items[listViewDataList.SelectedItemsIndex[i]];
                    ls.Add( item.SubItems[1].Text );    
                }

                for ( int index = 0; index < ObserveDataFileManage.getInstance().size(); index++ )
                {
                    tagObserveData data = ObserveDataFileManage.getInstance().get( index );
                    if (data != null && ls.Contains( data.strPointName ) )
                    {
                        data.bWGS84Controled = false;
                        data.bLocalControled_Plane = false;
                        data.bLocalControled_Height = false;
                    }
                }
				
                // The selection is cleared before the refresh, because rows may be trimmed and old
                // indices could then point at different points or past the end.
                listViewDataList.SelectedItemsIndex.Clear();
                updateDataList();
			}
        }

        /// <summary>
        /// Nothing happens if no listener has been set.
        /// </summary>
        private void ButtonOK_Click( object sender, EventArgs e )
        {
            if (mControlFormListener != null)
            {
                mControlFormListener.OnCilckCallBack(this, eMainMenuType.BUTTON_OK);
            }
        }

        private void buttonAdd_Click( object sender, EventArgs e )
        {
            onButtonAdd();
        }

        private void buttonEdit_Click( object sender, EventArgs e )
        {
            onButtonEdit();
        }

        private void buttonDelete_Click( object sender, EventArgs e )
        {
            onButtonDelete();
        }

		private void buttonImport_Click( object sender, EventArgs e )
		{
            // The last used control point folder becomes the dialog's starting directory; only
            // .cot files are offered.
            string path = ConfigSystem.getInstance().getControlPointPath();
			
            OpenFileDialog dlg = new OpenFileDialog();
			dlg.InitialDirectory = path;
			dlg.Multiselect = false;
            dlg.Title = getString("string_data_input");
            dlg.Filter = string.Format("{0}(*.cot)|*.cot", getString("string_file_control_point"));
			if ( DialogResult.OK == dlg.ShowDialog() ) 
			{
				string strPath = dlg.FileName;
				// The folder is cut from the chosen file name at its last backslash; for example
				// "C:\\data\\a.cot" becomes "C:\\data". It is saved to the config only when it
				// differs from the stored one.
				if (strPath.IndexOf('\\') >= 0)
				{
					strPath = strPath.Substring(0, strPath.LastIndexOf('\\'));
				}

				if ( !path.Equals(strPath) )
				{
					ConfigSystem.getInstance().setControlPointPath(strPath);
					ConfigSystem.getInstance().SaveConfig();
				}

                // Each entry read from the file is compared against every observe record.
                ControlPointManage controlPointManage = new ControlPointManage();
                controlPointManage.ReadCotFile( dlg.FileName );
                // A single data object is refilled by ControlCoordinateLibrary_GetAt for each
                // entry.
                ControlCoordinateLibraryData data = new ControlCoordinateLibraryData();
                for (int i = 0; i < controlPointManage.ControlCoordinateLibrary_GetSize(); i++)
                {
                    controlPointManage.ControlCoordinateLibrary_GetAt( i, data );
                    for ( int index = 0; index < ObserveDataFileManage.getInstance().size(); index++ )
                    {
                        tagObserveData pointData = ObserveDataFileManage.getInstance().get( index );
                        // The match is a substring test, so a point named "A1" also matches a
                        // known name "A12". When several entries match the same point, the last
                        // one read wins.
                        if ( pointData != null && data.strKnownName.Contains( pointData.strPointName ) )
                        {
                            pointData.bWGS84Controled = true;
                            BLHCoord blhCoord;
                            // Source type 1 passes the source values through
                            // ProjectCoordSystem.xyhtoBLH. Any other type takes them directly as
                            // latitude, longitude and altitude.
                            if ( data.nSourceType == 1 )
                            {
                                blhCoord = ProjectCoordSystem.getInstance().xyhtoBLH(data.dSourceB, data.dSourceL, data.dSourceH);
                            }
                            else
                            {
                                blhCoord = new BLHCoord();
                                blhCoord.dLatitude = data.dSourceB;
                                blhCoord.dLongitude = data.dSourceL;
                                blhCoord.dAltitude = data.dSourceH;
                            }
                            // The WGS84 position is stored as XYZ, which updateDataList converts
                            // back when displaying latitude and longitude.
                            XYZCoord xyzCoord = CommonFunction.WGS84_BLHtoXYZ( blhCoord );
                            pointData.dWGS84SpaPos_X = xyzCoord.dX;
                            pointData.dWGS84SpaPos_Y = xyzCoord.dY; 
                            pointData.dWGS84SpaPos_Z = xyzCoord.dZ;

                            // Local coordinates and their plane and height flags come straight
                            // from the entry, while the WGS84 flag is set for every matched point.
                            pointData.dLocalPos_N = data.dKnownx;
                            pointData.dLocalPos_E = data.dKnowny;
                            pointData.dLocalPos_h = data.dKnownh;
                            pointData.bLocalControled_Plane = data.bUsePlane;
                            pointData.bLocalControled_Height = data.bUseHeight;
                        }
                    }
                }

                updateDataList();
            }
		}

        /// <summary>
        /// Disposes the designer component container, if one exists, before the base panel.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.listViewDataList = new geo.basic.widget.GeoCustomListView();
            this.titileLabel = new geo.basic.widget.GeoImgTitileLabel();
            this.ButtonOK = new geo.basic.widget.GeoButton();
            this.buttonAdd = new geo.basic.widget.GeoCancelButton();
            this.buttonEdit = new geo.basic.widget.GeoCancelButton();
            this.buttonDelete = new geo.basic.widget.GeoCancelButton();
            this.buttonImport = new geo.basic.widget.GeoCancelButton();
            this.SuspendLayout();

            this.listViewDataList.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom 
                                            | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.listViewDataList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.listViewDataList.Cursor = System.Windows.Forms.Cursors.Default;
            this.listViewDataList.Location = new System.Drawing.Point(20, 70);
            this.listViewDataList.Name = "listViewDataList";
            this.listViewDataList.RowHeight = 32;
            this.listViewDataList.SelectedIndex = -1;
            this.listViewDataList.Size = new System.Drawing.Size(1040, 460);
            this.listViewDataList.StateImageList = null;
            this.listViewDataList.TabIndex = 1;
            this.titileLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.titileLabel.BackColor = System.Drawing.Color.White;
            this.titileLabel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.titileLabel.Location = new System.Drawing.Point(20, 20);
            this.titileLabel.Name = "titileLabelProjectList";
            this.titileLabel.Size = new System.Drawing.Size(460, 28);
            this.titileLabel.TabIndex = 2;
            this.ButtonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.ButtonOK.Location = new System.Drawing.Point(960, 545);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(100, 40);
            this.ButtonOK.TabIndex = 1;
            this.ButtonOK.Text = "确定";
            this.buttonAdd.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.buttonAdd.Location = new System.Drawing.Point(20, 545);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(100, 40);
            this.buttonAdd.TabIndex = 0;
            this.buttonAdd.Text = "添加";
            this.buttonEdit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.buttonEdit.Location = new System.Drawing.Point(140, 545);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new System.Drawing.Size(100, 40);
            this.buttonEdit.TabIndex = 0;
            this.buttonEdit.Text = "编辑";
            this.buttonDelete.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.buttonDelete.Location = new System.Drawing.Point(260, 545);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(100, 40);
            this.buttonDelete.TabIndex = 3;
            this.buttonDelete.Text = "删除";
            this.buttonImport.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.buttonImport.Location = new System.Drawing.Point(380, 545);
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.Size = new System.Drawing.Size(100, 40);
            this.buttonImport.TabIndex = 4;
            this.buttonImport.Text = "导入";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1080, 600);
            this.ControlBox = false;
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.buttonEdit);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonImport);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.listViewDataList);
            this.Controls.Add(this.titileLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None; 
            this.MinimizeBox = false;
            this.Name = "FormPanelMarkControlPointList";
            this.Text = "ProjectNew";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
