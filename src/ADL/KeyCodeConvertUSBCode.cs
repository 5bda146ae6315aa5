/*
 * Converts between Windows virtual-key codes, USB HID key codes, key names and string-macro bytes,
 * using four lookup tables that the static constructor fills once. Name fills the code-to-name
 * table and the case-insensitive name-to-code table, including aliases. VirtualKey fills the
 * virtual-key table. The constructor's last loop builds the byte-to-character table by running
 * each printable ASCII character through ReturnByte, which makes ReturnChar its inverse. After the
 * constructor runs, every method only reads these tables.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace USBHandleKeyBoard_14.ADL
{
    /// <summary>
    /// Windows 虚拟键码、USB HID 键码（Keyboard/Keypad 用法页）与键名之间的转换。
    /// 键名按程序写入键值的写法：字母小写，其余如 "PageUp"、"Enter"、"F4"；未知键码写作 "0x??"。
    /// 字符串宏每个字符占一个字节：HID 键码，需要 Shift 的字符（大写字母、符号）再加 0x80。
    /// </summary>
    public class KeyCodeConvertUSBCode
    {
        //HID 键码 -> 键名（KeyString 的结果）
        private static readonly Dictionary<byte, string> names = new Dictionary<byte, string>();
        //键名（不分大小写，含别名）-> HID 键码
        private static readonly Dictionary<string, byte> codes = new Dictionary<string, byte>(StringComparer.OrdinalIgnoreCase);
        //虚拟键码 -> HID 键码
        private static readonly Dictionary<byte, byte> virtualKeys = new Dictionary<byte, byte>();
        //字符串宏的字节 -> 字符
        private static readonly Dictionary<byte, char> chars = new Dictionary<byte, char>();

        //美式键盘：不按 Shift 与按 Shift 时的字符，对应 HID 0x1E 起的键
        private const string plainChars = "1234567890\0\0\0\0 -=[]\\\0;'`,./";
        /// <summary>
        /// Index i here and in plainChars is the same physical key, HID 0x1E + i. A '\0' marks a
        /// key that has no character in that shift state. For example '!' sits at index 0, like
        /// '1', so it encodes as 0x80 | 0x1E = 0x9E.
        /// </summary>
        private const string shiftChars = "!@#$%^&*()\0\0\0\0\0_+{}|\0:\"~<>?";

        /// <summary>
        /// The order of steps matters. The chars table is built last by calling ReturnByte, which
        /// depends only on the constant strings, not on the other tables.
        /// </summary>
        static KeyCodeConvertUSBCode()
        {
            // Letters are contiguous in both code sets: 'a' is HID 0x04 and virtual key 0x41, and
            // 'z' is HID 0x1D and virtual key 0x5A.
            for (int i = 0; i < 26; i++)
            {
                Name((byte)(0x04 + i), ((char)('a' + i)).ToString());
                VirtualKey(0x41 + i, 0x04 + i);
            }
            // Digit 0 is handled separately below. HID places 0 after 9 (0x27), but virtual keys
            // place '0' before '1' (0x30), and the keypad follows the same split (HID 0x62,
            // virtual key 0x60).
            for (int i = 0; i < 9; i++)
            {
                Name((byte)(0x1E + i), (i + 1).ToString());
                VirtualKey(0x31 + i, 0x1E + i);
                Name((byte)(0x59 + i), "NumPad" + (i + 1));
                VirtualKey(0x61 + i, 0x59 + i);
            }
            Name(0x27, "0"); VirtualKey(0x30, 0x27);
            Name(0x62, "NumPad0"); VirtualKey(0x60, 0x62);
            // F1–F12 map to HID 0x3A–0x45 and virtual keys 0x70–0x7B. F13–F24 map to HID 0x68–0x73
            // and virtual keys 0x7C–0x87.
            for (int i = 0; i < 12; i++)
            {
                Name((byte)(0x3A + i), "F" + (i + 1));
                VirtualKey(0x70 + i, 0x3A + i);
                Name((byte)(0x68 + i), "F" + (i + 13));
                VirtualKey(0x7C + i, 0x68 + i);
            }
            // Only the first name is what KeyString returns. Aliases such as "Return" are accepted
            // by GetByte but never produced as output.
            Name(0x28, "Enter", "Return"); Name(0x29, "Esc", "Escape"); Name(0x2A, "Backspace", "Back");
            Name(0x2B, "Tab"); Name(0x2C, "Space");
            Name(0x2D, "-"); Name(0x2E, "="); Name(0x2F, "["); Name(0x30, "]"); Name(0x31, "\\");
            Name(0x33, ";"); Name(0x34, "'"); Name(0x35, "`"); Name(0x36, ","); Name(0x37, "."); Name(0x38, "/");
            Name(0x39, "CapsLock", "Capital"); Name(0x46, "PrintScreen", "Snapshot"); Name(0x47, "ScrollLock", "Scroll");
            Name(0x48, "Pause"); Name(0x49, "Insert"); Name(0x4A, "Home"); Name(0x4B, "PageUp", "Prior");
            Name(0x4C, "Delete"); Name(0x4D, "End"); Name(0x4E, "PageDown", "Next");
            Name(0x4F, "Right"); Name(0x50, "Left"); Name(0x51, "Down"); Name(0x52, "Up");
            Name(0x53, "NumLock"); Name(0x54, "(/)"); Name(0x55, "(*)"); Name(0x56, "(-)"); Name(0x57, "✚");
            // Because "." is already registered for 0x37, codes["."] stays 0x37. Only
            // KeyString(0x63) yields "." for the keypad key.
            Name(0x63, "."); Name(0x65, "Application", "Apps");
            Name(0x88, "カタカナ ひらがな ローマ字"); Name(0x8A, "変換"); Name(0x8B, "無変換");
            Name(0xE0, "Ctrl", "ControlKey"); Name(0xE1, "Shift"); Name(0xE2, "Alt"); Name(0xE3, "Windows");
            Name(0xE4, "RightCtrl"); Name(0xE5, "RightShift"); Name(0xE6, "RightAlt"); Name(0xE7, "RightWindows");

            // vk and hid are parallel arrays paired by index, so an entry added to one must go at
            // the same position in the other. Generic and left-side modifier virtual keys map to
            // the same HID code; for example, both 0x11 and 0xA2 map to 0xE0.
            int[] vk = { 0x0D, 0x1B, 0x08, 0x09, 0x20, 0xBD, 0xBB, 0xDB, 0xDD, 0xDC, 0xBA, 0xDE, 0xC0, 0xBC, 0xBE, 0xBF,
                0x14, 0x2C, 0x91, 0x13, 0x2D, 0x24, 0x21, 0x2E, 0x23, 0x22, 0x27, 0x25, 0x28, 0x26,
                0x90, 0x6F, 0x6A, 0x6D, 0x6B, 0x6E, 0x5D, 0x15, 0x1C, 0x1D, 0xE2,
                0x11, 0x10, 0x12, 0x5B, 0xA2, 0xA0, 0xA4, 0xA3, 0xA1, 0xA5, 0x5C };
            int[] hid = { 0x28, 0x29, 0x2A, 0x2B, 0x2C, 0x2D, 0x2E, 0x2F, 0x30, 0x31, 0x33, 0x34, 0x35, 0x36, 0x37, 0x38,
                0x39, 0x46, 0x47, 0x48, 0x49, 0x4A, 0x4B, 0x4C, 0x4D, 0x4E, 0x4F, 0x50, 0x51, 0x52,
                0x53, 0x54, 0x55, 0x56, 0x57, 0x63, 0x65, 0x88, 0x8A, 0x8B, 0x64,
                0xE0, 0xE1, 0xE2, 0xE3, 0xE0, 0xE1, 0xE2, 0xE4, 0xE5, 0xE6, 0xE7 };
            for (int i = 0; i < vk.Length; i++)
            {
                VirtualKey(vk[i], hid[i]);
            }

            // Space through '~' only, so tab never enters the table. Byte 0 is skipped, so
            // ReturnChar(0) falls through to '\0'. If two characters gave the same byte, the first
            // one would be kept.
            for (char c = ' '; c <= '~'; c++)
            {
                byte b = ReturnByte(c);
                if (b != 0 && !chars.ContainsKey(b))
                {
                    chars.Add(b, c);
                }
            }
        }

        /// <summary>
        /// names takes the latest call for a code. codes keeps the first code registered for a
        /// primary name, but aliases overwrite any earlier entry.
        /// </summary>
        private static void Name(byte code, string name, params string[] aliases)
        {
            names[code] = name;
            if (!codes.ContainsKey(name))
            {
                codes.Add(name, code);
            }
            foreach (string alias in aliases)
            {
                codes[alias] = code;
            }
        }

        /// <summary>
        /// Arguments are truncated to byte, and a repeated virtual key overwrites the earlier
        /// mapping.
        /// </summary>
        private static void VirtualKey(int virtualKey, int code)
        {
            virtualKeys[(byte)virtualKey] = (byte)code;
        }

        /// <summary>Windows 虚拟键码 -> USB HID 键码，未知为 0</summary>
        public static byte KeyConvert(byte virtualKey)
        {
            byte code;
            // Virtual keys with no mapping return 0, and callers treat 0 as "no key".
            return virtualKeys.TryGetValue(virtualKey, out code) ? code : (byte)0;
        }

        /// <summary>USB HID 键码 -> 键名，0 为空</summary>
        public static string KeyString(byte code)
        {
            string name;
            if (names.TryGetValue(code, out name))
            {
                return name;
            }
            // For example, 0x32 has no name and becomes "0x32", which GetByte's hex branch parses
            // back to 0x32.
            return code == 0 ? "" : "0x" + code.ToString("X2");
        }

        /// <summary>特殊键（comboBox2 的项、日文键）的键码，未知为 0</summary>
        public static byte GetSpecial(string name)
        {
            // Uses the same lookup as GetByte, so both names and aliases work here.
            return GetByte(name);
        }

        /// <summary>组合键里一个键名的键码，未知为 0</summary>
        public static byte GetByte(string name)
        {
            byte code;
            if (name == null)
            {
                return 0;
            }
            // The name is trimmed and matched case-insensitively, so " return " gives 0x28.
            if (codes.TryGetValue(name.Trim(), out code))
            {
                return code;
            }
            // This branch reads back the "0x??" text that KeyString writes for unnamed codes. A
            // value above 0xFF fails byte parsing and returns 0.
            if (name.StartsWith("0x", StringComparison.OrdinalIgnoreCase)
                && byte.TryParse(name.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out code))
            {
                return code;
            }
            return 0;
        }

        /// <summary>字符串宏一个字符的字节：HID 键码，需要 Shift 时加 0x80；无法输入的字符为 0</summary>
        public static byte ReturnByte(char c)
        {
            if (c >= 'a' && c <= 'z')
            {
                return (byte)(0x04 + c - 'a');
            }
            if (c >= 'A' && c <= 'Z')
            {
                // Uppercase is the HID letter plus 0x80 for Shift; for example 'C' gives 0x84 + 2
                // = 0x86.
                return (byte)(0x84 + c - 'A');
            }
            // This check must run before the IndexOf calls, or '\0' would match the placeholder
            // slots in plainChars.
            if (c == '\0')
            {
                return 0;
            }
            int i = plainChars.IndexOf(c);
            if (i >= 0)
            {
                return (byte)(0x1E + i);
            }
            i = shiftChars.IndexOf(c);
            if (i >= 0)
            {
                // For example '+' is at index 16, so it gives 0x80 | 0x2E = 0xAE, which is the '='
                // key with the Shift bit set.
                return (byte)(0x80 | (0x1E + i));
            }
            // Tab is typed without Shift, as 0x2B. Any other character, such as newline or
            // non-ASCII text, gives 0.
            return c == '\t' ? (byte)0x2B : (byte)0;
        }

        /// <summary>ReturnByte 的逆：字符串宏的一个字节 -> 字符，未知为 '\0'</summary>
        internal static char ReturnChar(byte b)
        {
            // Returns '\0' for bytes ReturnByte never produces, including 0 and tab's 0x2B.
            char c;
            return chars.TryGetValue(b, out c) ? c : '\0';
        }
    }
}
