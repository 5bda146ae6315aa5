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
        using (System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer())
        {
            // A message box runs its own loop, which still ticks this timer: any window other than
            // the main one is noted and closed, so the test fails instead of waiting on it.
            string dialogs = "";
            closer.Interval = 200;
            closer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f != form)
                    {
                        dialogs += "[" + f.Text + "]";
                        f.BeginInvoke(new Action(f.Close));
                    }
                }
            };
            closer.Start();
            form.Show();
            TextBox key6 = Field<TextBox>(form, "key6");
            Stopwatch sw = Stopwatch.StartNew();
            while (key6.Text == "" && sw.ElapsedMilliseconds < 20000)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.Equal("", dialogs);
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
