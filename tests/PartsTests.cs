/*
 * Tests smaller parts outside the main window. ClientServer instances share the temperature unit
 * and the window state. PubMethod parses version numbers, rounds, and checks for updates against a
 * Python HTTP server on a free loopback port set in Settings.Default.UpdateUrl, which is restored
 * in finally. The Bluetooth options form is opened on the device named in SIM_USB_DEVICES, and
 * ConsoleToolTests captures Console.Out to check what PTool and Tool.Look print.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using USBHandleKeyBoard;
using USBHandleKeyBoard_14;
using USBHandleKeyBoard_14.Model;
using USBHandleKeyBoard_14.Properties;
using Xunit;

public class PartsTests
{
    // UnitOperate_Tick asks with "0" through its own instance; the band and the unit radio buttons
    // switch with "1" / "2" through theirs (the service makes an instance per call).
    [Fact]
    public void TemperatureUnitSwitchedByOneInstanceIsSeenByAnother()
    {
        // Sets the unit first so that state left by other tests doesn't matter. A switch with "2"
        // is then reported as "1", and one with "1" as "0"; under "2", 25 reads as 77.00, which is
        // 25 × 9 / 5 + 32 with two decimals.
        new ClientServer().switchTempUnit("2");
        Assert.Equal("1", new ClientServer().switchTempUnit("0"));
        PubMethod.temperData = "25";
        Assert.Equal("77.00", new ClientServer().GetTemperModel().temperature);
        new ClientServer().switchTempUnit("1");
        Assert.Equal("0", new ClientServer().switchTempUnit("0"));
        Assert.Equal("25", new ClientServer().GetTemperModel().temperature);
    }

    // FormOperate_Tick reports the window state every tick and restores the window on "1".
    [Fact]
    public void BandRequestRestoresTheWindowOnce()
    {
        // The form's "0" returns "1" once the band has asked, and its "1" marks the window
        // restored, after which the band's "2" returns "1".
        IClientServer form = new ClientServer();
        Assert.Equal("0", form.openMainWindows("0"));
        Assert.Equal("0", new ClientServer().openMainWindows("2")); // the band asks; window hidden
        Assert.Equal("1", form.openMainWindows("0"));
        Assert.Equal("0", form.openMainWindows("1"));
        Assert.Equal("1", new ClientServer().openMainWindows("2")); // window now shown
        form.openMainWindows("1");
    }

    /// <summary>
    /// Each case is a delegate, so the call runs inside the test and an exception fails that case
    /// only. Texts carrying _V3.6 give 3.6 even with / or NULs after; FootSwitchF1.1 and empty text
    /// give 0. JSRound sends halves away from zero: 2.5 gives 3 and -2.5 gives -3, where
    /// Math.Round's default gives 2 and -2.
    /// </summary>
    public static IEnumerable<object[]> Numbers => new[]
    {
        new object[] { (Func<double>)(() => PubMethod.GetVersionNumber("FS2016BT2_V3.6/2MOS2")), 3.6 },
        new object[] { (Func<double>)(() => PubMethod.GetVersionNumber("MOS9T_V3.6\0\0")), 3.6 },
        new object[] { (Func<double>)(() => PubMethod.GetVersionNumber("FootSwitchF1.1")), 0.0 },
        new object[] { (Func<double>)(() => PubMethod.GetVersionNumber("")), 0.0 },
        new object[] { (Func<double>)(() => PubMethod.JSRound(3.715, 2)), 3.72 },
        new object[] { (Func<double>)(() => PubMethod.JSRound(2.5, 0)), 3.0 },
        new object[] { (Func<double>)(() => PubMethod.JSRound(-2.5, 0)), -3.0 },
    };

    [Theory]
    [MemberData(nameof(Numbers))]
    public void VersionNumberAndRounding(Func<double> compute, double expected)
    {
        Assert.Equal(expected, compute());
    }

    [Fact]
    public void UpdatesFromTheServer()
    {
        string dir = Path.Combine(Path.GetTempPath(), "upd" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        int port = FreePort();
        Process server = Process.Start(new ProcessStartInfo("python3",
            $"-m http.server --bind 127.0.0.1 {port} --directory {dir}") { UseShellExecute = false, RedirectStandardError = true });
        string oldUrl = Settings.Default.UpdateUrl;
        try
        {
            // No trailing slash here, while the other update tests end UpdateUrl with one, so both
            // forms must work.
            Settings.Default.UpdateUrl = $"http://127.0.0.1:{port}";
            USBHandleKeyBoard_14.ADL.DeviceADL.DeviceVs = "MOS9T_V3.6";
            File.WriteAllText(Path.Combine(dir, "version.txt"), "99.0.0.0\n");
            // A comment line and another model's line come before the MOS9T line, which offers 3.8
            // over the device's 3.6.
            File.WriteAllText(Path.Combine(dir, "firmware.txt"), "# model,version,file\nMOS9K,3.9,k.bin\nMOS9T,3.8,MOS9T_V3.8.bin\n");
            File.WriteAllText(Path.Combine(dir, "MOS9T_V3.8.bin"), "image");
            WaitForServer(port);

            Assert.True(PubMethod.HasUpdate());
            Assert.Equal(1, PubMethod.isNeedUpdate());
            Assert.Equal("image", new WebClient().DownloadString(PubMethod.newFirmware));

            // Now the server offers exactly the running assembly version and the device's own 3.6,
            // so both checks find nothing.
            File.WriteAllText(Path.Combine(dir, "version.txt"), typeof(PubMethod).Assembly.GetName().Version + "\n");
            File.WriteAllText(Path.Combine(dir, "firmware.txt"), "MOS9T,3.6,MOS9T_V3.6.bin\n");
            Assert.False(PubMethod.HasUpdate());
            Assert.Equal(0, PubMethod.isNeedUpdate());
        }
        finally
        {
            server.Kill();
            server.WaitForExit();
            Settings.Default.UpdateUrl = oldUrl;
            Directory.Delete(dir, true);
        }
    }

    [Fact]
    public void NoUpdateWhenNoServerAnswers()
    {
        string oldUrl = Settings.Default.UpdateUrl;
        try
        {
            // The port's listener has been stopped, so connections are refused; both checks must
            // report no update within two seconds.
            Settings.Default.UpdateUrl = $"http://127.0.0.1:{FreePort()}/";
            USBHandleKeyBoard_14.ADL.DeviceADL.DeviceVs = "MOS9T_V3.6";
            Stopwatch watch = Stopwatch.StartNew();
            Assert.False(PubMethod.HasUpdate());
            Assert.Equal(0, PubMethod.isNeedUpdate());
            Assert.True(watch.ElapsedMilliseconds < 2000);
        }
        finally
        {
            Settings.Default.UpdateUrl = oldUrl;
        }
    }

    // button35_Click opens bluetoothSet on the open Bluetooth pedal: it reads the options when it
    // opens and writes them on Save. Needs the EvleNoUSB stand-in (SIM_USB_DEVICES).
    [Fact]
    public void BluetoothOptionsAreReadAndWrittenToThePedal()
    {
        Environment.SetEnvironmentVariable("SIM_USB_DEVICES", "FS2016BT2_V3.6");
        int oldLanguage = Settings.Default.Language;
        Settings.Default.Language = 1;
        PublicValue.p = EvleNoUSB.OpenUSBDeviceEx(0x1A86, 0xE027, 1);
        PublicValue.dwBytesToRead = EvleNoUSB.GetInputLength(PublicValue.p);
        PublicValue.dwBytesToWrite = EvleNoUSB.GetOutputLength(PublicValue.p);
        try
        {
            bool pair, blue, endurance;
            using (bluetoothSet form = new bluetoothSet())
            {
                form.Show();
                Assert.NotEqual("", form.versionLbl.Text);
                // Each option is set to the opposite of what the pedal reported, and pairTime
                // swaps between 7 and 9, so the second form can only match if Save wrote them.
                pair = !form.pairEN.Checked;
                blue = !form.blueFlash.Checked;
                endurance = !form.endurance.Checked;
                form.pairTime.Value = form.pairTime.Value == 7 ? 9 : 7;
                form.pairEN.Checked = pair;
                form.blueFlash.Checked = blue;
                form.endurance.Checked = endurance;
                form.saveBtn.PerformClick();
                Assert.Equal("保存成功", form.resultLbl.Text);
                decimal time = form.pairTime.Value;
                form.Close();

                using (bluetoothSet again = new bluetoothSet())
                {
                    again.Show();
                    Assert.Equal(time, again.pairTime.Value);
                    Assert.Equal(pair, again.pairEN.Checked);
                    Assert.Equal(blue, again.blueFlash.Checked);
                    Assert.Equal(endurance, again.endurance.Checked);
                    again.Close();
                }
            }
        }
        finally
        {
            EvleNoUSB.CloseUSBDevice(PublicValue.p);
            // Resets the handle so nothing later uses the closed one.
            PublicValue.p = new IntPtr(-1);
            Settings.Default.Language = oldLanguage;
        }
    }

    internal static int FreePort()
    {
        // Port 0 lets the system pick a free loopback port, which is read back and released for
        // the server to bind.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    internal static void WaitForServer(int port)
    {
        // Up to 100 attempts 50 ms apart, about five seconds, before TimeoutException.
        for (int i = 0; i < 100; i++)
        {
            try
            {
                using (new TcpClient("127.0.0.1", port)) return;
            }
            catch (SocketException)
            {
                Thread.Sleep(50);
            }
        }
        throw new TimeoutException("update server did not start");
    }
}

public class ConsoleToolTests
{
    /// <summary>
    /// Console.Out is restored in finally, even when the action throws.
    /// </summary>
    static string Captured(Action action)
    {
        TextWriter old = Console.Out;
        StringWriter text = new StringWriter();
        Console.SetOut(text);
        try { action(); } finally { Console.SetOut(old); }
        return text.ToString();
    }

    // The coloured overloads print the text as it is, braces included.
    [Fact]
    public void ColouredTracePrintsTheTextAsGiven()
    {
        PTool tool = new PTool(true);
        // Pri writes no newline and PriL adds exactly one; braces are printed as they stand, not
        // read as format items.
        Assert.Equal("a {0} b", Captured(() => tool.Pri("a {0} b", ConsoleColor.Red)));
        Assert.Equal("{x}" + Environment.NewLine, Captured(() => tool.PriL("{x}", ConsoleColor.Red)));
    }

    // Look with a property name reports a change of that property's value.
    [Fact]
    public void LookReportsAChangedProperty()
    {
        using (System.Windows.Forms.Form form = new System.Windows.Forms.Form())
        {
            System.Windows.Forms.Label label = new System.Windows.Forms.Label { Name = "watched", Text = "one" };
            form.Controls.Add(label);
            string output = Captured(() =>
            {
                // The Look calls with true and then false bracket the change to "two", and the
                // message loop is pumped around it so the change can be noticed.
                Tool.Look(label, 10, true, "Text");
                Pump(200);
                label.Text = "two";
                Pump(200);
                Tool.Look(label, 10, false, "Text");
                Pump(100);
            });
            Assert.Contains("watched的Text发生改变", output);
        }
    }

    /// <summary>
    /// Runs the message loop for a fixed time, unlike FormHarness.Until, which stops as soon as its
    /// condition holds.
    /// </summary>
    static void Pump(int milliseconds)
    {
        Stopwatch sw = Stopwatch.StartNew();
        while (sw.ElapsedMilliseconds < milliseconds)
        {
            System.Windows.Forms.Application.DoEvents();
            Thread.Sleep(10);
        }
    }
}
