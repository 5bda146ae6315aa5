using System;
using System.Text;
using System.Runtime.InteropServices;
namespace USBHandleKeyBoard_14.ADL
{
    /// <summary>
    /// No StructLayout is given, so it is sequential with Ansi strings. Each file name is then a
    /// fixed 260-byte buffer. Each bool marshals as a 4-byte Win32 BOOL. Field order and sizes must
    /// match the library exactly, or every later field is read at the wrong offset. The delegate in
    /// UsbPnpNotifyRoutine becomes a function pointer. It must stay referenced while the library
    /// may still call it.
    /// </summary>
    public struct _CH55xISPSETTING
    {
        //1-ch55x chip
        public Int32 IspInterface;
        //2-Mcu Type:0 CH540A/541A/542A/543A/544A/545A/546A/547A/548A/549A/010/014-15
        //           5 CH559/IAP
        public Byte IspMcuType;
        //3-Mcu Series:0-A chip  1-B chip
        public Byte IspMcuSeries;
        //4-Enable LongRest
        public bool IsEnableLongRest;
        //5-XtOscStrong
        public bool IsXtOscStrong;
        //6-Enable Reset Pin
        public bool IsEnableResetPin;
        //7-P0 Pull Up
        public bool IsEnableP0PullUp;
        //8-Reset Devcie after ISP
        public bool IsMcuResetAfterIsp;
        //9-Enable Config Buffer 64k
        public bool IsEnableCfgBuf64K;
        //10-Enable Ice
        public bool EnableIce;
        //11-Enable Boot:for debug CH55xBOOT
        public bool EnableBootLoader;
        //12-Is Set Dev Mac Add:for Net
        public bool IsSetNetDevMac;
        //13-Dev Mac Add:for Net
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] NetDevMacAddr;


        //14-CodeProtect
        public bool IsCodeProtect;
        //15-IAP:for IAP
        public bool IsFirstRunIAP;
        //16-Enable IAP:for IAP
        public bool IsEnableIAP;
        //17-IAP Start Add:for IAP
        public UInt32 IAPStartAddr;
        //18-User File Name:for IAP
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string UserFileName;
        //19-Iap File Name
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string IapFileName;
        //20-Data File Name
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string DataFileName;
        //21-No Key Download
        public bool IsNoKeyDnAtSer;
        //22-Boot Pin number
        public Byte BootPinNum;
        //23-Clear Data Flash
        public bool IsClearDataFlash;
        //24-Is Enable USB PnP Notify
        public bool IsEnableUsbPnpNotify;
        //25-Erase all code flash
        public bool IsEraseAllCFlash;
        //26-Erase all data flash
        public bool IsEraseAllDFlash;
        //27-USB PnP notify call back function
        public mPCH55X_USB_NOTIFY_ROUTINE UsbPnpNotifyRoutine;
        //28
        public Int32 LocalIP;
        //29
        public Int32 GatewayIP;
        //30
        public Int32 MaskIP;
        //31
        public bool IsSetDevIP;
        //32
        public Int32 dwDevIP;
        //33
        public bool UILangIsCH;
    };

    /// <summary>
    /// Filled by the device info and enumeration calls. The arrays are fixed at 8, 4, 32 and 6
    /// bytes inline, so their sizes are part of the layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct _ISP55XDEVICEINFOR
    {
        public int Index; //1.Current Device Index,Begin From 0 ~
        public int McuType; //2.Reference MCU_TYPE_FLAG Define
        /// <summary>
        /// Marshals as a 4-byte BOOL, not one byte.
        /// </summary>
        public bool IsSupportUID;//3.Is Support UID
        //4.Uid value
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] IspMcuUID;            //UID Byte Array
        //5.Bootloader Vision
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] IspVer;       //Boot Loader Version:[0]:Version ,[1] YY ,[2] MM,[3] DD
        //6.Device Name
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] PortName; //Device Port Name
        //7.IS ONLINE
        public bool DevIsOnline;
        //8.IS COLD BOOT
        public bool IsCoolBoot;            //Is Cool boot
        //9.USB Dev MAC Addr
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] MacAddr;
        //10.Device Is pre BTV230
        public bool IsPreBTV230;

    };
    //PCH55X_USB_NOTIFY_ROUTINE
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void mPCH55X_USB_NOTIFY_ROUTINE(int iEventStatus, int DevIndexArray, int DevCnt);
    /// <summary>
    /// The library calls these with Cdecl. Text arrives as UTF-16, and the delegate must stay alive
    /// while registered.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void mOutputPrint(int InforType, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder DataStr);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void mAppendPrint(uint LineNo,[MarshalAs(UnmanagedType.LPWStr)] StringBuilder DataStr);
}
