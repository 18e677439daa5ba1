/*
 * Provides a tool base whose mouse and click handlers do nothing, so subclasses override only the
 * events they use. SetMap stores the map those overrides act on.
 */
namespace Sky.Tools
{
    using Sky;
    using System;
    using System.Windows.Forms;

    public class AbstractTool : Tool
    {
        protected Map map;

        public virtual void MouseMove(object sender, MouseEventArgs e)
        {
        }

        public virtual void MouseUp(object sender, MouseEventArgs e)
        {
        }

        public void SetMap(Map map)
        {
            this.map = map;
        }

        public virtual void MouseDown(object sender, MouseEventArgs e)
        {
        }

        public virtual void DoubleClick(object sender, EventArgs e)
        {
        }
    }
}
