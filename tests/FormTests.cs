using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

public class FormTests
{
    // The main window finds the simulated three-pedal pedal (SIM_USB_DEVICES unset) on its own
    // timers and shows the three keys the pedal holds in key6, key15 and key13.
    [Fact]
    public void MainWindowShowsTheKeysOfThePedal()
    {
        using (FormHarness h = new FormHarness(null))
        {
            TextBox key6 = h.Field<TextBox>("key6");
            h.Until(() => key6.Text != "");
            Assert.Equal("", h.Dialogs);
            Assert.Equal("找到设备", h.Field<Label>("stateLabel").Text);
            Assert.Equal("左键", key6.Text);
            Assert.Equal("右键", h.Field<TextBox>("key15").Text);
            Assert.Equal("中键", h.Field<TextBox>("key13").Text);
            Assert.True(key6.Visible);
            Assert.Contains("Key3: 中键", h.Field<string>("notifyStr"));
        }
    }

    // On a MOS9T whose keyboard key (MOS8K_T4, Windows+e) was shown last, a change of language
    // reloads the device; selecting that key again shows the keyboard editor, in English and
    // back in Chinese.
    [Fact]
    public void KeyboardTabShowsItsEditorAfterALanguageChange()
    {
        using (FormHarness h = new FormHarness("MOS9T_V3.6"))
        {
            TextBox key = h.Field<TextBox>("MOS8K_T4");
            Assert.True(h.Until(() => key.Text != ""));
            Point special = h.Field<ComboBox>("comboBox2").Location;   // beside its label, scaled to the screen
            h.Call("key_Enter", key, EventArgs.Empty);
            foreach (int language in new[] { 1, 2, 0 })
            {
                h.Field<ComboBox>("comboBox1").SelectedIndex = language;
                h.Call("key_Enter", key, EventArgs.Empty);
                Assert.Equal(0, h.Field<TabControl>("tabControl1").SelectedIndex);
                Assert.True(h.Field<Panel>("keyboardPanel").Visible, "language " + language);
            }
            Assert.False(h.Field<CheckBox>("checkBox24").Visible);
            Assert.Equal(special, h.Field<ComboBox>("comboBox2").Location);
            Assert.Equal("", h.Dialogs);
        }
    }
}
