// SKELETON
using System.Windows.Forms;
namespace BandTest_WinForm_
{
    public class BandControlT : UserControl { }
}
namespace BandTest_WinForm_.Utils1
{
    public class LogUtil
    {
        public static void DLog(string message) { throw new System.NotImplementedException(); }
        public static void DLog(object message) { throw new System.NotImplementedException(); }
    }
}
