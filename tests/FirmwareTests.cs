/*
 * Runs a firmware update end to end against a local HTTP server started with Python: firmware.txt
 * lists MOS9T 3.8 with random bytes as its file, UpdateUrl points at the server, and the main
 * window opens on a MOS9T_V3.6. Every message box is answered with Yes when it has one and its
 * text is collected until the success text appears; the file named in SIM_FLASH_IMAGE must then
 * hold the served bytes. The finally block stops the server and undoes every setting and file.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using USBHandleKeyBoard_14.Properties;
using Xunit;

public class FirmwareTests
{
    // The firmware icon on a MOS9T older than the served firmware: Yes puts it into boot mode, the
    // file is downloaded and flashed through the ISP library, and success is reported.
    [Fact]
    public void OlderDeviceIsFlashedWithTheServedFirmware()
    {
        string dir = Path.Combine(Path.GetTempPath(), "fw" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        var bytes = new byte[3000];
        new Random(38).NextBytes(bytes);
        File.WriteAllBytes(Path.Combine(dir, "MOS9T_V3.8.bin"), bytes);
        // One line per firmware: model, version, file name.
        File.WriteAllText(Path.Combine(dir, "firmware.txt"), "MOS9T,3.8,MOS9T_V3.8.bin\n");
        string image = Path.GetTempFileName();
        Environment.SetEnvironmentVariable("SIM_FLASH_IMAGE", image);
        int port = PartsTests.FreePort();
        Process server = Process.Start(new ProcessStartInfo("python3",
            $"-m http.server --bind 127.0.0.1 {port} --directory {dir}") { UseShellExecute = false, RedirectStandardError = true });
        string oldUrl = Settings.Default.UpdateUrl;
        try
        {
            PartsTests.WaitForServer(port);
            Settings.Default.UpdateUrl = $"http://127.0.0.1:{port}/";
            using (FormHarness h = new FormHarness("MOS9T_V3.6"))
            {
                string messages = "";
                h.Answer = f =>
                {
                    // Each box's text is collected with a "|" after it; a window without
                    // msgbox_text adds an empty entry.
                    messages += f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(f) + "|";
                    Button yes = f.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Yes" || b.Text == "是");
                    if (yes != null) f.BeginInvoke(new Action(yes.PerformClick)); // not while the harness walks the open forms
                    // true keeps the harness from closing and recording the window; boxes without
                    // a Yes button are closed as usual.
                    return yes != null;
                };
                Assert.True(h.Until(() => h.Field<Label>("lblVersion").Text != ""));
                h.Call("pbx_setting_Click", null, EventArgs.Empty);
                Assert.True(h.Until(() => messages.Contains("固件升级成功")), messages + h.Dialogs);
                Assert.Equal(bytes, File.ReadAllBytes(image));
            }
        }
        finally
        {
            server.Kill();
            server.WaitForExit();
            Settings.Default.UpdateUrl = oldUrl;
            Environment.SetEnvironmentVariable("SIM_FLASH_IMAGE", null);
            File.Delete(image);
            // Also removes any MOS9T_V3.8.bin left in the application's base directory.
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MOS9T_V3.8.bin"));
            Directory.Delete(dir, true);
        }
    }
}
