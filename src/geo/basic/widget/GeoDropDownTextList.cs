/*
 * Pops up a borderless list of text entries below a field; the form's background shows as a
 * one-pixel frame around a GeoCustomPanel. The owner sets the entries, screen position, width and
 * checked position before showing, and Load applies them, building one GeoDropDownText per entry.
 * A pick, a loss of activation or a mouse press outside the list all end in OnCloseCallBack. That
 * method disposes the window once and tells the listener to restore its arrow, and a pick is then
 * forwarded to the listener.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using geo.basic.Interface;
using Norrarix.Common;
using VelvaLin;
using System.Drawing.Drawing2D;


namespace geo.basic.widget
{
    public class GeoDropDownTextList : Form, IControlMenuTextListener, IMessageFilter
    {
        public GeoDropDownTextList(IControlMenuTextListener listener)
        {
            InitializeComponent();
            mControlItemListener = listener;
            // The default width is the form's own designer width until setWidth replaces it.
            width = this.Width;
        }

        /// <summary>
        /// Built this way, the list has no listener, so picks and closes are not passed on; the
        /// stored panel is not used elsewhere in this class.
        /// </summary>
        public GeoDropDownTextList(FormPanelObserveDataList formPanelObserveDataList) {
            InitializeComponent();
            this.formPanelObserveDataList = formPanelObserveDataList;
            width = this.Width;
        }

        IControlMenuTextListener mControlItemListener;

        List<String> titleList = new List<string>();
        public void setLocation(Point point)
        {
            position = point;
        }
        public void setWidth(int width)
        {
            this.width = width;
        }


        public void addMenu(String textTitle)
        {
            titleList.Add(textTitle);
        }


        int mnSelectedItem = -1;
        int width = 0;
        [Browsable(true), Description("SelectedIndex"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public int SelectedIndex
        {
            get
            {
                return mnSelectedItem;
            }

            set
            {
                mnSelectedItem = value;
            }
        }

        /// <summary>
        /// Pointer position at construction, used unless setLocation is called before the form
        /// loads.
        /// </summary>
        Point position = Control.MousePosition;

        private void GeoDropDownText_Load(object sender, EventArgs e)
        {
            Application.AddMessageFilter(this);
            this.Width = this.width;
            this.Location = position;
            panelControl.Location = new Point(1, 1);
            GeoDropDownText item = null;
            for (int i = 0; i < titleList.Count; i++)
            {
                item = new GeoDropDownText(titleList[i], i, this);
                item.Width = this.Width - 2;
                // A SelectedIndex of -1 or past the last entry checks nothing.
                if (i == SelectedIndex)
                {
                    item.Checked = true;
                }
                panelControl.Controls.Add(item);
            }
            if (item != null)
            {
                // The panel shows at most ten rows, each an item plus a 1-pixel gap. With 25 items
                // 20 high, the panel is 10 × 21 − 1 = 209 and the form is 211 high. With no items,
                // the panel keeps its designer height.
                panelControl.Height = Math.Min(10, titleList.Count) * (item.Height + 1) - 1;
            }
            panelControl.updateControl(1);
            panelControl.setStartIndex(SelectedIndex);
            this.Height = panelControl.Height + 2;
        }

        

        public void OnCilckCallBack(object sender, String strTitle, int id)
        {
            // Closes as a click elsewhere does, so the owner puts its arrow back before it takes the
            // entry: Mono raises no Deactivate for a list closed under the pointer.
            OnCloseCallBack();
            if (mControlItemListener != null)
            {
                mControlItemListener.OnCilckCallBack(sender, strTitle, id);
            }
        }

        /// <summary>
        /// Closes and tells the owner, which puts its arrow back. Disposed rather than closed: Mono
        /// ignores Close() while a modal dialog is active, and the list loses activation to its dialog.
        /// </summary>
        public void OnCloseCallBack()
        {
            // The filter, Deactivate and a pick can all arrive for the same list, including while
            // Dispose is running; only the first one disposes the list and notifies the owner.
            if (IsDisposed || Disposing)
            {
                return;
            }
            this.Dispose();
            if (mControlItemListener != null)
            {
                mControlItemListener.OnCloseCallBack();
            }

        }

        private void GeoDropDownTextList_Deactivate(object sender, EventArgs e)
        {
            OnCloseCallBack();
        }

        /// <summary>
        /// A press outside the list closes it too: under Mono the list is activated only by a window
        /// manager, and after a nested modal dialog Mono hands every activation back to the dialog.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            // WM_LBUTTONDOWN, WM_RBUTTONDOWN, WM_NCLBUTTONDOWN
            if ((m.Msg == 0x201 || m.Msg == 0x204 || m.Msg == 0xA1) && !Bounds.Contains(Control.MousePosition))
            {
                OnCloseCallBack();
            }
            // Returns false so the press still reaches its target.
            return false;
        }

        private FormPanelObserveDataList formPanelObserveDataList;

        private IContainer components = null;
        private GeoCustomPanel panelControl;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Removes the application-wide filter added in Load, so presses elsewhere stop
            // reaching a disposed list.
            Application.RemoveMessageFilter(this);
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelControl = new GeoCustomPanel();
            this.SuspendLayout();
            // 
            // panelControl
            // 
            this.panelControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panelControl.BackColor = Color.White;
            this.panelControl.BackgroundImageLayout = ImageLayout.None;
            this.panelControl.Cursor = Cursors.Default;
            this.panelControl.Location = new Point(1, 1);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new Size(148, 318);
            this.panelControl.TabIndex = 0;
            // 
            // GeoDropDownTextList
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = SystemColors.ButtonShadow;
            this.BackgroundImageLayout = ImageLayout.None;
            this.ClientSize = new Size(150, 320);
            this.ControlBox = false;
            this.Controls.Add(this.panelControl);
            this.Cursor = Cursors.Default;
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GeoDropDownTextList";
            this.ShowInTaskbar = false;
            // Mono centres an owned CenterParent form on its owner after Load sets the position.
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "GetBaseForm";
            this.Deactivate += new EventHandler(this.GeoDropDownTextList_Deactivate);
            this.Load += new EventHandler(this.GeoDropDownText_Load);
            this.ResumeLayout(false);
        }
    }
}
