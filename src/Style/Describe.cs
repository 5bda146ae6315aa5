using System.Windows.Forms;
namespace USBHandleKeyBoard_14.Style
{
    // SKELETON: signatures only.
    public class Describe
    {
        public static void setTip(Control control, string zh, string en, string ja) { throw new System.NotImplementedException(); }
        public static void refreshTip() { throw new System.NotImplementedException(); }
    }
}
