using System.Windows.Forms;
namespace USBHandleKeyBoard_14.Style
{
    // SKELETON: signatures only.
    public class Align
    {
        public static void SetQuarter(Control container, params Control[] controls) { throw new System.NotImplementedException(); }
        public static void PutRightTop(Control a, Control b, int dx = 0, int dy = 0) { throw new System.NotImplementedException(); }
        public static void OrderY(params Control[] controls) { throw new System.NotImplementedException(); }
        public static void PutTopAlignment(Control a, Control b) { throw new System.NotImplementedException(); }
        public static void PutRightAlignment(Control a, Control b, int offset = 0) { throw new System.NotImplementedException(); }
        public static void PutLeftAlignment(Control a, Control b) { throw new System.NotImplementedException(); }
        public static bool IsOverlap(Control a, Control b) { throw new System.NotImplementedException(); }
        public static void SetCenter(Control c) { throw new System.NotImplementedException(); }
    }
}
