/*
 * Static helpers that place Windows Forms controls by setting Left, Top or Location in their
 * parent's client coordinates, either against each other or against the container. Each method
 * moves only the control or controls passed to be moved and reads the positions of the others, so
 * when calls are chained the later ones see the results of the earlier ones. The only shared value
 * is the fixed Gap that OrderY leaves between stacked controls.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
namespace USBHandleKeyBoard_14.Style
{
    /// <summary>
    /// 控件对齐与排列（同一父容器内的坐标）
    /// </summary>
    public class Align
    {
        /// <summary>上下排列时的间距</summary>
        private const int Gap = 8;

        /// <summary>把这组控件作为一个整体在容器中水平居中，各控件的相对位置与纵坐标不变</summary>
        public static void SetQuarter(Control container, params Control[] controls)
        {
            // An empty group has nothing to move, and the Min and Max calls below would throw on
            // an empty sequence.
            if (controls.Length == 0) return;
            int left = controls.Min(c => c.Left);
            int right = controls.Max(c => c.Right);
            // The group's span from its leftmost Left to its rightmost Right is centred as one
            // block. For example, with a container 400 wide and controls spanning 10 to 110, the
            // target left edge is (400 - 100) / 2 = 150, so dx = 140 and every control moves right
            // by 140. Integer division rounds an odd leftover down.
            int dx = (container.ClientSize.Width - (right - left)) / 2 - left;
            foreach (Control c in controls)
            {
                c.Left += dx;
            }
        }

        /// <summary>b 放在 a 的右上角（紧贴 a 的右边，与 a 顶端对齐），再偏移 dx、dy</summary>
        public static void PutRightTop(Control a, Control b, int dx = 0, int dy = 0)
        {
            b.Location = new Point(a.Right + dx, a.Top + dy);
        }

        /// <summary>按参数顺序自上而下排列：每个控件放在前一个的下方</summary>
        public static void OrderY(params Control[] controls)
        {
            // Starting at 1 leaves the first control where it is as the anchor. Each later control
            // uses its predecessor's already-updated Bottom, so the stack chains: a first control
            // at Top 20 with Height 30 puts the second at Top 58.
            for (int i = 1; i < controls.Length; i++)
            {
                controls[i].Top = controls[i - 1].Bottom + Gap;
            }
        }

        /// <summary>b 与 a 顶端对齐</summary>
        public static void PutTopAlignment(Control a, Control b)
        {
            b.Top = a.Top;
        }

        /// <summary>b 的右边与 a 的右边对齐，再右移 offset</summary>
        public static void PutRightAlignment(Control a, Control b, int offset = 0)
        {
            // For example, with a.Right 200 and b.Width 80, b.Left becomes 120 and both right
            // edges sit at 200; an offset of 5 gives 125.
            b.Left = a.Right - b.Width + offset;
        }

        /// <summary>b 的左边与 a 的左边对齐</summary>
        public static void PutLeftAlignment(Control a, Control b)
        {
            b.Left = a.Left;
        }

        /// <summary>两个控件是否重叠</summary>
        public static bool IsOverlap(Control a, Control b)
        {
            // Bounds are in each control's parent coordinates, so the result compares real
            // positions only when both controls share one parent.
            return a.Bounds.IntersectsWith(b.Bounds);
        }

        /// <summary>在父容器中水平居中</summary>
        public static void SetCenter(Control c)
        {
            // A control without a parent has no container to centre in and is left where it is.
            if (c.Parent == null) return;
            // For example, a parent client width of 300 and a control width of 100 give Left 100.
            c.Left = (c.Parent.ClientSize.Width - c.Width) / 2;
        }
    }
}
