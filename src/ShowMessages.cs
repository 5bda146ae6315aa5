namespace USBHandleKeyBoard_14
{
    /// <summary>
    /// settingForm's Save button: the three sensitivity slider values and the slider layout type.
    /// </summary>
    public delegate void ShowMessage(int sensity1,int sensity2,int sensity3,int type);

    public delegate void saveFormSetting(int TempUnitType,int isClose);
}
