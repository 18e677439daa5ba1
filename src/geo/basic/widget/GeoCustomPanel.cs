using System;
using System.Drawing;
using System.Windows.Forms;

namespace geo.basic.widget
{
    /// <summary>
    /// Panel that stacks its visible child controls top to bottom in Controls order, each stretched
    /// to the panel width, as the panels that lay out their rows by hand do. When the rows are
    /// taller than the panel, setStartIndex and the mouse wheel choose the first row shown.
    /// </summary>
    public class GeoCustomPanel : Panel
    {
        private int mnSpace = 10;
        private int mnMargin = 0;
        private int mnStartIndex = 0;

        public GeoCustomPanel()
        {
            this.BackColor = Color.White;
        }

        /// <summary>
        /// Stacks the rows with a 10-pixel gap.
        /// </summary>
        public void updateControl()
        {
            updateControl(10, 0);
        }

        /// <summary>
        /// Stacks the rows with nSpace pixels between them.
        /// </summary>
        public void updateControl(int nSpace)
        {
            updateControl(nSpace, 0);
        }

        /// <summary>
        /// Stacks the rows with nSpace pixels between them and nMargin pixels free on the left and
        /// right. For example, (0, 10) in a 490-wide panel puts 470-wide rows at x = 10.
        /// </summary>
        public void updateControl(int nSpace, int nMargin)
        {
            mnSpace = nSpace;
            mnMargin = nMargin;
            layoutControl();
        }

        /// <summary>
        /// Scrolls so the child at nIndex is the top row. The index is kept in range, and no blank
        /// space is left below the last row when the rows overflow the panel.
        /// </summary>
        public void setStartIndex(int nIndex)
        {
            mnStartIndex = nIndex;
            layoutControl();
        }

        private void layoutControl()
        {
            // The first index from which the remaining rows still fill the panel.
            int nMaxStart = 0;
            int nBottom = 0;
            for (int i = Controls.Count - 1; i >= 0; i--)
            {
                if (!isRowVisible(Controls[i]))
                {
                    continue;
                }
                nBottom += Controls[i].Height;
                if (nBottom > Height)
                {
                    nMaxStart = Math.Min(i + 1, Controls.Count - 1);
                    break;
                }
                nBottom += mnSpace;
            }
            mnStartIndex = Math.Max(0, Math.Min(mnStartIndex, nMaxStart));

            SuspendLayout();
            int y = 0;
            for (int i = 0; i < Controls.Count; i++)
            {
                if (i == mnStartIndex)
                {
                    // Rows above the start index are moved up out of view.
                    int nOffset = y;
                    for (int j = 0; j < i; j++)
                    {
                        Controls[j].Top -= nOffset;
                    }
                    y = 0;
                }
                Control control = Controls[i];
                if (isRowVisible(control))
                {
                    control.Location = new Point(mnMargin, y);
                    control.Size = new Size(Width - 2 * mnMargin, control.Height);
                    y += control.Height + mnSpace;
                }
            }
            ResumeLayout(false);
        }

        /// <summary>
        /// A row's own visibility setting, which holds before the panel is shown.
        /// </summary>
        private static bool isRowVisible(Control control)
        {
            GeoUserControl row = control as GeoUserControl;
            return row != null ? row.Visible : control.Visible;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Rows keep following the panel width when an anchored panel is resized.
            layoutControl();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // Rows usually hold the focus, so their wheel turns scroll the panel too.
            e.Control.MouseWheel += onChildMouseWheel;
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            e.Control.MouseWheel -= onChildMouseWheel;
            base.OnControlRemoved(e);
        }

        private void onChildMouseWheel(object sender, MouseEventArgs e)
        {
            OnMouseWheel(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            int nStart = mnStartIndex + (e.Delta < 0 ? 1 : -1);
            // Skips hidden rows, which take no space.
            while (nStart > 0 && nStart < Controls.Count && !isRowVisible(Controls[nStart]))
            {
                nStart += (e.Delta < 0 ? 1 : -1);
            }
            setStartIndex(nStart);
        }
    }
}
