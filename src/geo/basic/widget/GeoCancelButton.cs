/*
 * Button variant whose default border and text colors are black.
 */
using System.Drawing;
using System.Windows.Forms;

namespace geo.basic.widget
{
    public class GeoCancelButton : GeoButton
    {
        public GeoCancelButton()
        {
            BorderColor = Color.Black;
            ForeTextColor = Color.Black;
        }
    }
}
