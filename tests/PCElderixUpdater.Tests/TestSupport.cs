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
using Xunit;

// Points the program's log and database at a fresh temporary folder for each test class, and
// the helpers the test classes share.
internal static class TestSupport
{
    private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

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

    // Lists 0x1FC9/pid in Connections as connectionType.
    internal static unsafe void ListDevice(int pid, string connectionType)
    {
        sqlite3* db = ElderixDB.getDatabase(false);
        ElderixDB.addConnectionType(db, 0x1FC9, pid, connectionType);
        Module1.sqlite3_close(db);
    }

    // Clears the ELDERIX_DEVICE_* variables, back to the device stand-in's default device.
    internal static void ForgetDevice()
    {
        foreach (string name in new[] { "VID", "PID", "BOARD", "VERSION", "CHECKSUM", "KEEP", "WRITE_MS" })
        {
            Environment.SetEnvironmentVariable("ELDERIX_DEVICE_" + name, null);
        }
    }

    // Runs one statement on its own connection to the database, binding values to ?1, ?2, ...;
    // it must succeed.
    internal static unsafe ElderixDBResults Sql(string sql, params object[] values)
    {
        int rc;
        ElderixDBResults results = ElderixDBResults.ExecuteSQLStatement(sql, &rc, false, values);
        Assert.Equal(0, rc);
        return results;
    }

    // Every row of a query, "a b|c d".
    internal static string Rows(string sql)
    {
        ElderixDBResults r = Sql(sql);
        return string.Join("|", Enumerable.Range(0, r.getRows()).Select(row => string.Join(" ", Enumerable.Range(0, r.getColumns()).Select(c => r.getResult(row, c)))));
    }

    // A private field of target.
    internal static T Field<T>(object target, string name)
    {
        return (T) target.GetType().GetField(name, Private).GetValue(target);
    }

    // Sets a private field of target.
    internal static void SetField(object target, string name, object value)
    {
        target.GetType().GetField(name, Private).SetValue(target, value);
    }

    // Calls a private method of target.
    internal static object Call(object target, string method, params object[] args)
    {
        return target.GetType().GetMethod(method, Private).Invoke(target, args);
    }

    // Calls a private event handler of target as its click or tick would.
    internal static void Handle(object target, string handler)
    {
        Call(target, handler, null, EventArgs.Empty);
    }

    // The text of each item of a combo box.
    internal static string[] Items(ComboBox combo)
    {
        return combo.Items.Cast<object>().Select(i => i.ToString()).ToArray();
    }

    // Selects the item of combo whose text is text.
    internal static void Choose(ComboBox combo, string text)
    {
        combo.SelectedIndex = Array.IndexOf(Items(combo), text);
        Assert.Equal(text, combo.Text);
    }

    // Runs the download worker to its end.
    internal static webDownloadThreadState_t Download()
    {
        Module1.CWWebDownloadGo();
        Assert.True(DownloadState.downloadThread.Join(60000));
        return DownloadState.state;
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
                    object fileDialog = Field<object>(dialog, "owner");
                    // Fields of the base class FileDialog, which Field does not see.
                    Func<string, object> field = name => typeof(FileDialog).GetField(name, Private).GetValue(fileDialog);
                    ((ComboBox) field("fileNameComboBox")).Text = path;
                    ((Button) field("openSaveButton")).PerformClick();
                }
            }
        };
        timer.Start();
        return timer;
    }
}
