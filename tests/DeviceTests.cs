/*
 * Drives the device layer without the main window: Open puts a device with the given version text
 * on the handle kept in PublicValue, and DeviceADL reads and writes through that handle. The
 * handle, report lengths, FStype, keylist and version text are all static, so each test opens its
 * own device first. Key tests run from an editor model through WriteKeyValue and ReadKey into
 * ArryKeyModel.keylist, then save the read model again.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using USBHandleKeyBoard;
using USBHandleKeyBoard_14;
using USBHandleKeyBoard_14.ADL;
using USBHandleKeyBoard_14.Model;
using Xunit;

public class DeviceTests
{
    // Plugs in a fresh device with this version text and opens it the way NewForm.OpenDevice does.
    static void Open(string version)
    {
        // An open with an empty device list comes first, so the next open sees the list change and
        // gets a fresh device instead of one holding keys another test wrote.
        Environment.SetEnvironmentVariable("SIM_USB_DEVICES", "");
        EvleNoUSB.OpenUSBDeviceEx(0x1A86, 0xE027, 1);
        Environment.SetEnvironmentVariable("SIM_USB_DEVICES", version);
        PublicValue.p = EvleNoUSB.OpenUSBDeviceEx(0x1A86, 0xE027, 1);
        // Later writes, such as the press-mode reports, pass dwBytesToWrite as their size.
        PublicValue.dwBytesToRead = EvleNoUSB.GetInputLength(PublicValue.p);
        PublicValue.dwBytesToWrite = EvleNoUSB.GetOutputLength(PublicValue.p);
        // Cleared so the family asserted after ReadVs cannot be left over from an earlier test.
        PublicValue.FStype = 0;
        USBHandleKeyBoard_14.Properties.Settings.Default.Language = 1;
        // Fills the KeyStringSetter texts for language 1 before any key is built, since Edited
        // uses them and the expected texts, such as 右键, are in that language.
        KeyStringSetter.ChangeKeyString(new Form());
        DeviceADL.ReadVs();
    }

    [Theory]
    [InlineData("USW3V-2MOS2_V3.6", 3, 4)]
    [InlineData("FS2016BT2-2MOS2_V3.6", 3, 2)]
    [InlineData("MOS9T_V3.6", 9, 1008)]
    public void ReadVs_reads_the_whole_version_text_and_the_family(string version, int count, int fsType)
    {
        Open(version);
        Assert.Equal(version, DeviceADL.DeviceVs);
        Assert.Equal(count, DeviceADL.count);
        Assert.Equal(fsType, PublicValue.FStype);
    }

    /// <summary>
    /// Builds a key as the editor leaves it, with Keyvalue empty so the text compared later can
    /// only come from the device. Combin picks the kind: 1 single, 2 mouse, 3 modifiers,
    /// combination or lock, 4 text, 5 movement, 7 media, 8 game.
    /// </summary>
    static KeyModel Edited(string kind)
    {
        var key = new KeyModel { KeyNumber = 1, Keyvalue = "" };
        switch (kind)
        {
            case "single": key.Combin = 1; key.Key_code = "A"; key.Key_byte = KeyCodeConvertUSBCode.KeyConvert((byte)Keys.A); key.Keychangtext = "A"; break;
            case "modifiers": key.Combin = 3; key.Func_code = "Ctrl+Shift"; key.Key_code = "F5"; key.Key_byte = KeyCodeConvertUSBCode.GetSpecial("F5"); key.Keychangtext = "Ctrl+Shift+F5"; break;
            case "combination": key.Combin = 3; key.Iswuchong = true; key.Keychangtext = "Ctrl+a+b+c+d+e+PageUp"; break;
            case "lock": key.Combin = 3; key.IsSuoding = true; key.SuoDingTime = 300; key.Keychangtext = "Alt+x+Enter"; break;
            // Four keys follow Alt here, and only Alt+a+b+c reads back.
            case "lock4": key.Combin = 3; key.IsSuoding = true; key.SuoDingTime = 300; key.Keychangtext = "Alt+a+b+c+d"; break;
            case "mouse": key.Combin = 2; key.Mouse_key = 2; key.Keychangtext = KeyStringSetter.mouseRight; break;
            case "dpi": key.Combin = 2; key.Mouse_key = 7; key.Keychangtext = KeyStringSetter.DPISwitch; break;
            case "move": key.Combin = 5; key.Mouse_x = -20; key.Mouse_y = 300; key.Wheel = -1; key.Keychangtext = "X:-20 Y:300 W:-1"; break;
            case "text": key.Combin = 4; key.Keystring = "Hello, World!"; key.keytest = 40; key.stringfunc = "Enter"; key.Keychangtext = "Hello, World![Enter]"; break;
            case "media": key.Combin = 7; key.Video = 1; key.Keychangtext = KeyReadString.ChangeVideo(1); break;
            case "game": key.Combin = 8; key.Game = 6; key.Keychangtext = KeyReadString.ChangeGame(6); break;
        }
        return key;
    }

    /// <summary>
    /// Both calls must report success; the first entry of the refilled keylist is taken as key 1.
    /// </summary>
    static KeyModel WriteAndRead(KeyModel key)
    {
        Assert.True(DeviceADL.WriteKeyValue(key));
        Assert.True(DeviceADL.ReadKey());
        return ArryKeyModel.keylist[0];
    }

    // A key written by the editor reads back with the same text and kind, and the read model saves
    // back to the same key (KeyReadString is the inverse of GetCommandByte).
    [Theory]
    [InlineData("single", "a", 1)]
    [InlineData("modifiers", "Ctrl+Shift+F5", 3)]
    [InlineData("combination", "Ctrl+a+b+c+d+e+PageUp", 3)]
    [InlineData("lock", "Alt+x+Enter", 3)]
    [InlineData("lock4", "Alt+a+b+c", 3)]   // the lock report holds three keys
    [InlineData("mouse", "右键", 2)]
    [InlineData("dpi", "DPI 切换", 2)]
    [InlineData("move", "X:-20 Y:300 W:-1", 5)]
    [InlineData("text", "Hello, World![Enter]", 4)]
    [InlineData("media", "Vol+", 7)]
    [InlineData("game", "Button2", 8)]
    public void Written_key_reads_back_and_saves_again(string kind, string text, int combin)
    {
        Open("2MOS3_V3.6");
        KeyModel written = Edited(kind);
        KeyModel read = WriteAndRead(written);
        // Texts are compared as the device returns them, so a single A written as "A" reads back
        // as "a".
        Assert.Equal(text, read.Keyvalue);
        Assert.Equal(combin, read.Combin);
        Assert.Equal(written.Iswuchong, read.Iswuchong);
        Assert.Equal(written.IsSuoding, read.IsSuoding);
        Assert.Equal(written.SuoDingTime, read.SuoDingTime);

        // The read model is marked changed and saved again: a key read from the device must write
        // back to the same text.
        read.IsPatternChange = true;
        Assert.Equal(text, WriteAndRead(read).Keyvalue);
    }

    // sendTestOrder compares and restores these texts; a new MOS device holds them.
    [Fact]
    public void Factory_keys_of_a_MOS_device_read_as_the_texts_the_device_test_restores()
    {
        Open("MOS9T_V3.6");
        Assert.True(DeviceADL.ReadKey());
        Assert.Equal(new[] { "左键", "右键", "中键", "Windows+e", "Alt+F4", "DPI+", "DPI-", "PageUp", "PageDown" },
            ArryKeyModel.keylist.Select(k => k.Keyvalue));
    }

    [Fact]
    public void Birthday_set_on_the_device_reads_back()
    {
        Open("2MOS3_V3.6");
        // 23, 11 and 5 read back as 5 November 2023.
        Assert.True(DeviceADL.SetBirthday("23", "11", "5"));
        Assert.True(DeviceADL.ReadBirthday());
        Assert.Equal(new DateTime(2023, 11, 5), PublicValue.Birthday);
    }

    // Press modes sent as saveSetting sends them (header, keys 1-7, keys 8-15) read back in order.
    [Fact]
    public void Press_modes_written_for_nine_keys_read_back()
    {
        Open("MOS9T_V3.6");
        int[] modes = { 1, 0, 1, 1, 0, 0, 1, 0, 1 };
        // First report: byte 1 holds 10, bytes 2-8 hold the modes of keys 1-7, giving
        // {0,10,1,0,1,1,0,0,1}. Second report: bytes 1-2 hold keys 8 and 9, giving
        // {0,0,1,0,0,0,0,0,0}.
        byte[] header = { 0, 1, 0x85, 10, 0, 0, 0, 0, 0 };
        byte[] first = new byte[9];
        byte[] second = new byte[9];
        first[1] = 10;
        for (int i = 0; i < 7; i++) first[2 + i] = (byte)modes[i];
        second[1] = (byte)modes[7];
        second[2] = (byte)modes[8];
        foreach (byte[] report in new[] { header, first, second })
        {
            Assert.True(EvleNoUSB.WriteUSB(PublicValue.p, report, PublicValue.dwBytesToWrite, ref PublicValue.lpNumberOfBytesWritten));
        }
        DeviceADL.ReadPressModel();
        // Only the first nine entries are compared, one per key of this device.
        Assert.Equal(modes, DeviceADL.keyPressModels.Take(9));
    }
}
