namespace USBHandleKeyBoard
{
    /// <summary>
    /// Reads the device version (DeviceADL.ReadVs); loadDevice runs it through BeginInvoke and waits at most 3 s.
    /// </summary>
    public delegate void ReadVersion();
}
