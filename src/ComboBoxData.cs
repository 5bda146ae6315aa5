/*
 * Pairs a display text with a value string, both settable later.
 */
namespace USBHandleKeyBoard_14
{
    public class ComboBoxData
    {
        public ComboBoxData(string text, string value) { StrText = text; StrValue = value; }
        public string StrText { get; set; }
        public string StrValue { get; set; }
    }
}
