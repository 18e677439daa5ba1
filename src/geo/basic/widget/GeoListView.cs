/*
 * Derives a ListView that paints with double buffering and filters one notification message out
 * before the base class handles it. setImageList supplies the small-icon image list.
 */
using System.Windows.Forms;

namespace geo.basic.widget
{
    class GeoListView : ListView
    {
        public GeoListView()
            : base()
        {
            //双缓冲绘图，并且响应窗体WM_PRINTCLIENT消息绘图。
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            // Without this style, OnNotifyMessage is never called, so the filter below would have
            // no effect.
            this.SetStyle(ControlStyles.EnableNotifyMessage, true);
        }
        //禁用WMERASEBKGND消息替换为NOTIFYMESSAGE----负责擦除背景
        protected override void OnNotifyMessage(Message m)
        {
            // Every message except 0x14 is passed on to the base handler.
            if (m.Msg != 0x14)
            {
                base.OnNotifyMessage(m);
            }
        }
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
        }
        public void setImageList(ImageList imag)
        {
            // Sets only SmallImageList, so the icons appear in views that use small images, such
            // as Details, List and SmallIcon.
            this.SmallImageList = imag;
        }
    }
}
