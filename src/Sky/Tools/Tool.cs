/*
 * Contract for map interaction tools: SetMap binds a tool to a Map, and the tool receives mouse
 * down, move and up and double-click events.
 */
using System;
using System.Windows.Forms;

namespace Sky.Tools
{
    /// <summary>
    /// Summary description for tool.
    /// </summary>
    public interface Tool
    {
        void MouseDown(object sender, MouseEventArgs e);
        void MouseMove(object sender, MouseEventArgs e);
        void MouseUp(object sender, MouseEventArgs e);
        void DoubleClick(object sender, System.EventArgs e);
        void SetMap(Map map);
    }

}
