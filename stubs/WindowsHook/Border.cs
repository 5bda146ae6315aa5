// Stand-in for WindowsHook.Style.Border (the maker's window library): drags a borderless form by
// one of its controls and draws a coloured border round the form.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
namespace WindowsHook.Style
{
    public class Border
    {
        private static readonly Dictionary<Form, Color> borders = new Dictionary<Form, Color>();
        private Point downAt;

        /// <summary>按住 control 拖动时移动 form</summary>
        public void SetDragMove(Control control, Form form)
        {
            control.MouseDown += (s, e) =>
            {
                if (e.Button == MouseButtons.Left) downAt = e.Location;
            };
            control.MouseMove += (s, e) =>
            {
                if (e.Button == MouseButtons.Left && form.WindowState == FormWindowState.Normal)
                    form.Location = new Point(form.Left + e.X - downAt.X, form.Top + e.Y - downAt.Y);
            };
        }

        /// <summary>在窗体四周画 width 宽的边框（内边距留出边框，停靠的控件不会盖住它）</summary>
        public static void SetFormBoder(Form form, int width, Color color)
        {
            bool added;
            lock (borders)
            {
                added = !borders.ContainsKey(form);
                borders[form] = color;
            }
            if (added)
            {
                form.Paint += PaintBorder;
                form.Disposed += (s, e) => { lock (borders) borders.Remove(form); };
            }
            form.Padding = new Padding(width);
            form.Invalidate();
        }

        /// <summary>边框被改掉时恢复它：已恢复返回 false，原本完好返回 true</summary>
        public static bool ResetBoder(Form form, int width)
        {
            Color color;
            bool known;
            lock (borders) { known = borders.TryGetValue(form, out color); }
            if (known && form.Padding == new Padding(width))
                return true;
            SetFormBoder(form, width, known ? color : Color.Black);
            return false;
        }

        private static void PaintBorder(object sender, PaintEventArgs e)
        {
            Form form = (Form)sender;
            Color color;
            lock (borders)
            {
                if (!borders.TryGetValue(form, out color)) return;
            }
            int w = form.Padding.Left;
            if (w <= 0) return;
            using (Pen pen = new Pen(color, w))
            {
                pen.Alignment = System.Drawing.Drawing2D.PenAlignment.Inset;
                e.Graphics.DrawRectangle(pen, 0, 0, form.ClientSize.Width, form.ClientSize.Height);
            }
        }
    }
}
