/*
 * Shared palette of System.Drawing colors used across the application. The fields are public,
 * static and writable, so a reassignment is seen by every later reader.
 */
using System.Drawing;

namespace Norrarix
{
    /// <summary>
    /// App color class.
    /// </summary>
    class GeoColor
    {
        /// <summary>
        /// The app background color.
        /// </summary>
        public static Color AppBackColor = Color.White;
        /// <summary>
        /// The app header color.
        /// </summary>
        public static Color AppHeaderBackColor = Color.FromArgb(42, 46, 73);/*FORM_BACK COLOR RGB (20.5,22.35,34.9) 42，46，73*/
        public static Color AppForeColor = Color.Black;
        /// <summary>
        /// Copied from AppBackColor when the type initializes. Because Color is a struct,
        /// reassigning AppBackColor later does not change this field.
        /// </summary>
        public static Color AppButtonColor = AppBackColor;
        public static Color AppMainColor = Color.FromArgb(31, 80, 219);
        public static Color AppSelectingColor = Color.FromArgb(59, 195, 255);
        public static Color AppMenuColor = Color.FromArgb(230, 235, 250);
        /// <summary>
        /// Holds the same RGB value as AppHeaderBackColor.
        /// </summary>
        public static Color AppSubMainColor = Color.FromArgb(42, 46, 73);/*FORM_BACK COLOR RGB (20.5,22.35,34.9) 42，46，73*/
        public static Color AppDarkColorRed = Color.FromArgb(230, 34,47);
        public static Color AppDarkColorOrange = Color.FromArgb(255, 173, 17);
        public static Color AppDarkColorGreen = Color.FromArgb(43, 217, 150);
        /// <summary>
        /// Holds the same RGB value as AppSelectingColor.
        /// </summary>
        public static Color AppAssistColorGreen = Color.FromArgb(59, 195, 255);
        /// <summary>
        /// The gray names track the channel as a share of 255: 153/255 = 0.60, 191/255 ≈ 0.75 and
        /// 242/255 ≈ 0.95.
        /// </summary>
        public static Color AppAssistColorGray60 = Color.FromArgb(153, 153, 153);
        public static Color AppAssistColorGray75 = Color.FromArgb(191, 191, 191);
        public static Color AppAssistColorGray95 = Color.FromArgb(242,242,242);


    }
}
