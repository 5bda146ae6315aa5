/*
 * Declares P/Invoke bindings to the native WCH55xISPDLL library as static externs on one class,
 * with no managed logic of its own. Callers pass the InfoStruct structs by reference and must
 * allocate any byte arrays and string buffers beforehand. Entries without a CallingConvention use
 * the platform default rather than Cdecl.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace USBHandleKeyBoard_14.ADL
{
    class EvleNoUSBDownload
    {
        [DllImport("WCH55xISPDLL", EntryPoint = "WCH55x_EnumDevices", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern uint WCH55x_EnumDevices(IntPtr p, uint MaxDevCnt);
        [DllImport("WCH55xISPDLL", EntryPoint = "WCH55x_GetIspDeviceInfor", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)] public static extern bool WCH55x_GetIspDeviceInfor(ushort iIndex, ref _ISP55XDEVICEINFOR IspDevInfor);
        /// <summary>
        /// The settings struct holds a delegate field, which marshals as a native function pointer,
        /// so that delegate object must stay referenced while native code may still call it.
        /// </summary>
        [DllImport("WCH55xISPDLL", EntryPoint = "WCH55x_SetIspOption")] public static extern bool WCH55x_SetIspOption(ref _CH55xISPSETTING IspOption);
        [DllImport("WCH55xISPDLL", EntryPoint = "WCH55x_GetIspOption")] public static extern bool WCH55x_GetIspOption(ref _CH55xISPSETTING IspOption);
        /// <summary>
        /// File names are passed as raw pointers, so the caller must allocate and release the
        /// string memory; CharSet has no effect on IntPtr arguments.
        /// </summary>
        [DllImport("WCH55xISPDLL", CharSet = CharSet.Auto, SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "WCH55x_FlashProgram")] public static extern bool WCH55x_FlashProgram(uint iIndex, IntPtr DnFileName, IntPtr IapFileName);
        [DllImport("WCH55xISPDLL", EntryPoint = "WCH55x_FlashVerify")] public static extern bool WCH55x_FlashVerify(uint iIndex, StringBuilder DnFileName, StringBuilder IapFileName);
        [DllImport("WCH55xISPDLL", EntryPoint = "WCH55x_WriteDataFlash")] public static extern bool WCH55x_WriteDataFlash(uint iIndex, uint StartAddr, uint oWriteLen, string DataBuf);
        [DllImport("WCH55xISPDLL", EntryPoint = "WCH55x_ReadDataFlash")] public static extern bool WCH55x_ReadDataFlash(uint iIndex, uint StartAddr, uint oReadLen, byte[] DataBuf);//oReadLen需要初始化为0x7F
        [DllImport("WCH55xISPDLL", EntryPoint = "CH55xIsp_ReadConfig")] public static extern bool CH55xIsp_ReadConfig(uint DevI, byte[] IapCfgVal, byte[] IspCfgVal, byte[] CFlashCfgVal, ref uint BootVer, byte[] UUID);
        [DllImport("WCH55xISPDLL", EntryPoint = "WCH55x_StopOp")] public static extern IntPtr WCH55x_StopOp();
        [DllImport("WCH55xISPDLL", EntryPoint = "WCH55x_EnumDevicesEx")] public static extern uint WCH55x_EnumDevicesEx( ref _ISP55XDEVICEINFOR IspDevInfor, IntPtr MaxDevCnt,bool IsPreBTV230);
    }
}
