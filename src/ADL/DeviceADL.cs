/*
 * Drives a USB key device by writing 9-byte command packets through USBHandleKeyBoard.EvleNoUSB
 * and reading its replies, always on the handle and byte counters held in Model.PublicValue. Byte
 * [2] of a request carries the opcode, and many replies are checked for that opcode echoed at [1],
 * with 0x55 at [2] taken as success and 0xCC as failure; fixed Thread.Sleep pauses sit between
 * each write and read. ReadVs has to run first: it decodes the ASCII identifier and sets count and
 * PublicValue.FStype, which ReadKey, readSensitivity and GetCommandByte rely on. ReadKey fills
 * ArryKeyModel.keylist by querying each key and decoding the reply with KeyReadString.
 * WriteKeyValue either sends a KeyModel encoded by GetCommandByte or, when the key is unedited,
 * parks it in notSaveDic for the next ReadKey. The remaining methods read or set single options
 * such as sensitivity, pairing, battery and the 0x89 family of settings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace USBHandleKeyBoard_14.ADL
{
    /// <summary>
    /// Holds no instance state: every member is static, and whatever is read back lives in the
    /// public static fields below and in Model.PublicValue, so it persists between calls and is
    /// shared by every caller.
    /// </summary>
    public class DeviceADL
    {
        /// <summary>
        /// Identifier from the last ReadVs call with NUL characters removed; a failed identifier
        /// write stores an empty string, and an exception inside ReadVs leaves the previous value.
        /// </summary>
        public static string DeviceVs;
        public static string dModel;
        /// <summary>
        /// Keys that WriteKeyValue did not send because nothing changed, keyed by KeyNumber.
        /// ReadKey takes these models as they are instead of querying the device and clears the
        /// dictionary on every return, so an entry lives only until the next ReadKey. Add throws on
        /// a repeated KeyNumber, so skipping the same key twice without a ReadKey in between ends
        /// in WriteKeyValue's catch.
        /// </summary>
        private static Dictionary<int, Model.KeyModel> notSaveDic = new Dictionary<int, Model.KeyModel>();
        /// <summary>
        /// Number of keys on the device, set by ReadVs from the identifier. At -1 the ReadKey and
        /// readSensitivity loops run zero times; GetCommandByte also compares it with 3 when
        /// encoding Combin 5.
        /// </summary>
        public static int count = -1;
        /// <summary>
        /// Variant flag set by ReadVs: 2 for HandKey, 1 for HK6-, 3 for USW6V. Other identifiers
        /// leave the earlier value, so it is not reset when a different device is read.
        /// </summary>
        public static int isHK6II = 0;
        /// <summary>
        /// Raw mode bytes from ReadPressModel: seven from the first reply, plus eight more when a
        /// second packet follows.
        /// </summary>
        public static List<int> keyPressModels = new List<int>();
        /// <summary>
        /// Cached results of readKeyPairEN and readBlueFlash; each changes only when the device
        /// gives a recognised value.
        /// </summary>
        public static bool isKeyPairEn = false;
        public static bool isBlueFlash = false;

        //读取所有键值
        public static bool ReadKey()
        {
            // The list is rebuilt from scratch, in KeyNumber order 1..count, whether an entry
            // comes from notSaveDic or from the device.
            Model.ArryKeyModel.keylist.Clear();
            // Read request: opcode 0x82 at [2], 8 at [3], and the key number written into [4] for
            // each key inside the loop; the same buffer is reused for every key.
            byte[] readbytes1 = new byte[9];
            readbytes1[0] = Convert.ToByte("00", 16);
            readbytes1[1] = Convert.ToByte("01", 16);
            readbytes1[2] = Convert.ToByte("82", 16);
            readbytes1[3] = Convert.ToByte("08", 16);
            readbytes1[4] = Convert.ToByte("01", 16);
            readbytes1[5] = Convert.ToByte("00", 16);
            readbytes1[6] = Convert.ToByte("00", 16);
            readbytes1[7] = Convert.ToByte("00", 16);
            readbytes1[8] = Convert.ToByte("00", 16);

            // Retry budget for replies flagged 0xCC at [3]. It is shared by the whole read and not
            // reset per key, so at most three retries happen across all keys before the read is
            // abandoned.
            int errorCount = 0;
            for (int i = 0; i < count; i++)
            {
                // A key parked by WriteKeyValue is reused as is, skipping the device round trip
                // and the 50 ms pause.
                if (notSaveDic.ContainsKey(i + 1))
                {
                    Model.ArryKeyModel.keylist.Add(notSaveDic[i + 1]);
                }
                else
                {

                    // Keys are numbered from 1 on the wire, so loop index 0 is key 1.
                    byte keyNumber = (byte)(i + 1);
                    readbytes1[4] = keyNumber;
                    byte[] readKeybytes = new byte[Model.PublicValue.dwBytesToRead];

                    bool isWrite = USBHandleKeyBoard.EvleNoUSB.WriteUSB(Model.PublicValue.p, readbytes1, Model.PublicValue.dwBytesToWrite, ref Model.PublicValue.lpNumberOfBytesWritten);
                    // Fixed 200 ms wait before the reply is read.
                    System.Threading.Thread.Sleep(200);
                    // When the write fails no read happens and readKeybytes stays all zero, so the
                    // 0xFF test below does not fire and the zero buffer is decoded as this key's
                    // value.
                    if (isWrite)
                    {
                        USBHandleKeyBoard.EvleNoUSB.ReadUSB(Model.PublicValue.p,  //读入文件的句柄
                            readKeybytes,  // 数据缓冲区
                             11,  //要读入的字节数
                            ref Model.PublicValue.lpNumberOfBytesRead);  //实际读出的字节数
                        // A reply echoing 0x82 at [1] with 0xCC at [3] is a failed read. If [2] is
                        // 0x01 the read ends at once with the power message; any other value is
                        // retried by stepping i back, up to three times in all.
                        if (readKeybytes[1] == 0x82 && readKeybytes[3] == 0xCC)
                        {
                            if (readKeybytes[2] == 0x01)
                            {
                                // Messages follow Settings.Default.Language: 1, 2 and 3 pick the
                                // text; any other value shows nothing, but the read still fails
                                // the same way.
                                switch (Properties.Settings.Default.Language)
                                {
                                    case 1:
                                        MessageBox.Show("读取失败，请打开鼠标电源，并重插设备。");
                                        break;
                                    case 2:
                                        MessageBox.Show("Read failed, please turn on the mouse power and replug the device.");
                                        break;
                                    case 3:
                                        MessageBox.Show("読み取りに失敗する、マウスの電源を入れてください，再挿設設備。");
                                        break;
                                    default:
                                        break;
                                }
                                // Every failing return sets PublicValue.iserror and clears
                                // notSaveDic, so parked keys are dropped along with the partly
                                // built list.
                                Model.PublicValue.iserror = true;
                                notSaveDic.Clear();
                                return false;
                            }
                            if (errorCount < 3)
                            {
                                // Decrementing i cancels the loop's i++, so continue requests the
                                // same key number again.
                                i--;
                                errorCount++;
                                continue;
                            }
                            switch (Properties.Settings.Default.Language)
                            {
                                case 1:
                                    MessageBox.Show("读取失败，请重插或初始化设备。");
                                    break;
                                case 2:
                                    MessageBox.Show("Read failed, Please replug or initialize the device.");
                                    break;
                                case 3:
                                    MessageBox.Show("読み取りに失敗する、再挿設設備、設備を初期化したり。");
                                    break;
                                default:
                                    break;
                            }
                            Model.PublicValue.iserror = true;
                            notSaveDic.Clear();
                            return false;
                        }
                        // Skips echo packets of earlier writes still queued on the device, leaving
                        // the first non-echo reply in readKeybytes for the decoding below.
                        removeEcho(readKeybytes);
                    }
                    // 0xFF at [1] is tested even when the write failed; it aborts the whole read
                    // with the device-problem message.
                    if (readKeybytes[1] == 0xFF)
                    {
                        Model.PublicValue.iserror = true;
                        switch (Properties.Settings.Default.Language)
                        {
                            case 1:
                                MessageBox.Show("设备遇到问题，请拔出设备后初始设备键值,才能正常使用。");
                                break;
                            case 2:
                                MessageBox.Show("The device has encountered a problem, unplug the device after the original equipment key to normal use.");
                                break;
                            case 3:
                                MessageBox.Show("デバイスがないか、デバイスに問題があります。デバイスを外し、キー設定を初期化して、ご使用ください。");
                                break;
                            default:
                                break;
                        }
                        notSaveDic.Clear();
                        return false;
                    }
                    try
                    {
                        // KeyReadByByte fills the new model from the reply and returns its display
                        // text; any exception from it ends the read with false.
                        Model.KeyModel key = new Model.KeyModel();
                        string Keyvalue = KeyReadString.KeyReadByByte(readKeybytes, key);
                        // For Combin 4 the string function text is appended to the display text
                        // with Enter shown as [Enter], and keytest is set to 40; GetCommandByte
                        // later treats a nonzero keytest as one extra trailing byte after the
                        // characters.
                        if (key.Combin == 4)
                        {
                            if (!string.IsNullOrEmpty(key.stringfunc))
                            {
                                string s = key.stringfunc.Replace("Enter", "[Enter]");
                                Keyvalue += s;
                                key.keytest = 40;
                            }

                        }
                        // Keyvalue and Keychangtext start equal, which is what lets WriteKeyValue
                        // tell an unedited key from an edited one.
                        key.Keyvalue = Keyvalue;
                        key.KeyNumber = keyNumber;
                        key.Keychangtext = Keyvalue;

                        Console.WriteLine("keyvalue为:" + Keyvalue);
                        Model.ArryKeyModel.keylist.Add(key);
                    }
                    catch
                    {
                        notSaveDic.Clear();
                        return false;
                    }
                    // Short pause between device reads of consecutive keys.
                    System.Threading.Thread.Sleep(50);
                }
            }
            notSaveDic.Clear();
            return true;
        }

        ///除去回响
        public static bool removeEcho(byte[] readbyte)
        {
            // Returns true when the first packet was already a non-echo reply, false when at least
            // one echo was skipped.
            bool noEcho = true;
            // An echo is a packet with 0x81 at [1] and 0x55 or 0xCC at [2]. The loop keeps reading
            // 11 bytes into the caller's buffer until the packet is something else, so on return
            // the buffer holds the next non-echo reply.
            while (readbyte[1] == 0x81 && (readbyte[2] == 0x55 || readbyte[2] == 0xCC))
            {
                // 0xCC marks a rejected write; it is logged and then skipped like any other echo.
                if (readbyte[1] == 0x81 && readbyte[2] == 0xCC)
                {
                    Console.WriteLine("----------------------------");
                    Console.WriteLine("写入失败：" + BitConverter.ToString(readbyte));
                    Console.WriteLine("----------------------------");
                }
                Console.WriteLine("收到回响：" + BitConverter.ToString(readbyte));
                Tool.WriteLine("收到回响：" + BitConverter.ToString(readbyte));
                USBHandleKeyBoard.EvleNoUSB.ReadUSB(Model.PublicValue.p,  //读入文件的句柄
                            readbyte,  // 数据缓冲区
                             11,  //要读入的字节数
                            ref Model.PublicValue.lpNumberOfBytesRead);
                noEcho = false;
            }

            return noEcho;
        }

        ///刷新键值
        public static bool FlashKeyValue()
        {
            // Opcode 0x80 with 8 at [3] and 1 at [4]; it is only written, no reply is read, and
            // the result is the write status.
            byte[] FLASHbytes = new byte[9];
            FLASHbytes[0] = Convert.ToByte("00", 16);
            FLASHbytes[1] = Convert.ToByte("01", 16);
            FLASHbytes[2] = Convert.ToByte("80", 16);
            FLASHbytes[3] = Convert.ToByte("08", 16);
            FLASHbytes[4] = Convert.ToByte("01", 16);
            FLASHbytes[5] = Convert.ToByte("00", 16);
            FLASHbytes[6] = Convert.ToByte("00", 16);
            FLASHbytes[7] = Convert.ToByte("00", 16);
            FLASHbytes[8] = Convert.ToByte("00", 16);

            if (USBHandleKeyBoard.EvleNoUSB.WriteUSB(Model.PublicValue.p, FLASHbytes, Model.PublicValue.dwBytesToWrite, ref Model.PublicValue.lpNumberOfBytesWritten))
            {
                return true;
            }
            return false;
        }


        ///写入键值
        public static bool WriteKeyValue(Model.KeyModel key)
        {
            try
            {
                //键值没发生变化不刷新
                if (key.Keyvalue.Equals(key.Keychangtext) && !key.IsPatternChange)
                {
                    // An unedited key with no pattern change is not sent; it is parked so the next
                    // ReadKey reuses it. Add throws if this KeyNumber is already parked, and the
                    // catch below turns that into a message and false.
                    notSaveDic.Add(key.KeyNumber, key);
                    return true;
                }
                // Packet list from GetCommandByte: [0] is the header and the rest are data. An
                // empty list, from a Combin value GetCommandByte has no branch for, makes
                // command[0] throw here, and the catch below reports it.
                ArrayList command = GetCommandByte(key);
                bool isWrite = false;
                Console.WriteLine("发送命令：" + BitConverter.ToString((byte[])command[0]).Replace("-", " "));
                for (int i = 1; i < command.Count; i++)
                {
                    Console.WriteLine("发送数据：" + BitConverter.ToString((byte[])command[i]).Replace("-", " "));
                }

                // The same trace goes to Tool.WriteLine as well as the console.
                Tool.WriteLine("发送命令：" + BitConverter.ToString((byte[])command[0]).Replace("-", " "));
                for (int i = 1; i < command.Count; i++)
                {
                    Tool.WriteLine("发送数据：" + BitConverter.ToString((byte[])command[i]).Replace("-", " "));

                }
                Tool.WriteLine();



                // Up to three attempts; an attempt is repeated only when the reply read fails, and
                // any read that succeeds ends the method on that attempt.
                for (int i = 0; i < 3; i++)
                {
                    foreach (byte[] bytes in command)
                    {
                        // Each attempt sends the whole packet list back to back with no pause;
                        // isWrite keeps only the last packet's status.
                        isWrite = USBHandleKeyBoard.EvleNoUSB.WriteUSB(Model.PublicValue.p,  //写入文件的句柄
                            bytes,   // 数据缓冲区
                            Model.PublicValue.dwBytesToWrite,  //要写入的字节数
                            ref Model.PublicValue.lpNumberOfBytesWritten);
                    }

                    byte[] readbytes = new byte[Model.PublicValue.dwBytesToRead];
                    bool isRead = USBHandleKeyBoard.EvleNoUSB.ReadUSB(Model.PublicValue.p,  //读入文件的句柄
                                readbytes,  // 数据缓冲区
                                 11,  //要读入的字节数
                                ref Model.PublicValue.lpNumberOfBytesRead);  //实际读出的字节数

                    if (isRead)
                    {
                        Console.WriteLine("收到回响：" + BitConverter.ToString(readbytes));
                        // 0x81 at [1] with 0xCC at [2] means the device rejected the write:
                        // iserror is set and false returned. Any other reply returns the last
                        // write status, so an echo with 0x55 counts as success.
                        if (readbytes[1] == 0x81 && readbytes[2] == 0xCC)
                        {
                            Model.PublicValue.iserror = true;
                            return false;
                        }
                        Console.WriteLine();
                        return isWrite;

                    }
                }

                // Reached only when all three reads fail; the result is then the write status of
                // the final attempt.
                return isWrite;

            }
            catch (Exception ex)
            {
                // Exceptions, including the duplicate parking and empty packet list cases above,
                // are shown to the user and reported as false.
                MessageBox.Show(ex.Message);
                return false;
            }

        }

        ///写入键值
        public static bool SetKeyModel(byte[] ord)
        {
            try
            {
                // Sends a caller-built packet unchanged; the result is the write status only, no
                // reply is read, and exceptions become false.
                return USBHandleKeyBoard.EvleNoUSB.WriteUSB(Model.PublicValue.p,  //写入文件的句柄
                           ord,   // 数据缓冲区
                           Model.PublicValue.dwBytesToWrite,  //要写入的字节数
                           ref Model.PublicValue.lpNumberOfBytesWritten);
            }
            catch (Exception) { return false; }
        }
        ///写入键值
        public static ArrayList GetCommandByte(Model.KeyModel key)
        {

            // Builds the packets WriteKeyValue sends. Header ReadCommand1 carries opcode 0x81, a
            // length at [3] (8 unless a branch changes it) and the key number at [4]; ReadCommand2
            // is the data packet, with 8 at [1] and the action type at [2]. Long payloads add
            // further 9-byte packets after these two.
            ArrayList arraylist = new ArrayList();
            byte[] ReadCommand1 = new byte[9];
            ReadCommand1[0] = Convert.ToByte("00", 16);
            ReadCommand1[1] = Convert.ToByte("01", 16);
            ReadCommand1[2] = Convert.ToByte("81", 16);
            ReadCommand1[3] = Convert.ToByte("08", 16);
            ReadCommand1[4] = Convert.ToByte("01", 16);
            ReadCommand1[5] = Convert.ToByte("00", 16);
            ReadCommand1[6] = Convert.ToByte("00", 16);
            ReadCommand1[7] = Convert.ToByte("00", 16);
            ReadCommand1[8] = Convert.ToByte("00", 16);


            byte[] ReadCommand2 = new byte[9];
            ReadCommand2[0] = Convert.ToByte("00", 16);
            ReadCommand2[1] = Convert.ToByte("08", 16);
            ReadCommand2[2] = Convert.ToByte("01", 16);
            ReadCommand2[3] = Convert.ToByte("00", 16);
            ReadCommand2[4] = Convert.ToByte("00", 16);
            ReadCommand2[5] = Convert.ToByte("00", 16);
            ReadCommand2[6] = Convert.ToByte("00", 16);
            ReadCommand2[7] = Convert.ToByte("00", 16);
            ReadCommand2[8] = Convert.ToByte("00", 16);

            // The key number is set once here and shared by every branch.
            ReadCommand1[4] = (byte)key.KeyNumber;
            // Combin 0 sends the default data packet: 0x01 at [2] and zeros after it.
            if (key.Combin == 0)
            {
                arraylist.Add(ReadCommand1);
                arraylist.Add(ReadCommand2);

            }
            else
            {
                // Combin becomes the default action byte at [2]; Convert.ToByte throws above 255.
                // The Combin tests below are separate ifs, but only one matches because Combin
                // holds one value; the Combin 3 branch may set it to 1, which adds no second pair
                // because the Combin 1 test has already run.
                ReadCommand2[2] = Convert.ToByte(key.Combin);
                if (key.Combin == 1)
                {
                    if (!key.Islongpress)
                    {
                        // Without long press the type becomes 0x81, which is type 1 with bit 7
                        // set.
                        ReadCommand2[2] = 0x81;
                    }

                    // Key_byte goes at [4] when a key code is set; otherwise 0xE8 is sent in its
                    // place.
                    if (key.Key_code != null && key.Key_code != "")
                    {
                        ReadCommand2[4] = key.Key_byte;
                    }
                    else
                    {
                        ReadCommand2[4] = 0xE8;
                    }

                    arraylist.Add(ReadCommand1);
                    arraylist.Add(ReadCommand2);
                }
                if (key.Combin == 7)
                {
                    // Combin 7 and 8 put the Video or Game enum value at [3]; Convert.ToByte
                    // throws for values outside 0..255.
                    ReadCommand2[3] = Convert.ToByte((int)key.Video);
                    arraylist.Add(ReadCommand1);
                    arraylist.Add(ReadCommand2);
                }
                if (key.Combin == 8)
                {
                    ReadCommand2[3] = Convert.ToByte((int)key.Game);
                    arraylist.Add(ReadCommand1);
                    arraylist.Add(ReadCommand2);
                }

                if (key.Combin == 2)
                {
                    // Mouse action: buttons 5, 6 and 7 replace the type byte with 12, 13 and 14,
                    // and any other nonzero button goes to [5]. X, Y and wheel go to [6], [7] and
                    // [8].
                    ReadCommand2[4] = 0;
                    if (key.Mouse_key != 0)
                    {
                        if (key.Mouse_key == 5)
                        {
                            ReadCommand2[2] = 12;
                        }
                        else if (key.Mouse_key == 6)
                        {
                            ReadCommand2[2] = 13;
                        }
                        else if (key.Mouse_key == 7)
                        {
                            ReadCommand2[2] = 14;
                        }
                        else
                        {
                            ReadCommand2[5] = Convert.ToByte(key.Mouse_key);
                        }
                    }
                    //鼠标移动
                    if (key.Mouse_x != null)
                    {
                        if (key.Mouse_x > 0)
                        {
                            ReadCommand2[6] = Convert.ToByte(key.Mouse_x);
                        }
                        else
                        {
                            // Negative values are stored as two's complement bytes: Mouse_x = -5
                            // gives 256 - 5 = 251 (0xFB). Zero also takes this branch and gives
                            // 256, which the cast wraps to 0; positive values go through
                            // Convert.ToByte, which throws above 255.
                            ReadCommand2[6] = (byte)(256 - Math.Abs((int)key.Mouse_x));
                        }
                    }

                    if (key.Mouse_y != null)
                    {
                        if (key.Mouse_y > 0)
                        {
                            ReadCommand2[7] = Convert.ToByte(key.Mouse_y);
                        }
                        else
                        {
                            ReadCommand2[7] = (byte)(256 - Math.Abs((int)key.Mouse_y));
                        }
                    }

                    //鼠标滚轮
                    if (key.Wheel != null)
                    {
                        if (key.Wheel > 0)
                        {
                            ReadCommand2[8] = Convert.ToByte(key.Wheel);
                        }
                        else
                        {
                            ReadCommand2[8] = (byte)(256 - Math.Abs((int)key.Wheel));
                        }
                    }


                    arraylist.Add(ReadCommand1);
                    arraylist.Add(ReadCommand2);
                }
                if (key.Combin == 3)
                {
                    List<byte> codeList = new List<byte>();
                    // Combin 3 has three layouts: locked (IsSuoding), Iswuchong, and the default
                    // key-plus-modifiers form. The first two split Keychangtext on '+', sum the
                    // modifier names into a mask at [3] and turn every other name into a key code.
                    if (key.IsSuoding)
                    {

                        string[] funcName = key.Keychangtext.Split('+');
                        // Locked layout: [1] is the part count plus 5 and [2] is 0x09, so
                        // Ctrl+Shift+A with three parts gives [1] = 8.
                        ReadCommand2[1] = Convert.ToByte(funcName.Length + 5);
                        ReadCommand2[2] = 0x09;
                        //锁定延迟值
                        if (key.SuoDingTime != null)
                        {

                            // The lock delay is stored low byte first in [4] and [5]: 300 gives
                            // 300 % 256 = 44 in [4] and floor(300 / 256) = 1 in [5]; 255 or less
                            // fills only [4]. Above 65535 the high byte no longer fits and
                            // Convert.ToByte throws.
                            if (key.SuoDingTime <= 255)
                            {
                                ReadCommand2[4] = Convert.ToByte(key.SuoDingTime);
                            }
                            else
                            {
                                ReadCommand2[4] = Convert.ToByte(key.SuoDingTime % 256);
                                int suoding = (int)key.SuoDingTime;
                                ReadCommand2[5] = Convert.ToByte(Math.Floor(suoding / 256f));
                            }
                        }

                        // Modifier values are added, not ORed: Ctrl (0x01) plus Shift (0x02) gives
                        // 0x03. The two Japanese key names add 0x88 and 0x8B, so both together
                        // exceed 255 and Convert.ToByte throws; a repeated name adds its value
                        // twice.
                        int func = 0;
                        for (int i = 0; i < funcName.Length; i++)
                        {
                            int funcvalue = 0;
                            switch (funcName[i])
                            {
                                case "Ctrl":
                                case "ctrl":
                                    funcvalue = 0x01;
                                    break;
                                case "Alt":
                                case "alt":
                                    funcvalue = 0x04;
                                    break;
                                case "Windows":
                                case "windows":
                                    funcvalue = 0x08;
                                    break;
                                case "Shift":
                                case "shift":
                                    funcvalue = 0x02;
                                    break;
                                case "カタカナ ひらがな ローマ字":
                                    funcvalue = 0x88;
                                    break;
                                case "無変換":
                                    funcvalue = 0x8b;
                                    break;
                                default:
                                    // Any other name becomes a key code through
                                    // KeyCodeConvertUSBCode.GetByte and counts toward the
                                    // codeList.Count > 5 test after the layouts.
                                    codeList.Add(KeyCodeConvertUSBCode.GetByte(funcName[i]));
                                    break;
                            }
                            func += funcvalue;
                        }
                        ReadCommand2[3] = Convert.ToByte(func);
                        int codeIndex = 0;
                        //锁定的键码只有 [6..8] 三个位置
                        while (codeIndex < (codeList.Count > 3 ? 3 : codeList.Count))
                        {
                            // Codes after the third are not placed in this packet, though they
                            // still count for the codeList.Count > 5 test below.
                            ReadCommand2[6 + codeIndex] = codeList[codeIndex];
                            codeIndex++;
                        }
                    }
                    else if (key.Iswuchong)
                    {
                        // Iswuchong layout: [1] is the part count plus 3 and [2] is 0x06; the same
                        // modifier mask goes at [3] and up to five key codes fill [4..8].
                        string[] funcName = key.Keychangtext.Split('+');
                        ReadCommand2[1] = Convert.ToByte(funcName.Length + 3);
                        ReadCommand2[2] = 0x06;
                        int func = 0;
                        for (int i = 0; i < funcName.Length; i++)
                        {
                            int funcvalue = 0;
                            switch (funcName[i])
                            {
                                case "Ctrl":
                                case "ctrl":
                                    funcvalue = 0x01;
                                    break;
                                case "Alt":
                                case "alt":
                                    funcvalue = 0x04;
                                    break;
                                case "Windows":
                                case "windows":
                                    funcvalue = 0x08;
                                    break;
                                case "Shift":
                                case "shift":
                                    funcvalue = 0x02;
                                    break;
                                case "カタカナ ひらがな ローマ字":
                                    funcvalue = 0x88;
                                    break;
                                case "無変換":
                                    funcvalue = 0x8b;
                                    break;
                                default:
                                    codeList.Add(KeyCodeConvertUSBCode.GetByte(funcName[i]));
                                    break;
                            }
                            func += funcvalue;
                        }
                        ReadCommand2[3] = Convert.ToByte(func);
                        int codeIndex = 0;
                        while (codeIndex < (codeList.Count > 5 ? 5 : codeList.Count))
                        {
                            ReadCommand2[4 + codeIndex] = codeList[codeIndex];
                            codeIndex++;
                        }
                    }
                    else
                    {

                        // The default layout builds one key plus modifiers from Key_code,
                        // Func_code and the mouse fields instead of splitting Keychangtext; [2]
                        // keeps Combin (3) unless changed below.
                        if (!key.Islongpress)
                        {
                            ReadCommand2[2] = 0x81;
                        }

                        if (key.Key_code != null && key.Key_code != "")
                        {
                            ReadCommand2[4] = key.Key_byte;
                        }
                        else
                        {
                            // No key code sends 0 at [4], unlike Combin 1, which sends 0xE8.
                            ReadCommand2[4] = 0;
                        }
                        if (key.Func_code != null && key.Func_code != "")
                        {
                            // With modifiers but no mouse button, movement or wheel, the caller's
                            // model is rewritten to Combin 1, so the KeyModel itself reads as
                            // Combin 1 after this call, and [2] becomes 0x01 or 0x81 by long
                            // press.
                            if (key.Mouse_key == 0)
                            {
                                if (key.Mouse_x == null && key.Mouse_y == null && key.Wheel == null)
                                {
                                    if (!key.Islongpress)
                                    {
                                        ReadCommand2[2] = 0x81;
                                    }
                                    else
                                    {
                                        ReadCommand2[2] = 0x01;
                                    }
                                    key.Combin = 1;
                                }
                            }
                            // Only capitalised modifier names match here; lowercase ones, unlike
                            // in the two layouts above, fall to default and go into codeList,
                            // which this layout does not write into the data packet.
                            string[] funcName = key.Func_code.Split('+');

                            int func = 0;
                            for (int i = 0; i < funcName.Length; i++)
                            {
                                int funcvalue = 0;
                                switch (funcName[i])
                                {
                                    case "Ctrl":
                                        funcvalue = 0x01;
                                        break;
                                    case "Alt":
                                        funcvalue = 0x04;
                                        break;
                                    case "Windows":
                                        funcvalue = 0x08;
                                        break;
                                    case "Shift":
                                        funcvalue = 0x02;
                                        break;
                                    case "カタカナ ひらがな ローマ字":
                                        funcvalue = 0x88;
                                        break;
                                    case "無変換":
                                        funcvalue = 0x8b;
                                        break;
                                    default:
                                        codeList.Add(KeyCodeConvertUSBCode.GetByte(funcName[i]));
                                        break;
                                }
                                func += funcvalue;
                            }

                            ReadCommand2[3] = Convert.ToByte(func);
                        }
                        else
                        {
                            ReadCommand2[3] = 0;
                        }
                        // Mouse button, movement and wheel are encoded as for Combin 2, except
                        // that buttons 5 to 7 are sent as is at [5] rather than as type codes.
                        if (key.Mouse_key != 0)
                        {
                            ReadCommand2[5] = Convert.ToByte(key.Mouse_key);
                        }
                        //鼠标移动
                        if (key.Mouse_x != null)
                        {
                            if (key.Mouse_x > 0)
                            {
                                ReadCommand2[6] = Convert.ToByte(key.Mouse_x);
                            }
                            else
                            {
                                ReadCommand2[6] = (byte)(256 - Math.Abs((int)key.Mouse_x));
                            }
                        }
                        if (key.Mouse_y != null)
                        {
                            if (key.Mouse_y > 0)
                            {
                                ReadCommand2[7] = Convert.ToByte(key.Mouse_y);
                            }
                            else
                            {
                                ReadCommand2[7] = (byte)(256 - Math.Abs((int)key.Mouse_y));
                            }
                        }
                        //鼠标滚轮
                        if (key.Wheel != null)
                        {
                            if (key.Wheel > 0)
                            {
                                ReadCommand2[8] = Convert.ToByte(key.Wheel);
                            }
                            else
                            {
                                ReadCommand2[8] = (byte)(256 - Math.Abs((int)key.Wheel));
                            }
                        }
                    }

                    // More than five key codes switch the header length at [3] to 9 and add a
                    // third packet carrying the sixth code at [1]; codes after the sixth are not
                    // sent. Six codes in the Iswuchong layout, for example, put five in [4..8] and
                    // the sixth in the extra packet.
                    if (codeList.Count > 5)
                    {
                        ReadCommand1[3] = Convert.ToByte("09", 16);
                    }
                    arraylist.Add(ReadCommand1);
                    arraylist.Add(ReadCommand2);

                    if (codeList.Count > 5)
                    {

                        byte[] otherbyte = new byte[9];
                        otherbyte[0] = Convert.ToByte("00", 16);
                        otherbyte[1] = codeList[5];
                        otherbyte[2] = Convert.ToByte("00", 16);
                        otherbyte[3] = Convert.ToByte("00", 16);
                        otherbyte[4] = Convert.ToByte("00", 16);
                        otherbyte[5] = Convert.ToByte("00", 16);
                        otherbyte[6] = Convert.ToByte("00", 16);
                        otherbyte[7] = Convert.ToByte("00", 16);
                        otherbyte[8] = Convert.ToByte("00", 16);
                        arraylist.Add(otherbyte);
                    }
                }
                if (key.Combin == 4)
                {
                    // Combin 4 sends a typed string. Header and data length are the trimmed
                    // character count, plus 1 when keytest is set, plus 2: "abc" with keytest 40
                    // gives 3 + 1 + 2 = 6. [2] is 0x06 with long press, else 0x04, and each
                    // character is converted with KeyCodeConvertUSBCode.ReturnByte.
                    char[] chararray = key.Keystring.Trim().ToCharArray();
                    int strlength = chararray.Length;
                    int isAdd = 0;
                    if (key.keytest != 0)
                    {
                        isAdd = 1;
                    }
                    else
                    {
                        isAdd = 0;
                    }
                    int bytelength = strlength + isAdd + 2;
                    ReadCommand1[3] = Convert.ToByte(bytelength);
                    ReadCommand2[1] = Convert.ToByte(bytelength);
                    if (key.Islongpress)
                    {
                        ReadCommand2[2] = 0x06;
                    }
                    else
                    {
                        ReadCommand2[2] = 0x04;
                    }

                    arraylist.Add(ReadCommand1);
                    // strlen counts the keytest byte as one more character. Up to five fit in the
                    // data packet from [3]; from six on, the first six fill [3..8] and the rest go
                    // eight per continuation packet.
                    int strlen = key.keytest == 0 ? chararray.Length : chararray.Length + 1;
                    if (strlen < 6)
                    {
                        int writeKeyRow2 = 3;
                        // Trace for "abc" with keytest set: strlen 4, characters at [3], [4], [5]
                        // and keytest at [6]; writeKeyRow2 advances only on characters, so keytest
                        // lands right after the last one.
                        for (int j = 0; j < strlen; j++)
                        {
                            if (j == strlen - 1 && key.keytest != 0)
                            {
                                ReadCommand2[writeKeyRow2] = key.keytest;
                            }
                            else
                            {
                                ReadCommand2[writeKeyRow2] = KeyCodeConvertUSBCode.ReturnByte(chararray[j]);
                                writeKeyRow2++;
                            }
                        }
                        arraylist.Add(ReadCommand2);
                    }
                    else
                    {
                        int writeKeyRow2 = 3;
                        for (int j = 0; j < 6; j++)
                        {
                            // With strlen exactly 6 and keytest set, five characters fill [3..7]
                            // and keytest goes at [8]; otherwise six characters fill [3..8].
                            if (strlen == 6 && key.keytest != 0 && j == 5)
                            {
                                ReadCommand2[writeKeyRow2] = key.keytest;
                                break;
                            }
                            else
                            {
                                ReadCommand2[writeKeyRow2] = KeyCodeConvertUSBCode.ReturnByte(chararray[j]);
                                writeKeyRow2++;
                            }
                        }
                        arraylist.Add(ReadCommand2);

                        // Continuation count is the ceiling of (strlen - 6) / 8: strlen 10 gives 4
                        // / 8 = 0 plus 1 for the remainder, so one packet.
                        int numbyte = (strlen - 6) / 8;
                        if ((strlen - 6) % 8 != 0)
                        {
                            numbyte += 1;
                        }
                        int keyrow = 6;
                        // Trace for nine characters with keytest set (strlen 10): characters 6, 7
                        // and 8 go at [1], [2], [3], then keyrow reaches 9 = strlen - 1 and [4]
                        // gets 40. The trailing slot here takes the constant 40, the value ReadKey
                        // gives keytest, rather than key.keytest; unused slots stay zero.
                        for (int i = 0; i < numbyte; i++)
                        {
                            byte[] readbyte7 = new byte[9];
                            readbyte7[0] = Convert.ToByte("00", 16);
                            for (int j = 0; j < 8; j++)
                            {
                                if (strlen <= keyrow)
                                {
                                    break;
                                }
                                else if (strlen - 1 == keyrow && key.keytest != 0)
                                {
                                    readbyte7[j + 1] = 40;
                                    break;
                                }
                                readbyte7[j + 1] = KeyCodeConvertUSBCode.ReturnByte(chararray[keyrow]);
                                keyrow++;
                            }
                            arraylist.Add(readbyte7);
                        }

                    }

                }
                if (key.Combin == 5)
                {
                    //如果是老三脚，并且鼠标移动值要写入8个字节；
                    if (count == 3 && Model.PublicValue.FStype == 3 || Model.PublicValue.FStype == 1)
                    {
                        // Runs when FStype is 1, or when count is 3 and FStype is 3, since &&
                        // binds tighter than ||. It sends type 0x02 and one-byte two's complement
                        // movement and wheel at [6..8], as Combin 2 does.
                        ReadCommand2[2] = Convert.ToByte("0x02", 16);
                        ReadCommand1[2] = Convert.ToByte("0x81", 16);
                        ReadCommand1[3] = 8;
                        //鼠标移动
                        if (key.Mouse_x != null)
                        {
                            if (key.Mouse_x > 0)
                            {
                                ReadCommand2[6] = Convert.ToByte(key.Mouse_x);
                            }
                            else
                            {
                                ReadCommand2[6] = (byte)(256 - Math.Abs((int)key.Mouse_x));
                            }
                        }
                        if (key.Mouse_y != null)
                        {
                            if (key.Mouse_y > 0)
                            {
                                ReadCommand2[7] = Convert.ToByte(key.Mouse_y);
                            }
                            else
                            {
                                ReadCommand2[7] = (byte)(256 - Math.Abs((int)key.Mouse_y));
                            }
                        }
                        //鼠标滚轮
                        if (key.Wheel != null)
                        {
                            if (key.Wheel > 0)
                            {
                                ReadCommand2[8] = Convert.ToByte(key.Wheel);
                            }
                            else
                            {
                                ReadCommand2[8] = (byte)(256 - Math.Abs((int)key.Wheel));
                            }
                        }
                    }
                    else
                    {
                        // Other devices keep type 5 at [2] and get 16-bit values high byte first:
                        // X in [3..4], Y in [5..6], wheel in [7..8]. Mouse_x = 300 gives 1 and 44;
                        // Mouse_x = -5 gives 0xFF and 0xFB, because masking keeps the two low
                        // bytes of the int.
                        ReadCommand1[2] = Convert.ToByte("0x81", 16);
                        ReadCommand1[3] = 8;
                        //鼠标移动
                        if (key.Mouse_x != null)
                        {
                            int x16 = (int)key.Mouse_x;

                            int x16L = x16 & 0x00ff;
                            int x16H = (x16 & 0xFF00) >> 8;

                            ReadCommand2[3] = Convert.ToByte(x16H);
                            ReadCommand2[4] = Convert.ToByte(x16L);
                        }
                        if (key.Mouse_y != null)
                        {
                            int y16 = (int)key.Mouse_y;

                            int y16L = y16 & 0x00ff;
                            int y16H = (y16 & 0xFF00) >> 8;

                            ReadCommand2[5] = Convert.ToByte(y16H);
                            ReadCommand2[6] = Convert.ToByte(y16L);
                        }
                        //鼠标滚轮
                        if (key.Wheel != null)
                        {
                            int wheel16 = (int)key.Wheel;
                            int wheel16L = wheel16 & 0x00ff;
                            int wheel16H = (wheel16 & 0xFF00) >> 8;
                            ReadCommand2[7] = Convert.ToByte(wheel16H);
                            ReadCommand2[8] = Convert.ToByte(wheel16L);
                        }
                    }

                    arraylist.Add(ReadCommand1);
                    arraylist.Add(ReadCommand2);
                }
            }
            return arraylist;
        }

        //读取是否进入条码模式
        public static void ReadModel()
        {
            // Opcode 0x85 is written and no reply is read; the write status is discarded and the
            // 500 ms pause is the only wait.
            byte[] ReadCommand2 = new byte[9];
            ReadCommand2[0] = Convert.ToByte("00", 16);
            ReadCommand2[1] = Convert.ToByte("01", 16);
            ReadCommand2[2] = Convert.ToByte("85", 16);
            ReadCommand2[3] = Convert.ToByte("00", 16);
            ReadCommand2[4] = Convert.ToByte("00", 16);
            ReadCommand2[5] = Convert.ToByte("00", 16);
            ReadCommand2[6] = Convert.ToByte("00", 16);
            ReadCommand2[7] = Convert.ToByte("00", 16);
            ReadCommand2[8] = Convert.ToByte("00", 16);

            USBHandleKeyBoard.EvleNoUSB.WriteUSB(Model.PublicValue.p, ReadCommand2, Model.PublicValue.dwBytesToWrite, ref Model.PublicValue.lpNumberOfBytesWritten);
            System.Threading.Thread.Sleep(500);
        }

        ///读取型号和版本
        public static void ReadVs()
        {
            // Any exception is swallowed, leaving count, FStype and DeviceVs as they were before
            // the call.
            try
            {
                // Opcode 0x83 with 8 at [3] asks for the identifier; the reply comes back as ASCII
                // over several 9-byte reads, which are concatenated into vs.
                byte[] ReadCommand1 = new byte[9];
                ReadCommand1[0] = Convert.ToByte("00", 16);
                ReadCommand1[1] = Convert.ToByte("01", 16);
                ReadCommand1[2] = Convert.ToByte("83", 16);
                ReadCommand1[3] = Convert.ToByte("08", 16);
                ReadCommand1[4] = Convert.ToByte("00", 16);
                ReadCommand1[5] = Convert.ToByte("00", 16);
                ReadCommand1[6] = Convert.ToByte("00", 16);
                ReadCommand1[7] = Convert.ToByte("00", 16);
                ReadCommand1[8] = Convert.ToByte("00", 16);
                Console.WriteLine("写入状况：" + Model.PublicValue.p.ToString() + "  " + Model.PublicValue.dwBytesToWrite
                    + " " + Model.PublicValue.lpNumberOfBytesWritten);

                bool iswrite = USBHandleKeyBoard.EvleNoUSB.WriteUSB(Model.PublicValue.p, ReadCommand1, Model.PublicValue.dwBytesToWrite, ref Model.PublicValue.lpNumberOfBytesWritten);
                System.Threading.Thread.Sleep(500);
                string vs = "";
                if (iswrite)
                {
                    // At most three reads (readCount 0, 1, 2), each followed by 100 ms; the loop
                    // also ends early on either check below.
                    int readCount = 0;
                    while (true)
                    {
                        if (readCount > 2)
                        {
                            break;
                        }

                        byte[] readbyte10 = new byte[9];
                        // From the second pass on, a fixed marker in what was read so far discards
                        // it all and ends the loop with an empty identifier, which then falls to
                        // the default branch of the chain below. The check runs before that pass's
                        // read.
                        if (readCount > 0 && vs.Contains("\0\u0001?\0?\0\0\0\0"))
                        {
                            vs = "";
                            break;
                        }
                        USBHandleKeyBoard.EvleNoUSB.ReadUSB(Model.PublicValue.p,  //读入文件的句柄
                                        readbyte10,  // 数据缓冲区
                                        Model.PublicValue.dwBytesToRead,  //要读入的字节数
                                        ref Model.PublicValue.lpNumberOfBytesRead);
                        System.Threading.Thread.Sleep(100);
                        // All nine bytes are decoded, NULs included; they are stripped only after
                        // the loop.
                        string s = Encoding.ASCII.GetString(readbyte10, 0, readbyte10.Length);
                        Console.WriteLine("s=" + s);
                        vs += s;
                        // Once one of these identifiers appears, exactly one more packet is read
                        // and appended before the loop stops.
                        if (vs.Contains("2MOS2") || vs.Contains("2MOS3") || vs.Contains("MOS8K") || vs.Contains("MOS8A") || vs.Contains("MOS9T") || vs.Contains("MOS9M") || vs.Contains("MOS9K") || vs.Contains("MOS9A") || vs.Contains("MOS9U"))
                        {
                            USBHandleKeyBoard.EvleNoUSB.ReadUSB(Model.PublicValue.p,  //读入文件的句柄
                                   readbyte10,  // 数据缓冲区
                                   Model.PublicValue.dwBytesToRead,  //要读入的字节数
                                   ref Model.PublicValue.lpNumberOfBytesRead);
                            System.Threading.Thread.Sleep(100);
                            s = Encoding.ASCII.GetString(readbyte10, 0, readbyte10.Length);
                            vs += s;
                            Console.WriteLine(vs);
                            break;
                        }

                        readCount++;
                    }
                }
                // DeviceVs is assigned even when the string is empty or the write failed.
                vs = vs.Replace("\0", "");
                DeviceVs = vs;
                System.Console.WriteLine("读取到的设备：" + vs);
                Tool.WriteLine("读取设备：" + vs);

                // The chain is ordered and the first match wins, so a name must stay ahead of
                // shorter names it contains: FS2016BT2 is tested before FS2016, and the exact
                // FootSwitchF1.1 before the FootSwitchF test. Branches that set neither FStype nor
                // isHK6II leave their earlier values.
                if (vs.Contains("HandKey"))
                {
                    count = 6;
                    isHK6II = 2;
                }
                else if (vs == "FootSwitchF1.1")
                {
                    count = 1000;
                }
                else if (vs.Contains("FS_sylvac1"))
                {
                    count = 3;
                    Model.PublicValue.FStype = 1;
                }
                else if (vs.Contains("FootSwitch2"))
                {
                    count = 2;
                }
                else if (vs.Contains("FS2016BT2"))
                {
                    count = 3;
                    Model.PublicValue.FStype = 2;
                }
                else if (vs.Contains("FootSwitch1") || vs.Contains("FootSwitchF") || vs.Contains("FS2016"))
                {
                    count = 3;
                    Model.PublicValue.FStype = 1;
                }
                else if (vs.Contains("FootSwitch3") || vs.Contains("USBswitch3"))
                {
                    count = 3;
                    Model.PublicValue.FStype = 3;
                }
                else if (vs.Contains("DIY-"))
                {
                    count = 14;
                }
                else if (vs.Contains("HK4-"))
                {
                    count = 4;
                    Model.PublicValue.FStype = 1;
                }
                else if (vs.Contains("HK6-"))
                {
                    count = 6;
                    isHK6II = 1;
                }
                else if (vs.Contains("USW3V"))
                {
                    count = 3;
                    Model.PublicValue.FStype = 4;
                }
                else if (vs.Contains("USW6V"))
                {
                    //增加USB脚踏鼠标
                    count = 6;
                    isHK6II = 3;
                }
                else if (vs.Contains("USW1V"))
                {
                    count = 3;
                    Model.PublicValue.FStype = 5;
                }
                else if (vs.Contains("USB5Key"))
                {
                    count = 4;
                    Model.PublicValue.FStype = 2;
                }
                else if (vs.Contains("2MOS2"))
                {
                    count = 5;
                    Model.PublicValue.FStype = 1001;
                }
                else if (vs.Contains("2MOS3"))
                {
                    count = 3;
                    Model.PublicValue.FStype = 1002;
                }
                else if (vs.Contains("MOS8K") || vs.Contains("MOS8A") || vs.Contains("MOS9T") || vs.Contains("MOS9M") || vs.Contains("MOS9K") || vs.Contains("MOS9A") || vs.Contains("MOS9U"))
                {
                    count = 9;
                    Model.PublicValue.FStype = 1008;
                }
                else
                {
                    // Any unrecognised identifier, an empty one included, gets five keys and
                    // FStype 1001, the same as 2MOS2.
                    count = 5;
                    Model.PublicValue.FStype = 1001;
                }
            }
            catch (Exception)
            {

            }
        }

        //读取按键模式
        public static void ReadPressModel()
        {
            try
            {
                // Cleared first, so a failed write or an exception leaves the list empty or partly
                // filled; exceptions are swallowed.
                keyPressModels.Clear();
                // Opcode 0x86 with no arguments.
                byte[] readbytes1 = new byte[9];
                readbytes1[0] = Convert.ToByte("00", 16);
                readbytes1[1] = Convert.ToByte("01", 16);
                readbytes1[2] = Convert.ToByte("86", 16);
                readbytes1[3] = Convert.ToByte("00", 16);
                readbytes1[4] = Convert.ToByte("00", 16);
                readbytes1[5] = Convert.ToByte("00", 16);
                readbytes1[6] = Convert.ToByte("00", 16);
                readbytes1[7] = Convert.ToByte("00", 16);
                readbytes1[8] = Convert.ToByte("00", 16);
                bool iswrite = USBHandleKeyBoard.EvleNoUSB.WriteUSB(Model.PublicValue.p, readbytes1, Model.PublicValue.dwBytesToWrite, ref Model.PublicValue.lpNumberOfBytesWritten);
                System.Threading.Thread.Sleep(500);
                if (iswrite)
                {
                    byte[] readbyte10 = new byte[9];
                    USBHandleKeyBoard.EvleNoUSB.ReadUSB(Model.PublicValue.p,  //读入文件的句柄
                            readbyte10,  // 数据缓冲区
                             Model.PublicValue.dwBytesToRead,  //要读入的字节数
                            ref Model.PublicValue.lpNumberOfBytesRead);

                    // The first reply contributes bytes [2..8], seven values; [1] is not stored
                    // but decides whether a second packet follows.
                    keyPressModels.Add(readbyte10[2]);
                    keyPressModels.Add(readbyte10[3]);
                    keyPressModels.Add(readbyte10[4]);
                    keyPressModels.Add(readbyte10[5]);
                    keyPressModels.Add(readbyte10[6]);
                    keyPressModels.Add(readbyte10[7]);
                    keyPressModels.Add(readbyte10[8]);

                    // [1] above 8 means more data: after 100 ms a second packet is read and all
                    // eight of its bytes [1..8] are appended, for fifteen values in all.
                    if (readbyte10[1] > 8)
                    {
                        System.Threading.Thread.Sleep(100);
                        readbyte10 = new byte[9];
                        USBHandleKeyBoard.EvleNoUSB.ReadUSB(Model.PublicValue.p,  //读入文件的句柄
                            readbyte10,  // 数据缓冲区
                             Model.PublicValue.dwBytesToRead,  //要读入的字节数
                            ref Model.PublicValue.lpNumberOfBytesRead);

                        keyPressModels.Add(readbyte10[1]);
                        keyPressModels.Add(readbyte10[2]);
                        keyPressModels.Add(readbyte10[3]);
                        keyPressModels.Add(readbyte10[4]);
                        keyPressModels.Add(readbyte10[5]);
                        keyPressModels.Add(readbyte10[6]);
                        keyPressModels.Add(readbyte10[7]);
                        keyPressModels.Add(readbyte10[8]);
                    }
                }
            }
            catch
            {


            }
        }

        //读取键位灵敏度
        public static void readSensitivity()
        {
            // Opcode 0x88 with the key number at [3]; the initial 0x01 there is replaced for each
            // key in the loop.
            byte[] readbytes1 = new byte[9];
            readbytes1[0] = Convert.ToByte("00", 16);
            readbytes1[1] = Convert.ToByte("01", 16);
            readbytes1[2] = Convert.ToByte("88", 16);
            readbytes1[3] = Convert.ToByte("01", 16);
            readbytes1[4] = Convert.ToByte("00", 16);
            readbytes1[5] = Convert.ToByte("00", 16);
            readbytes1[6] = Convert.ToByte("00", 16);
            readbytes1[7] = Convert.ToByte("00", 16);
            readbytes1[8] = Convert.ToByte("00", 16);
            // Runs over count keys and copies each reply's [3] into every model in
            // ArryKeyModel.keylist with that KeyNumber, so ReadKey has to fill the list first or
            // nothing is updated.
            for (int i = 0; i < count; i++)
            {
                byte keyNumber = (byte)(i + 1);
                readbytes1[3] = keyNumber;
                byte[] readKeybytes = new byte[Model.PublicValue.dwBytesToRead];
                bool isWrite = USBHandleKeyBoard.EvleNoUSB.WriteUSB(Model.PublicValue.p, readbytes1, Model.PublicValue.dwBytesToWrite, ref Model.PublicValue.lpNumberOfBytesWritten);
                System.Threading.Thread.Sleep(200);
                // If the write fails the buffer stays zero and sensitivity 0 is stored for that
                // key.
                if (isWrite)
                {
                    USBHandleKeyBoard.EvleNoUSB.ReadUSB(Model.PublicValue.p,  //读入文件的句柄
                        readKeybytes,  // 数据缓冲区
                         Model.PublicValue.dwBytesToRead,  //要读入的字节数
                        ref Model.PublicValue.lpNumberOfBytesRead);
                }
                byte Sensitivity = readKeybytes[3];
                // Exceptions while updating the models are ignored and the loop moves on to the
                // next key.
                try
                {
                    foreach (Model.KeyModel key in Model.ArryKeyModel.keylist)
                    {
                        if (key.KeyNumber == keyNumber)
                        {
                            key.SensitivityValue = Sensitivity;
                        }
                    }
                }
                catch { }
                System.Threading.Thread.Sleep(50);
            }

            return;

        }

        ///写入敏感度
        public static bool setSensitivity(Model.KeyModel key)
        {
            try
            {
                // Sends the header and data packets from GetsensitivityByte with 200 ms after
                // each; no reply is read, and the result is the status of the last write.
                ArrayList command = GetsensitivityByte(key);
                bool isWrite = false;
                foreach (byte[] bytes in command)
                {
                    isWrite = USBHandleKeyBoard.EvleNoUSB.WriteUSB(Model.PublicValue.p, bytes, Model.PublicValue.dwBytesToWrite, ref Model.PublicValue.lpNumberOfBytesWritten);
                    System.Threading.Thread.Sleep(200);
                }
                return isWrite;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }

        }

        ///写入灵敏度
        public static ArrayList GetsensitivityByte(Model.KeyModel key)
        {

            // Header uses opcode 0x87 with the key number at [3]; the data packet carries the
            // sensitivity at [1], replacing the 0x88 placeholder.
            ArrayList arraylist = new ArrayList();
            byte[] ReadCommand1 = new byte[9];
            ReadCommand1[0] = Convert.ToByte("00", 16);
            ReadCommand1[1] = Convert.ToByte("01", 16);
            ReadCommand1[2] = Convert.ToByte("87", 16);
            ReadCommand1[3] = Convert.ToByte("01", 16);
            ReadCommand1[4] = Convert.ToByte("00", 16);
            ReadCommand1[5] = Convert.ToByte("00", 16);
            ReadCommand1[6] = Convert.ToByte("00", 16);
            ReadCommand1[7] = Convert.ToByte("00", 16);
            ReadCommand1[8] = Convert.ToByte("00", 16);


            byte[] ReadCommand2 = new byte[9];
            ReadCommand2[0] = Convert.ToByte("00", 16);
            ReadCommand2[1] = Convert.ToByte("88", 16);
            ReadCommand2[2] = Convert.ToByte("00", 16);
            ReadCommand2[3] = Convert.ToByte("00", 16);
            ReadCommand2[4] = Convert.ToByte("00", 16);
            ReadCommand2[5] = Convert.ToByte("00", 16);
            ReadCommand2[6] = Convert.ToByte("00", 16);
            ReadCommand2[7] = Convert.ToByte("00", 16);
            ReadCommand2[8] = Convert.ToByte("00", 16);


            // Every branch leaves [3] equal to KeyNumber; above 255 Convert.ToByte throws and
            // setSensitivity reports the exception.
            if (key.KeyNumber == 1)
            {
                ReadCommand1[3] = 0x01;
            }
            else if (key.KeyNumber == 2)
            {
                ReadCommand1[3] = 0x02;
            }
            else if (key.KeyNumber == 3)
            {
                ReadCommand1[3] = 0x03;
            }
            else
            {
                ReadCommand1[3] = Convert.ToByte(key.KeyNumber);
            }

            // SensitivityValue must lie in 0..255 for Convert.ToByte.
            ReadCommand2[1] = Convert.ToByte(key.SensitivityValue);


            arraylist.Add(ReadCommand1);
            arraylist.Add(ReadCommand2);


            return arraylist;
        }

        ///进入蓝牙配对
        public static bool intoBTCon()
        {
            // The 0x89 family builds a packet with 0x89 at [2] and then overwrites [2] with the
            // actual subcommand, here 0xA0. The replies of these commands are checked for the
            // subcommand echoed at [1], with 0x55 at [2] taken as success and 0xCC as failure.
            byte[] readbytes1 = new byte[9];
            readbytes1[0] = Convert.ToByte("00", 16);
            readbytes1[1] = Convert.ToByte("01", 16);
            readbytes1[2] = Convert.ToByte("89", 16);
            readbytes1[3] = Convert.ToByte("00", 16);
            readbytes1[4] = Convert.ToByte("00", 16);
            readbytes1[5] = Convert.ToByte("00", 16);
            readbytes1[6] = Convert.ToByte("00", 16);
            readbytes1[7] = Convert.ToByte("00", 16);
            readbytes1[8] = Convert.ToByte("00", 16);

            readbytes1[2] = 0xA0;
            byte[] readKeybytes = new byte[Model.PublicValue.dwBytesToRead];
            bool isWrite = USBHandleKeyBoard.EvleNoUSB.WriteUSB(Model.PublicValue.p, readbytes1, Model.PublicValue.dwBytesToWrite, ref Model.PublicValue.lpNumberOfBytesWritten);
            System.Threading.Thread.Sleep(200);
            // A failed write skips the read and leaves the buffer zero, which fails the check
            // below.
            if (isWrite)
            {
                try
                {
                    USBHandleKeyBoard.EvleNoUSB.ReadUSB(Model.PublicValue.p,  //读入文件的句柄
                      readKeybytes,  // 数据缓冲区
                       Model.PublicValue.dwBytesToRead,  //要读入的字节数
                      ref Model.PublicValue.lpNumberOfBytesRead);
                }
                catch
                {
                    MessageBox.Show("1");
                }
            }
            byte z = readKeybytes[2];
            byte b = readKeybytes[1];

            System.Threading.Thread.Sleep(50);
            // Success needs 0xA0 echoed at [1] and 0x55 at [2]; anything else, 0xCC included,
            // returns false.
            if (z == 0x55 && b == 0xA0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        ///读取蓝牙版本
        public static string readBTVersion()
        {
            // Stays empty when the write fails or an exception is thrown.
            string vs = "";
            try
            {
                byte[] ReadCommand1 = new byte[9];
                ReadCommand1[0] = Convert.ToByte("00", 16);
                ReadCommand1[1] = Convert.ToByte("01", 16);
                ReadCommand1[2] = Convert.ToByte("90", 16);
                ReadCommand1[3] = Convert.ToByte("00", 16);
                ReadCommand1[4] = Convert.ToByte("00", 16);
                ReadCommand1[5] = Convert.ToByte("00", 16);
                ReadCommand1[6] = Convert.ToByte("00", 16);
                ReadCommand1[7] = Convert.ToByte("00", 16);
                ReadCommand1[8] = Convert.ToByte("00", 16);
                // Opcode 0x90; up to three 9-byte chunks are read with 100 ms pauses and appended
                // to vs.
                bool iswrite = USBHandleKeyBoard.EvleNoUSB.WriteUSB(Model.PublicValue.p, ReadCommand1, Model.PublicValue.dwBytesToWrite, ref Model.PublicValue.lpNumberOfBytesWritten);
                System.Threading.Thread.Sleep(500);
                if (iswrite)
                {
                    int readCount = 0;
                    while (true)
                    {
                        if (readCount > 2)
                        {
                            break;
                        }

                        byte[] readbyte10 = new byte[9];
                        USBHandleKeyBoard.EvleNoUSB.ReadUSB(Model.PublicValue.p,  //读入文件的句柄
                                        readbyte10,  // 数据缓冲区
                                        Model.PublicValue.dwBytesToRead,  //要读入的字节数
                                        ref Model.PublicValue.lpNumberOfBytesRead);
                        System.Threading.Thread.Sleep(100);
                        string s = Encoding.ASCII.GetString(readbyte10, 0, readbyte10.Length);
                        vs += s;
                        // Looks for 'F' followed by three characters that parse as a number. For a
                        // chunk "ABF1.0xyz": F is at 2, index becomes 3, str is "1.0"; since 6 is
                        // less than the chunk length 9, the chunk is removed from vs, only its
                        // first six characters are appended back, and the loop stops.
                        int index = s.IndexOf('F');
                        // index + 3 < s.Length requires three characters after the F, so an F in
                        // the last three positions is passed over.
                        if (index != -1 && index + 3 < s.Length)
                        {
                            index++;
                            string str = s.Substring(index, 3);
                            if (str != null && str != "")
                            {
                                try
                                {
                                    // Used only as a parse test; a FormatException means the text
                                    // after F is not numeric and the next chunk is tried.
                                    Convert.ToDouble(str);
                                    if (index + 3 != s.Length)
                                    {
                                        vs = vs.Replace(s, "");
                                        s = s.Substring(0, index + 3);
                                        vs += s;
                                    }
                                    break;
                                }
                                catch (Exception)
                                {

                                }
                            }
                        }
                        else if (vs.Contains("FS_syl") || vs.Contains("USW3V") || vs.Contains("USW6V") || vs.Contains("USW1V") || vs.Contains("FS2016"))
                        {
                            // These identifiers end the loop without a version match; vs then
                            // holds everything read so far.
                            break;
                        }

                        readCount++;
                    }
                }
                // NULs are removed only here, so every chunk above is nine characters long and the
                // trimming works on the raw chunk.
                vs = vs.Replace("\0", "");
            }
            catch (Exception)
            {

            }

            return vs;
        }

        ///读取蓝牙毫光设置
        public static bool readBlueFlash()
        {
            byte[] readbytes1 = new byte[9];
            readbytes1[0] = Convert.ToByte("00", 16);
            readbytes1[1] = Convert.ToByte("01", 16);
            readbytes1[2] = Convert.ToByte("89", 16);
            readbytes1[3] = Convert.ToByte("00", 16);
            readbytes1[4] = Convert.ToByte("00", 16);
            readbytes1[5] = Convert.ToByte("00", 16);
            readbytes1[6] = Convert.ToByte("00", 16);
            readbytes1[7] = Convert.ToByte("00", 16);
            readbytes1[8] = Convert.ToByte("00", 16);

            // Subcommand 0xA4; reply [2] of 0 or 1 sets isBlueFlash and returns true. Any other
            // reply, including the zero buffer after a failed write, returns false and leaves
            // isBlueFlash unchanged.
            readbytes1[2] = 0xA4;

            byte[] readKeybytes = new byte[Model.PublicValue.dwBytesToRead];
            bool isWrite = USBHandleKeyBoard.EvleNoUSB.WriteUSB(Model.PublicValue.p, readbytes1, Model.PublicValue.dwBytesToWrite, ref Model.PublicValue.lpNumberOfBytesWritten);
            System.Threading.Thread.Sleep(200);
            if (isWrite)
            {
                try
                {
                    USBHandleKeyBoard.EvleNoUSB.ReadUSB(Model.PublicValue.p,  //读入文件的句柄
                      readKeybytes,  // 数据缓冲区
                       Model.PublicValue.dwBytesToRead,  //要读入的字节数
                      ref Model.PublicValue.lpNumberOfBytesRead);
                }
                catch
                {
                    MessageBox.Show("1");
                }
            }
            byte z = readKeybytes[2];
            byte b = readKeybytes[1];
            if (z == 0x00 && b == 0xA4)
            {
                isBlueFlash = false;
                return true;
            }
            else if (z == 0x01 && b == 0xA4)
            {
                isBlueFlash = true;
                return true;
            }
            return false;

        }

        ///设置蓝牙毫光
        public static bool setBlueFlash(int num)
        {
            byte[] readbytes1 = new byte[9];
            readbytes1[0] = Convert.ToByte("00", 16);
            readbytes1[1] = Convert.ToByte("01", 16);
            readbytes1[2] = Convert.ToByte("89", 16);
            readbytes1[3] = Convert.ToByte("04", 16);
            readbytes1[4] = Convert.ToByte("00", 16);
            readbytes1[5] = Convert.ToByte("00", 16);
            readbytes1[6] = Convert.ToByte("00", 16);
            readbytes1[7] = Convert.ToByte("00", 16);
            readbytes1[8] = Convert.ToByte("00", 16);

            // Subcommand 0xA3 with 4 at [3] and the flag at [4]: num 0 sends 0, any other value
            // sends 1. Only an 0xA3 echo with 0x55 returns true; every other reply returns false,
            // 0xCC included.
            readbytes1[2] = 0xA3;
            if (num == 0)
            {
                readbytes1[4] = 0x00;
            }
            else
            {
                readbytes1[4] = 0x01;
            }
            byte[] readKeybytes = new byte[Model.PublicValue.dwBytesToRead];
            bool isWrite = USBHandleKeyBoard.EvleNoUSB.WriteUSB(Model.PublicValue.p, readbytes1, Model.PublicValue.dwBytesToWrite, ref Model.PublicValue.lpNumberOfBytesWritten);
            System.Threading.Thread.Sleep(200);
            if (isWrite)
            {
                try
                {
                    USBHandleKeyBoard.EvleNoUSB.ReadUSB(Model.PublicValue.p,  //读入文件的句柄
                      readKeybytes,  // 数据缓冲区
                       Model.PublicValue.dwBytesToRead,  //要读入的字节数
                      ref Model.PublicValue.lpNumberOfBytesRead);
                }
                catch
                {
                    MessageBox.Show("1");
                }
            }
            byte z = readKeybytes[2];
            byte b = readKeybytes[1];
            if (z == 0x55 && b == 0xA3)
            {
                return true;
            }
            else if (z == 0xCC)
            {
                return false;
            }
            return false;
        }

        ///读取是否开启脚组合键
        public static bool readKeyPairEN()
        {
            byte[] readbytes1 = new byte[9];
            readbytes1[0] = Convert.ToByte("00", 16);
            readbytes1[1] = Convert.ToByte("01", 16);
            readbytes1[2] = Convert.ToByte("89", 16);
            readbytes1[3] = Convert.ToByte("00", 16);
            readbytes1[4] = Convert.ToByte("00", 16);
            readbytes1[5] = Convert.ToByte("00", 16);
            readbytes1[6] = Convert.ToByte("00", 16);
            readbytes1[7] = Convert.ToByte("00", 16);
            readbytes1[8] = Convert.ToByte("00", 16);

            // Subcommand 0xA6. With the echo at [1], [2] of 0 or 1 sets isKeyPairEn and returns
            // true, 0xCC returns false, and any other value returns true without changing the
            // flag.
            readbytes1[2] = 0xA6;

            byte[] readKeybytes = new byte[Model.PublicValue.dwBytesToRead];
            bool isWrite = USBHandleKeyBoard.EvleNoUSB.WriteUSB(Model.PublicValue.p, readbytes1, Model.PublicValue.dwBytesToWrite, ref Model.PublicValue.lpNumberOfBytesWritten);
            System.Threading.Thread.Sleep(200);
            if (isWrite)
            {
                try
                {
                    USBHandleKeyBoard.EvleNoUSB.ReadUSB(Model.PublicValue.p,  //读入文件的句柄
                      readKeybytes,  // 数据缓冲区
                       Model.PublicValue.dwBytesToRead,  //要读入的字节数
                      ref Model.PublicValue.lpNumberOfBytesRead);
                }
                catch
                {
                    MessageBox.Show("1");
                }
            }
            byte b = readKeybytes[1];
            byte num = readKeybytes[2];
            if (b == 0xA6)
            {
                if (num == 0x00)
                {
                    isKeyPairEn = false;
                }
                else if (num == 0x01)
                {
                    isKeyPairEn = true;
                }
                else if (num == 0xCC)
                {
                    return false;
                }
                return true;
            }
            return false;
        }

        ///写入脚组合键使能
        public static bool setKeyPairEN(int num)
        {
            byte[] readbytes1 = new byte[9];
            readbytes1[0] = Convert.ToByte("00", 16);
            readbytes1[1] = Convert.ToByte("01", 16);
            readbytes1[2] = Convert.ToByte("89", 16);
            readbytes1[3] = Convert.ToByte("04", 16);
            readbytes1[4] = Convert.ToByte("00", 16);
            readbytes1[5] = Convert.ToByte("00", 16);
            readbytes1[6] = Convert.ToByte("00", 16);
            readbytes1[7] = Convert.ToByte("00", 16);
            readbytes1[8] = Convert.ToByte("00", 16);

            // Subcommand 0xA5 with the same layout as setBlueFlash: [4] carries 0 for num 0 and 1
            // otherwise, and true needs an 0xA5 echo with 0x55.
            readbytes1[2] = 0xA5;
            if (num == 0)
            {
                readbytes1[4] = 0x00;
            }
            else
            {
                readbytes1[4] = 0x01;
            }
            byte[] readKeybytes = new byte[Model.PublicValue.dwBytesToRead];
            bool isWrite = USBHandleKeyBoard.EvleNoUSB.WriteUSB(Model.PublicValue.p, readbytes1, Model.PublicValue.dwBytesToWrite, ref Model.PublicValue.lpNumberOfBytesWritten);
            System.Threading.Thread.Sleep(200);
            if (isWrite)
            {
                try
                {
                    USBHandleKeyBoard.EvleNoUSB.ReadUSB(Model.PublicValue.p,  //读入文件的句柄
                      readKeybytes,  // 数据缓冲区
                       Model.PublicValue.dwBytesToRead,  //要读入的字节数
                      ref Model.PublicValue.lpNumberOfBytesRead);
                }
                catch
                {
                    MessageBox.Show("1");
                }
            }
            byte z = readKeybytes[2];
            byte b = readKeybytes[1];
            if (z == 0x55 && b == 0xA5)
            {
                return true;
            }
            else if (z == 0xCC)
            {
                return false;
            }
            return false;
        }

        ///读取脚组合键的时间
        public static string ReadKeyPairTime()
        {
            byte[] readbytes1 = new byte[9];
            readbytes1[0] = Convert.ToByte("00", 16);
            readbytes1[1] = Convert.ToByte("01", 16);
            readbytes1[2] = Convert.ToByte("89", 16);
            readbytes1[3] = Convert.ToByte("04", 16);
            readbytes1[4] = Convert.ToByte("00", 16);
            readbytes1[5] = Convert.ToByte("00", 16);
            readbytes1[6] = Convert.ToByte("00", 16);
            readbytes1[7] = Convert.ToByte("00", 16);
            readbytes1[8] = Convert.ToByte("00", 16);

            // Subcommand 0xA2; the template's 4 at [3] is sent along with it.
            readbytes1[2] = 0xA2;

            byte[] readKeybytes = new byte[Model.PublicValue.dwBytesToRead];
            bool isWrite = USBHandleKeyBoard.EvleNoUSB.WriteUSB(Model.PublicValue.p, readbytes1, Model.PublicValue.dwBytesToWrite, ref Model.PublicValue.lpNumberOfBytesWritten);
            System.Threading.Thread.Sleep(200);
            if (isWrite)
            {
                try
                {
                    USBHandleKeyBoard.EvleNoUSB.ReadUSB(Model.PublicValue.p,  //读入文件的句柄
                      readKeybytes,  // 数据缓冲区
                       Model.PublicValue.dwBytesToRead,  //要读入的字节数
                      ref Model.PublicValue.lpNumberOfBytesRead);
                }
                catch
                {
                    MessageBox.Show("1");
                }
            }
            // Returns [2] as a decimal string, so 0x05 gives "5"; "-1" covers a missing echo and
            // 0xCC, so a stored value of 204 is also reported as "-1".
            if (readKeybytes[1] == 0xA2)
            {
                if (readKeybytes[2] == 0xCC)
                {
                    return "-1";
                }
                return readKeybytes[2].ToString();
            }
            return "-1";
        }

        ///设置脚组合键的时间
        public static bool SetKeyPairTime(byte second)
        {
            byte[] readbytes1 = new byte[9];
            readbytes1[0] = Convert.ToByte("00", 16);
            readbytes1[1] = Convert.ToByte("01", 16);
            readbytes1[2] = Convert.ToByte("89", 16);
            readbytes1[3] = Convert.ToByte("04", 16);
            readbytes1[4] = Convert.ToByte("00", 16);
            readbytes1[5] = Convert.ToByte("00", 16);
            readbytes1[6] = Convert.ToByte("00", 16);
            readbytes1[7] = Convert.ToByte("00", 16);
            readbytes1[8] = Convert.ToByte("00", 16);

            // Subcommand 0xA1 with the time byte at [4] as given; true needs an 0xA1 echo with
            // 0x55.
            readbytes1[2] = 0xA1;
            readbytes1[4] = second;

            byte[] readKeybytes = new byte[Model.PublicValue.dwBytesToRead];
            bool isWrite = USBHandleKeyBoard.EvleNoUSB.WriteUSB(Model.PublicValue.p, readbytes1, Model.PublicValue.dwBytesToWrite, ref Model.PublicValue.lpNumberOfBytesWritten);
            System.Threading.Thread.Sleep(200);
            if (isWrite)
            {
                try
                {
                    USBHandleKeyBoard.EvleNoUSB.ReadUSB(Model.PublicValue.p,  //读入文件的句柄
                      readKeybytes,  // 数据缓冲区
                       Model.PublicValue.dwBytesToRead,  //要读入的字节数
                      ref Model.PublicValue.lpNumberOfBytesRead);
                }
                catch
                {
                    MessageBox.Show("1");
                }
            }
            byte z = readKeybytes[2];
            byte b = readKeybytes[1];
            if (z == 0x55 && b == 0xA1)
            {
                return true;
            }
            else if (z == 0xCC)
            {
                return false;
            }
            return false;
        }

        ///进入Boot模式
        public static bool intoBoot()
        {
            // Opcode 0x91 itself rather than an 0x89 subcommand; only 100 ms is waited before the
            // reply, and success needs 0x91 echoed with 0x55.
            byte[] readbytes1 = new byte[9];
            readbytes1[0] = Convert.ToByte("00", 16);
            readbytes1[1] = Convert.ToByte("01", 16);
            readbytes1[2] = Convert.ToByte("91", 16);
            readbytes1[3] = Convert.ToByte("00", 16);
            readbytes1[4] = Convert.ToByte("00", 16);
            readbytes1[5] = Convert.ToByte("00", 16);
            readbytes1[6] = Convert.ToByte("00", 16);
            readbytes1[7] = Convert.ToByte("00", 16);
            readbytes1[8] = Convert.ToByte("00", 16);
            byte[] readKeybytes = new byte[Model.PublicValue.dwBytesToRead];
            bool isWrite = USBHandleKeyBoard.EvleNoUSB.WriteUSB(Model.PublicValue.p, readbytes1, Model.PublicValue.dwBytesToWrite, ref Model.PublicValue.lpNumberOfBytesWritten);
            System.Threading.Thread.Sleep(100);
            if (isWrite)
            {
                try
                {
                    USBHandleKeyBoard.EvleNoUSB.ReadUSB(Model.PublicValue.p,  //读入文件的句柄
                      readKeybytes,  // 数据缓冲区
                       Model.PublicValue.dwBytesToRead,  //要读入的字节数
                      ref Model.PublicValue.lpNumberOfBytesRead);
                }
                catch
                {
                    MessageBox.Show("1");
                }
            }
            byte z = readKeybytes[2];
            byte b = readKeybytes[1];
            if (z == 0x55 && b == 0x91)
            {
                return true;
            }
            return false;
        }

        ///读取电池电压
        public static int ReadVBat()
        {
            byte[] readbytes1 = new byte[9];
            readbytes1[0] = Convert.ToByte("00", 16);
            readbytes1[1] = Convert.ToByte("01", 16);
            readbytes1[2] = Convert.ToByte("91", 16);
            readbytes1[3] = Convert.ToByte("00", 16);
            readbytes1[4] = Convert.ToByte("00", 16);
            readbytes1[5] = Convert.ToByte("00", 16);
            readbytes1[6] = Convert.ToByte("00", 16);
            readbytes1[7] = Convert.ToByte("00", 16);
            readbytes1[8] = Convert.ToByte("00", 16);

            // The template starts as the 0x91 packet and is turned into subcommand 0xA7 here.
            readbytes1[2] = 0xA7;
            byte[] readKeybytes = new byte[Model.PublicValue.dwBytesToRead];
            bool isWrite = USBHandleKeyBoard.EvleNoUSB.WriteUSB(Model.PublicValue.p, readbytes1, Model.PublicValue.dwBytesToWrite, ref Model.PublicValue.lpNumberOfBytesWritten);
            System.Threading.Thread.Sleep(200);
            if (isWrite)
            {
                try
                {
                    USBHandleKeyBoard.EvleNoUSB.ReadUSB(Model.PublicValue.p,  //读入文件的句柄
                      readKeybytes,  // 数据缓冲区
                       Model.PublicValue.dwBytesToRead,  //要读入的字节数
                      ref Model.PublicValue.lpNumberOfBytesRead);
                }
                catch
                {
                    MessageBox.Show("1");
                }
            }

            byte z = readKeybytes[2];
            byte b = readKeybytes[1];
            byte c = readKeybytes[3];
            int value = -1;
            // The reading is high byte first in [2] and [3]: 0x0C and 0x80 give 12 * 256 + 128 =
            // 3200. -1 means no echo or 0xCC in [2], so a reading whose high byte is 0xCC also
            // returns -1.
            if (b == 0xA7 && z != 0xCC)
            {
                value = z * 256 + c;

            }
            else
            {
                value = -1;
            }
            return value;
        }

        ///设置设备模式
        public static bool setDeviceMode(int num)
        {
            byte[] readbytes1 = new byte[9];
            readbytes1[0] = Convert.ToByte("00", 16);
            readbytes1[1] = Convert.ToByte("01", 16);
            readbytes1[2] = Convert.ToByte("89", 16);
            readbytes1[3] = Convert.ToByte("04", 16);
            readbytes1[4] = Convert.ToByte("00", 16);
            readbytes1[5] = Convert.ToByte("00", 16);
            readbytes1[6] = Convert.ToByte("00", 16);
            readbytes1[7] = Convert.ToByte("00", 16);
            readbytes1[8] = Convert.ToByte("00", 16);


            // Subcommand 0xAA takes the mode at [3], replacing the template's 4, rather than at
            // [4]: num 0 sends 1, anything else sends 2; true needs an 0xAA echo with 0x55.
            readbytes1[2] = 0xAA;
            if (num == 0)
            {
                readbytes1[3] = 0x01;
            }
            else
            {
                readbytes1[3] = 0x02;
            }

            byte[] readKeybytes = new byte[Model.PublicValue.dwBytesToRead];
            bool isWrite = USBHandleKeyBoard.EvleNoUSB.WriteUSB(Model.PublicValue.p, readbytes1, Model.PublicValue.dwBytesToWrite, ref Model.PublicValue.lpNumberOfBytesWritten);
            System.Threading.Thread.Sleep(200);
            if (isWrite)
            {
                try
                {
                    USBHandleKeyBoard.EvleNoUSB.ReadUSB(Model.PublicValue.p,  //读入文件的句柄
                      readKeybytes,  // 数据缓冲区
                       Model.PublicValue.dwBytesToRead,  //要读入的字节数
                      ref Model.PublicValue.lpNumberOfBytesRead);
                }
                catch
                {
                    MessageBox.Show("1");
                }
            }
            byte z = readKeybytes[2];
            byte b = readKeybytes[1];
            if (z == 0x55 && b == 0xAA)
            {
                return true;
            }
            else if (z == 0xCC)
            {
                return false;
            }
            return false;
        }

        ///读取续航系统
        public static int readDevMode()
        {
            byte[] readbytes1 = new byte[9];
            readbytes1[0] = Convert.ToByte("00", 16);
            readbytes1[1] = Convert.ToByte("01", 16);
            readbytes1[2] = Convert.ToByte("89", 16);
            readbytes1[3] = Convert.ToByte("00", 16);
            readbytes1[4] = Convert.ToByte("00", 16);
            readbytes1[5] = Convert.ToByte("00", 16);
            readbytes1[6] = Convert.ToByte("00", 16);
            readbytes1[7] = Convert.ToByte("00", 16);
            readbytes1[8] = Convert.ToByte("00", 16);
            // Subcommand 0xAB. Returns 1 or 2 when the echo carries that value at [2]; 3 is
            // returned for any other reply, including the zero buffer after a failed write.
            readbytes1[2] = 0xAB;

            byte[] readKeybytes = new byte[Model.PublicValue.dwBytesToRead];
            bool isWrite = USBHandleKeyBoard.EvleNoUSB.WriteUSB(Model.PublicValue.p, readbytes1, Model.PublicValue.dwBytesToWrite, ref Model.PublicValue.lpNumberOfBytesWritten);
            System.Threading.Thread.Sleep(200);
            if (isWrite)
            {
                try
                {
                    USBHandleKeyBoard.EvleNoUSB.ReadUSB(Model.PublicValue.p,  //读入文件的句柄
                      readKeybytes,  // 数据缓冲区
                       Model.PublicValue.dwBytesToRead,  //要读入的字节数
                      ref Model.PublicValue.lpNumberOfBytesRead);
                }
                catch
                {
                    MessageBox.Show("1");
                }
            }
            byte z = readKeybytes[2];
            byte b = readKeybytes[1];
            if (z == 0x01 && b == 0xAB)
            {
                return 1;
            }
            else if (z == 0x02 && b == 0xAB)
            {
                return 2;
            }
            return 3;
        }

        ///初始化蓝牙
        public static bool initBT()
        {
            byte[] readbytes1 = new byte[9];
            readbytes1[0] = Convert.ToByte("00", 16);
            readbytes1[1] = Convert.ToByte("01", 16);
            readbytes1[2] = Convert.ToByte("89", 16);
            readbytes1[3] = Convert.ToByte("04", 16);
            readbytes1[4] = Convert.ToByte("00", 16);
            readbytes1[5] = Convert.ToByte("00", 16);
            readbytes1[6] = Convert.ToByte("00", 16);
            readbytes1[7] = Convert.ToByte("00", 16);
            readbytes1[8] = Convert.ToByte("00", 16);

            // Subcommand 0xAC; true needs an 0xAC echo with 0x55.
            readbytes1[2] = 0xAC;

            byte[] readKeybytes = new byte[Model.PublicValue.dwBytesToRead];
            bool isWrite = USBHandleKeyBoard.EvleNoUSB.WriteUSB(Model.PublicValue.p, readbytes1, Model.PublicValue.dwBytesToWrite, ref Model.PublicValue.lpNumberOfBytesWritten);
            System.Threading.Thread.Sleep(200);
            if (isWrite)
            {
                try
                {
                    USBHandleKeyBoard.EvleNoUSB.ReadUSB(Model.PublicValue.p,  //读入文件的句柄
                      readKeybytes,  // 数据缓冲区
                       Model.PublicValue.dwBytesToRead,  //要读入的字节数
                      ref Model.PublicValue.lpNumberOfBytesRead);


                    // Echo packets still queued from earlier writes are skipped, so the check
                    // below sees the first non-echo packet.
                    removeEcho(readKeybytes);
                }
                catch
                {
                    MessageBox.Show("1");
                }
            }
            byte z = readKeybytes[2];
            byte b = readKeybytes[1];
            if (z == 0x55 && b == 0xAC)
            {
                return true;
            }
            else if (z == 0xCC)
            {
                return false;
            }
            return false;
        }

        ///读取生产日期
        public static bool ReadBirthday()
        {
            byte[] readbytes1 = new byte[9];
            readbytes1[0] = 0;
            readbytes1[1] = 1;
            // Opcode 0x8A; reply [2] is the year as an offset added to 2000, [3] the month and [4]
            // the day.
            readbytes1[2] = 0x8a;
            readbytes1[3] = Convert.ToByte("00", 16);
            readbytes1[4] = Convert.ToByte("00", 16);
            readbytes1[5] = Convert.ToByte("00", 16);
            readbytes1[6] = Convert.ToByte("00", 16);
            readbytes1[7] = Convert.ToByte("00", 16);
            readbytes1[8] = Convert.ToByte("00", 16);
            bool isWrite = USBHandleKeyBoard.EvleNoUSB.WriteUSB(Model.PublicValue.p, readbytes1, Model.PublicValue.dwBytesToWrite, ref Model.PublicValue.lpNumberOfBytesWritten);
            System.Threading.Thread.Sleep(200);
            byte[] readKeybytes = new byte[Model.PublicValue.dwBytesToRead];
            if (isWrite)
            {
                USBHandleKeyBoard.EvleNoUSB.ReadUSB(Model.PublicValue.p,  //读入文件的句柄
                  readKeybytes,  // 数据缓冲区
                   Model.PublicValue.dwBytesToRead,  //要读入的字节数
                  ref Model.PublicValue.lpNumberOfBytesRead);
            }
            Console.WriteLine("读出：" + BitConverter.ToString(readKeybytes).Replace("-", " "));
            int year = readKeybytes[2] + 2000;
            int month = readKeybytes[3];
            int day = readKeybytes[4];
            DateTime birthday;
            // An invalid combination, such as month 0 from the zero buffer after a failed write,
            // makes the constructor throw, and default(DateTime) is stored in PublicValue.Birthday
            // instead.
            try
            {
                birthday = new DateTime(year, month, day);
            }
            catch
            {
                birthday = new DateTime();
            }

            Model.PublicValue.Birthday = birthday;
            Console.WriteLine("出厂日期：" + birthday);
            // The result is the write status, not whether a valid date was read.
            return isWrite;

        }

        ///写入生产日期
        public static bool SetBirthday(string sendYear, string sendMonth, string sendDay)
        {
            // Two packets: a header with 0x89 at [2] and length 4 at [3], then after 200 ms a data
            // packet with 4 at [1] and year, month and day at [2..4]. Unlike the other 0x89
            // commands, no subcommand overwrites [2].
            byte[] readbytes1 = new byte[9];
            readbytes1[0] = 0;
            readbytes1[1] = 1;
            readbytes1[2] = 0x89;
            readbytes1[3] = Convert.ToByte("04", 16);
            readbytes1[4] = Convert.ToByte("00", 16);
            readbytes1[5] = Convert.ToByte("00", 16);
            readbytes1[6] = Convert.ToByte("00", 16);
            readbytes1[7] = Convert.ToByte("00", 16);
            readbytes1[8] = Convert.ToByte("00", 16);
            bool isWrite = USBHandleKeyBoard.EvleNoUSB.WriteUSB(Model.PublicValue.p, readbytes1, Model.PublicValue.dwBytesToWrite, ref Model.PublicValue.lpNumberOfBytesWritten);
            if (!isWrite)
            {
                Console.WriteLine("写入错误");
                return false;
            }
            System.Threading.Thread.Sleep(200);
            // Each part is parsed as a base-10 byte, so the year has to be a value from 0 to 255,
            // and ReadBirthday adds 2000 to what is stored; text outside that range or not numeric
            // throws, and nothing here catches it.
            byte year = Convert.ToByte(sendYear, 10);
            byte month = Convert.ToByte(sendMonth, 10);
            byte day = Convert.ToByte(sendDay, 10);

            readbytes1 = new byte[9];
            readbytes1[0] = 0;
            readbytes1[1] = 4;
            readbytes1[2] = year;
            readbytes1[3] = month;
            readbytes1[4] = day;
            readbytes1[5] = Convert.ToByte("00", 16);
            readbytes1[6] = Convert.ToByte("00", 16);
            readbytes1[7] = Convert.ToByte("00", 16);
            readbytes1[8] = Convert.ToByte("00", 16);
            isWrite = USBHandleKeyBoard.EvleNoUSB.WriteUSB(Model.PublicValue.p, readbytes1, Model.PublicValue.dwBytesToWrite, ref Model.PublicValue.lpNumberOfBytesWritten);
            System.Threading.Thread.Sleep(200);
            byte[] readKeybytes = new byte[Model.PublicValue.dwBytesToRead];
            if (isWrite)
            {
                USBHandleKeyBoard.EvleNoUSB.ReadUSB(Model.PublicValue.p,  //读入文件的句柄
                  readKeybytes,  // 数据缓冲区
                   11,  //要读入的字节数
                  ref Model.PublicValue.lpNumberOfBytesRead);
            }
            else
            {
                Console.WriteLine("写入错误");
                return false;
            }
            // A reply with 0x89 at [1] and 0xCC at [2] returns false; every other reply, none
            // included, returns the write status.
            if (readKeybytes[1] == 0x89)
            {
                if (readKeybytes[2] == 0x55 || readKeybytes[2] == 0xCC)
                {
                    if (readKeybytes[2] == 0xCC)
                    {
                        return false;
                    }
                    Console.WriteLine("收到回响：" + BitConverter.ToString(readKeybytes));
                }
            }

            Console.WriteLine("读出：" + BitConverter.ToString(readKeybytes).Replace("-", " "));
            return isWrite;

        }

        ///读取超时时间
        public static int ReadUserTime()
        {
            byte[] readbytes1 = new byte[9];
            readbytes1[0] = Convert.ToByte("00", 16);
            readbytes1[1] = Convert.ToByte("01", 16);
            readbytes1[2] = Convert.ToByte("91", 16);
            readbytes1[3] = Convert.ToByte("00", 16);
            readbytes1[4] = Convert.ToByte("00", 16);
            readbytes1[5] = Convert.ToByte("00", 16);
            readbytes1[6] = Convert.ToByte("00", 16);
            readbytes1[7] = Convert.ToByte("00", 16);
            readbytes1[8] = Convert.ToByte("00", 16);

            // Subcommand 0xAF replaces the 0x91 in the template.
            readbytes1[2] = 0xAF;
            byte[] readKeybytes = new byte[Model.PublicValue.dwBytesToRead];
            bool isWrite = USBHandleKeyBoard.EvleNoUSB.WriteUSB(Model.PublicValue.p, readbytes1, Model.PublicValue.dwBytesToWrite, ref Model.PublicValue.lpNumberOfBytesWritten);
            System.Threading.Thread.Sleep(200);
            if (isWrite)
            {
                try
                {
                    USBHandleKeyBoard.EvleNoUSB.ReadUSB(Model.PublicValue.p,  //读入文件的句柄
                      readKeybytes,  // 数据缓冲区
                       Model.PublicValue.dwBytesToRead,  //要读入的字节数
                      ref Model.PublicValue.lpNumberOfBytesRead);
                }
                catch
                {
                    MessageBox.Show("1");
                }
            }

            byte a = readKeybytes[1];
            byte z = readKeybytes[2];
            byte c = readKeybytes[3];

            int value = 0;
            // High byte first in [2] and [3], as in ReadVBat, but a missing echo gives 0 instead
            // of -1 and 0xCC is not treated specially.
            if (a == 0xAF)
            {
                value = z * 256 + c;
            }

            return value;

        }
    }
}
