using System.Drawing;

namespace Norrarix
{
    /// <summary>
    /// App font class, the companion of GeoColor. All three use the AlibabaPuHuiTiH face that
    /// Program.installFont installs at start, sized in pixels with the GB2312 character set like
    /// the logo in FromVelvaLinMain.
    /// </summary>
    class GeoFont
    {
        /// <summary>
        /// Window titles, main menu buttons and list item names.
        /// </summary>
        public static Font AppTitleFont = new Font("AlibabaPuHuiTiH", 16, FontStyle.Regular, GraphicsUnit.Pixel, 134);
        /// <summary>
        /// Labels, buttons and edit fields.
        /// </summary>
        public static Font AppContentFont = new Font("AlibabaPuHuiTiH", 14, FontStyle.Regular, GraphicsUnit.Pixel, 134);
        /// <summary>
        /// Secondary text such as paths, tool tips and map annotations.
        /// </summary>
        public static Font AppAssistFont = new Font("AlibabaPuHuiTiH", 12, FontStyle.Regular, GraphicsUnit.Pixel, 134);
    }
}
