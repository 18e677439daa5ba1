using System.Windows.Forms;

namespace VelvaLin.basic.widget
{
    /// <summary>
    /// The cursors the controls switch to. Each call returns a shared system cursor, so callers
    /// must not dispose it.
    /// </summary>
    public static class CursorIconManage
    {
        /// <summary>
        /// Pointer over a clickable button or list item.
        /// </summary>
        public static Cursor buttonMouseEnterCursor()
        {
            return Cursors.Hand;
        }

        /// <summary>
        /// While a map is dragged with the left button.
        /// </summary>
        public static Cursor moveMouseEnterCursor()
        {
            return Cursors.SizeAll;
        }

        /// <summary>
        /// Back to the normal arrow when the pointer leaves.
        /// </summary>
        public static Cursor nullCursor()
        {
            return Cursors.Default;
        }
    }
}
