/*
 * Decodes a key-setting report read back from the device into display text, filling the KeyModel
 * passed in along the way. KeyReadByByte chooses a decoder from the type byte at [2]. ReadKey,
 * ReadCombination and ReadText handle the multi-field layouts, and Modifiers, MouseName and
 * SetMove build the text pieces. When a string or a sixth combination key does not fit, ReadMore
 * pulls the next report from the open device handle in PublicValue. Calls must therefore follow
 * the order in which the device sends reports.
 */
using System.Collections.Generic;
using System.Text;

namespace USBHandleKeyBoard_14.ADL
{
    /// <summary>
    /// 把设备读出的按键数据报告还原成键值文本和 KeyModel（DeviceADL.GetCommandByte 的逆）。
    /// 报告：[1] 长度，[2] 类型，其余见各分支；长字符串和第六个组合键在后续报告里，由这里继续读。
    /// </summary>
    public class KeyReadString
    {
        //多媒体键：代码 -> 名称（多媒体复选框的 Tag 和 Text）
        private static readonly string[] videoNames = { "", "Vol+", "Vol-", "Mute", "Play/Pause", "Stop", "Prev", "Next",
            "Media", "Mail", "Calculator", "WWW Home", "WWW Search", "My Computer", "WWW Back", "WWW Forward",
            "WWW Stop", "WWW Refresh", "Favorites", "Sleep" };
        //游戏键：代码 -> 名称
        private static readonly string[] gameNames = { "", "Up", "Down", "Left", "Right", "Button1", "Button2", "Button3",
            "Button4", "Button5", "Button6", "Button7", "Button8" };

        /// <summary>
        /// Indexes up to [8], so report must hold at least 9 bytes. An unknown type returns "" and
        /// leaves key unchanged.
        /// </summary>
        public static string KeyReadByByte(byte[] report, Model.KeyModel key)
        {
            byte type = report[2];
            switch (type)
            {
                case 0x01:
                case 0x03:
                case 0x81:
                    // Only 0x81 clears the long-press flag; 0x01 and 0x03 both set it.
                    return ReadKey(report, key, type != 0x81);
                case 0x02:
                    key.Combin = 2;
                    key.Mouse_key = report[5];
                    // With no button but some movement, the report is a pure move (Combin 5). The
                    // bytes are signed, so 0xFF reads as -1.
                    if (report[5] == 0 && (report[6] != 0 || report[7] != 0 || report[8] != 0))
                    {
                        key.Combin = 5;
                        return SetMove(key, (sbyte)report[6], (sbyte)report[7], (sbyte)report[8]);
                    }
                    // With a button held, movement is stored on key but the returned text names
                    // only the button.
                    if (report[6] != 0 || report[7] != 0 || report[8] != 0)
                    {
                        SetMove(key, (sbyte)report[6], (sbyte)report[7], (sbyte)report[8]);
                    }
                    return MouseName(report[5]);
                case 12:
                case 13:
                case 14:
                    key.Combin = 2;
                    // Types 12, 13 and 14 give Mouse_key 5, 6 and 7, the DPI entries in MouseName,
                    // with DPISet 1, 0 and 2 respectively.
                    key.Mouse_key = type - 7;
                    key.DPISet = type == 12 ? 1 : type == 13 ? 0 : 2;
                    return MouseName(key.Mouse_key);
                case 0x05:
                    key.Combin = 5;
                    // Each axis is a big-endian signed 16-bit value; for example [3]=0xFF and
                    // [4]=0x38 give (short)0xFF38 = -200.
                    return SetMove(key, (short)(report[3] << 8 | report[4]), (short)(report[5] << 8 | report[6]), (short)(report[7] << 8 | report[8]));
                case 0x04:
                    return ReadText(report, key);
                case 0x06:
                    // Type 0x06 carries either a string or a combination. It is read as a string
                    // only when the layout fits text and does not fit a combination.
                    if (IsText(report) && !IsCombination(report))
                    {
                        string text = ReadText(report, key);
                        // ReadText clears Islongpress, so this assignment must come after it.
                        key.Islongpress = true;
                        return text;
                    }
                    key.Combin = 3;
                    key.Iswuchong = true;
                    // [1]-3 counts the modifiers plus keys; key codes start at [4], with room for
                    // 5.
                    return ReadCombination(report, key, 4, 5, report[1] - 3);
                case 0x09:
                    key.Combin = 3;
                    key.IsSuoding = true;
                    // The interval is little-endian; for example [4]=0x2C and [5]=0x01 give 44 +
                    // 256 = 300. Keys start at [6], with room for only 3.
                    key.SuoDingTime = report[4] + report[5] * 256;
                    return ReadCombination(report, key, 6, 3, report[1] - 5);
                case 0x07:
                    key.Combin = 7;
                    key.Video = report[3];
                    return ChangeVideo(report[3]);
                case 0x08:
                    key.Combin = 8;
                    key.Game = report[3];
                    return ChangeGame(report[3]);
            }
            return "";
        }

        public static string ChangeVideo(int code)
        {
            // Codes 1–19 are named; 0 or any larger code becomes text, for example 20 gives "Media
            // 20".
            return code > 0 && code < videoNames.Length ? videoNames[code] : "Media " + code;
        }

        public static string ChangeGame(int code)
        {
            // Codes 1–12 are named; for example 13 gives "Game 13".
            return code > 0 && code < gameNames.Length ? gameNames[code] : "Game " + code;
        }

        //0x01/0x81（以及长按时 GetCommandByte 留下的 0x03）：[3] 功能键，[4] 键码，[5] 鼠标键，[6..8] 移动
        private static string ReadKey(byte[] report, Model.KeyModel key, bool longPress)
        {
            key.Islongpress = longPress;
            List<string> parts = Modifiers(report[3]);
            // Func_code is captured before the key is appended to the shared parts list. For
            // example, modifier byte 0x03 with key 0x04 gives Func_code "Ctrl+Shift" and text
            // "Ctrl+Shift+a".
            key.Func_code = parts.Count > 0 ? string.Join("+", parts) : null;
            byte code = report[4];
            // Both 0 and 0xE8 are read as "no key".
            if (code != 0 && code != 0xE8)
            {
                key.Key_byte = code;
                key.Key_code = KeyCodeConvertUSBCode.KeyString(code);
                parts.Add(key.Key_code);
            }
            //有功能键时按组合键（Combin 3）保存，GetCommandByte 只在那里写功能键
            key.Combin = key.Func_code != null ? 3 : 1;
            // Any mouse button or movement in the same report forces Combin 3.
            if (report[5] != 0)
            {
                key.Combin = 3;
                key.Mouse_key = report[5];
                parts.Add(MouseName(report[5]));
            }
            if (report[6] != 0 || report[7] != 0 || report[8] != 0)
            {
                key.Combin = 3;
                parts.Add(SetMove(key, (sbyte)report[6], (sbyte)report[7], (sbyte)report[8]));
            }
            return string.Join("+", parts);
        }

        //组合键（0x06，codeAt=4，最多 5 个）和锁定（0x09，codeAt=6，最多 3 个）；[1] 里数的是功能键和键的个数
        private static string ReadCombination(byte[] report, Model.KeyModel key, int codeAt, int room, int partCount)
        {
            List<string> parts = Modifiers(report[3]);
            key.Func_code = parts.Count > 0 ? string.Join("+", parts) : null;
            // For example [1]=9 with only Ctrl at [3] gives 6 parts and 5 keys, read from
            // [4]..[8].
            int keys = partCount - parts.Count;
            for (int i = 0; i < keys && i < room; i++)
            {
                parts.Add(KeyCodeConvertUSBCode.KeyString(report[codeAt + i]));
            }
            // A sixth key comes in the next report at [1]. For the lock layout with room 3, a
            // fourth or fifth key is not read.
            if (keys > 5)
            {
                byte[] more = ReadMore();
                parts.Add(KeyCodeConvertUSBCode.KeyString(more[1]));
            }
            return string.Join("+", parts);
        }

        //字符串：[1] = 字节数 + 2，[3..8] 前 6 个字节，后续报告每个 8 个；最后一个字节为 40 时是末尾的回车
        private static string ReadText(byte[] report, Model.KeyModel key)
        {
            // If [1] is below 3, count is 0 or negative, both loops add nothing, and the result is
            // "".
            int count = report[1] - 2;
            List<byte> bytes = new List<byte>();
            for (int i = 3; i < 9 && bytes.Count < count; i++)
            {
                bytes.Add(report[i]);
            }
            // Each follow-up report adds up to 8 bytes from [1..8]. For example, 20 bytes take 6 +
            // 8 + 6 across three reports.
            while (bytes.Count < count)
            {
                byte[] more = ReadMore();
                for (int i = 1; i < 9 && bytes.Count < count; i++)
                {
                    bytes.Add(more[i]);
                }
            }
            key.Combin = 4;
            key.Islongpress = false;
            key.keytest = 0;
            key.stringfunc = null;
            // Trailing byte 40 (0x28, Enter) is removed from the text and kept in keytest and
            // stringfunc instead.
            if (bytes.Count > 0 && bytes[bytes.Count - 1] == 40)
            {
                bytes.RemoveAt(bytes.Count - 1);
                key.keytest = 40;
                key.stringfunc = "Enter";
            }
            StringBuilder text = new StringBuilder();
            foreach (byte b in bytes)
            {
                char c = KeyCodeConvertUSBCode.ReturnChar(b);
                // Bytes with no character mapping are dropped from the text without notice.
                if (c != '\0')
                {
                    text.Append(c);
                }
            }
            key.Keystring = text.ToString();
            return key.Keystring;
        }

        //0x06 的两种写法：字符串时 [3] 起正好 [1]-2 个非零字节
        private static bool IsText(byte[] report)
        {
            // Requires exactly count leading non-zero bytes in [3..8] followed by zeros. For
            // example [1]=5 means [3..5] are non-zero and [6..8] are zero; a count of 6 or more
            // needs all six non-zero.
            int count = report[1] - 2;
            if (count < 1)
            {
                return false;
            }
            for (int i = 0; i < 6; i++)
            {
                if ((report[3 + i] != 0) != (i < count))
                {
                    return false;
                }
            }
            return true;
        }

        //组合键时 [3] 的功能键加上 [4] 起的键码正好是 [1]-3 个
        private static bool IsCombination(byte[] report)
        {
            // For example [1]=5 with Ctrl only gives 1 key, so [5..8] must be zero. Five or more
            // keys skip the loop and return true.
            int keys = report[1] - 3 - Modifiers(report[3]).Count;
            if (keys < 0)
            {
                return false;
            }
            for (int i = keys; i < 5; i++)
            {
                if (report[4 + i] != 0)
                {
                    return false;
                }
            }
            return true;
        }

        //功能键字节：Ctrl 1，Shift 2，Alt 4，Windows 8；GetCommandByte 把日文键 0x88 / 0x8B 加在同一字节里
        private static List<string> Modifiers(byte bits)
        {
            List<string> parts = new List<string>();
            string japanese = null;
            int value = bits;
            // Values from 0x8B upward are always read as 無変換 plus the remainder, so 0x8B itself
            // never decodes as 0x88 with Ctrl+Shift. Only bits 0–3 of the remainder are examined.
            if (value >= 0x8B)
            {
                japanese = "無変換";
                value -= 0x8B;
            }
            else if (value >= 0x88)
            {
                japanese = "カタカナ ひらがな ローマ字";
                value -= 0x88;
            }
            string[] names = { "Ctrl", "Shift", "Alt", "Windows" };
            for (int i = 0; i < 4; i++)
            {
                if ((value & (1 << i)) != 0)
                {
                    parts.Add(names[i]);
                }
            }
            if (japanese != null)
            {
                // The Japanese key is appended after Ctrl, Shift, Alt and Windows.
                parts.Add(japanese);
            }
            return parts;
        }

        private static string MouseName(int mouseKey)
        {
            switch (mouseKey)
            {
                case 1: return KeyStringSetter.mouseLeft;
                case 2: return KeyStringSetter.mouseRight;
                case 4: return KeyStringSetter.mouseMiddle;
                case 5: return KeyStringSetter.DPIPlus;
                case 6: return KeyStringSetter.DPIMinus;
                case 7: return KeyStringSetter.DPISwitch;
            }
            // Codes 3 and anything above 7 have no name and give "".
            return "";
        }

        //鼠标移动的文本与 NewForm.button3_Click 的写法相同
        private static string SetMove(Model.KeyModel key, int x, int y, int wheel)
        {
            key.Mouse_x = x;
            key.Mouse_y = y;
            key.Wheel = wheel;
            // For example, x=-1, y=0, wheel=2 gives "X:-1 Y:0 W:2".
            return "X:" + x + " Y:" + y + " W:" + wheel;
        }

        private static byte[] ReadMore()
        {
            byte[] more = new byte[9];
            // Reads the next report from the handle in PublicValue.p. The new buffer starts as all
            // zeros.
            USBHandleKeyBoard.EvleNoUSB.ReadUSB(Model.PublicValue.p, more, 11, ref Model.PublicValue.lpNumberOfBytesRead);
            return more;
        }
    }
}
