using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using USBHandleKeyBoard_14;
using USBHandleKeyBoard_14.Properties;

/// <summary>
/// Runs the main window headless as the program does: shown, driven by its own timers while the
/// test pumps the message loop. Any other window (a message box, a dialog) is noted with its
/// title and closed, so a test fails instead of waiting on it.
/// </summary>
public sealed class FormHarness : IDisposable
{
    public readonly NewForm Form;
    public string Dialogs = "";
    /// <summary>Answers a dialog instead of closing it: return true when handled.</summary>
    public Func<Form, bool> Answer = f => false;
    readonly System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer();

    /// <summary>Opens the window on the simulated devices (null: the default pedal).</summary>
    public FormHarness(string devices, int language = 1)
    {
        // The stand-in plugs in factory-fresh devices when the list changes at a scan: unplug
        // everything first, so that no test sees what another one wrote.
        Environment.SetEnvironmentVariable("SIM_USB_DEVICES", ";");
        USBHandleKeyBoard.EvleNoUSB.OpenUSBDeviceEx(0x1A86, 0xE027, 1);
        Environment.SetEnvironmentVariable("SIM_USB_DEVICES", devices);
        // Images/ and file/ are opened relative to the working directory, as from bin/.
        Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
        Settings.Default.Language = language;
        Settings.Default.Path = "";
        Settings.Default.IsClose = 0;
        Settings.Default.unit = 0;
        Form = new NewForm();
        closer.Interval = 200;
        closer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms)
            {
                if (f != Form && f.Visible && !Answer(f))
                {
                    Dialogs += "[" + f.Text + "]";
                    f.BeginInvoke(new Action(f.Close));
                }
            }
        };
        closer.Start();
        Form.Show();
    }

    public T Field<T>(string name)
    {
        return (T)typeof(NewForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Form);
    }

    public object Call(string method, params object[] args)
    {
        return typeof(NewForm).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(Form, args);
    }

    /// <summary>The text of a message box (Mono's message box form keeps it in msgbox_text); null for another window.</summary>
    public static string MessageText(Form f)
    {
        FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
        return text == null ? null : (string)text.GetValue(f);
    }

    /// <summary>Pumps the message loop until the condition holds or the time is up.</summary>
    public bool Until(Func<bool> condition, int milliseconds = 20000)
    {
        Stopwatch sw = Stopwatch.StartNew();
        while (!condition() && sw.ElapsedMilliseconds < milliseconds)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
        return condition();
    }

    public void Dispose()
    {
        closer.Dispose();
        Form.Close();
        Form.Dispose();
    }
}
