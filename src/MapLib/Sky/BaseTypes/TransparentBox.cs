/*
 * TransparentBox is a PictureBox whose setup turns on transparent back-colour support and user
 * painting, then sets BackColor to Transparent.
 */
using System.Windows.Forms;
using System.ComponentModel;
using MapLib.Sky.Tools;


namespace MapLib.Sky.BaseTypes
{
    public class TransparentBox : PictureBox
    {
        private System.ComponentModel.IContainer components = null;
        public TransparentBox()
        {
            InitializeComponent();
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The style is set before BackColor changes, because WinForms rejects Color.Transparent on
        /// a control without SupportsTransparentBackColor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.UserPaint, true);
            this.Name = "TransparentBox";
            this.Size = new System.Drawing.Size(427, 288);
            this.ResumeLayout(false);

            this.BackColor = System.Drawing.Color.Transparent;
        }



    }


}
