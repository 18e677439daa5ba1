/*
 * Read-only popup showing an antenna's type and four dimensions (H, R, HL1, HL2) next to a
 * picture. setAntennaInfo fills the disabled fields, and getAntennaInfo reads them back into a new
 * tagDeviceInfoAntenna. The form opens at the mouse cursor. The constructor stores MousePosition
 * through this class's Location property. Load reapplies that stored point and shifts the form
 * left or up when it would run past the screen's working area.
 */
namespace geo.basic.widget
{
    using Norrarix.Common;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FormAntennaDetailInfo : GeoFormPanel
    {
        private GeoEditText editTextName;
        private GeoEditText editTextH;
        private GeoEditText editTextR;
        private GeoEditText editTextHL1;
        private GeoEditText editTextHL2;
        /// <summary>
        /// Last point assigned through this class's Location property; Load moves the form back to
        /// it.
        /// </summary>
        private System.Drawing.Point mLocation;
        private IContainer components;
        private Panel panelControl;
        private PictureBox pictureBoxImage;

        public FormAntennaDetailInfo()
        {
            this.InitializeComponent();
            // Goes through the Location property below, so the cursor point is recorded in
            // mLocation as well.
            this.Location = Control.MousePosition;
            this.pictureBoxImage.Image = LanguageManage.getResImage("antenna_info.bmp");
            this.initControl();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        public tagDeviceInfoAntenna getAntennaInfo()
        {
            return new tagDeviceInfoAntenna { 
                StrType = this.editTextName.getTextValue(),
                DH = this.editTextH.getDoubleValue(),
                DR = this.editTextR.getDoubleValue(),
                DHl1 = this.editTextHL1.getDoubleValue(),
                DHl2 = this.editTextHL2.getDoubleValue()
            };
        }

        private void FormAntennaDetailInfo_Load(object sender, EventArgs e)
        {
            this.Location = this.mLocation;
            Rectangle workingArea = Screen.GetWorkingArea(this);
            // The form flips to the other side of the cursor on overflow. For example, with a
            // working-area right edge of 1920, X = 1700 and width 560, the right edge 2260 is too
            // far, so Left becomes 1140 and the form ends at the cursor. The vertical check works
            // the same way with the height.
            if (this.Right > workingArea.Right)
            {
                this.Left -= this.Width;
            }
            if (this.Bottom > workingArea.Bottom)
            {
                this.Top -= this.Height;
            }
        }

        private void initControl()
        {
            this.panelControl.Controls.Clear();
            this.editTextName = new GeoEditText(base.getString("edit_text_antenna_name"));
            // The fields are disabled, so the form only displays values.
            this.editTextName.Enabled = false;
            this.editTextH = new GeoEditText("H");
            this.editTextH.Enabled = false;
            this.editTextR = new GeoEditText("R");
            this.editTextR.Enabled = false;
            this.editTextHL1 = new GeoEditText("HL1");
            this.editTextHL1.Enabled = false;
            this.editTextHL2 = new GeoEditText("HL2");
            this.editTextHL2.Enabled = false;
            this.panelControl.Controls.Add(this.editTextName);
            this.panelControl.Controls.Add(this.editTextH);
            this.panelControl.Controls.Add(this.editTextR);
            this.panelControl.Controls.Add(this.editTextHL1);
            this.panelControl.Controls.Add(this.editTextHL2);
            // Stacks visible controls from the top at full panel width with an 8-pixel gap; for
            // example, if each is 30 high, the tops are 0, 38, 76, 114 and 152.
            int top = 0;
            for (int i = 0; i < this.panelControl.Controls.Count; i++)
            {
                // The cast expects every child to be a GeoUserControl; the panel holds only the
                // five fields added just above.
                GeoUserControl control = (GeoUserControl) this.panelControl.Controls[i];
                if (control.Visible)
                {
                    control.Location = new System.Drawing.Point(0, top);
                    control.Size = new Size(this.panelControl.Size.Width, control.Size.Height);
                    top += control.Size.Height + 8;
                }
            }
        }

        private void InitializeComponent()
        {
            this.panelControl = new Panel();
            this.pictureBoxImage = new PictureBox();
            ((ISupportInitialize) this.pictureBoxImage).BeginInit();
            base.SuspendLayout();
            this.panelControl.Anchor = AnchorStyles.Right;
            this.panelControl.BackColor = Color.White;
            this.panelControl.Location = new System.Drawing.Point(280, 40);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new Size(280, 200);
            this.panelControl.TabIndex = 0;
            this.pictureBoxImage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Bottom;
            this.pictureBoxImage.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxImage.Name = "pictureBoxImage";
            this.pictureBoxImage.Size = new Size(280, 280);
            this.pictureBoxImage.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBoxImage.TabIndex = 1;
            this.pictureBoxImage.TabStop = false;
            this.BackColor = Color.White;
            this.BackgroundImageLayout = ImageLayout.None;
            base.ClientSize = new Size(560, 280);
            this.ControlBox = false;
            base.Controls.Add(this.pictureBoxImage);
            base.Controls.Add(this.panelControl);
            this.FormBorderStyle = FormBorderStyle.None;
            base.Name = "FormAntennaDetailInfo";
            this.Text = "GetBaseForm";
            base.Load += new EventHandler(this.FormAntennaDetailInfo_Load);
            ((ISupportInitialize) this.pictureBoxImage).EndInit();
            base.ResumeLayout(false);
        }

        public void setAntennaInfo(tagDeviceInfoAntenna infoAntenna)
        {
            // A null argument leaves all fields as they were.
            if (infoAntenna != null)
            {
                this.editTextName.setValue(infoAntenna.StrType);
                this.editTextH.setValue(infoAntenna.DH);
                this.editTextR.setValue(infoAntenna.DR);
                this.editTextHL1.setValue(infoAntenna.DHl1);
                this.editTextHL2.setValue(infoAntenna.DHl2);
            }
        }

        [Description("Location"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true)]
        public System.Drawing.Point Location
        {
            get
            {
                return base.Location;
            }
            set
            {
                // Recorded before the base assignment so that Load can restore the same point.
                this.mLocation = value;
                base.Location = value;
            }
        }
    }
}
