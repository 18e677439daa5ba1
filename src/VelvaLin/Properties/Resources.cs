namespace VelvaLin.Properties
{
    using System.Drawing;
    using Norrarix.Common;

    /// <summary>
    /// The background images the designer code reads from the project resources. The tree holds no
    /// resource files, so each one is loaded by its name plus ".png" through
    /// LanguageManage.getResImage, from res\drawable-&lt;locale&gt; or res\drawable. A missing file
    /// gives a blank 1x1 bitmap, so the controls draw their colours without the art.
    /// </summary>
    internal static class Resources
    {
        private static Image getImage(string strName)
        {
            Image image = LanguageManage.getResImage(strName + ".png");
            if (image == null)
            {
                image = new Bitmap(1, 1);
            }
            return image;
        }

        internal static Image img_button_background_coordinate { get { return getImage("img_button_background_coordinate"); } }

        internal static Image img_left_bar_button_background { get { return getImage("img_left_bar_button_background"); } }

        internal static Image img_left_bar_button_background_mouse_passing { get { return getImage("img_left_bar_button_background_mouse_passing"); } }

        internal static Image img_left_bar_button_background_selected { get { return getImage("img_left_bar_button_background_selected"); } }

        internal static Image img_progress_bar_coordinate { get { return getImage("img_progress_bar_coordinate"); } }

        internal static Image img_progress_bar_coordinate_selected { get { return getImage("img_progress_bar_coordinate_selected"); } }

        internal static Image img_progress_bar_information { get { return getImage("img_progress_bar_information"); } }

        internal static Image img_progress_bar_information_selected { get { return getImage("img_progress_bar_information_selected"); } }

        internal static Image img_progress_bar_net { get { return getImage("img_progress_bar_net"); } }

        internal static Image img_progress_bar_net_selected { get { return getImage("img_progress_bar_net_selected"); } }
    }
}
