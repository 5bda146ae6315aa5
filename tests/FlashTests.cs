/*
 * Calls the ISP download library directly: sets the options with a PnP notify routine, expects one
 * device, online at index 0, and programs a 5000-byte random file passed as an ANSI path. The
 * flashed contents land in the file named by SIM_FLASH_IMAGE and must equal the source; the
 * routine must have been called with index 0.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using USBHandleKeyBoard_14.ADL;
using Xunit;

public class FlashTests
{
    // The flashing's library layer: register the PnP routine, enumerate the ISP device, program a file.
    [Fact]
    public void FlashProgramWritesTheFileIntoTheDeviceFlash()
    {
        string image = Path.GetTempFileName(), firmware = Path.GetTempFileName();
        var bytes = new byte[5000];
        new Random(8).NextBytes(bytes);
        File.WriteAllBytes(firmware, bytes);
        Environment.SetEnvironmentVariable("SIM_FLASH_IMAGE", image);
        int removed = -1;
        mPCH55X_USB_NOTIFY_ROUTINE notify = (status, index, count) => removed = index;
        var option = new _CH55xISPSETTING { IsEnableUsbPnpNotify = true, IsMcuResetAfterIsp = true, UsbPnpNotifyRoutine = notify };
        // The library takes a native ANSI string, which is freed in finally.
        IntPtr name = Marshal.StringToHGlobalAnsi(firmware);
        try
        {
            Assert.True(EvleNoUSBDownload.WCH55x_SetIspOption(ref option));
            Assert.Equal(1u, EvleNoUSBDownload.WCH55x_EnumDevices(IntPtr.Zero, 16));
            var info = new _ISP55XDEVICEINFOR();
            Assert.True(EvleNoUSBDownload.WCH55x_GetIspDeviceInfor(0, ref info));
            Assert.True(info.DevIsOnline);
            Assert.True(EvleNoUSBDownload.WCH55x_FlashProgram((uint)info.Index, name, IntPtr.Zero));
            Assert.Equal(bytes, File.ReadAllBytes(image));
            Assert.Equal(0, removed);
        }
        finally
        {
            Marshal.FreeHGlobal(name);
            // Keeps the delegate reachable until here, since native code holds it as the PnP
            // routine and the garbage collector cannot see that reference.
            GC.KeepAlive(notify);
            Environment.SetEnvironmentVariable("SIM_FLASH_IMAGE", null);
            File.Delete(image);
            File.Delete(firmware);
        }
    }
}
