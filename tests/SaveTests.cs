using System;
using System.Linq;
using System.Windows.Forms;
using USBHandleKeyBoard_14;
using USBHandleKeyBoard_14.ADL;
using USBHandleKeyBoard_14.Model;
using Xunit;

public class SaveTests
{
    // In English, the right box (key13) is switched to the right mouse button with its check box
    // and the left one (key6) to "press trigger"; button10 saves both through backgroundWorker2,
    // the device holds them, and timer2 polls again afterwards, so unplugging is noticed.
    [Fact]
    public void SaveWritesTheKeysAndTheirTriggers()
    {
        using (FormHarness h = new FormHarness(null, 2))
        {
            TextBox key6 = h.Field<TextBox>("key6"), key13 = h.Field<TextBox>("key13");
            Assert.True(h.Until(() => key13.Text == "Middle Mouse Button"));
            h.Call("key_MouseClick", key13, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            h.Field<TabControl>("tabControl1").SelectedIndex = 1;
            CheckBox right = h.Field<CheckBox>("ckbMouseRight");
            right.Checked = true;
            h.Call("ckbAlt_Click", right, EventArgs.Empty);
            h.Call("key_MouseClick", key6, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            h.Call("itemPress_Click", null, EventArgs.Empty);

            h.Field<Button>("button10").PerformClick();
            Assert.True(h.Until(() => h.Field<Timer>("timer2").Enabled));
            Assert.Equal("[Message]", h.Dialogs);
            DeviceADL.ReadKey();
            DeviceADL.ReadPressModel();
            Assert.Equal("Right Mouse Button", ArryKeyModel.keylist[2].Keyvalue);
            Assert.Equal(new[] { 1, 0, 0 }, DeviceADL.keyPressModels.GetRange(0, 3));

            Environment.SetEnvironmentVariable("SIM_USB_DEVICES", ";"); // no device (Mono drops an empty variable)
            Assert.True(h.Until(() => h.Field<Label>("stateLabel").Text == "No Device Found"));
        }
    }

    // "所有按键恢复默认设置" (button2) runs sendTestOrder once through saveBackground and timer2:
    // the changed pedal gets its defaults back (for a 2MOS2 pedal: the mouse buttons), the
    // factory init is sent, and the result shows in testTip.
    [Fact]
    public void RestoreDefaultsTestsThePedalAndWritesItsDefaults()
    {
        using (FormHarness h = new FormHarness(null))
        {
            TextBox key6 = h.Field<TextBox>("key6"), testTip = h.Field<TextBox>("testTip");
            Assert.True(h.Until(() => key6.Text == "左键"));
            DeviceADL.WriteKeyValue(new KeyModel { KeyNumber = 1, Keyvalue = "", Keychangtext = "x", Combin = 1, Key_code = "x", Key_byte = KeyCodeConvertUSBCode.GetByte("x") });

            h.Field<Button>("button2").PerformClick();
            Assert.True(h.Until(() => testTip.Visible && testTip.Text != ""));
            Assert.Equal("设备测试结果正常，成功恢复出厂设置", testTip.Text);
            Assert.Equal("左键", key6.Text);
            Assert.Equal("右键", h.Field<TextBox>("key15").Text);
            Assert.Equal("中键", h.Field<TextBox>("key13").Text);
            Assert.True(h.Field<Timer>("timer2").Enabled);
            Assert.Equal("", h.Dialogs);
        }
    }

    // 恢复默认 on the nine-key page (skinButton25) shows that page's bar while it runs and the
    // device test's result in label36 beside it afterwards.
    [Fact]
    public void RestoreOnTheNineKeyPageShowsItsProgressAndResult()
    {
        using (FormHarness h = new FormHarness("MOS9T_V3.6"))
        {
            ProgressBar bar = h.Field<ProgressBar>("progressBar3");
            Label result = h.Field<Label>("label36");
            Assert.True(h.Until(() => h.Field<TextBox>("MOS8K_T4").Text != ""));
            h.Field<Button>("skinButton25").PerformClick();
            Assert.True(bar.Visible);
            Assert.True(h.Until(() => result.Text != ""));
            Assert.Equal("设备测试结果正常", result.Text);
            Assert.True(result.Visible);
            Assert.False(bar.Visible);
            Assert.Equal("", h.Dialogs);
        }
    }

    // The 2MOS3 page has its own 清空 / 恢复默认 / 保存 row (skinButton8..10): a key given Ctrl+c is
    // saved with progressBar1 showing, and the restore brings back a and shows its result in label6.
    [Fact]
    public void TwoMos3PageSavesAndRestoresItsKeys()
    {
        using (FormHarness h = new FormHarness("2MOS3_V3.6"))
        {
            TextBox key = h.Field<TextBox>("MOS3_TBX_01");
            ProgressBar bar = h.Field<ProgressBar>("progressBar1");
            Assert.True(h.Until(() => key.Text == "a"));
            h.Answer = f =>
            {
                Button ok = f.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "OK" || b.Text == "确定");
                if (ok != null) f.BeginInvoke(new Action(ok.PerformClick));
                return ok != null;
            };
            h.Call("key_Enter", key, EventArgs.Empty);
            h.Field<TabControl>("tabControl1").SelectedIndex = 0;
            h.Field<CtrlComboBox>("ccb").SelectedIndex = 1;   // 复制, Ctrl+c
            h.Field<Button>("skinButton10").PerformClick();
            Assert.True(bar.Visible);
            Assert.True(h.Until(() => !bar.Visible && h.Field<Timer>("timer2").Enabled));
            DeviceADL.ReadKey();
            Assert.Equal("Ctrl+c", ArryKeyModel.keylist[0].Keyvalue);

            h.Field<Button>("skinButton9").PerformClick();
            Assert.True(h.Until(() => h.Field<Label>("label6").Text != ""));
            Assert.Equal("设备测试结果正常", h.Field<Label>("label6").Text);
            Assert.Equal("a", key.Text);
            Assert.Equal("", h.Dialogs);
        }
    }

    // The Bluetooth pedal reports a save that wrote every key as saved and shows the keys read back.
    [Fact]
    public void BluetoothPedalSaveReportsSuccess()
    {
        using (FormHarness h = new FormHarness("FS2016BT2-2MOS2_V3.6"))
        {
            string shown = null;
            h.Answer = f =>
            {
                shown = FormHarness.MessageText(f) ?? shown;
                return false;
            };
            TextBox key6 = h.Field<TextBox>("key6");
            Assert.True(h.Until(() => key6.Text == "左键"));
            h.Field<Button>("button10").PerformClick();
            Assert.True(h.Until(() => shown != null && h.Field<Timer>("timer2").Enabled));
            Assert.Equal("保存成功!", shown);
            Assert.Equal("左键", key6.Text);
        }
    }
}
