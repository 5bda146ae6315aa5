/*
 * Builds a help window that lists six usage steps in the language from the settings. A value of 2
 * gives English, 3 gives Japanese and any other value gives Chinese, the same mapping the title
 * uses. The steps are joined with blank lines into one read-only multiline text box that fills the
 * window.
 */
using System.Drawing;
using System.Windows.Forms;
namespace USBHandleKeyBoard_14
{
    /// <summary>
    /// 帮助：简短的使用步骤（当前语言）
    /// </summary>
    public class help : Form
    {
        public help()
        {
            // The language is read only while the form is being built, so an open help window does
            // not follow a later change of the setting.
            int lang = Properties.Settings.Default.Language;
            Text = lang == 2 ? "Help" : lang == 3 ? "ヘルプ" : "帮助";
            // The three arrays hold the same six steps in the same order, one array per language.
            string[] steps = lang == 2 ? new[]
            {
                "1. Plug in the foot pedal, hand key or keyboard; the program finds it and shows its keys.",
                "2. Click a key box on the left to select the key.",
                "3. Choose what it does on the right: keyboard key, mouse, text, media or game function.",
                "4. Choose the key mode: single, long press, combination or auto output.",
                "5. Click Save to write all keys to the device; Restore sets the defaults again.",
                "6. The language, the close behaviour and the temperature unit are in the settings.",
            } : lang == 3 ? new[]
            {
                "1. フットスイッチ、ハンドキーまたはキーボードを接続すると、プログラムが検出してキーを表示します。",
                "2. 左側のキーのボックスをクリックしてキーを選択します。",
                "3. 右側で機能を選びます：キーボード、マウス、文字列、メディア、ゲーム。",
                "4. キーのモードを選びます：単押し、長押し、組み合わせ、自動出力。",
                "5. 「保存」ですべてのキーをデバイスに書き込みます。「リセット」で初期設定に戻します。",
                "6. 言語、閉じる動作、温度の単位は設定で変更できます。",
            } : new[]
            {
                "1. 插入脚踏、手按键或键盘，程序会自动找到设备并显示它的按键。",
                "2. 点击左边的按键框，选中要设置的按键。",
                "3. 在右边选择它的功能：键盘、鼠标、字符串、多媒体或游戏。",
                "4. 选择按键模式：单击、长按、组合键或自动输出。",
                "5. 点击“保存”把所有按键写入设备；“恢复默认”恢复出厂设置。",
                "6. 语言、关闭方式和温度单位可在设置中修改。",
            };
            ClientSize = new Size(520, 260);
            StartPosition = FormStartPosition.CenterScreen;
            // With DockStyle.Fill the box resizes with the window. Because word wrap is left at
            // its default, long steps wrap, so only a vertical scroll bar is needed.
            Controls.Add(new TextBox
            {
                Multiline = true,
                ReadOnly = true,
                ScrollBars = ScrollBars.Vertical,
                Dock = DockStyle.Fill,
                Text = string.Join("\r\n\r\n", steps),
            });
        }
    }
}
