/*
 * Opens the main window on a simulated nine-key device, answers the settings dialog by raising
 * clicks on its controls, then checks the temperature label and the saved settings before
 * resetting them. Raise drives a dialog control by invoking a protected Control method through
 * reflection.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using USBHandleKeyBoard_14;
using USBHandleKeyBoard_14.Properties;
using Xunit;

public class SettingsTests
{
    // The settings dialog that pictureBox44 opens hands °F and minimise-to-tray to the main window:
    // UnitOperate's ticks keep °F, the temperature line shows ℉, and both are saved.
    [Fact]
    public void SettingsDialogChoiceHoldsAndIsSaved()
    {
        using (FormHarness h = new FormHarness("MOS9T_V3.6"))
        {
            Label label44 = h.Field<Label>("label44");
            // Waits for a Celsius reading first, so the later ℉ check shows a change.
            h.Until(() => label44.Visible && label44.Text.Contains("℃"));
            h.Answer = f =>
            {
                if (!(f is settingForm))
                {
                    return false;
                }
                Raise(f, "huashiduRdiobtn", "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Raise(f, "minRdiobtn", "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                // Closed after the harness has gone through the open windows.
                f.BeginInvoke(new Action(() => Raise(f, "pictureBox1", "OnClick", EventArgs.Empty)));
                return true;
            };
            h.Call("pictureBox44_Click", null, EventArgs.Empty);
            // The condition never holds, so this only waits 3000 ms for the dialog to close and
            // the ticks to run.
            h.Until(() => false, 3000);
            Assert.True(h.Until(() => label44.Text.Contains("℉")), label44.Text);
            Assert.Equal("", h.Dialogs);
            Settings.Default.Reload();
            Assert.Equal(1, Settings.Default.unit);
            Assert.Equal(2, Settings.Default.IsClose);
            // Resets the saved choices so later tests start from unit 0 and close behaviour 0.
            Settings.Default.unit = 0;
            Settings.Default.IsClose = 0;
            Settings.Default.Save();
            new ClientServer().switchTempUnit("1");
        }
    }

    static void Raise(Form form, string control, string method, EventArgs e)
    {
        Control c = form.Controls.Find(control, true)[0];
        // NonPublic is needed because the On* methods are protected.
        typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { e });
    }
}
