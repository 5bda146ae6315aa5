namespace USBHandleKeyBoard_14.ADL
{
    // SKELETON: signatures only.
    public class KeyReadString
    {
        public static string KeyReadByByte(byte[] report, Model.KeyModel key) { throw new System.NotImplementedException(); }
        public static string ChangeVideo(int code) { throw new System.NotImplementedException(); }
        public static string ChangeGame(int code) { throw new System.NotImplementedException(); }
    }
}
