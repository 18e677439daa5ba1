using System.Windows.Forms;
using Norrarix.Common;

namespace geo.basic.widget
{
    /// <summary>
    /// GeoMessageBox that stays above every other window, for prompts raised while no app window
    /// has the focus, such as the update check. The buttons follow the GeoMessageBox rules.
    /// </summary>
    public static class GeoTopMessageBox
    {
        public static DialogResult Show(string strText, string strCaption, MessageBoxButtons buttons, string strOkText, string strCancelText)
        {
            return GeoMessageBox.Show(strText, strCaption, buttons, strOkText, strCancelText, true);
        }

        public static DialogResult Show(string strText, MessageBoxButtons buttons)
        {
            return GeoMessageBox.Show(strText, LanguageManage.getString("button_prompt", "提示"), buttons,
                LanguageManage.getString("button_ok", "确定"), LanguageManage.getString("button_cancle", "取消"), true);
        }
    }
}
