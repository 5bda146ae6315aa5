/*
 * Stand-in for WCH55xISPDLL, WCH's native CH55x ISP download library that ADL/EvleNoUSBDownload.cs
 * calls to flash a device's firmware. Built by USBHandleKeyBoard_14.csproj into
 * libWCH55xISPDLL.so beside the program. Only the entry points the firmware flashing calls exist.
 *
 * The ISP devices (devices in boot mode) and the flash come from environment variables:
 *   SIM_ISP_DEVICES  number of ISP devices present (unset: 1)
 *   SIM_FLASH_IMAGE  file that receives the programmed firmware (unset: flash.bin beside this library)
 * PnP events go to the routine registered through WCH55x_SetIspOption: after a program with
 * IsMcuResetAfterIsp the device resets out of boot mode and the routine gets USBNOTIFY_REMOVAL.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <libgen.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef int BOOL;
typedef void (*PCH55X_USB_NOTIFY_ROUTINE)(int iEventStatus, int DevIndexArray, int DevCnt);

#define USBNOTIFY_REMOVAL 2 /* the stand-in's own event code */

/* _CH55xISPSETTING as ADL/InfoStruct.cs marshals it (sequential, Ansi, bool = 4-byte BOOL) */
typedef struct {
    int IspInterface;
    unsigned char IspMcuType, IspMcuSeries;
    BOOL IsEnableLongRest, IsXtOscStrong, IsEnableResetPin, IsEnableP0PullUp, IsMcuResetAfterIsp,
         IsEnableCfgBuf64K, EnableIce, EnableBootLoader, IsSetNetDevMac;
    char NetDevMacAddr[6];
    BOOL IsCodeProtect, IsFirstRunIAP, IsEnableIAP;
    unsigned int IAPStartAddr;
    char UserFileName[260], IapFileName[260], DataFileName[260];
    BOOL IsNoKeyDnAtSer;
    unsigned char BootPinNum;
    BOOL IsClearDataFlash, IsEnableUsbPnpNotify, IsEraseAllCFlash, IsEraseAllDFlash;
    PCH55X_USB_NOTIFY_ROUTINE UsbPnpNotifyRoutine;
    int LocalIP, GatewayIP, MaskIP;
    BOOL IsSetDevIP;
    int dwDevIP;
    BOOL UILangIsCH;
} CH55xISPSETTING;

/* _ISP55XDEVICEINFOR */
typedef struct {
    int Index, McuType;
    BOOL IsSupportUID;
    unsigned char IspMcuUID[8], IspVer[4], PortName[32];
    BOOL DevIsOnline, IsCoolBoot;
    unsigned char MacAddr[6];
    BOOL IsPreBTV230;
} ISP55XDEVICEINFOR;

static CH55xISPSETTING option;

static unsigned int ispDeviceCount(void)
{
    const char *s = getenv("SIM_ISP_DEVICES");
    return s && *s ? (unsigned int)strtoul(s, NULL, 10) : 1;
}

static void flashImagePath(char *path, size_t size)
{
    const char *s = getenv("SIM_FLASH_IMAGE");
    Dl_info info;
    if (s && *s)
        snprintf(path, size, "%s", s);
    else if (dladdr((void *)flashImagePath, &info) && info.dli_fname) {
        char dir[4096];
        snprintf(dir, sizeof dir, "%s", info.dli_fname);
        snprintf(path, size, "%s/flash.bin", dirname(dir));
    } else
        snprintf(path, size, "flash.bin");
}

BOOL WCH55x_SetIspOption(const CH55xISPSETTING *IspOption)
{
    if (!IspOption)
        return 0;
    option = *IspOption;
    return 1;
}

/* p is not used: the devices are read back one by one with WCH55x_GetIspDeviceInfor. */
unsigned int WCH55x_EnumDevices(void *p, unsigned int MaxDevCnt)
{
    unsigned int n = ispDeviceCount();
    (void)p;
    return n < MaxDevCnt ? n : MaxDevCnt;
}

BOOL WCH55x_GetIspDeviceInfor(unsigned short iIndex, ISP55XDEVICEINFOR *IspDevInfor)
{
    if (!IspDevInfor || iIndex >= ispDeviceCount())
        return 0;
    memset(IspDevInfor, 0, sizeof *IspDevInfor);
    IspDevInfor->Index = iIndex;
    IspDevInfor->McuType = option.IspMcuType;
    IspDevInfor->IsSupportUID = 1;
    IspDevInfor->IspMcuUID[7] = (unsigned char)(iIndex + 1);
    IspDevInfor->IspVer[0] = 0x25; /* boot loader 2.5 */
    snprintf((char *)IspDevInfor->PortName, sizeof IspDevInfor->PortName, "USB#CH55x ISP#%u", iIndex);
    IspDevInfor->DevIsOnline = 1;
    return 1;
}

/* Writes DnFileName's bytes into the flash image. The stand-in has no IAP area: IapFileName is not read. */
BOOL WCH55x_FlashProgram(unsigned int iIndex, const char *DnFileName, const char *IapFileName)
{
    char path[4096], buf[4096];
    FILE *in, *out;
    size_t n;
    BOOL ok = 1;
    (void)IapFileName;
    if (iIndex >= ispDeviceCount() || !DnFileName || !(in = fopen(DnFileName, "rb")))
        return 0;
    flashImagePath(path, sizeof path);
    if (!(out = fopen(path, "wb"))) {
        fclose(in);
        return 0;
    }
    while ((n = fread(buf, 1, sizeof buf, in)) > 0)
        if (fwrite(buf, 1, n, out) != n)
            ok = 0;
    if (ferror(in))
        ok = 0;
    fclose(in);
    if (fclose(out) != 0)
        ok = 0;
    if (ok && option.IsMcuResetAfterIsp && option.IsEnableUsbPnpNotify && option.UsbPnpNotifyRoutine)
        option.UsbPnpNotifyRoutine(USBNOTIFY_REMOVAL, (int)iIndex, 1);
    return ok;
}
