using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Xunit;

// The web download worker against the update-server stand-in, served on 127.0.0.1.
[Collection("Program state")]
public class DownloadTests
{
    private static webDownloadThreadState_t Download()
    {
        Module1.CWWebDownloadGo();
        Assert.True(DownloadState.downloadThread.Join(60000));
        return DownloadState.state;
    }

    // Every row of a query, "a b|c d".
    private static string Rows(string sql)
    {
        ElderixDBResults results;
        unsafe { results = ElderixDBResults.ExecuteSQLStatement(sql, null, false); }
        List<string> rows = new List<string>();
        for (int r = 0; r < results.getRows(); ++r)
        {
            List<string> fields = new List<string>();
            for (int c = 0; c < results.getColumns(); ++c)
                fields.Add(results.getResult(r, c).ToString());
            rows.Add(string.Join(" ", fields));
        }
        return string.Join("|", rows);
    }

    private static string CopyOfStandIn(string dir)
    {
        string copy = Path.Combine(dir, "server");
        Directory.CreateDirectory(Path.Combine(copy, "firmware"));
        foreach (string file in Directory.GetFiles(TestSupport.UpdateServerFiles, "*", SearchOption.AllDirectories))
            File.Copy(file, copy + file.Substring(TestSupport.UpdateServerFiles.Length));
        return copy;
    }

    [Fact]
    public unsafe void DownloadFillsTheDatabaseAndARerunAddsNoRows()
    {
        TestSupport.UseFreshDatabase();
        DownloadState.appUpdateNotify = appUpdateNotify_t.DEFAULT;
        Process server = TestSupport.StartUpdateServer(TestSupport.UpdateServerFiles);
        try
        {
            Assert.Equal(webDownloadThreadState_t.DONE, Download());
            Assert.False(DownloadState.errorPending);
            Assert.Equal(6, DownloadState.currentFile);
            Assert.Equal("ADDCAM384 120|ASWC2 213|ASWC2-HC 213|AXOG1 105|AXOG1-DATA 105|CAN1 130", Rows("SELECT BoardID, CurrentVersion FROM Firmware ORDER BY BoardID"));
            Assert.Equal("ASWC2 ASWC2 Standard harness (ASWC2)|ASWC2 ASWC2-HC High-current harness (ASWC2-HC)", Rows("SELECT * FROM FirmwareAlternates"));
            Assert.Equal("AXOG1 AXOG1-DATA 1", Rows("SELECT * FROM AdditionalFiles"));
            Assert.Equal("8137 305 HIDNoChecksum", Rows("SELECT * FROM Connections WHERE ConnectionType = 'HIDNoChecksum'"));
            Assert.Equal("5", Rows("SELECT COUNT(*) FROM Connections"));
            sqlite3* db = ElderixDB.getDatabase(false);
            Assert.Equal(File.ReadAllBytes(Path.Combine(TestSupport.UpdateServerFiles, "firmware", "AXOG1.bin")), ElderixDB.loadFirmware(db, "AXOG1"));
            Module1.sqlite3_close(db);
            Assert.True(DownloadState.refreshLocalizations);
            Assert.Equal("Ready. Firmware and vehicle data are up to date.", I18n.getString("MAINMENU_STATUS_DONE"));
            Assert.Equal(appUpdateNotify_t.DEFAULT, DownloadState.appUpdateNotify);

            string before = Rows("SELECT (SELECT COUNT(*) FROM Firmware), (SELECT COUNT(*) FROM FirmwareAlternates), (SELECT COUNT(*) FROM AdditionalFiles), (SELECT COUNT(*) FROM Connections), (SELECT COUNT(*) FROM Lang)");
            Assert.Equal(webDownloadThreadState_t.DONE, Download());
            Assert.Equal(before, Rows("SELECT (SELECT COUNT(*) FROM Firmware), (SELECT COUNT(*) FROM FirmwareAlternates), (SELECT COUNT(*) FROM AdditionalFiles), (SELECT COUNT(*) FROM Connections), (SELECT COUNT(*) FROM Lang)"));
        }
        finally
        {
            server.Kill();
        }
    }

    [Fact]
    public void FirmwareWithTheWrongMD5IsRejected()
    {
        string server = CopyOfStandIn(TestSupport.UseFreshDatabase());
        File.WriteAllBytes(Path.Combine(server, "firmware", "AXOG1.bin"), new byte[] { 1, 2, 3 });
        Process process = TestSupport.StartUpdateServer(server);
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
        TestSupport.UseFreshDatabase();
        Process server = TestSupport.StartUpdateServer(TestSupport.UpdateServerFiles);
        server.Kill();
        server.WaitForExit();
        Assert.Equal(webDownloadThreadState_t.FAILED, Download());
        Assert.True(DownloadState.errorPending);
    }

    [Fact]
    public void ANewerProgramVersionIsAskedAboutOnce()
    {
        string server = CopyOfStandIn(TestSupport.UseFreshDatabase());
        File.WriteAllText(Path.Combine(server, "manifest.txt"), File.ReadAllText(Path.Combine(server, "manifest.txt")).Replace("app 1.0.0", "app 1.2.0"));
        DownloadState.appUpdateNotify = appUpdateNotify_t.DEFAULT;
        Process process = TestSupport.StartUpdateServer(server);
        try
        {
            Assert.Equal(webDownloadThreadState_t.DONE, Download());
            Assert.Equal(appUpdateNotify_t.ELDERIX_UPDATER_APP_UPDATE_CHECK, DownloadState.appUpdateNotify);
            // As the main menu does when it asks.
            DownloadState.appUpdateNotify = appUpdateNotify_t.ELDERIX_UPDATER_APP_UPDATE_CHECK_DONE;
            Assert.Equal(webDownloadThreadState_t.DONE, Download());
            Assert.Equal(appUpdateNotify_t.ELDERIX_UPDATER_APP_UPDATE_CHECK_DONE, DownloadState.appUpdateNotify);
        }
        finally
        {
            process.Kill();
        }
    }
}
