// Stand-in for CCWin (the CSkin skin library for Windows Forms; no package registry serves it).
// Only the types and members the project uses: the skinned main form, button and tab control are
// plain Windows Forms controls here.
using System.Windows.Forms;
namespace CCWin
{
    /// <summary>带皮肤的窗体（这里是普通窗体）</summary>
    public class CCSkinMain : Form { }
}
namespace CCWin.SkinControl
{
    /// <summary>带皮肤的按钮（这里是普通按钮）</summary>
    public class SkinButton : Button { }

    /// <summary>带皮肤的选项卡</summary>
    public class SkinTabControl : TabControl
    {
        /// <summary>第 index 个选项卡页（NewForm.KeySelection.cs 把面板放进去）</summary>
        public Control GetControl(int index)
        {
            return TabPages[index];
        }
    }
}
