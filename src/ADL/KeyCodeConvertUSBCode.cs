namespace USBHandleKeyBoard_14.ADL
{
    // SKELETON: signatures only.
    public class KeyCodeConvertUSBCode
    {
        public static byte KeyConvert(byte virtualKey) { throw new System.NotImplementedException(); }
        public static string KeyString(byte code) { throw new System.NotImplementedException(); }
        public static byte GetSpecial(string name) { throw new System.NotImplementedException(); }
        public static byte GetByte(string name) { throw new System.NotImplementedException(); }
        public static byte RetrunByte(char c) { throw new System.NotImplementedException(); }
    }
}
