/*
 * Drives the main window in English (language 2) through FormHarness along two paths: a shortcut
 * picked in ccb fills the selected pedal key's model, which survives a device write and read-back,
 * and each device selector entry loads its own device and page.
 */
using System;
using System.Windows.Forms;
using USBHandleKeyBoard_14;
using USBHandleKeyBoard_14.ADL;
using USBHandleKeyBoard_14.Model;
using Xunit;

public class SelectTests
{
    // Picking "Copy" in the shortcut list (shortcuts-en.csv) gives the selected pedal key Ctrl+c as
    // if typed, and the device keeps it once written.
    [Fact]
    public void ShortcutPickGivesTheSelectedKeyItsKeys()
    {
        using (FormHarness h = new FormHarness(null, 2))
        {
            TextBox key6 = h.Field<TextBox>("key6");
            h.Until(() => key6.Text != "");
            CtrlComboBox ccb = h.Field<CtrlComboBox>("ccb");
            // key_Enter makes key6 the selected key, so the shortcut pick below is applied to it
            // and not to another box.
            h.Call("key_Enter", key6, EventArgs.Empty);
            h.Field<TabControl>("tabControl1").SelectedIndex = 0;
            ccb.SelectedIndex = 1;   // the heading comes first, then "Copy"
            KeyModel model = (KeyModel)key6.Tag;
            Assert.Equal("Ctrl+c", key6.Text);
            Assert.Equal("Ctrl", model.Func_code);
            Assert.Equal("c", model.Key_code);
            Assert.Equal(0x06, model.Key_byte);
            Assert.Equal(3, model.Combin);
            Assert.True(h.Field<CheckBox>("checkBox2").Checked);
            // The write goes to the simulated device; ReadKey then refills ArryKeyModel.keylist
            // from it, so index 0 shows what the device holds.
            Assert.True(DeviceADL.WriteKeyValue(model));
            DeviceADL.ReadKey();
            Assert.Equal("Ctrl+c", ArryKeyModel.keylist[0].Keyvalue);
            ccb.SelectedIndex = 0;   // the heading changes nothing
            Assert.Equal("Ctrl+c", key6.Text);
            Assert.Equal("", h.Dialogs);
        }
    }

    // With a MOS9T and a three-pedal pedal, each selector entry loads its own device.
    [Fact]
    public void DeviceSelectorSwitchesTheDevice()
    {
        using (FormHarness h = new FormHarness("MOS9T_V3.6;USW3V-2MOS2_V3.6", 2))
        {
            Label version = h.Field<Label>("lblVersion");
            ComboBox comboBox3 = h.Field<ComboBox>("comboBox3");
            // Both conditions are needed: the label fills once the first listed device loads, and
            // the selector lists both devices.
            Assert.True(h.Until(() => version.Text != "" && comboBox3.Items.Count == 2));
            Assert.Equal("MOS9T_V3.6", version.Text);
            // The selection loads the device at once: the label and tabControl2 change with no
            // wait.
            comboBox3.SelectedIndex = 1;
            Assert.Equal("USW3V-2MOS2_V3.6", version.Text);
            Assert.Equal(0, h.Field<TabControl>("tabControl2").SelectedIndex);
            Assert.Equal("Left Mouse Button", h.Field<TextBox>("key6").Text);
            // comboBox5 is a second selector; index 0 brings back the MOS9T and its nine-key page,
            // tab 3.
            h.Field<ComboBox>("comboBox5").SelectedIndex = 0;
            Assert.Equal("MOS9T_V3.6", version.Text);
            Assert.Equal(3, h.Field<TabControl>("tabControl2").SelectedIndex);
            Assert.Equal("Windows+e", h.Field<TextBox>("MOS8K_T4").Text);
            Assert.Equal("", h.Dialogs);
        }
    }
}
