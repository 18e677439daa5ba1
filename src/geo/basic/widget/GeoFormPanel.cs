/*
 * Serves as a borderless base form, centred on its parent, that subclasses specialize by
 * overriding their menu type, zoom flag, value refresh and language setup. Show shows the window
 * and then runs updateControlValue, so subclasses fill their controls each time they appear. A
 * listener can be stored and read back for subclasses, and getString looks up localized text by
 * key.
 */
using System;
using System.Windows.Forms;

using geo.basic.Interface;

namespace geo.basic.widget
{
    public class GeoFormPanel : Form
    {
        protected IControlMenuButtonListener mControlFormListener;

        public GeoFormPanel()
        {
            InitializeComponent();
        }

        public void setControlFormListener(IControlMenuButtonListener formListener)
        {
            mControlFormListener = formListener;
        }

        public IControlMenuButtonListener getControlFormListener()
        {
            return mControlFormListener;
        }

        public virtual eMainMenuType getFormType()
        {
            return eMainMenuType.MENU_TYPE_NULL;
        }

        public virtual bool isZoomForm()
        {
            return false;
        }
       
        /// <summary>
        /// Hides Form.Show rather than overriding it, so a call through a Form or Control reference
        /// runs the base Show and skips updateControlValue.
        /// </summary>
        public new void Show()
        {
            base.Show();
            updateControlValue();
        }

        public new virtual void Close()
        {
            base.Close();
        }

        virtual protected bool updateControlValue()     //show的时候设置控制值
        { return false; }
        virtual public void initLanguageString() { }

        protected String getString(String strKey)
        {
            return Norrarix.Common.LanguageManage.getString(strKey);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // GeoFormPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(245, 246, 250);
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "GeoFormPanel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);

        }

        #endregion
    }
}
