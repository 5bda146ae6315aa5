namespace USBHandleKeyBoard
{
    /// <summary>
    /// Takes no arguments and returns nothing, so handlers get no data back.
    /// </summary>
    public delegate void ReadVesion();
}
