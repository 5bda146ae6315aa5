using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using USBHandleKeyBoard_14;
using USBHandleKeyBoard_14.Properties;
using Xunit;

public class FormTests
{
    static T Field<T>(object form, string name)
    {
        return (T)typeof(NewForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
    }

    // The main window finds the simulated three-pedal pedal (SIM_USB_DEVICES unset) on its own
    // timers and shows the three keys the pedal holds in key6, key15 and key13.
    [Fact]
    public void MainWindowShowsTheKeysOfThePedal()
    {
        Environment.SetEnvironmentVariable("SIM_USB_DEVICES", null);
        // Images/ and file/ are opened relative to the working directory, as from bin/.
        Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
        Settings.Default.Language = 1;
        Settings.Default.Path = "";
        using (NewForm form = new NewForm())
        {
            form.Show();
            TextBox key6 = Field<TextBox>(form, "key6");
            Stopwatch sw = Stopwatch.StartNew();
            while (key6.Text == "" && sw.ElapsedMilliseconds < 20000)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.Equal("找到设备", Field<Label>(form, "stateLabel").Text);
            Assert.Equal("左键", key6.Text);
            Assert.Equal("右键", Field<TextBox>(form, "key15").Text);
            Assert.Equal("中键", Field<TextBox>(form, "key13").Text);
            Assert.True(key6.Visible);
            Assert.Contains("Key3: 中键", Field<string>(form, "notifyStr"));
            form.Close();
        }
    }
}
