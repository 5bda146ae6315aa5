/*
 * Static fields shared by all code that talks to the open device, with no instance state.
 */
using System;

namespace USBHandleKeyBoard_14.Model
{
    /// <summary>
    /// 当前打开的设备
    /// </summary>
    public class PublicValue
    {
        /// <summary>设备句柄，-1 为无</summary>
        public static IntPtr p = new IntPtr(-1);
        public static uint dwBytesToRead;
        public static uint dwBytesToWrite;
        /// <summary>
        /// KeyReadString.ReadMore passes this by ref to ReadUSB, so it ends up holding that call's
        /// output.
        /// </summary>
        public static uint lpNumberOfBytesRead;
        public static uint lpNumberOfBytesWritten;
        public static int FStype;
        public static bool iserror;
        public static bool isopen;
        /// <summary>生产日期</summary>
        public static DateTime Birthday;
    }
}
