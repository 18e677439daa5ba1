/*
 * A scrolling table control that wraps a details-mode list view whose own scrolling is turned off,
 * and draws only a window of rows from its own Items list under two custom scroll bars. Column
 * definitions live in ColumnHeaderCollection. updateColumns copies them into the inner list view,
 * adds a trailing filler column and rebuilds a header row item, and every refresh adds that header
 * item as row 0. initializeScrollBar turns the two scroll bar percentages into a pixel offset and
 * a first visible row. It then calls updateColumnsDispaly to hide columns scrolled off the left
 * and updateDeviceList to refill the visible rows. Selection is kept as Items indices in
 * selectedItemIndexs and shown by painting row colors, while the inner list view's own selection
 * is cleared after each click.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using geo.basic.Interface;
using System.Drawing;

namespace geo.basic.widget
{
    public class GeoCustomListView : GeoUserControl
    {
        /// <summary>
        /// Width is the full pixel width used for the scroll range, even while updateColumnsDispaly
        /// shows the column narrowed or at zero width.
        /// </summary>
        public class ColumnHeaderItem
        {
            public int Width = 0;
            public string Text = "";
            public HorizontalAlignment TextAlign = HorizontalAlignment.Center;
        }

        //初始化表头指针
        //只做暂存
        private ListViewItem viewTopItem =new ListViewItem();
        //列表显示行数
        private int displayItemCount = 10;
        //行高
        private int rowWidth = 32;
        //列头X轴起始位置
        private int displayColumnStartPixel = 0;
        //列表显示起始索引
        private int displayItemStartIndex = 0;
        //列表固定列数
        private int fixColumnItemCount = 0;
        //是否允许多选
        private bool bMultiselect = false;

        private System.ComponentModel.IContainer components = null;
        private GeoListView listViewDataList;
        /// <summary>
        /// Sits at the right edge below the header row; its Value is read as a 0 to 100 percentage
        /// of the rows that do not fit.
        /// </summary>
        private GeoScrollBarControl VerticalScrollBar;
        /// <summary>
        /// Lies along the bottom on top of the list; its Value is read as a 0 to 100 percentage of
        /// the column width that does not fit.
        /// </summary>
        private GeoScrollBarControl AcrossScrollBar;

        /// <summary>
        /// Editing this collection does not touch the inner list view until updateColumns or
        /// updateColumnsDispaly runs.
        /// </summary>
        public class ColumnHeaderCollection
        {
            [Browsable(false)]
            public int Count
            {
                get 
                {
                    return Items.Count;
                }
            }

            private List<ColumnHeaderItem> Items = new List<ColumnHeaderItem>();

            /// <summary>
            /// A bad index throws from the underlying List.
            /// </summary>
            public ColumnHeaderItem this[int index]
            {
                get
                {
                    return Items[index];
                }
            }

            public void Clear()
            {
                Items.Clear();
            }

            public ColumnHeaderItem Add(string text, int width, HorizontalAlignment textAlign)
            {
                ColumnHeaderItem columnHeader=new ColumnHeaderItem();
                columnHeader.Text = text;
                columnHeader.Width=width;
                columnHeader.TextAlign = textAlign;

                Items.Add(columnHeader);
                return columnHeader;
            }

            /// <summary>
            /// Indexes at or past Count are ignored, so this does nothing while the collection is
            /// empty.
            /// </summary>
            public void setColumnWidth(int index, int width)
            {
                if (index < Items.Count)
                {
                    Items[index].Width = width;
                }
            }

            /// <summary>
            /// Sum of every column including the fixed ones, e.g. widths 80, 100, 150 give 330;
            /// scroll math compares it with the horizontal bar width.
            /// </summary>
            public int Width
            {
                get
                {
                    int columHeaderWidth = 0;
                    foreach (ColumnHeaderItem item in Items)
                    {
                        columHeaderWidth += item.Width;
                    }

                    return columHeaderWidth;
                }
            }
        }

        //列表列构建方法
        private ColumnHeaderCollection columns = new ColumnHeaderCollection();
        //列表行构建项
        private List<ListViewItem> items = new List<ListViewItem>();

        public GeoCustomListView()
        {
            InitializeComponent();

            viewTopItem.UseItemStyleForSubItems = true;
            listViewDataList.Font = GeoFont.AppContentFont;
            // Going through the property rather than the field builds the row-height image list
            // and resizes the state images; with no columns yet, its column 0 width change does
            // nothing.
            RowHeight = 32;
            listViewDataList.Columns.Clear();
            listViewDataList.CheckBoxes = false;
            // The inner list never scrolls on its own; only the custom bars decide which rows and
            // columns are visible.
            listViewDataList.Scrollable = false;
            listViewDataList.FullRowSelect = true;
            listViewDataList.MultiSelect = false;
            listViewDataList.GridLines = true;
            listViewDataList.View = View.Details;
        }

        /// <summary>
        /// The first fixCount columns stay at full width and are left out of horizontal scrolling.
        /// getStartPixel reads that many columns, so the count must not exceed Columns.Count. The
        /// display changes only on the next initializeScrollBar.
        /// </summary>
        public void setFixColumnCount(int fixCount)
        {
            fixColumnItemCount = fixCount;
        }

        public int RowHeight
        {
            get
            {
                return rowWidth;
            }
            set
            {
                // A 1 by rowHeight image list is handed to the inner list view. Reassigning
                // StateImageList to its current value then reapplies the rowHeight-8 state image
                // size and the column 0 width.
                rowWidth = value;
                ImageList image = new ImageList();
                image.ImageSize = new Size(1, rowWidth);
                listViewDataList.setImageList(image);
                StateImageList = listViewDataList.StateImageList;
            }
        }

        /// <summary>
        /// Turns on the Ctrl and Shift branches of the click handler; the inner list view's own
        /// MultiSelect stays false.
        /// </summary>
        public bool Multiselect
        {
            set
            {
                bMultiselect = value;
            }
        }

        public ColumnHeaderCollection Columns
        {
            get
            {
                return columns;
            }
        }

        public ImageList StateImageList
        {
            get
            {
                return listViewDataList.StateImageList;
            }
            set
            {
                // The caller's ImageList is resized in place to a square, e.g. 32 px rows give 24
                // by 24 images.
                if (value != null)
                {
                    value.ImageSize = new Size(rowWidth-8, rowWidth-8);
                }
                
                // Column 0 becomes rowHeight wide when there are state images and 0 wide when they
                // are removed.
                this.Columns.setColumnWidth(0, value == null ? 0 : rowWidth);
                listViewDataList.StateImageList = value;
            }
        }

        /// <summary>
        /// Rebuilds the inner columns and the header row, then ends in initializeScrollBar, which
        /// redraws everything. With no columns it returns early, with the inner columns cleared and
        /// no redraw.
        /// </summary>
        public void updateColumns()
        {
            viewTopItem.SubItems.Clear();

            listViewDataList.Columns.Clear();

            if (Columns.Count <= 0)
            {
                viewTopItem.Text = "";
                return;
            }

            for(int i=0; i< Columns.Count; i++)
            {
                ColumnHeaderItem item = Columns[i];
                listViewDataList.Columns.Add(item.Text,item.Width,item.TextAlign);
            }
            // The filler column starts at width 0 and later takes the leftover width. Other
            // methods test for Columns.Count + 1 inner columns to see whether this rebuild has
            // run.
            listViewDataList.Columns.Add("", 0);

            viewTopItem.Text = Columns[0].Text;
            for (int i = 1; i < Columns.Count; i++)
            {
                viewTopItem.SubItems.Add(Columns[i].Text);
            }

            for (int i = 0; i < Columns.Count; i++)
            {
                // SubItems[0] is the item's own text cell, so i covers one cell per column.
                viewTopItem.SubItems[i].BackColor = System.Drawing.Color.FromArgb(234, 236, 244);
            }

            initializeScrollBar();
        }

        /// <summary>
        /// Reports the inner list view's thread check, which callers can use before touching the
        /// rows.
        /// </summary>
        public bool InvokeRequired
        {
            get
            {
                return listViewDataList.InvokeRequired;
            }
        }

        /// <summary>
        /// Returns the live list; adding or removing rows shows only after updateDeviceList or
        /// initializeScrollBar.
        /// </summary>
        public List<ListViewItem> Items
        {
            get
            {
                return items;
            }
        }

        //多选情况下 选中的索引改变
        private List<int> selectedItemIndexs = new List<int>();

        public int SelectedIndex
        {
            get
            {
                // With several rows selected this is the earliest added index, which need not be
                // the lowest.
                if (selectedItemIndexs.Count <= 0)
                {
                    return -1;
                }
                return selectedItemIndexs[0];
            }
            set
            {
                // The setter unpaints every old row, and a negative value just clears the
                // selection. An index past Items is stored but not painted, because
                // updateItemState ignores it. The event fires even when the value is unchanged.
                foreach (int index in selectedItemIndexs)
                {
                    updateItemState(index, false);
                }
                selectedItemIndexs.Clear();
                if (value >= 0)
                {
                    selectedItemIndexs.Add(value);
                    updateItemState(value, true);
                }

                if (SelectedIndexChanged != null)
                {
                    SelectedIndexChanged(this,EventArgs.Empty);
                }
            }
        }
        
        public List<int> SelectedItemsIndex
        {
            get
            {
                // The live list in the order rows were added, not sorted.
                return selectedItemIndexs;
            }
        }

        //刷新列表 根据当前选中的索引和位置调整
        public void updateDeviceList()
        {
            // Calls from other threads are re-run on the UI thread through Invoke, and any
            // exception from Invoke is discarded.
            if (listViewDataList.InvokeRequired)
            {
                try
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        updateDeviceList();
                    }));
                }
                catch (Exception)
                {

                }
                return;
            }

            // updateColumns ends in initializeScrollBar, which calls this method again. The nested
            // call finds the counts equal and refreshes, and then this call refreshes once more.
            if (listViewDataList.Columns.Count != Columns.Count+1)
            {
                this.updateColumns();
            }

            listViewDataList.BeginUpdate();
            listViewDataList.Items.Clear();
            // Because row 0 is always the header, inner row p shows Items[displayItemStartIndex +
            // p - 1], and the click handler maps back with that formula.
            listViewDataList.Items.Add(viewTopItem);//防止刷新后隔行变色
            // Shows displayItemCount + 1 rows from the window start; e.g. start 5 and count 10
            // show Items[5] through Items[15] where they exist.
            for (int i = displayItemStartIndex; i < displayItemStartIndex + displayItemCount + 1 && i < Items.Count; i++)
            {
                ListViewItem viewItem = Items[i];
                // Rows with the wrong cell count get padded with empty cells, covering the filler
                // column too, and are repainted. This happens the first time a row is shown or
                // after columns change.
                if (viewItem.SubItems.Count != listViewDataList.Columns.Count)
                {
                    while(viewItem.SubItems.Count < listViewDataList.Columns.Count)
                    {
                        viewItem.SubItems.Add("");
                    }
                    updateItemState(i);
                }
                listViewDataList.Items.Add(viewItem);
            }
            // Pads the window with blank rows when Items runs out; e.g. 3 items, start 0 and count
            // 10 add blanks for i = 3 through 10. They use the same parity stripes as
            // updateItemState.
            for (int i = Items.Count; i < displayItemStartIndex + displayItemCount + 1; i++)
            {
                ListViewItem viewItem = new ListViewItem();
                viewItem.ImageIndex = i;
                viewItem.Text = "";
                while (viewItem.SubItems.Count < listViewDataList.Columns.Count)
                {
                    viewItem.SubItems.Add("");
                }
                viewItem.BackColor = i % 2 == 1 ? System.Drawing.Color.FromArgb(233, 238, 251) : System.Drawing.Color.FromArgb(250, 250, 250);
                listViewDataList.Items.Add(viewItem);
            }

            listViewDataList.EndUpdate();
        }

        private void updateItemState(int itemIndex)
        {
            updateItemState(itemIndex, selectedItemIndexs.Contains(itemIndex));
        }

        /// <summary>
        /// Out-of-range indices are ignored. Stripes depend on the absolute Items index, so they
        /// stay with the data while scrolling. A row drawn with item style gets one back color;
        /// otherwise every cell is colored.
        /// </summary>
        private void updateItemState(int itemIndex, bool bSelected)
        {
            if (itemIndex >= 0 && itemIndex < Items.Count)
            {
                Color color;
                if (bSelected)
                {
                    color = System.Drawing.Color.FromArgb(26, 188, 255);
                }
                else
                {
                    color = itemIndex % 2==1? System.Drawing.Color.FromArgb(233, 238, 251) : System.Drawing.Color.FromArgb(250, 250, 250);
                }

                if (Items[itemIndex].UseItemStyleForSubItems)
                {
                    Items[itemIndex].BackColor = color;
                    return;
                }

                for (int i = 0; i < Items[itemIndex].SubItems.Count; i++)
                {
                    Items[itemIndex].SubItems[i].BackColor = color;
                }
            }
        }

        /// <summary>
        /// The caller supplies the Graphics used to measure the text in the list's font, and index
        /// names both the cell and the column. A column only ever widens to fit, never shrinks.
        /// Widening triggers initializeScrollBar, which redraws every row.
        /// </summary>
        public void setViewItemText(Graphics graph, ListViewItem viewItem, int index, string strTextValue)
        {
            int width = (int)graph.MeasureString(strTextValue, listViewDataList.Font).Width;
            viewItem.SubItems[index].Text = strTextValue;
            if (Columns[index].Width < width)
            {
                Columns[index].Width = width;
                initializeScrollBar();
            }
        }

        private void updateColumnsDispaly()
        {
            // Same UI-thread marshalling as updateDeviceList.
            if (listViewDataList.InvokeRequired)
            {
                try
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        updateColumnsDispaly();
                    }));
                }
                catch (Exception)
                {

                }
                return;
            }

            if (listViewDataList.Columns.Count != Columns.Count + 1)
            {
                this.updateColumns();
            }

            int lastViewWidth = 0;
            // Starts at minus the fixed width, so after the fixed columns index is each scrolling
            // column's left edge within the scrolling area.
            int index = -Convert.ToInt32(getStartPixel());
            for (int i = 0; i < Columns.Count; i++)
            {
                ColumnHeaderItem item = Columns[i];
                int width = item.Width;
                if (i >= fixColumnItemCount)
                {
                    // A column whose left edge is left of the offset is hidden whole, so scrolling
                    // moves by whole columns. E.g. scrolling columns of 100, 150 and 200 at offset
                    // 120 hide the first two and show the third.
                    if (index < displayColumnStartPixel)
                    {
                        width = 0; //隐藏
                    }
                    else
                    {
                        // Clipped to the width still free in the view; once that is used up, later
                        // columns get 0.
                        width = Math.Min(listViewDataList.Width - lastViewWidth, item.Width);
                        if (width < 0)
                        {
                            width = 0;
                        }
                    }
                }
                listViewDataList.Columns[i].Width = width;
                index += item.Width;
                lastViewWidth += width;
            }
            
            if (listViewDataList.Columns.Count == Columns.Count + 1)
            {
                // The filler takes whatever width is left, so rows and grid lines span the whole
                // view.
                listViewDataList.Columns[Columns.Count].Width = Math.Max(listViewDataList.Width - lastViewWidth, 0);
            }
        }

        /// <summary>
        /// Total width of the fixed columns, e.g. two fixed columns of 60 and 90 give 150.
        /// </summary>
        public int getStartPixel()
        {
            int index = 0;
            for (int i = 0; i < fixColumnItemCount; i++)
            {
                ColumnHeaderItem item = Columns[i];
                index += item.Width;
            }

            return index;
        }

        public void initializeScrollBar()
        {
            // Starting from the fixed width and adding the rest yields the total column width, the
            // same as Columns.Width.
            int columnWidth = getStartPixel();
            for (int i = fixColumnItemCount; i < Columns.Count; i++)
            {
                columnWidth += this.Columns[i].Width;
            }
            if (columnWidth <= AcrossScrollBar.Width)
            {
                AcrossScrollBar.Visible = false;
                displayColumnStartPixel = 0;
            }
            else
            {
                AcrossScrollBar.Visible = true;
                // Integer pixel offset; e.g. 1200 total, a 976 px bar and Value 50 give 224 * 50 /
                // 100 = 112.
                displayColumnStartPixel = (Columns.Width - AcrossScrollBar.Width) * AcrossScrollBar.Value / 100;
                if (displayColumnStartPixel < 0)
                {
                    displayColumnStartPixel = 0;
                }
            }

            updateColumnsDispaly();

            // Rows that fit below the header; e.g. a 446 px bar and 32 px rows give 446 / 32 - 2 =
            // 11. RowHeight must not be zero here.
            displayItemCount = VerticalScrollBar.Height / RowHeight-2;
            if (Items.Count <= displayItemCount)
            {
                VerticalScrollBar.Visible = false;
                displayItemStartIndex = 0;
            }
            else
            {
                VerticalScrollBar.Visible = true;
                // E.g. 50 items, 11 shown and Value 40 give a start of 39 * 40 / 100 = 15.
                displayItemStartIndex = (Items.Count - displayItemCount) * VerticalScrollBar.Value / 100;
                if (displayItemStartIndex < 0)
                {
                    displayItemStartIndex = 0;
                }
            }

            updateDeviceList();
        }

        private void GeoCustomListView_SizeChanged(object sender, EventArgs e)
        {
            // The list fills the control. The horizontal bar overlays its bottom edge and stops
            // short of the vertical bar. The vertical bar starts one row down, beside the header
            // row.
            listViewDataList.Location = new Point(0, 0);
            listViewDataList.Size = new Size(this.Width, this.Height);
            AcrossScrollBar.Width = this.Width - VerticalScrollBar.Width;
            AcrossScrollBar.Location = new Point(0, listViewDataList.Height - AcrossScrollBar.Height);
            VerticalScrollBar.Location = new Point(listViewDataList.Width - VerticalScrollBar.Width, RowHeight);
            VerticalScrollBar.Height = this.Height - VerticalScrollBar.Location.Y;

            initializeScrollBar();
        }

        /// <summary>
        /// Raised by the SelectedIndex setter and by plain clicks that change the selection.
        /// </summary>
        public event EventHandler SelectedIndexChanged;

        private void listViewDataList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The header row can never be selected; a click on it is undone and otherwise ignored.
            if (listViewDataList.TopItem.Selected)
            {
                listViewDataList.TopItem.Selected = false;
                return;
            }
            int index = -1;
            if (listViewDataList.SelectedItems.Count > 0)
            {
                try
                {
                    // Maps the clicked inner row to an Items index, e.g. start 15 and inner row 3
                    // give 17. The native selection is then cleared so only the painted colors
                    // show.
                    index = displayItemStartIndex + listViewDataList.SelectedItems[0].Index - 1;

                    listViewDataList.SelectedItems.Clear();
                }
                catch (Exception)
                {

                }
            }
            // A right-click keeps a multi-row selection intact.
            if (System.Windows.Forms.Control.MouseButtons == System.Windows.Forms.MouseButtons.Right )
            {
                if (selectedItemIndexs.Count > 1)
                {
                    return;
                }
            }

            // In a multiselect list, Ctrl toggles the clicked row. Ctrl+Shift adds the range from
            // the most recently added index to the clicked one without clearing. Neither fires
            // SelectedIndexChanged. Other lists take every click as a plain one.
            if (bMultiselect && ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control))
            {
                if (index >= 0)
                {
                    if (selectedItemIndexs.Contains(index))
                    {
                        selectedItemIndexs.Remove(index);
                        updateItemState(index, false);
                    }
                    else
                    {
                        if (selectedItemIndexs.Count > 0 && (System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift)
                        {
                            int lastCurrectIndex = selectedItemIndexs[selectedItemIndexs.Count - 1];

                            int minIndex = Math.Min(lastCurrectIndex, index);
                            int maxIndex = Math.Max(lastCurrectIndex, index);

                            // E.g. last added 4 and clicked 9 add 5 through 9 in order, since 4 is
                            // already present.
                            for (int i = minIndex; i <= maxIndex; i++)
                            {
                                if (!selectedItemIndexs.Contains(i))
                                {
                                    selectedItemIndexs.Add(i);
                                    updateItemState(i, true);
                                }
                            }
                        }
                        else
                        {
                            selectedItemIndexs.Add(index);
                            updateItemState(index, true);
                        }
                    }
                }
            }
            else if (bMultiselect && selectedItemIndexs.Count > 0 && (System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                // Shift alone replaces the selection with a range from the first stored index and
                // the last stored index to the clicked row. E.g. stored [5] and a click on 9 give
                // 5 through 9, and a click on 2 gives 2 through 5. No event is raised.
                if (index >= 0)
                {
                    int firstCurrectIndex = selectedItemIndexs[0];
                    int lastCurrectIndex = selectedItemIndexs[selectedItemIndexs.Count - 1];

                    int minIndex = Math.Min(firstCurrectIndex, index);
                    int maxIndex = Math.Max(lastCurrectIndex, index);

                    foreach (int i in selectedItemIndexs)
                    {
                        updateItemState(i, false);
                    }

                    selectedItemIndexs.Clear();

                    for (int i = minIndex; i <= maxIndex; i++)
                    {
                        if (!selectedItemIndexs.Contains(i))
                        {
                            selectedItemIndexs.Add(i);
                            updateItemState(i, true);
                        }
                    }
                }
            }
            else
            {
                // Clicking the only selected row does nothing. Otherwise the clicked row replaces
                // the selection, or the selection empties for a blank filler row or an index of
                // -1. The event fires in both cases.
                int currectIndex = SelectedIndex;
                if (selectedItemIndexs.Count > 1 || currectIndex != index)
                {
                    foreach (int i in selectedItemIndexs)
                    {
                        updateItemState(i, false);
                    }
                    selectedItemIndexs.Clear();
                    if (index >= 0 && index < Items.Count)
                    {
                        selectedItemIndexs.Add(index);
                        updateItemState(index, true);
                    }

                    if (SelectedIndexChanged != null)
                    {
                        SelectedIndexChanged(this, EventArgs.Empty);
                    }
                }
            }
        }

        private void VerticalScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            if (!VerticalScrollBar.Visible) return;

            // Uses the same formula as initializeScrollBar.
            int nextDisplayItemStartIndex = (Items.Count - displayItemCount) * VerticalScrollBar.Value / 100;
            if (nextDisplayItemStartIndex < 0)
            {
                nextDisplayItemStartIndex = 0;
            }
            // Rows are refilled only when the start row actually changes, so small bar moves
            // within one row cost nothing.
            if (nextDisplayItemStartIndex != displayItemStartIndex)
            {
                displayItemStartIndex = nextDisplayItemStartIndex;
                updateDeviceList();
            }
        }

        private void AcrossScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            if (!AcrossScrollBar.Visible) return;
            // Only the column layout is redone; the rows stay as they are.
            displayColumnStartPixel = (Columns.Width - AcrossScrollBar.Width) * AcrossScrollBar.Value / 100;
            if (displayColumnStartPixel < 0)
            {
                displayColumnStartPixel = 0;
            }
            updateColumnsDispaly();
        }

        private void listViewDataList_MouseWheel(object sender, MouseEventArgs e)
        {
            // The vertical bar takes the wheel whenever it is visible; otherwise the wheel scrolls
            // columns.
            if ( VerticalScrollBar.Visible&&Items.Count > displayItemCount)
            {
                // Percent per row; e.g. 50 items with 11 shown give 100 / 39 = 2 per notch, raised
                // to at least 1.
                int speed = 100 / (Items.Count - displayItemCount);
                if (speed < 1)
                {
                    speed = 1;
                }
                if (e.Delta < 0)
                {
                    if (VerticalScrollBar.Value >= 100)
                    {
                        return;/*已经为最大值*/
                    }
                    VerticalScrollBar.Value += speed;
                }
                else
                {
                    if (VerticalScrollBar.Value <= 1)
                    {
                        return;/*已经为最小值*/
                    }
                    VerticalScrollBar.Value -= speed;
                }
            }
            else if (AcrossScrollBar.Visible && Columns.Width > AcrossScrollBar.Width)
            {
                if (e.Delta < 0)
                {
                    if (AcrossScrollBar.Value >= 100)
                    {
                        return;/*已经为最大值*/
                    }
                    // Percent per pixel of the hidden column width; e.g. 1200 total and a 976 px
                    // bar give 100 / 224, so a 150 px column moves the bar by 66.
                    double percent = 100.0 / (Columns.Width - AcrossScrollBar.Width);
                    // Steps by the width of the first visible scrolling column.
                    for (int i = fixColumnItemCount; i < listViewDataList.Columns.Count; i++)
                    {
                        if (listViewDataList.Columns[i].Width > 0)
                        {
                            AcrossScrollBar.Value += (int)(Columns[i].Width * percent);
                            break;
                        }
                    }
                }
                else
                {
                    if (AcrossScrollBar.Value <= 1)
                    {
                        return;/*已经为最小值*/
                    }
                    double percent=100.0/(Columns.Width - AcrossScrollBar.Width);
                    // Steps back by the width of the column just before the first visible
                    // scrolling column.
                    for (int i = fixColumnItemCount; i < listViewDataList.Columns.Count; i++)
                    {
                        if (listViewDataList.Columns[i].Width > 0)
                        {
                            // With no fixed columns and column 0 already first, there is nothing
                            // before it to step back to.
                            if (i <= 0)
                            {
                                break;
                            }
                            AcrossScrollBar.Value -= (int)(Columns[i-1].Width * percent);
                            break;
                        }
                    }
                }
            }
        }

        protected IControlMenuButtonListener mControlFormListener = null;
        /// <summary>
        /// Stores the listener used by double-click.
        /// </summary>
        public void setControlFormListener(IControlMenuButtonListener formListener)
        {
            mControlFormListener = formListener;
        }

        public IControlMenuButtonListener getListener()
        {
            return mControlFormListener;
        }
        private void listViewDataList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Ctrl double-clicks come from toggling rows and do not count as an edit request.
            if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                return;
            }
            if (mControlFormListener != null)
            {
                if (selectedItemIndexs.Count > 0)
                {
                    // Passes BUTTON_EDIT only while at least one row is selected.
                    mControlFormListener.OnCilckCallBack(this, eMainMenuType.BUTTON_EDIT);
                }
            }
        }

        /// <summary>
        /// A public delegate, called with the inner list's mouse arguments on right-clicks only.
        /// </summary>
        public MouseEventHandler MouseRightClick = null;

        private void listViewDataList_MouseClick(object sender, MouseEventArgs e)
        {
            if (MouseRightClick != null && e.Button == MouseButtons.Right)
            {
                MouseRightClick(this, e);
            }
        }

        /// <summary>
        /// Called with null arguments when Delete is pressed alone, since KeyData must equal Delete
        /// with no modifier keys.
        /// </summary>
        public MouseEventHandler DeleteClick = null;

        private void listViewDataList_KeyDown(object sender, KeyEventArgs e)
        {
            if (DeleteClick != null && e.KeyData==Keys.Delete)
            {
                DeleteClick(this, null);
            }
        }

        /// <summary>
        /// components is only ever set to null here, so base.Dispose does the work.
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
        /// Designer layout. The constructor later overrides several of these values, such as
        /// CheckBoxes. The bars are added before the list, which puts them in front of it in
        /// z-order so they overlay it.
        /// </summary>
        private void InitializeComponent()
        {
            this.listViewDataList = new GeoListView();
            this.VerticalScrollBar = new GeoScrollBarControl();
            this.AcrossScrollBar = new GeoScrollBarControl();
            this.SuspendLayout();
            // 
            // listViewDataList
            // 
            this.listViewDataList.Alignment = System.Windows.Forms.ListViewAlignment.Default;
            this.listViewDataList.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.listViewDataList.AutoArrange = false;
            this.listViewDataList.BackColor = System.Drawing.Color.White;
            this.listViewDataList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewDataList.CheckBoxes = true;
            this.listViewDataList.GridLines = true;
            this.listViewDataList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewDataList.Location = new System.Drawing.Point(0, 0);
            this.listViewDataList.MultiSelect = false;
            this.listViewDataList.Name = "listViewDataList";
            this.listViewDataList.Scrollable = false;
            this.listViewDataList.Size = new System.Drawing.Size(980, 490);
            this.listViewDataList.TabIndex = 1;
            this.listViewDataList.UseCompatibleStateImageBehavior = false;
            this.listViewDataList.View = System.Windows.Forms.View.Details;
            this.listViewDataList.SelectedIndexChanged += new System.EventHandler(this.listViewDataList_SelectedIndexChanged);
            this.listViewDataList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewDataList_KeyDown);
            this.listViewDataList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listViewDataList_MouseClick);
            this.listViewDataList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listViewDataList_MouseDoubleClick);
            this.listViewDataList.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.listViewDataList_MouseWheel);
            // 
            // VerticalScrollBar
            // 
            this.VerticalScrollBar.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.VerticalScrollBar.BottomColor = System.Drawing.Color.FromArgb(158, 158, 158);
            this.VerticalScrollBar.Location = new System.Drawing.Point(976, 44);
            this.VerticalScrollBar.MouseDownSliderColor = System.Drawing.Color.FromArgb(26, 188, 255);
            this.VerticalScrollBar.MouseOverSliderColor = System.Drawing.Color.FromArgb(26, 188, 255);
            this.VerticalScrollBar.Name = "VerticalScrollBar";
            this.VerticalScrollBar.Size = new System.Drawing.Size(4, 446);
            this.VerticalScrollBar.SliderColor = System.Drawing.Color.FromArgb(26, 188, 255);
            this.VerticalScrollBar.SliderHeight = 250;
            this.VerticalScrollBar.SliderWidthPercent = 1D;
            this.VerticalScrollBar.SmallChange = 1;
            this.VerticalScrollBar.TabIndex = 2;
            this.VerticalScrollBar.Value = 0;
            this.VerticalScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VerticalScrollBar_Scroll);
            // 
            // AcrossScrollBar
            // 
            this.AcrossScrollBar.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.AcrossScrollBar.BottomColor = System.Drawing.Color.FromArgb(158, 158, 158);
            this.AcrossScrollBar.Location = new System.Drawing.Point(0, 486);
            this.AcrossScrollBar.MouseDownSliderColor = System.Drawing.Color.FromArgb(26, 188, 255);
            this.AcrossScrollBar.MouseOverSliderColor = System.Drawing.Color.FromArgb(26, 188, 255);
            this.AcrossScrollBar.Name = "AcrossScrollBar";
            this.AcrossScrollBar.Size = new System.Drawing.Size(976, 10);
            this.AcrossScrollBar.SliderColor = System.Drawing.Color.FromArgb(26, 188, 255);
            this.AcrossScrollBar.SliderHeight = 250;
            this.AcrossScrollBar.SliderWidthPercent = 1D;
            this.AcrossScrollBar.SmallChange = 1;
            this.AcrossScrollBar.TabIndex = 4;
            this.AcrossScrollBar.Value = 0;
            this.AcrossScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.AcrossScrollBar_Scroll);
            // 
            // GeoCustomListView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.AcrossScrollBar);
            this.Controls.Add(this.VerticalScrollBar);
            this.Controls.Add(this.listViewDataList);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Name = "GeoCustomListView";
            this.Size = new System.Drawing.Size(980, 490);
            this.SizeChanged += new System.EventHandler(this.GeoCustomListView_SizeChanged);
            this.ResumeLayout(false);
        }
    }
}
