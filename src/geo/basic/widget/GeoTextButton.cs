/*
 * Flat text-button variant: black text, a white idle background, pale green when pressed and light
 * gray on hover, with the label pinned near the left edge instead of centered.
 */
using System.Drawing;
using System.Windows.Forms;

namespace geo.basic.widget
{
    public class GeoTextButton : GeoButton
    {
        protected override Color getForeColor()
        {
            eButtonState eButtonState = mButtonState;
            return Color.Black;
        }

        protected override Color getBackColor()
        {
            switch (mButtonState)
            {
                case eButtonState.CHECKED:
                    return Color.PaleGreen;
                case eButtonState.CHECKING:
                    return Color.LightGray;
                default:
                    break;
            }
            return Color.White;
        }

        protected override Color getBorderColor()
        {
            switch (mButtonState)
            {
                case eButtonState.CHECKED:
                    return Color.Gray;
                case eButtonState.CHECKING:
                    return Color.Gray;
                default:
                    break;
            }
            // Idle state returns Color.Empty instead of the border recorded by BorderColor.
            return Color.Empty;
        }

        public GeoTextButton()
        {
            BorderSize = 1;
            BorderColor = Color.White;
            ForeTextColor = Color.Black;
            Height = 28;
        }

        /// <summary>
        /// Re-positions the label only when the state really changed, since getLocationX depends on
        /// it.
        /// </summary>
        protected override bool updateButtonState(eButtonState buttonState)
        {
            if (base.updateButtonState(buttonState))
            {
                reLocationText();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Pressed text sits 2 px further right (x 10 versus 8); y is still centered by
        /// reLocationText.
        /// </summary>
        protected override int getLocationX()
        {
            if (mButtonState == eButtonState.CHECKED)
            {
                return 10;
            }
            return 8;
        }
    }
}
