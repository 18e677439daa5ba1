/*
 * Half-transparent, borderless, maximised overlay that sits behind a modal GeoBaseForm hosting the
 * given panel. On Load it covers the screen's working area, then shows the GeoBaseForm modally
 * with itself as owner. It copies that dialog's result into its own DialogResult and closes, so a
 * caller showing this overlay modally gets the inner dialog's result.
 */
namespace VelvaLin
{
    using geo.basic.widget;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class GeoSemiDialogForm : GeoFormPanel
    {
        private GeoFormPanel mFormPanel;
        /// <summary>
        /// Passed unchanged to GeoBaseForm; false when the one-argument constructor is used.
        /// </summary>
        private bool bChangeVisile;
        private IContainer components;

        public GeoSemiDialogForm(GeoFormPanel formPanel)
        {
            this.InitializeComponent();
            this.BackColor = GeoColor.AppAssistColorGray75;
            this.mFormPanel = formPanel;
            this.mFormPanel.setControlFormListener(formPanel.getControlFormListener());
            base.WindowState = FormWindowState.Maximized;
        }

        public GeoSemiDialogForm(GeoFormPanel formPanel, bool bChangeVisile)
        {
            this.InitializeComponent();
            this.BackColor = GeoColor.AppAssistColorGray75;
            this.mFormPanel = formPanel;
            this.bChangeVisile = bChangeVisile;
            this.mFormPanel.setControlFormListener(formPanel.getControlFormListener());
            base.WindowState = FormWindowState.Maximized;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void GeoSemiDialogForm_Load(object sender, EventArgs e)
        {
            // Mono maximises the overlay only after Load; the dialog is centred on the overlay
            // that owns it, and stays above it.
            base.Bounds = Screen.FromControl(this).WorkingArea;
            GeoBaseForm form = new GeoBaseForm(this.mFormPanel, this.bChangeVisile);
            // ShowDialog blocks until the inner form closes; its result is stored before Close so
            // it survives the overlay's closing.
            base.DialogResult = form.ShowDialog(this);
            base.Close();
        }

        /// <summary>
        /// Opacity 0.5 lets the screen behind show through the grey overlay.
        /// </summary>
        private void InitializeComponent()
        {
            base.SuspendLayout();
            base.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Gray;
            this.BackgroundImageLayout = ImageLayout.None;
            base.ClientSize = new Size(0x2ff, 0x1cb);
            this.ControlBox = false;
            this.Cursor = Cursors.Default;
            this.FormBorderStyle = FormBorderStyle.None;
            this.MinimizeBox = false;
            base.Name = "GeoSemiDialogForm";
            base.Opacity = 0.5;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "MonitorServer";
            base.Load += new EventHandler(this.GeoSemiDialogForm_Load);
            base.ResumeLayout(false);
        }
    }
}
