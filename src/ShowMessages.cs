namespace USBHandleKeyBoard_14
{
    /// <summary>
    /// Handlers take ints by position, so the order of arguments matters.
    /// </summary>
    public delegate void ShowMessage(int sensity1,int sensity2,int sensity3,int type);

    public delegate void saveFormSetting(int TempUnitType,int isClose);
}
