using System;
using System.ComponentModel;
using System.Windows.Forms;
using Xunit;

public class BluetoothTests
{
    // Clicking the connection picture starts backgroundWorker1, whose DoWork sends the pairing
    // command and shows the answer in a message box from the worker thread. The box has no title,
    // so its text is read (FormHarness.MessageText) before the harness closes it.
    // The options button shows only for the Bluetooth pedal.
    [Theory]
    [InlineData("FS2016BT2-2MOS2_V3.6", true, "现已进入配对模式！")]
    [InlineData(null, false, "无法进入配对状态，请检查设备是否连接到电脑，或采用开关配对模式！！！")]
    public void ConnectionPictureEntersPairingMode(string devices, bool bluetooth, string message)
    {
        using (FormHarness h = new FormHarness(devices))
        {
            string shown = null;
            h.Answer = f =>
            {
                shown = FormHarness.MessageText(f);
                return false;
            };
            Assert.True(h.Until(() => h.Field<TextBox>("key6").Text != ""));
            Assert.Equal(bluetooth, h.Field<Button>("button35").Visible);
            Assert.True(h.Field<PictureBox>("pictureBox30").Visible);

            h.Call("pictureBox30_Click", h.Field<PictureBox>("pictureBox30"), EventArgs.Empty);
            Assert.True(h.Until(() => shown != null && !h.Field<BackgroundWorker>("backgroundWorker1").IsBusy));
            Assert.Equal(message, shown);
            Assert.Equal("[]", h.Dialogs);
        }
    }
}
