using System.Drawing;
using System.Windows.Forms;
namespace USBHandleKeyBoard_14
{
    /// <summary>
    /// 关闭主窗体时询问：退出（DialogResult.OK）、最小化到托盘（DialogResult.No）或取消
    /// </summary>
    public class SelectForm : Form
    {
        public SelectForm()
        {
            int lang = Properties.Settings.Default.Language;
            string[] t = lang == 2 ? new[] { "Close", "Exit the program or minimize it to the tray?", "Exit", "Minimize to tray", "Cancel" }
                : lang == 3 ? new[] { "閉じる", "プログラムを終了しますか、トレイに最小化しますか？", "終了", "トレイに最小化", "キャンセル" }
                : new[] { "关闭", "退出程序还是最小化到托盘？", "退出", "最小化到托盘", "取消" };
            Text = t[0];
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(380, 110);
            Controls.Add(new Label { Text = t[1], Location = new Point(15, 15), Size = new Size(350, 40) });
            Button exit = new Button { Text = t[2], DialogResult = DialogResult.OK, Location = new Point(15, 65), Size = new Size(110, 30) };
            Button tray = new Button { Text = t[3], DialogResult = DialogResult.No, Location = new Point(135, 65), Size = new Size(120, 30) };
            Button cancel = new Button { Text = t[4], DialogResult = DialogResult.Cancel, Location = new Point(265, 65), Size = new Size(100, 30) };
            Controls.AddRange(new Control[] { exit, tray, cancel });
            AcceptButton = exit;
            CancelButton = cancel;
        }
    }
}
