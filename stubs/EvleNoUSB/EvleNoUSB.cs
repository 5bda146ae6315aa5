// SKELETON: signatures only, to be replaced by the stand-in for the USB HID layer.
using System;
namespace USBHandleKeyBoard
{
    public class EvleNoUSB
    {
        public static IntPtr OpenUSBDeviceEx(ushort vid, ushort pid, ushort index) { throw new System.NotImplementedException(); }
        public static uint GetInputLength(IntPtr handle) { throw new System.NotImplementedException(); }
        public static uint GetOutputLength(IntPtr handle) { throw new System.NotImplementedException(); }
        public static bool WriteUSB(IntPtr handle, byte[] buffer, uint length, ref uint written) { throw new System.NotImplementedException(); }
        public static bool ReadUSB(IntPtr handle, byte[] buffer, uint length, ref uint read) { throw new System.NotImplementedException(); }
        public static bool CloseUSBDevice(IntPtr handle) { throw new System.NotImplementedException(); }
    }
}
