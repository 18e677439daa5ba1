/*
 * A floating info box with a light-gray header strip above a white content panel that stacks rows
 * vertically. add places each control below the previous one, separated by gray lines, and resizes
 * the whole box to header + content + 4. Dragging the header moves the box, and resetLocation
 * clamps it inside its parent. The hide button collapses the box to just its header or expands it
 * again, and the close button hides the box. Captions and images are loaded through LanguageManage
 * when the control loads.
 */
using Norrarix.Common;
using geo.basic.Interface;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace geo.basic.widget
{
    /// <summary>
    /// 数据信息显示控件
    /// </summary>
    public partial class GeoPropertyInfoControl : GeoUserControl
    {
        /// <summary>
        /// The listener is required at construction and kept in mPropertyListener.
        /// </summary>
        public GeoPropertyInfoControl(IPropertyListener listener)
        {
            InitializeComponent();
            this.mPropertyListener = listener;
        }
        #region UI NET 属性设置函数
        /// <summary>
        /// 获得或设置切换视图
        /// </summary>
        [Browsable(true)]
        [Description("HideVisible")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool HideVisible
        {
            get { return buttonHide.Visible; }
            set {
                buttonHide.Visible = value;
            }
        }
        /// <summary>
        /// 获得或设置关闭视图
        /// </summary>
        [Browsable(true)]
        [Description("HideVisible")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool ColseVisible
        {
            get { return buttonClose.Visible; }
            set
            {
                buttonClose.Visible = value;
                VisibleChange();
            }
        }
        /// <summary>
        /// Keeps the hide button next to the close button: at 280 - 20 = 260 while close is
        /// visible, otherwise in close's slot at 280. Only the ColseVisible setter calls this.
        /// </summary>
        private void VisibleChange()
        {
            if (buttonClose.Visible)
            {
                buttonHide.Left = buttonClose.Left - buttonHide.Width;
            }
            else
            {
                buttonHide.Left = buttonClose.Left;
            }
        }
        #endregion
        /// <summary>
        /// 清理所有控件
        /// </summary>
        public void clear()
        {
            panelControl.Controls.Clear();
            // Resetting the height to 0 makes the next add start at the top; the box becomes 20 +
            // 0 + 4 = 24 px tall.
            panelControl.Height = 0;
            this.Height = panelHeader.Height + panelControl.Height + 4;
        }
        /// <summary>
        /// 添加控件
        /// </summary>
        /// <param name="control"></param>
        public void add(Control control)
        {
            GeoNullLine line = null;
            // A leading line is added only to an empty panel, so the stack both starts and ends
            // with a line and every control is followed by one.
            if (panelControl.Controls.Count <= 0)
            {   
                line = new GeoNullLine(System.Drawing.Color.Gray);
                line.Location = new System.Drawing.Point(0, panelControl.Height);
                line.Width = panelControl.Width;
                panelControl.Controls.Add(line);

                panelControl.Height += line.Height;
            }
            // Each control is stretched to the panel width and placed at the current content
            // height, which is the bottom of the stack.
            control.Width = panelControl.Width;
            control.Location = new System.Drawing.Point(0, panelControl.Height);
            this.panelControl.Controls.Add(control);
            panelControl.Height += control.Height;

            line = new GeoNullLine(System.Drawing.Color.Gray);
            line.Location = new System.Drawing.Point(0, panelControl.Height);
            line.Width = panelControl.Width;
            panelControl.Controls.Add(line);
            panelControl.Height += line.Height;

            // With a 20 px header, 24 px rows and lines of height h, one add gives content 2h + 24
            // and a total of 20 + 2h + 24 + 4.
            this.Height = panelHeader.Height + panelControl.Height + 4;
        }
        /// <summary>
        /// 添加基础显示
        /// </summary>
        /// <param name="strTitle"></param>
        /// <param name="strValue"></param>
        public void add(String strTitle,String strValue)
        {
            // Wraps the pair in a two-column GeoViewText row.
            add(new GeoViewText(strTitle, strValue));
        }
        /// <summary>
        /// 添加标题
        /// </summary>
        /// <param name="strTitle"></param>
        public void addPartition(String strTitle)
        {
            // A single-argument GeoViewText is drawn as a gray heading with no value column.
            add(new GeoViewText(strTitle));
        }
        
 
        private void GeoPropertyInfo_Load(object sender, EventArgs e)
        {
            // Replaces the designer captions "Hide" and "Close" with localized strings when the
            // control loads.
            buttonClose.Text = LanguageManage.getString("button_close");
            buttonHide.Text = LanguageManage.getString("button_shrink");

            buttonClose.Image = LanguageManage.getResImage("img_nav_colse_black.png");
            buttonClose.SelectImage = LanguageManage.getResImage("img_nav_colse_skyblue.png");
        }
         /// <summary>
        /// 重置显示位置
        /// </summary>
        /// <param name="Mode"></param>
        public void resetLocation(AnchorStyles Mode)
        {
            // Each edge is corrected if the box crosses it or if Mode names that side, with an 8
            // px margin. Right and Bottom are checked last, so they win over Left and Top.
            // Math.Max keeps the result at 0 or more when the parent is smaller than the box; for
            // example, a parent 800 px wide and a box 300 px wide give Left = 492.
            if (this.Left < 0 || (Mode & AnchorStyles.Left) == AnchorStyles.Left)
                this.Left = 8;
            if (this.Top < 0 || (Mode & AnchorStyles.Top) == AnchorStyles.Top)
                this.Top = 8;
            if (this.Parent != null)
            {
                if (this.Right > this.Parent.ClientSize.Width || (Mode & AnchorStyles.Right) == AnchorStyles.Right)
                    this.Left = Math.Max(0, this.Parent.ClientSize.Width - this.Width - 8);
                if (this.Bottom > this.Parent.ClientSize.Height || (Mode & AnchorStyles.Bottom) == AnchorStyles.Bottom)
                    this.Top = Math.Max(0, this.Parent.ClientSize.Height - this.Height - 8);
            }
        }
        private void panelHeader_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Stores the screen position at the press; MouseMove moves the box by the change
                // from this point.
                nCurPositionX = MousePosition.X;
                nCurPositionY = MousePosition.Y;
            }
        }

        private void panelHeader_MouseMove(object sender, MouseEventArgs e)
        {
            // Reads the live button state instead of e.Button, so the box follows the pointer
            // while the left button is held.
            if (((MouseButtons)Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left)
            {
                // For example, a press at screen x 100 and a move to x 110 shift the box 10 px
                // right. AnchorStyles.None then pulls the box back only from edges it has crossed.
                // Storing the new position afterwards keeps each step incremental.
                this.Left += (MousePosition.X - this.nCurPositionX);
                this.Top += (MousePosition.Y - this.nCurPositionY);

                this.resetLocation(AnchorStyles.None);

                nCurPositionX = MousePosition.X;
                nCurPositionY = MousePosition.Y;
            }
        }

        private void panelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Zeroes the stored drag point on release.
                nCurPositionX = 0;
                nCurPositionY = 0;
            }
        }

        private void buttonHide_ButtonClick(object sender, EventArgs e)
        {
            // Collapsing sets the height to the header alone (20 px), and expanding restores
            // header + content. The button's caption and images are swapped to match.
            if (!bHideControl)
            {
                bHideControl = true;
                this.Height = panelHeader.Height;
                this.buttonHide.Text = LanguageManage.getString("button_expand");
                buttonHide.Image = LanguageManage.getResImage("img_arrow_up.png");
                buttonHide.SelectImage = LanguageManage.getResImage("img_arrow_down.png");
            }
            else
            {
                bHideControl = false;
                this.buttonHide.Text = LanguageManage.getString("button_shrink");
                this.Height = panelHeader.Height + panelControl.Height;
                buttonHide.Image = LanguageManage.getResImage("img_nav_colse_skyblue.png");
                buttonHide.SelectImage = LanguageManage.getResImage("img_nav_colse_black.png");

            }
        }

        private void buttonClose_ButtonClick(object sender, EventArgs e)
        {
            // Only hides the box; its rows stay in place and it can be shown again.
            this.Hide();
        }

        /// <summary>
        /// Screen coordinates of the last drag point.
        /// </summary>
        private int nCurPositionX = 0;
        private int nCurPositionY = 0;
        private bool bHideControl = false;
        private IPropertyListener mPropertyListener = null;
    }
}
