using System.Windows.Forms;
using System.Windows;

namespace MapLib.Sky.Tools
{
    ///action type of map
    public enum MapAction { ZoomIn = 0, ZoomOut = 1, MoveZoomOut = 2, MoveZoomIn = 3, Pan = 4, Select = 5, Text = 6, Identify = 7, Length = 8, Area = 9, Noon = 10 , } ;
}
