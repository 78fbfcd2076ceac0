/*
 * Runs the web download worker through TestSupport's Download against an update server process
 * serving a directory, then checks the resulting rows with Rows, whose output separates rows with
 * '|' and columns with spaces. Tests that change served files work on a copy made by CopyOfStandIn
 * in the fresh database's directory, so the shared files stay untouched. Each server process is
 * killed in a finally block.
 */
using System.Diagnostics;
using System.IO;
using Xunit;
using static TestSupport;

// The web download worker against the update-server stand-in, served on 127.0.0.1.
[Collection("Program state")]
public class DownloadTests
{
    /// <summary>
    /// Copies every served file, keeping its path relative to UpdateServerFiles. Only the firmware
    /// subfolder is created beforehand, so served files must lie in the root or in firmware.
    /// </summary>
    private static string CopyOfStandIn(string dir)
    {
        string copy = Path.Combine(dir, "server");
        Directory.CreateDirectory(Path.Combine(copy, "firmware"));
        foreach (string file in Directory.GetFiles(UpdateServerFiles, "*", SearchOption.AllDirectories))
        {
            // The substring starts at the separator after UpdateServerFiles, so appending it to
            // copy rebuilds the same relative path.
            File.Copy(file, copy + file.Substring(UpdateServerFiles.Length));
        }
        return copy;
    }

    [Fact]
    public unsafe void DownloadFillsTheDatabaseAndARerunAddsNoRows()
    {
        UseFreshDatabase();
        DownloadState.appUpdateNotify = appUpdateNotify_t.DEFAULT;
        Process server = StartUpdateServer(UpdateServerFiles);
        try
        {
            Assert.Equal(webDownloadThreadState_t.DONE, Download());
            Assert.False(DownloadState.errorPending);
            // One download is counted for each of the six firmware lines in the manifest.
            Assert.Equal(6, DownloadState.currentFile);
            Assert.Equal("ADDCAM384 120|ASWC2 213|ASWC2-HC 213|AXOG1 105|AXOG1-DATA 105|CAN1 130", Rows("SELECT BoardID, CurrentVersion FROM Firmware ORDER BY BoardID"));
            Assert.Equal("ASWC2 ASWC2 Standard harness (ASWC2)|ASWC2 ASWC2-HC High-current harness (ASWC2-HC)", Rows("SELECT * FROM FirmwareAlternates"));
            Assert.Equal("AXOG1 AXOG1-DATA 1", Rows("SELECT * FROM AdditionalFiles"));
            // The IDs are parsed as hex: 0x1FC9 gives 8137 and 0x131 gives 305.
            Assert.Equal("8137 305 HIDNoChecksum", Rows("SELECT * FROM Connections WHERE ConnectionType = 'HIDNoChecksum'"));
            Assert.Equal("5", Rows("SELECT COUNT(*) FROM Connections"));
            sqlite3* db = ElderixDB.getDatabase(false);
            Assert.Equal(File.ReadAllBytes(Path.Combine(UpdateServerFiles, "firmware", "AXOG1.bin")), ElderixDB.loadFirmware(db, "AXOG1"));
            Module1.sqlite3_close(db);
            Assert.True(DownloadState.refreshLocalizations);
            Assert.Equal("Ready. Firmware and vehicle data are up to date.", I18n.getString("MAINMENU_STATUS_DONE"));
            // The served manifest's app line is not newer than the program, so nothing is asked.
            Assert.Equal(appUpdateNotify_t.DEFAULT, DownloadState.appUpdateNotify);

            // A second run must add no rows to any of these five tables.
            string counts = "SELECT (SELECT COUNT(*) FROM Firmware), (SELECT COUNT(*) FROM FirmwareAlternates), (SELECT COUNT(*) FROM AdditionalFiles), (SELECT COUNT(*) FROM Connections), (SELECT COUNT(*) FROM Lang)";
            string before = Rows(counts);
            Assert.Equal(webDownloadThreadState_t.DONE, Download());
            Assert.Equal(before, Rows(counts));
        }
        finally
        {
            server.Kill();
        }
    }

    [Fact]
    public void FirmwareWithTheWrongMD5IsRejected()
    {
        string server = CopyOfStandIn(UseFreshDatabase());
        // Three bytes cannot match the manifest's MD5. The AXOG1 row is rolled back, the other
        // boards are kept, and the run ends FAILED with errorPending set.
        File.WriteAllBytes(Path.Combine(server, "firmware", "AXOG1.bin"), new byte[] { 1, 2, 3 });
        Process process = StartUpdateServer(server);
        try
        {
            Assert.Equal(webDownloadThreadState_t.FAILED, Download());
            Assert.True(DownloadState.errorPending);
            Assert.Equal("ADDCAM384|ASWC2|ASWC2-HC|AXOG1-DATA|CAN1", Rows("SELECT BoardID FROM Firmware ORDER BY BoardID"));
        }
        finally
        {
            process.Kill();
        }
    }

    [Fact]
    public void UnreachableServerEndsInFailedWithErrorPending()
    {
        UseFreshDatabase();
        Process server = StartUpdateServer(UpdateServerFiles);
        // Waiting for the exit ensures nothing answers, so the first download throws and the catch
        // sets FAILED.
        server.Kill();
        server.WaitForExit();
        Assert.Equal(webDownloadThreadState_t.FAILED, Download());
        Assert.True(DownloadState.errorPending);
    }

    [Fact]
    public void ANewerProgramVersionIsAskedAboutOnce()
    {
        string server = CopyOfStandIn(UseFreshDatabase());
        // Raising the manifest's app line to 1.2.0 makes it newer than the program.
        File.WriteAllText(Path.Combine(server, "manifest.txt"), File.ReadAllText(Path.Combine(server, "manifest.txt")).Replace("app 1.0.0", "app 1.2.0"));
        DownloadState.appUpdateNotify = appUpdateNotify_t.DEFAULT;
        Process process = StartUpdateServer(server);
        try
        {
            Assert.Equal(webDownloadThreadState_t.DONE, Download());
            Assert.Equal(appUpdateNotify_t.ELDERIX_UPDATER_APP_UPDATE_CHECK, DownloadState.appUpdateNotify);
            // As the main menu does when it asks.
            DownloadState.appUpdateNotify = appUpdateNotify_t.ELDERIX_UPDATER_APP_UPDATE_CHECK_DONE;
            Assert.Equal(webDownloadThreadState_t.DONE, Download());
            // The worker moves appUpdateNotify only from DEFAULT, so an answered check is not
            // asked again.
            Assert.Equal(appUpdateNotify_t.ELDERIX_UPDATER_APP_UPDATE_CHECK_DONE, DownloadState.appUpdateNotify);
        }
        finally
        {
            process.Kill();
        }
    }
}
