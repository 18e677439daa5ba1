/*
 * Shows and edits one antenna record: a name and four numbers labelled H, R, HL1 and HL2, next to
 * a reference image. A caller fills the fields with setAntennaInfo and the user edits them. The OK
 * button then checks the name, writes all five values into the panel's own record and notifies the
 * form listener with BUTTON_OK. The caller reads that record through getAntennaInfo. The record's
 * type name also serves as the name that was loaded, so the duplicate check can tell an unchanged
 * name from a clash with another stored antenna.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using geo.basic.widget;
using Norrarix.Common;

namespace VelvaLin
{
    public class FormPanelAntennaDetailInfo : GeoFormPanel
    {
        private GeoEditText editTextName;
        private GeoEditText editTextH;
        private GeoEditText editTextR;
        private GeoEditText editTextHL1;
        private GeoEditText editTextHL2;
        private IContainer components;
        private PictureBox pictureBoxImage;
        private Panel panelControl;
        private GeoButton buttonOK;
        /// <summary>
        /// Kept for the panel's whole life, and getAntennaInfo returns this same object, so a
        /// caller holding the reference sees the values written by each later OK click.
        /// </summary>
        private tagDeviceInfoAntenna deviceInfoAntenna = new tagDeviceInfoAntenna();

        public FormPanelAntennaDetailInfo()
        {
            // Must run before initControl, because initControl clears and fills panelControl,
            // which is created here.
            InitializeComponent();

            pictureBoxImage.Image = LanguageManage.getResImage("antenna_info.bmp");

            initControl();
        }

        /// set value to panel
        public void setAntennaInfo(tagDeviceInfoAntenna infoAntenna)
        {
            // A null record leaves both the fields and the held record as they were.
            if (infoAntenna == null)
            {
                return;
            }

            // Only the name is copied into the held record here. buttonOK_Click compares against
            // it so that an unchanged name passes the duplicate check. The numbers reach the
            // record only on OK.
            deviceInfoAntenna.StrType = infoAntenna.StrType;
            editTextName.setValue(infoAntenna.StrType);
            editTextH.setValue(infoAntenna.DH);
            editTextR.setValue(infoAntenna.DR);
            editTextHL1.setValue(infoAntenna.DHl1);
            editTextHL2.setValue(infoAntenna.DHl2);
        }

        /// get value from panel
        public tagDeviceInfoAntenna getAntennaInfo()
        {
            return deviceInfoAntenna;
        }

        /// initialize string resource
        public override void initLanguageString()
        {
            // These keys are the ones buttonOK_Click passes to getString for its two error
            // messages.
            LanguageManage.getString("string_antenna_name_is_empty",        "天线类型不能为空！");
            LanguageManage.getString("string_antenna_name_is_exist",        "天线类型已存在！");
        }

        private void initControl()
        {
            panelControl.Controls.Clear();

            editTextName = new GeoEditText(getString("edit_text_antenna_name"));
            editTextH    = new GeoEditText("H");
            editTextR    = new GeoEditText("R");
            editTextHL1  = new GeoEditText("HL1");
            editTextHL2  = new GeoEditText("HL2");

            panelControl.Controls.Add(editTextName);
            panelControl.Controls.Add(editTextH);
            panelControl.Controls.Add(editTextR);
            panelControl.Controls.Add(editTextHL1);
            panelControl.Controls.Add(editTextHL2);
            
            int y = 0;
            // Stacks each visible child from the top with an 8-pixel gap and stretches it to the
            // panel width; children 30 high get tops 0, 38, 76 and so on. Every child must be a
            // GeoUserControl, or the cast throws.
            for (int i = 0; i < panelControl.Controls.Count; i++)
            {
                GeoUserControl control = (GeoUserControl)panelControl.Controls[i];
                if (control.Visible)
                {
                    control.Location = new Point(0, y);
                    control.Size = new Size(panelControl.Size.Width, control.Size.Height);
                    y += control.Size.Height + 8;
                }
            }
        }

        /// Get Form Type.
        public override eMainMenuType getFormType()
        {
            return eMainMenuType.BUTTON_ANTENNA_INFO;
        }

        /// determine if this form need try to determine the layout
        public override bool isZoomForm()
        {
            return true;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // An empty name is rejected. A name that differs from the one loaded by setAntennaInfo
            // is also rejected when AntennaInfoManage already holds it. Keeping the loaded name is
            // allowed, so editing an existing antenna does not clash with itself.
            string strName = editTextName.getTextValue();
            if (strName.Length <= 0)
            {
                GeoMessageBox.Show(getString("string_antenna_name_is_empty"));
                return;
            }
            else if (!strName.Equals(deviceInfoAntenna.StrType) 
                && (AntennaInfoManage.GetInstance().get(editTextName.getTextValue()) != null))
            {
                GeoMessageBox.Show(getString("string_antenna_name_is_exist"));
                return;
            }
            
            // Values are written only after both checks pass, so a rejected click leaves the held
            // record unchanged.
            deviceInfoAntenna.StrType = editTextName.getTextValue();
            deviceInfoAntenna.DH      = editTextH.getDoubleValue();
            deviceInfoAntenna.DR      = editTextR.getDoubleValue();
            deviceInfoAntenna.DHl1    = editTextHL1.getDoubleValue();
            deviceInfoAntenna.DHl2    = editTextHL2.getDoubleValue();

            // Without a listener the record is still updated, but no one is notified.
            if (mControlFormListener != null)
            {
                mControlFormListener.OnCilckCallBack(this, eMainMenuType.BUTTON_OK);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places a 280-square image on the left, the field panel at x 280 and the OK button below
        /// the panel, in a 560 by 280 borderless client area.
        /// </summary>
        private void InitializeComponent()
        {
            pictureBoxImage = new PictureBox();
            panelControl = new Panel();
            buttonOK = new GeoButton();
            ((ISupportInitialize)pictureBoxImage).BeginInit();
            SuspendLayout();

            pictureBoxImage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            pictureBoxImage.Location = new Point(0, 0);
            pictureBoxImage.Name = "pictureBoxImage";
            pictureBoxImage.Size = new Size(280, 280);
            pictureBoxImage.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxImage.TabIndex = 3;
            pictureBoxImage.TabStop = false;

            panelControl.Anchor = AnchorStyles.Right;
            panelControl.BackColor = Color.White;
            panelControl.Location = new Point(280, 10);
            panelControl.Name = "panelControl";
            panelControl.Size = new Size(280, 220);
            panelControl.TabIndex = 2;

            buttonOK.Location = new Point(440, 234);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(100, 40);
            buttonOK.TabIndex = 3;
            buttonOK.Text = "确定";
            buttonOK.Click += new EventHandler(buttonOK_Click);

            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            BackgroundImageLayout = ImageLayout.None;
            ClientSize = new Size(560, 280);
            ControlBox = false;
            Controls.Add(pictureBoxImage);
            Controls.Add(panelControl);
            Controls.Add(buttonOK);
            FormBorderStyle = FormBorderStyle.None;
            MinimizeBox = false;
            Name = "FormPanelAntennaDetailInfo";
            Text = "OptionsGeneralSetting";
            ((ISupportInitialize)pictureBoxImage).EndInit();
            ResumeLayout(false);
        }
    }
}
