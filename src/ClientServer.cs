namespace USBHandleKeyBoard_14
{
    // SKELETON: signatures only.
    public class ClientServer : IClientServer
    {
        public DataStruct.TemperData GetTemperModel() { throw new System.NotImplementedException(); }
        public string openMainWindows(string state) { throw new System.NotImplementedException(); }
        public string switchTempUnit(string type) { throw new System.NotImplementedException(); }
    }
}
