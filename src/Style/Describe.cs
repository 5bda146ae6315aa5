/*
 * Keeps one shared ToolTip and a map from each control to its tips in Chinese, English and
 * Japanese. setTip records or replaces a control's three texts, and nothing is shown until
 * refreshTip pushes the text for the current language setting to every recorded control.
 */
using System.Collections.Generic;
using System.Windows.Forms;
namespace USBHandleKeyBoard_14.Style
{
    /// <summary>
    /// 控件的提示信息（中文、英文、日文各一份），按当前语言显示
    /// </summary>
    public class Describe
    {
        private static readonly ToolTip toolTip = new ToolTip();
        private static readonly Dictionary<Control, string[]> tips = new Dictionary<Control, string[]>();

        /// <summary>记住控件的三种语言的提示</summary>
        public static void setTip(Control control, string zh, string en, string ja)
        {
            tips[control] = new[] { zh, en, ja };
        }

        /// <summary>按 Settings.Default.Language（1 中文，2 英文，3 日文）显示记住的提示</summary>
        public static void refreshTip()
        {
            int lang = Properties.Settings.Default.Language;
            // Any setting outside 1–3 falls back to index 0, the Chinese text.
            int i = lang >= 1 && lang <= 3 ? lang - 1 : 0;
            foreach (KeyValuePair<Control, string[]> tip in tips)
            {
                toolTip.SetToolTip(tip.Key, tip.Value[i]);
            }
        }
    }
}
