/*
 * The tests run the bootload worker through Module1.CWBootloadThreadGo and read its outcome from
 * the static BootloadState. The device comes from the ELDERIX_DEVICE_* environment variables, and
 * the Firmware, FirmwareAlternates and AdditionalFiles rows are written directly by SQL. Run
 * starts the worker and waits for it to end. Tests that must act during a run instead poll with
 * WaitFor, change BootloadState under its mutex as the form would, and then join.
 */
using System;
using System.Text;
using System.Threading;
using Xunit;
using static TestSupport;

// The Update Firmware job: the bootload worker BootloadThreadBody against the device stand-in
// (stubs/hidapi.c), with the rows the download would store put into a fresh database.
[Collection("Program state")]
public class BootloadTests : IDisposable
{
    /// <summary>
    /// BootloadState outlives each test, so the update flags two tests set are cleared, along with
    /// the state, before every test.
    /// </summary>
    public BootloadTests()
    {
        UseFreshDatabase();
        ListDevice(0x0130, "HID293Renesas");
        BootloadState.state = bootloadThreadState_t.NONE;
        BootloadState.customUpdate = BootloadState.forceUpdate = false;
    }

    public void Dispose()
    {
        ForgetDevice();
    }

    // The stand-in keeps what was flashed while its variables stay the same: each test names its own device.
    private static void Device(string board, string version)
    {
        Environment.SetEnvironmentVariable("ELDERIX_DEVICE_BOARD", board);
        Environment.SetEnvironmentVariable("ELDERIX_DEVICE_VERSION", version);
    }

    /// <summary>
    /// CAST(?3 AS BLOB) stores the string's bytes, so sizes match string lengths: 300 'x'
    /// characters give 300 bytes sent.
    /// </summary>
    private static void Firmware(string id, string version, string image) =>
        Sql("INSERT INTO Firmware (BoardID, CurrentVersion, Data) VALUES (?1, ?2, CAST(?3 AS BLOB))", id, version, image);

    private static bootloadThreadState_t Run()
    {
        // CWBootloadThreadGo returns whether the worker was started. The join is bounded so a
        // stalled worker fails the test.
        Assert.True(Module1.CWBootloadThreadGo());
        Assert.True(BootloadState.bootloadThread.Join(10000));
        return BootloadState.state;
    }

    private static void WaitFor(bootloadThreadState_t state)
    {
        // Up to 100 polls 50 ms apart, about 5 s. The final Assert.Equal reports the last state
        // seen if the wait ran out.
        for (int i = 0; i < 100 && BootloadState.state != state; ++i)
        {
            Thread.Sleep(50);
        }
        Assert.Equal(state, BootloadState.state);
    }

    [Fact]
    public void UpdateFlashesTheNewVersionAndTheNextUpdateSaysNotUpdated()
    {
        Device("BT1", "2 00");
        Firmware("BT1", "213", new string('x', 300));
        // The device reports "2 00" and the row holds "213", so the image is flashed. The second
        // run then finds 213 on the device and does not flash again.
        Assert.Equal(bootloadThreadState_t.BOOTLOAD_SUCCESS, Run());
        Assert.Equal("2 00", BootloadState.oldVersion);
        Assert.Equal("213", BootloadState.newVersion);
        Assert.Equal(300, BootloadState.sentBytes);
        Assert.Equal(bootloadThreadState_t.BOOTLOAD_NOT_UPDATED, Run());
        Assert.Equal("213", BootloadState.oldVersion);
    }

    [Fact]
    public void ForceUpdateFlashesACurrentDevice()
    {
        Device("BT2", "213");
        Firmware("BT2", "213", "image");
        BootloadState.forceUpdate = true;
        // With forceUpdate set, equal versions (213 and 213) are flashed anyway.
        Assert.Equal(bootloadThreadState_t.BOOTLOAD_SUCCESS, Run());
    }

    [Fact]
    public void NoDevice()
    {
        // With ELDERIX_DEVICE_VID set to "0", the run ends in FAILED_NO_DEVICE.
        Environment.SetEnvironmentVariable("ELDERIX_DEVICE_VID", "0");
        Assert.Equal(bootloadThreadState_t.FAILED_NO_DEVICE, Run());
    }

    [Fact]
    public void NoFirmwareForTheBoard()
    {
        Device("BT3", "200");
        // No Firmware row exists for BT3.
        Assert.Equal(bootloadThreadState_t.FAILED_NO_FIRMWARE, Run());
    }

    [Fact]
    public void AdditionalFilesAreFlashedAfterTheImage()
    {
        Device("BT4", "100");
        Firmware("BT4", "105", "image");
        Firmware("BT4-DATA", "105", "data");
        // Links BT4 to its additional image BT4-DATA.
        Sql("INSERT INTO AdditionalFiles VALUES ('BT4', 'BT4-DATA', 1)");
        Assert.Equal(bootloadThreadState_t.BOOTLOAD_SUCCESS_ADDITIONAL, Run());
        Assert.Equal(1, BootloadState.totalAdditionals);
        // 4 is the length of "data". The sum of both images would be 9, so totalBytes holds the
        // size of the last file flashed.
        Assert.Equal(4, BootloadState.totalBytes);
    }

    // An extended linear address, a lowercase record and a gap, which the image fills with 0xFF.
    [Fact]
    public void CustomHexFileIsFlashedAsItsImage()
    {
        Device("BT5", "200");
        string hex = ":020000040001F9\r\n:04000000deadbeefc4\r\n:02000800CAFE2E\r\n:00000001FF\r\n";
        BootloadState.customUpdate = true;
        BootloadState.customFileName = "custom.hex";
        BootloadState.customFirmwareData = Encoding.ASCII.GetBytes(hex);
        Assert.Equal(bootloadThreadState_t.BOOTLOAD_SUCCESS, Run());
        // The type 04 record sets the upper address. DEADBEEF fills offsets 0 to 3 and CAFE fills
        // 8 to 9, so the gap from 4 to 7 takes four 0xFF bytes: 4 + 4 + 2 = 10.
        Assert.Equal(10, BootloadState.sentBytes);
        // The sum 02+00+08+00+CA+FE is 0x1D2, so the record's checksum is 0x2E. With 0x2F the file
        // is refused and no image is flashed.
        BootloadState.customFirmwareData = Encoding.ASCII.GetBytes(hex.Replace("CAFE2E", "CAFE2F"));
        Assert.Equal(bootloadThreadState_t.FAILED_NO_FIRMWARE, Run());
    }

    [Fact]
    public void ChosenAlternateIsFlashed()
    {
        Device("BT6", "200");
        Firmware("BT6", "213", "image");
        Firmware("BT6-HC", "214", "alternate");
        Sql("INSERT INTO FirmwareAlternates VALUES ('BT6', 'BT6-HC', 'High-current harness')");
        Assert.True(Module1.CWBootloadThreadGo());
        // The worker waits in PICK_ALTERNATE until alternateChosen is set. Setting it under the
        // mutex lets the worker go on.
        WaitFor(bootloadThreadState_t.PICK_ALTERNATE);
        Monitor.Enter(BootloadState.mutex);
        Assert.True(BootloadState.showAlternates);
        Assert.Equal(1, BootloadState.numAlternates);
        Assert.Equal("High-current harness", BootloadState.alternatesText[0]);
        BootloadState.alternateChosen = 0;
        Monitor.Exit(BootloadState.mutex);
        Assert.True(BootloadState.bootloadThread.Join(10000));
        Assert.Equal(bootloadThreadState_t.BOOTLOAD_SUCCESS, BootloadState.state);
        Assert.Equal("214", BootloadState.newVersion);
        // The alternate's row is flashed: version 214 and 9 bytes, the length of "alternate".
        Assert.Equal(9, BootloadState.totalBytes);
    }

    [Fact]
    public void AlternateNotPickedInTime()
    {
        Device("BT7", "200");
        Firmware("BT7", "213", "image");
        // Only the alternate's description row is added; the worker still stops to ask.
        Sql("INSERT INTO FirmwareAlternates VALUES ('BT7', 'BT7-HC', 'High-current harness')");
        Assert.True(Module1.CWBootloadThreadGo());
        WaitFor(bootloadThreadState_t.PICK_ALTERNATE);
        Monitor.Enter(BootloadState.mutex);
        // Zeroing the ticks ends the wait for a choice, so the run fails with
        // FAILED_NO_ALTERNATE_PICKED.
        BootloadState.alternateTicksRemaining = 0;
        Monitor.Exit(BootloadState.mutex);
        Assert.True(BootloadState.bootloadThread.Join(10000));
        Assert.Equal(bootloadThreadState_t.FAILED_NO_ALTERNATE_PICKED, BootloadState.state);
    }

    // As the form's Stop does it; the worker closes the device and the next update works.
    [Fact]
    public void AbortDuringTheFlashEndsWithoutFailing()
    {
        Device("BT8", "200");
        // Slows the device's writes so that the worker is still flashing the 600 bytes when it is
        // aborted.
        Environment.SetEnvironmentVariable("ELDERIX_DEVICE_WRITE_MS", "100");
        Firmware("BT8", "213", new string('x', 600));
        Assert.True(Module1.CWBootloadThreadGo());
        WaitFor(bootloadThreadState_t.DEVICE_WAITING_ACK);
        Monitor.Enter(BootloadState.mutex);
        BootloadState.bootloadThread.Abort();
        BootloadState.state = bootloadThreadState_t.NONE;
        Monitor.Exit(BootloadState.mutex);
        Assert.True(BootloadState.bootloadThread.Join(10000));
        // The worker does not overwrite the NONE set with the abort.
        Assert.Equal(bootloadThreadState_t.NONE, BootloadState.state);
        // Restored so the run that follows is not slowed. That run shows the device can be opened
        // again after the abort.
        Environment.SetEnvironmentVariable("ELDERIX_DEVICE_WRITE_MS", "0");
        Assert.Equal(bootloadThreadState_t.BOOTLOAD_SUCCESS, Run());
    }
}
