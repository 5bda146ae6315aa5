using System;
using System.Windows.Forms;
namespace USBHandleKeyBoard_14.MultipleLanguage
{
    // SKELETON: signatures only.
    public class SetLanguage
    {
        public static void SetLang(string cultureName, Form form, Type formType) { throw new System.NotImplementedException(); }
    }
}
