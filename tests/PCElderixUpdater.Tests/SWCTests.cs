/*
 * Drives the steering-wheel-control configuration screen and its worker thread, plus the trigger
 * worker, against a simulated HID device that the ELDERIX_DEVICE_* environment variables shape.
 * Each test starts with a fresh database that lists the device, a random device version so the
 * device begins at its defaults, and the static SWCConfigState reset to IDLE. Screen tests set
 * controls, call private click handlers by reflection, join the worker and then fire the screen's
 * timer tick so it applies the final state. Lower-level tests fill SWCConfigState.rawSWCData
 * directly and start the worker through Module1. Dispose clears the variables so the next test
 * sees the default device.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PCElderixUpdater;
using Xunit;
using static TestSupport;

// The SWC job (worker SWCConfigThreadBody, the ASWC screen, .swc files) and the trigger worker
// TriggerConfigureThreadBody, against the device stand-in (stubs/hidapi.c): a new ASWC2 board on
// 0x1FC9/0x0130 for each test.
[Collection("Program state")]
public class SWCTests : IDisposable
{
    /// <summary>
    /// Temporary folder for this test's log and database; the export/import test also writes its
    /// .swc file here.
    /// </summary>
    private readonly string dir;
    /// <summary>
    /// Parent form passed to the screen's constructor, disposed after the screen.
    /// </summary>
    private readonly Form menu = new Form();
    private readonly ASWCConfigurationForm form;
    /// <summary>
    /// Titles of the popups AnswerDialogs closed, in order; tests compare the whole list to show no
    /// other popup opened.
    /// </summary>
    private readonly List<string> popups = new List<string>();

    public SWCTests()
    {
        dir = UseFreshDatabase();
        I18n.loadAll();
        // Registers product 0x0130 as an HID293Renesas connection so that opening the HID device
        // finds a match.
        ListDevice(0x0130, "HID293Renesas");
        // A device the stand-in has not seen: it holds its defaults.
        Environment.SetEnvironmentVariable("ELDERIX_DEVICE_VERSION", Guid.NewGuid().ToString("N").Substring(0, 12));
        // SWCConfigState is static and outlives each test, so a state left by an earlier test
        // would otherwise carry into this one.
        SWCConfigState.state = swcThreadState_t.IDLE;
        form = new ASWCConfigurationForm(menu);
        form.Show();
    }

    public void Dispose()
    {
        form.Dispose();
        menu.Dispose();
        ForgetDevice();
    }

    // Clicks a button handler, waits for the worker and lets the screen's timer see its end.
    private swcThreadState_t Click(string handler)
    {
        Handle(form, handler);
        // Join returns false on timeout, so a hung worker fails the test after 10 seconds instead
        // of blocking it.
        Assert.True(SWCConfigState.SWCConfigThread.Join(10000));
        // Calls the tick directly so the screen reacts to the finished state before the test
        // inspects it.
        Handle(form, "timerUpdateStatusElements_Tick");
        return SWCConfigState.state;
    }

    // Runs the worker on rawSWCData as it is.
    private static swcThreadState_t Run(bool write)
    {
        // The worker reads this flag to decide between writing rawSWCData and reading into it, as
        // the READ and WRITE outcome states show.
        SWCConfigState.write = write;
        // The start call only reports whether the thread was launched; the job's outcome is in
        // SWCConfigState.state after the join.
        Assert.True(Module1.CWSWCConfigThreadGo());
        Assert.True(SWCConfigState.SWCConfigThread.Join(10000));
        return SWCConfigState.state;
    }

    [Fact]
    public void WrittenSettingsAreReadBackOnScreen()
    {
        // Index 5 reads back as "JVC", remap SeekUp index 3 as "Mute" and dual Mute index 2 as
        // "Seek Down".
        Field<ComboBox>(form, "comboBoxRadioType").SelectedIndex = 5;
        Field<CheckBox>(form, "checkBoxEnableRemap").Checked = true;
        Field<ComboBox>(form, "comboBoxRemapSeekUp").SelectedIndex = 3;
        Field<CheckBox>(form, "checkBoxEnableDual").Checked = true;
        Field<ComboBox>(form, "comboBoxDualMute").SelectedIndex = 2;
        Field<RadioButton>(form, "radioButtonSpeedVolumeHigh").Checked = true;
        // The write's success popup is modal, so AnswerDialogs must run to close it and record its
        // title.
        using (AnswerDialogs(popups, null))
            Assert.Equal(swcThreadState_t.FINISHED_SUCCESS_WRITE, Click("buttonWriteASWC_Click"));
        Assert.Equal(new[] { I18n.getString("ASWC_POPUP_SUCCESS_WRITE_TITLE") }, popups);

        // Every setting is cleared first, so the read-back assertions can only pass if the read
        // restores them.
        Field<ComboBox>(form, "comboBoxRadioType").SelectedIndex = 0;
        Field<CheckBox>(form, "checkBoxEnableRemap").Checked = false;
        Field<CheckBox>(form, "checkBoxEnableDual").Checked = false;
        Field<RadioButton>(form, "radioButtonSpeedVolumeOff").Checked = true;
        // This read is not wrapped in AnswerDialogs, so a successful read is expected to finish
        // without any popup to close.
        Assert.Equal(swcThreadState_t.FINISHED_SUCCESS_READ, Click("buttonReadASWC_Click"));
        Assert.Equal("JVC", Field<ComboBox>(form, "comboBoxRadioType").Text);
        Assert.Equal("Mute", Field<ComboBox>(form, "comboBoxRemapSeekUp").Text);
        Assert.True(Field<ComboBox>(form, "comboBoxRemapSeekUp").Enabled);
        Assert.Equal("Seek Down", Field<ComboBox>(form, "comboBoxDualMute").Text);
        Assert.True(Field<RadioButton>(form, "radioButtonSpeedVolumeHigh").Checked);
    }

    [Fact]
    public void AWriteTheDeviceDoesNotKeepFailsTheCheck()
    {
        // With KEEP set to 0 the device takes the write but does not retain it, so the worker's
        // check after writing finds a mismatch.
        Environment.SetEnvironmentVariable("ELDERIX_DEVICE_KEEP", "0");
        // A read first fills rawSWCData with the device's current bytes, so the write below
        // changes only byte 6.
        Assert.Equal(swcThreadState_t.FINISHED_SUCCESS_READ, Run(false));
        SWCConfigState.rawSWCData[6] = 7;
        Assert.Equal(swcThreadState_t.FINISHED_FAIL_VERIFY, Run(true));
    }

    [Fact]
    public void AValueOutOfTheDevicesRangeIsRejectedAndNotKept()
    {
        Assert.Equal(swcThreadState_t.FINISHED_SUCCESS_READ, Run(false));
        // 18 is outside what the device accepts for byte 6, so the device refuses the write
        // outright: the state is REJECTED, not VERIFY.
        SWCConfigState.rawSWCData[6] = 18;
        Assert.Equal(swcThreadState_t.FINISHED_FAIL_REJECTED, Run(true));
        Assert.Equal(swcThreadState_t.FINISHED_SUCCESS_READ, Run(false));
        // Byte 6 is still 2, the fresh device's value, so the refused write changed nothing.
        Assert.Equal(2, SWCConfigState.rawSWCData[6]);
    }

    [Fact]
    public void WithoutADeviceTheJobEndsInNoDevice()
    {
        Environment.SetEnvironmentVariable("ELDERIX_DEVICE_VID", "0");
        // With vendor id 0 the presented device matches no listed connection, so the job fails
        // before any transfer.
        Assert.Equal(swcThreadState_t.FINISHED_FAIL_NODEV, Run(false));
    }

    [Fact]
    public void SavedSettingsLoadBackOnScreen()
    {
        string file = Path.Combine(dir, "settings.swc");
        Field<ComboBox>(form, "comboBoxRadioType").SelectedIndex = 17;
        Field<RadioButton>(form, "radioButtonAccessoryReverse").Checked = true;
        // AnswerDialogs types file into the save dialog and presses its Save button.
        using (AnswerDialogs(popups, file))
            Handle(form, "exportSWCSettingsToolStripMenuItem_Click");
        byte[] saved = File.ReadAllBytes(file);
        // An export is 62 bytes and starts with the ASCII tag "AXSWC"; each byte is cast to char
        // to read it.
        Assert.Equal(62, saved.Length);
        Assert.Equal("AXSWC", new string(saved.Take(5).Select(b => (char) b).ToArray()));

        // Both settings are changed so the import must restore them.
        Field<ComboBox>(form, "comboBoxRadioType").SelectedIndex = 1;
        Field<RadioButton>(form, "radioButtonAccessoryNone").Checked = true;
        using (AnswerDialogs(popups, file))
            Handle(form, "importSWCSettingsToolStripMenuItem_Click");
        // No popup means the import accepted the file.
        Assert.Empty(popups);
        Assert.Equal("JBL", Field<ComboBox>(form, "comboBoxRadioType").Text);
        Assert.True(Field<RadioButton>(form, "radioButtonAccessoryReverse").Checked);
    }

    [Fact]
    public void OutOfRangeSettingsAreNeitherShownNorValid()
    {
        Field<ComboBox>(form, "comboBoxRadioType").SelectedIndex = 4;
        // A valid selection, so prepareWriteSettings returns true.
        Assert.True((bool) Call(form, "prepareWriteSettings"));
        // These raw bytes must not reach the screen: updateWithReadResult still returns true, yet
        // the radio type combo keeps index 4.
        SWCConfigState.rawSWCData[6] = 1;
        SWCConfigState.rawSWCData[43] = 4;
        Assert.True((bool) Call(form, "updateWithReadResult"));
        Assert.Equal(4, Field<ComboBox>(form, "comboBoxRadioType").SelectedIndex);

        Field<ComboBox>(form, "comboBoxRadioType").SelectedIndex = -1;
        // With nothing selected, prepareWriteSettings reports the settings invalid and stores 255
        // at byte 6.
        Assert.False((bool) Call(form, "prepareWriteSettings"));
        Assert.Equal(255, SWCConfigState.rawSWCData[6]);
        // Write does not start the worker on settings that are not valid.
        using (AnswerDialogs(popups, null))
            Handle(form, "buttonWriteASWC_Click");
        Assert.Equal(new[] { I18n.getString("ASWC_POPUP_INVALID_SETTINGS_TITLE") }, popups);
        Assert.Equal(swcThreadState_t.IDLE, SWCConfigState.state);
    }

    [Fact]
    public void TheTriggerPacketReachesTheDevice()
    {
        // 0x22 is the stand-in's TRIGGER command; it refuses command 0x00.
        foreach (byte command in new byte[] { 0x00, 0x22 })
        {
            // Byte 1 of the trigger parameters carries the command sent to the device.
            TriggerConfigState.triggerParamStruct[1] = command;
            Assert.True(Module1.CWTriggerConfigureThreadGo());
            Assert.True(TriggerConfigState.triggerThread.Join(10000));
            // Command 0 must end failed and 0x22 successful, so the device's answer decides the
            // state, not just whether the transfer went through.
            Assert.Equal(command == 0 ? triggerThreadState_t.triggerThreadState_failed : triggerThreadState_t.triggerThreadState_successful, TriggerConfigState.state);
        }
    }
}
