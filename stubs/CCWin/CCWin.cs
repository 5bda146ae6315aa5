// SKELETON
using System.Windows.Forms;
namespace CCWin
{
    public class CCSkinMain : Form { }
}
namespace CCWin.SkinControl
{
    public class SkinButton : Button { }
    public class SkinTabControl : TabControl { }
}
