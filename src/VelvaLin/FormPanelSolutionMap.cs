/*
 * Hosts a VelvaLinViewDrawPanel and registers itself as that panel's refresh listener. It
 * subscribes to FormUINotify's station, baseline and background events only while visible, and
 * bEventHandlerLoad keeps it from subscribing twice. Each handler moves to the form's thread with
 * BeginInvoke and invalidates the panel. A change in the station count first zooms to the whole
 * network.
 */
using System;
using System.Windows.Forms;
using geo.basic.widget;

namespace VelvaLin
{
    /// <summary>
    /// Baseline network map tab of FormPanelSolutionData: a VelvaLinViewDrawPanel filling the page,
    /// repainted whenever its view changes and, while shown, whenever stations, baselines or the
    /// background change. New stations bring the whole network into view.
    /// </summary>
    public class FormPanelSolutionMap : GeoFormPanel, MapRefreshListener
    {
        private VelvaLinViewDrawPanel drawPanel;
        private bool bEventHandlerLoad = false;
        /// <summary>
        /// Starting at -1 makes the first updateObserveData always zoom, even with zero stations,
        /// since 0 differs from -1.
        /// </summary>
        private int nStationCount = -1;
        private System.ComponentModel.IContainer components = null;

        public FormPanelSolutionMap()
        {
            InitializeComponent();
            drawPanel.regRefreshListener(this);
        }

        public override eMainMenuType getFormType() { return eMainMenuType.MENU_TYPE_SOLUTION_MAP; }

        public override bool isZoomForm() { return true; }

        override protected bool updateControlValue()
        {
            // A value refresh from the host is handled as a station update, so a changed count
            // zooms and the map is repainted.
            updateObserveData();
            return true;
        }

        private void FormPanel_VisibleChanged(object sender, EventArgs e)
        {
            // The flag stops a second Visible change to true from adding the handlers again.
            if (this.Visible && !bEventHandlerLoad)
            {
                bEventHandlerLoad = true;
                FormUINotify.getInstance().GetObserveDataListUpdateHandler += updateObserveData;
                FormUINotify.getInstance().GetBaseLineListUpdateHandler += updateMap;
                FormUINotify.getInstance().GetBaseLineItemUpdateHandler += updateBaseLineItem;
                FormUINotify.getInstance().GetBackgroundColorHandler += updateMap;
            }
            else if (!this.Visible && bEventHandlerLoad)
            {
                // Hiding reuses the close handler to unsubscribe; the null event args are never
                // read there.
                FormPanel_FormClosed(this, null);
            }
        }

        private void FormPanel_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (bEventHandlerLoad)
            {
                bEventHandlerLoad = false;
                FormUINotify.getInstance().GetObserveDataListUpdateHandler -= updateObserveData;
                FormUINotify.getInstance().GetBaseLineListUpdateHandler -= updateMap;
                FormUINotify.getInstance().GetBaseLineItemUpdateHandler -= updateBaseLineItem;
                FormUINotify.getInstance().GetBackgroundColorHandler -= updateMap;
            }
        }

        /// <summary>
        /// Events come from load and solve threads, so the work is passed to the form's thread.
        /// </summary>
        private void updateObserveData()
        {
            if (InvokeRequired)
            {
                // BeginInvoke queues the call without waiting. An exception, for example before
                // the handle exists, is dropped and that repaint is lost.
                try { BeginInvoke(new MethodInvoker(updateObserveData)); } catch (Exception) { }
                return;
            }
            // For example, with 3 stations, loading 2 more gives 5, which differs from 3, so the
            // view zooms to all. A baseline change with an unchanged count only repaints.
            if (nStationCount != ObserveDataFileManage.getInstance().size())
            {
                nStationCount = ObserveDataFileManage.getInstance().size();
                drawPanel.onZoomAll();
            }
            drawPanel.Invalidate();
        }

        private void updateMap()
        {
            if (InvokeRequired)
            {
                try { BeginInvoke(new MethodInvoker(updateMap)); } catch (Exception) { }
                return;
            }
            drawPanel.Invalidate();
        }

        private void updateBaseLineItem(int keyId, eBaseLineState state, int pos)
        {
            // The key, state and position are not used; any single baseline change repaints the
            // whole map.
            updateMap();
        }

        /// <summary>
        /// The map's property panel follows the map's right edge.
        /// </summary>
        private void drawPanel_SizeChanged(object sender, EventArgs e)
        {
            drawPanel.onSizeChanged();
        }

        public void OnReDrawCallBack()
        {
            drawPanel.Invalidate();
        }

        public void OnRefreshCallBack()
        {
            drawPanel.Invalidate();
        }

        public void OnAzimuthChangeCallBack(float azimuth)
        {
            // The azimuth is passed straight to the draw panel, which applies the rotation itself.
            drawPanel.setRotateAzimuth(azimuth);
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
            this.drawPanel = new VelvaLinViewDrawPanel();
            this.SuspendLayout();
            // 
            // drawPanel
            // 
            this.drawPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.drawPanel.Name = "drawPanel";
            this.drawPanel.SizeChanged += new System.EventHandler(this.drawPanel_SizeChanged);
            // 
            // FormPanelSolutionMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1200, 640);
            this.ControlBox = false;
            this.Controls.Add(this.drawPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "FormPanelSolutionMap";
            this.Text = "FormPanelSolutionMap";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormPanel_FormClosed);
            this.VisibleChanged += new System.EventHandler(this.FormPanel_VisibleChanged);
            this.ResumeLayout(false);
        }
    }
}
