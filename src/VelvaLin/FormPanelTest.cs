/*
 * Test panel whose OK button renders a fixed Chinese text as a QR code into pictureBox1 through
 * the static QRCoder helper. A separate public method lists drive IDs through a WMI query on
 * Win32_LogicalDisk and does not depend on the form's controls.
 */
namespace VelvaLin
{
    using System;
    using System.Drawing;
    using System.Management;
    using System.Windows.Forms;
    using geo.basic.widget;

    public class FormPanelTest : GeoFormPanel
    {
        private System.ComponentModel.IContainer components;
        private GeoButton ButtonOK;
        private GeoCancelButton ButtonCancle;
        private System.Windows.Forms.PictureBox pictureBox1;

        public FormPanelTest()
        {
            InitializeComponent();
        }

        public override eMainMenuType getFormType()
        {
            return eMainMenuType.MENU_TYPE_TEST;
        }


        //获取可移动设备ID
        public System.Collections.Generic.List<string> GetRemovableDeviceID()
        {
            string systemDrive = Environment.GetEnvironmentVariable("systemdrive"); // C:
            System.Collections.Generic.List<string> result = new System.Collections.Generic.List<string>();
            // Each logical disk reported by WMI is checked once. Only DriveType values 2 and 3 add
            // the DeviceID; any other value, including ones no case lists, adds nothing, so a list
            // with no matching drives comes back empty.
            ManagementObjectSearcher m = new ManagementObjectSearcher("SELECT  *  From  Win32_LogicalDisk ");
            foreach (ManagementObject o in m.Get())
            {
                int type = int.Parse(o["DriveType"].ToString());
                switch (type)
                {
                    case 2: result.Add((o["DeviceID"].ToString())); break;
                    case 3: result.Add((o["DeviceID"].ToString())); break;
                    case 1: break;//"没有根目录"
                    case 4: break;
                    case 5: break;
                    case 6: break;
                }
            }
            return result;
        }


        public override bool isZoomForm()
        {
            return true;
        }

        private void geoCancelButton2_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The 256 and 0 go to the helper's icon size and icon border, and false turns off the
        /// white edge; each click replaces the picture.
        /// </summary>
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            pictureBox1.Image = NewQRCodeByThoughtWorks("二维码测试二维码测试二维码测试二维码测试二维码测试二维码测试二维码测试二维码测试二维码测试二维码测试二维码测试二维码测试二维码测试二维码测试二维码测试二维码测试二维码测试", 256, 0, false);

        }
        //生成二维码
        public static Bitmap NewQRCodeByThoughtWorks(string msg, int icon_size, int icon_border, bool white_edge)
        {
            // PixSize is pixels per module: a 25×25-module symbol becomes a 100×100 bitmap before
            // any quiet zone. ECC level M is used, and UTF-8 is forced with ECI mode Utf8 so
            // non-ASCII text is encoded as UTF-8. Because the icon argument is null, icon_size and
            // icon_border draw nothing, and white_edge decides whether the quiet zone is drawn.
            int PixSize = 4;
            var cObj = new QRCoder.QRCode(new QRCoder.QRCodeGenerator().CreateQrCode(msg, QRCoder.QRCodeGenerator.ECCLevel.M, true, true, QRCoder.QRCodeGenerator.EciMode.Utf8));
            return cObj.GetGraphic(PixSize, Color.Black, Color.White, null, icon_size, icon_border, white_edge);
        }

        /// <summary>
        /// Only the OK button's Click is wired here; pictureBox1 uses Zoom, so the QR bitmap scales
        /// to fit 205×172.
        /// </summary>
        private void InitializeComponent()
        {
            ButtonOK = new GeoButton();
            ButtonCancle = new GeoCancelButton();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
            SuspendLayout();
            // 
            // ButtonOK
            // 
            ButtonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            ButtonOK.BorderColor = System.Drawing.Color.FromArgb(31, 80, 219);
            ButtonOK.BorderSize = 1;
            ButtonOK.ForeTextColor = System.Drawing.Color.FromArgb(31, 80, 219);
            ButtonOK.Location = new System.Drawing.Point(352, 442);
            ButtonOK.Name = "ButtonOK";
            ButtonOK.Size = new System.Drawing.Size(140, 40);
            ButtonOK.TabIndex = 1;
            ButtonOK.Text = "确定";
            ButtonOK.Click += ButtonOK_Click;
            // 
            // ButtonCancle
            // 
            ButtonCancle.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            ButtonCancle.BorderColor = System.Drawing.Color.Black;
            ButtonCancle.BorderSize = 1;
            ButtonCancle.ForeTextColor = System.Drawing.Color.Black;
            ButtonCancle.Location = new System.Drawing.Point(42, 442);
            ButtonCancle.Name = "ButtonCancle";
            ButtonCancle.Size = new System.Drawing.Size(140, 40);
            ButtonCancle.TabIndex = 0;
            ButtonCancle.Text = "取消";
            // 
            // pictureBox1
            // 
            pictureBox1.Location = new System.Drawing.Point(141, 108);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(205, 172);
            pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 2;
            pictureBox1.TabStop = false;
            // 
            // FormPanelTest
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            ClientSize = new System.Drawing.Size(550, 500);
            ControlBox = false;
            Controls.Add(pictureBox1);
            Controls.Add(ButtonCancle);
            Controls.Add(ButtonOK);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            MinimizeBox = false;
            Name = "FormPanelTest";
            Text = "ProjectOptions";
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
            ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            // Releases only the designer container; the QR bitmap held by pictureBox1 is left to
            // the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
