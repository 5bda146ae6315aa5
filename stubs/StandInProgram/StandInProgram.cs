// Stand-in for the programs the window starts: the on-screen keyboards osk.exe, osk2.exe, osk3.exe
// (osk_Click) and the updater EvleNoWebUpdate.exe (CheckUpdate, pimgUpdate_Click). The build copies
// it beside the program under those four names. It opens a window naming itself and, when the
// environment variable SIM_STARTED_LOG names a file, appends one line to it: its name and arguments.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

static class StandInProgram
{
    [STAThread]
    static void Main(string[] args)
    {
        string name = Path.GetFileName(Assembly.GetEntryAssembly().Location);
        string log = Environment.GetEnvironmentVariable("SIM_STARTED_LOG");
        if (!string.IsNullOrEmpty(log))
            File.AppendAllText(log, string.Join(" ", new[] { name }.Concat(args)) + Environment.NewLine);
        var form = new Form { Text = name, Width = 320, Height = 120 };
        form.Controls.Add(new Label { Text = name + " (stand-in)", Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter });
        Application.Run(form);
    }
}
