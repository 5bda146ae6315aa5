using System.Windows.Forms;
namespace USBHandleKeyBoard_14
{
    // SKELETON
    public class SelectForm : Form
    {
    }
}
