/*
 * Hosts a coordinate-system editor form inside panelMain and writes its values back to the
 * project-wide ProjectCoordSystem singleton. On load the child FormPanelProjectInfoCoordSystem is
 * created and given the singleton's current parameters. It is then made a borderless,
 * non-top-level child of panelMain, and is either stretched to fill the panel or centred across
 * it. OK copies the edited parameters back and saves before asking the listener to close, while
 * Cancel only asks to close, so edits are dropped.
 */
using System.Drawing;
using System.Windows.Forms;
using geo.basic.widget;

namespace VelvaLin
{
    public partial class FormPanelCoordSystemSetting : GeoFormPanel
    {
        /// <summary>
        /// Null until Form_Load runs; the OK and resize handlers check it, so they do nothing
        /// before the child editor exists.
        /// </summary>
        private FormPanelProjectInfoCoordSystem mCurMainFrom = null;

        public FormPanelCoordSystemSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 控件载入事件
        /// </summary>
        /// <param name="sender">The: 参数1<see cref="object"/>.</param>
        /// <param name="e">The: 参数2<see cref="EventArgs"/>.</param>
        private void Form_Load(object sender, System.EventArgs e)
        {
            // The child editor is created here and not in the constructor, so it exists only once
            // the form has loaded.
            mCurMainFrom = new FormPanelProjectInfoCoordSystem();

            // 设置语言
            ButtonOK.Text = getString("button_ok");
            ButtonCancle.Text = getString("button_cancle");

            // 设置回调函数
            ButtonCancle.Click += new System.EventHandler(this.ButtonCancle_Click);
            ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);

            // 设置参数
            mCurMainFrom.setCoordinateSystemParameter(ProjectCoordSystem.getInstance().getCoordSystemParameter());
            // TopLevel must be false before Parent is set, because WinForms refuses to add a
            // top-level form as a child control.
            mCurMainFrom.TopLevel = false;
            mCurMainFrom.FormBorderStyle = FormBorderStyle.None;
            mCurMainFrom.Parent = this.panelMain;

            // Panel size at load time, 800x500 from the designer unless anchoring has already
            // resized it.
            int w = panelMain.Width;
            int h = panelMain.Height;

            // A zoom form fills the panel. Any other form keeps its own size and Y and gets a
            // centred X: a panel 800 wide and a child 600 wide give X = (800 - 600) / 2 = 100, and
            // a wider child gets a negative X.
            if (mCurMainFrom.isZoomForm())
            {
                mCurMainFrom.Size = new System.Drawing.Size(w, h);
            }
            else
            {
                mCurMainFrom.Location = new System.Drawing.Point((w - mCurMainFrom.Width) / 2, mCurMainFrom.Location.Y);
            }

            mCurMainFrom.Show();
        }

        public override eMainMenuType getFormType()
        {
            return eMainMenuType.MENU_TYPE_SETTING_COORD_SYSTEM;
        }

        /// <summary>
        /// Repeats the layout rule from Form_Load for the panel's new size; the null check covers
        /// calls made before the child exists.
        /// </summary>
        private void panelControl_SizeChanged(object sender, System.EventArgs e)
        {
            if (mCurMainFrom != null)
            {
                int w = panelMain.Width;
                int h = panelMain.Height;

                if (mCurMainFrom.isZoomForm())
                {
                    mCurMainFrom.Size = new System.Drawing.Size(w, h);
                }
                else
                {
                    mCurMainFrom.Location = new System.Drawing.Point((w - mCurMainFrom.Width) / 2, mCurMainFrom.Location.Y);
                }
            }
        }

        /// <summary>
        ///  按键-取消
        /// </summary>
        /// <param name="sender">The: 对象<see cref="object"/>.</param>
        /// <param name="e">The: 参数2<see cref="EventArgs"/>.</param>
        private void ButtonCancle_Click(object sender, System.EventArgs e)
        {
            // Cancel only reports BUTTON_CLOSE and writes nothing to ProjectCoordSystem, so the
            // child's edits are lost. With no listener set, the click has no effect.
            if (mControlFormListener != null)
            {
                mControlFormListener.OnCilckCallBack(this, eMainMenuType.BUTTON_CLOSE);
            }
        }

        /// <summary>
        /// 按键-确认
        /// </summary>
        /// <param name="sender">The: 对象<see cref="object"/>.</param>
        /// <param name="e">The: 参数2<see cref="EventArgs"/>.</param>
        private void ButtonOK_Click(object sender, System.EventArgs e)
        {
            if (mCurMainFrom != null)
            {
                // Parameters are read from the child and stored before Save, so the saved state
                // includes the edits; closing is requested afterwards with the same BUTTON_CLOSE
                // that Cancel sends.
                ProjectCoordSystem.getInstance().setCoordSystemParameter(mCurMainFrom.getCoordinateSystemParameter());
                ProjectCoordSystem.getInstance().Save();
            }
            if (mControlFormListener != null)
            {
                mControlFormListener.OnCilckCallBack(this, eMainMenuType.BUTTON_CLOSE);
            }
        }
    }
}
