using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using PCElderixUpdater;

// Points the program's log and database at a fresh temporary folder for each test class.
internal static class TestSupport
{
    internal static string NewTempDir()
    {
        string dir = Path.Combine(Path.GetTempPath(), "elderix-tests-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    internal static unsafe string UseFreshDatabase()
    {
        string dir = NewTempDir();
        Logging.Open(Path.Combine(dir, "test.log"), 5);
        Module1.elderixDBPath = (sbyte*) Marshal.StringToHGlobalAnsi(Path.Combine(dir, "elderix.sqlite3"));
        return dir;
    }

    // stubs/update-server, from the test output folder.
    internal static readonly string UpdateServerFiles = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/update-server"));

    // Serves dir with python3's http.server on a free 127.0.0.1 port and points the program at it.
    // The caller kills the process.
    internal static Process StartUpdateServer(string dir)
    {
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint) probe.LocalEndpoint).Port;
        probe.Stop();
        ProcessStartInfo info = new ProcessStartInfo("python3", "-m http.server " + port + " --bind 127.0.0.1 --directory \"" + dir + "\"") { UseShellExecute = false, RedirectStandardError = true };
        Process server = Process.Start(info);
        server.BeginErrorReadLine();
        for (int i = 0; i < 100; ++i)
        {
            try { new TcpClient("127.0.0.1", port).Close(); break; }
            catch (SocketException) { System.Threading.Thread.Sleep(100); }
        }
        Module1.updateServerURL = "http://127.0.0.1:" + port + "/";
        return server;
    }

    // Answers the modal dialogs opened while it runs: a file dialog gets path and its Open/Save
    // button; a popup is closed and its title noted in popups.
    internal static Timer AnswerDialogs(List<string> popups, string path)
    {
        Timer timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            foreach (Form dialog in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (dialog is ElderixPopupDialog)
                {
                    popups.Add(dialog.Text);
                    dialog.Close();
                }
                else if (dialog.GetType().Name == "DialogForm" && dialog.Visible)
                {
                    object fileDialog = dialog.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                    Func<string, object> field = name => typeof(FileDialog).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(fileDialog);
                    ((ComboBox) field("fileNameComboBox")).Text = path;
                    ((Button) field("openSaveButton")).PerformClick();
                }
            }
        };
        timer.Start();
        return timer;
    }
}
