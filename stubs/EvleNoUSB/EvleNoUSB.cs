// STAND-IN for the maker's USB HID library (EvleNoUSB) and for the devices plugged into it.
// No real USB access: the devices are simulated in this process and answer the report protocol
// that ADL/DeviceADL.cs and NewForm*.cs speak (9-byte reports, byte 0 = report id 0).
//
// Devices answer on vendor 0x1A86, product 0xE027, index 1, 2, ... in the order listed.
//
// Settings (environment variables):
//   SIM_USB_DEVICES  ';'-separated version texts of the plugged-in devices.
//                    Unset: one wired three-pedal pedal. Empty: no device.
//                    Read again whenever a scan opens index 1; a changed value plugs in a new set of
//                    devices with factory contents. Otherwise a device keeps what is written to it
//                    until the process ends.
//                    An entry ending in ":btfail" is a Bluetooth pedal whose Bluetooth module does
//                    not answer (0xA0-0xA6 and 0xAC answer 0xCC, so the key-pair time reads -1).
//   SIM_TEMPERATURE  temperature in °C answered to 0xB0 (default 25.00)
//   SIM_HUMIDITY     humidity in % answered to 0xB0 (default 45.00)
//   SIM_BATTERY_MV   battery voltage in mV answered to 0xA7 by Bluetooth devices (default 3700)
//
// Version texts (each read whole by DeviceADL.ReadVs, firmware version 3.6):
//   USW3V-2MOS2_V3.6      wired three-pedal pedal (count 3, FStype 4)   <- default
//   FS2016BT2-2MOS2_V3.6  Bluetooth pedal (count 3, FStype 2); FS2016BT2-2MOS2_V3.6:btfail = Bluetooth init fails
//   2MOS2-D11_V3.6        hand key (count 5, FStype 1001)
//   2MOS3_V3.6            2MOS3 (count 3, FStype 1002)
//   MOS9T_V3.6            MOS9T keyboard (count 9, FStype 1008)
// A text containing "BT" is a Bluetooth device (Bluetooth version text "BLE_F1.2").
// Factory key contents are what the device test (NewForm.sendTestOrder) writes back for the family:
// texts with 2MOS2/MOS8/MOS9 left, right, middle button, Windows+e, Alt+F4, DPI+, DPI-, PageUp,
// PageDown, e, f, g, 1..4; the others a..g, 1..7. Use time (0xAF) is minutes since plugged in.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace USBHandleKeyBoard
{
    public class EvleNoUSB
    {
        private const ushort VendorId = 0x1A86;
        private const ushort ProductId = 0xE027;
        private const string DefaultDevice = "USW3V-2MOS2_V3.6";

        private static readonly object sync = new object();
        private static List<Device> devices = new List<Device>();
        private static string lastSetting;
        private static bool scanned;
        private static int generation;

        public static IntPtr OpenUSBDeviceEx(ushort vid, ushort pid, ushort index)
        {
            lock (sync)
            {
                if (index == 1 || !scanned)
                {
                    Plug();
                }
                if (vid != VendorId || pid != ProductId || index < 1 || index > devices.Count)
                {
                    return new IntPtr(-1);
                }
                return new IntPtr(generation * 256 + index);
            }
        }

        public static uint GetInputLength(IntPtr handle)
        {
            lock (sync) { return Find(handle) != null ? 9u : 0u; }
        }

        public static uint GetOutputLength(IntPtr handle)
        {
            lock (sync) { return Find(handle) != null ? 9u : 0u; }
        }

        public static bool WriteUSB(IntPtr handle, byte[] buffer, uint length, ref uint written)
        {
            lock (sync)
            {
                Device device = Find(handle);
                if (device == null || buffer == null)
                {
                    return false;
                }
                byte[] report = new byte[9];
                Array.Copy(buffer, report, Math.Min(Math.Min(buffer.Length, (int)length), 9));
                device.Receive(report);
                written = length;
                return true;
            }
        }

        /// <summary>Copies the next waiting report (at most the buffer's length); false when none waits.</summary>
        public static bool ReadUSB(IntPtr handle, byte[] buffer, uint length, ref uint read)
        {
            lock (sync)
            {
                Device device = Find(handle);
                int n = Math.Min(Math.Min(buffer.Length, (int)length), 9);
                Array.Clear(buffer, 0, n);
                read = 0;
                if (device == null || device.Replies.Count == 0)
                {
                    return false;
                }
                Array.Copy(device.Replies.Dequeue(), buffer, n);
                read = (uint)n;
                return true;
            }
        }

        public static bool CloseUSBDevice(IntPtr handle)
        {
            lock (sync) { return Find(handle) != null; }
        }

        private static void Plug()
        {
            string setting = Environment.GetEnvironmentVariable("SIM_USB_DEVICES");
            string key = setting ?? "\0unset";
            if (scanned && key == lastSetting)
            {
                return;
            }
            scanned = true;
            lastSetting = key;
            generation++;
            devices = new List<Device>();
            foreach (string entry in (setting ?? DefaultDevice).Split(';'))
            {
                string text = entry.Trim();
                if (text.Length == 0)
                {
                    continue;
                }
                bool btFail = text.EndsWith(":btfail", StringComparison.OrdinalIgnoreCase);
                devices.Add(new Device(btFail ? text.Substring(0, text.Length - 7) : text, btFail));
            }
        }

        private static Device Find(IntPtr handle)
        {
            long value = handle.ToInt64();
            if (value <= 0 || value / 256 != generation)
            {
                return null;
            }
            int index = (int)(value % 256);
            return index >= 1 && index <= devices.Count ? devices[index - 1] : null;
        }

        private static double Setting(string name, double fallback)
        {
            double value;
            string text = Environment.GetEnvironmentVariable(name);
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : fallback;
        }

        private class Device
        {
            private const int Keys = 16;
            private readonly string version;
            private readonly bool bluetooth;
            private readonly bool btFail;
            private readonly DateTime pluggedAt = DateTime.Now;
            private readonly byte[][][] keys = new byte[Keys + 1][][];
            private readonly byte[] pressModes = new byte[15];
            private readonly byte[] sensitivity = new byte[Keys + 1];
            private byte pressCount;
            private byte[] birthday = { 20, 6, 18 };
            private byte pairTime, pairEnable, blueLight, mode;

            //一个命令后面还要收的数据报告
            private byte[] header;
            private int dataLeft;
            private readonly List<byte[]> data = new List<byte[]>();

            public readonly Queue<byte[]> Replies = new Queue<byte[]>();

            public Device(string version, bool btFail)
            {
                this.version = version;
                this.btFail = btFail;
                bluetooth = version.Contains("BT");
                FactoryReset();
            }

            private void FactoryReset()
            {
                bool mos = version.Contains("2MOS2") || version.Contains("MOS8") || version.Contains("MOS9");
                //类型, 功能键, 键码, 鼠标键
                byte[,] keyDefaults = mos
                    ? new byte[,] { { 2, 0, 0, 1 }, { 2, 0, 0, 2 }, { 2, 0, 0, 4 }, { 1, 8, 0x08, 0 }, { 1, 4, 0x3D, 0 }, { 12, 0, 0, 0 },
                        { 13, 0, 0, 0 }, { 1, 0, 0x4B, 0 }, { 1, 0, 0x4E, 0 }, { 1, 0, 0x08, 0 }, { 1, 0, 0x09, 0 }, { 1, 0, 0x0A, 0 },
                        { 1, 0, 0x1E, 0 }, { 1, 0, 0x1F, 0 }, { 1, 0, 0x20, 0 }, { 1, 0, 0x21, 0 } }
                    : new byte[,] { { 1, 0, 0x04, 0 }, { 1, 0, 0x05, 0 }, { 1, 0, 0x06, 0 }, { 1, 0, 0x07, 0 }, { 1, 0, 0x08, 0 }, { 1, 0, 0x09, 0 },
                        { 1, 0, 0x0A, 0 }, { 1, 0, 0x1E, 0 }, { 1, 0, 0x1F, 0 }, { 1, 0, 0x20, 0 }, { 1, 0, 0x21, 0 }, { 1, 0, 0x22, 0 },
                        { 1, 0, 0x23, 0 }, { 1, 0, 0x24, 0 }, { 1, 0, 0, 0 }, { 1, 0, 0, 0 } };
                for (int n = 1; n <= Keys; n++)
                {
                    keys[n] = new[] { new byte[] { 0, 8, keyDefaults[n - 1, 0], keyDefaults[n - 1, 1], keyDefaults[n - 1, 2], keyDefaults[n - 1, 3], 0, 0, 0 } };
                    sensitivity[n] = 100;
                }
                Array.Clear(pressModes, 0, pressModes.Length);
                pressCount = Keys;
                pairTime = 5;
                pairEnable = 1;
                blueLight = 1;
                mode = 1;
            }

            public void Receive(byte[] report)
            {
                if (dataLeft > 0)
                {
                    data.Add(report);
                    if (--dataLeft == 0)
                    {
                        Complete();
                    }
                    return;
                }
                if (report[1] != 0x01)
                {
                    return;
                }
                Replies.Clear();
                byte command = report[2];
                bool noBluetooth = !bluetooth || btFail;
                switch (command)
                {
                    case 0x81: //写键：[3] 长度（超过 8 时后面多几个报告），[4] 键号
                        Expect(report, report[3] > 8 ? 1 + (report[3] - 1) / 8 : 1);
                        break;
                    case 0x82: //读键 [4]
                        if (report[4] >= 1 && report[4] <= Keys)
                        {
                            foreach (byte[] stored in keys[report[4]])
                            {
                                Replies.Enqueue((byte[])stored.Clone());
                            }
                        }
                        else
                        {
                            Reply(0x82, 0x00, 0xCC);
                        }
                        break;
                    case 0x83:
                        Text(version);
                        break;
                    case 0x85: //触发方式：[3] 键数 + 1；第一个数据报告 [2..8] 键 1-7，键数超过 8 时再一个 [1..8] 键 8-15
                        Expect(report, report[3] == 0 ? 0 : report[3] > 9 ? 2 : 1);
                        break;
                    case 0x86:
                        byte[] first = { 0, pressCount, 0, 0, 0, 0, 0, 0, 0 };
                        Array.Copy(pressModes, 0, first, 2, 7);
                        Replies.Enqueue(first);
                        if (pressCount > 8)
                        {
                            byte[] second = new byte[9];
                            Array.Copy(pressModes, 7, second, 1, 8);
                            Replies.Enqueue(second);
                        }
                        break;
                    case 0x87: //写灵敏度：[3] 键号，数据报告 [1] 值
                    case 0x89: //写生产日期：数据报告 00 04 年 月 日
                        Expect(report, 1);
                        break;
                    case 0x88:
                        Reply(0x88, 0x55, report[3] <= Keys ? sensitivity[report[3]] : (byte)0);
                        break;
                    case 0x8A:
                        Reply(0x8A, birthday[0], birthday[1], birthday[2]);
                        break;
                    case 0x90:
                        if (bluetooth)
                        {
                            Text("BLE_F1.2");
                        }
                        else
                        {
                            Reply(0x90, 0xCC);
                        }
                        break;
                    case 0x91:
                        Reply(0x91, 0x55);
                        break;
                    case 0xA0:
                    case 0xA1:
                    case 0xA3:
                    case 0xA5:
                        if (noBluetooth)
                        {
                            Reply(command, 0xCC);
                            break;
                        }
                        if (command == 0xA1) pairTime = report[4];
                        if (command == 0xA3) blueLight = report[4];
                        if (command == 0xA5) pairEnable = report[4];
                        Reply(command, 0x55);
                        break;
                    case 0xA2:
                    case 0xA4:
                    case 0xA6:
                        Reply(command, noBluetooth ? (byte)0xCC : command == 0xA2 ? pairTime : command == 0xA4 ? blueLight : pairEnable);
                        break;
                    case 0xA7:
                        int mv = (int)Setting("SIM_BATTERY_MV", 3700);
                        Reply(0xA7, bluetooth ? (byte)(mv >> 8) : (byte)0xCC, (byte)mv);
                        break;
                    case 0xAA:
                        mode = report[3];
                        Reply(0xAA, bluetooth ? (byte)0x55 : (byte)0xCC);
                        break;
                    case 0xAB:
                        Reply(0xAB, bluetooth ? mode : (byte)0xCC);
                        break;
                    case 0xAC: //恢复出厂设置
                        if (btFail)
                        {
                            Reply(0xAC, 0xCC);
                            break;
                        }
                        FactoryReset();
                        Reply(0xAC, 0x55);
                        break;
                    case 0xAF:
                        int minutes = (int)(DateTime.Now - pluggedAt).TotalMinutes;
                        Reply(0xAF, (byte)(minutes >> 8), (byte)minutes);
                        break;
                    case 0xB0: //温湿度：[3..4]、[5..6] 百分之一，高字节在前
                        int t = (int)Math.Round(Math.Max(0, Setting("SIM_TEMPERATURE", 25.00)) * 100);
                        int h = (int)Math.Round(Math.Max(0, Setting("SIM_HUMIDITY", 45.00)) * 100);
                        Reply(0xB0, 0x55, (byte)(t >> 8), (byte)t, (byte)(h >> 8), (byte)h);
                        break;
                    case 0x80: //刷新键值：无应答
                        break;
                    default:
                        Reply(command, 0xCC);
                        break;
                }
            }

            private void Expect(byte[] command, int reports)
            {
                header = command;
                data.Clear();
                dataLeft = reports;
                if (reports == 0)
                {
                    Complete();
                }
            }

            private void Complete()
            {
                switch (header[2])
                {
                    case 0x81:
                        if (header[4] >= 1 && header[4] <= Keys)
                        {
                            keys[header[4]] = data.ToArray();
                            Reply(0x81, 0x55);
                        }
                        else
                        {
                            Reply(0x81, 0xCC);
                        }
                        break;
                    case 0x85:
                        pressCount = header[3];
                        if (data.Count > 0)
                        {
                            Array.Copy(data[0], 2, pressModes, 0, 7);
                        }
                        if (data.Count > 1)
                        {
                            Array.Copy(data[1], 1, pressModes, 7, 8);
                        }
                        break;
                    case 0x87:
                        if (header[3] <= Keys)
                        {
                            sensitivity[header[3]] = data[0][1];
                        }
                        break;
                    case 0x89:
                        birthday = new[] { data[0][2], data[0][3], data[0][4] };
                        Reply(0x89, 0x55);
                        break;
                }
            }

            private void Reply(params byte[] bytes)
            {
                byte[] report = new byte[9];
                Array.Copy(bytes, 0, report, 1, bytes.Length);
                Replies.Enqueue(report);
            }

            //版本文本：每个报告 [1..8] 放 8 个 ASCII 字符
            private void Text(string text)
            {
                for (int i = 0; i < text.Length; i += 8)
                {
                    byte[] report = new byte[9];
                    for (int j = 0; j < 8 && i + j < text.Length; j++)
                    {
                        report[1 + j] = (byte)text[i + j];
                    }
                    Replies.Enqueue(report);
                }
            }
        }
    }
}
