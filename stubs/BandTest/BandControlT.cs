// Stand-in for BandTest_WinForm_ (the taskbar desk band, another program): its control type,
// which the main program only names when it shows or hides the band, and its log helper.
using System.Diagnostics;
using System.Windows.Forms;
namespace BandTest_WinForm_
{
    /// <summary>任务栏工具条的控件（这里是空的用户控件）</summary>
    public class BandControlT : UserControl { }
}
namespace BandTest_WinForm_.Utils1
{
    /// <summary>调试日志</summary>
    public class LogUtil
    {
        public static void DLog(string message) { Debug.WriteLine(message); }
        public static void DLog(object message) { Debug.WriteLine(message); }
    }
}
