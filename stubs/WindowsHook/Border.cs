// SKELETON
using System.Drawing;
using System.Windows.Forms;
namespace WindowsHook.Style
{
    public class Border
    {
        public void SetDragMove(Control control, Form form) { throw new System.NotImplementedException(); }
        public static void SetFormBoder(Form form, int width, Color color) { throw new System.NotImplementedException(); }
        public static bool ResetBoder(Form form, int width) { throw new System.NotImplementedException(); }
    }
}
