using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PCElderixUpdater;
using Xunit;

// The SWC job (worker ni, the ASWC screen, .swc files) and the trigger worker nk, against the
// device stand-in (stubs/hidapi.c): a new ASWC2 board on 0x1FC9/0x0130 for each test.
[Collection("Program state")]
public class SWCTests : IDisposable
{
    private readonly string dir;
    private readonly Form menu = new Form();
    private readonly ASWCConfigurationForm form;
    private readonly List<string> popups = new List<string>();

    public unsafe SWCTests()
    {
        dir = TestSupport.UseFreshDatabase();
        I18n.loadAll();
        sqlite3* db = ElderixDB.getDatabase(false);
        ElderixDB.addConnectionType(db, 0x1FC9, 0x0130, "HID293Renesas");
        Module1.sqlite3_close(db);
        // A device the stand-in has not seen: it holds its defaults.
        Environment.SetEnvironmentVariable("ELDERIX_DEVICE_VERSION", Guid.NewGuid().ToString("N").Substring(0, 12));
        SWCConfigState.state = swcThreadState_t.IDLE;
        form = new ASWCConfigurationForm(menu);
        form.Show();
    }

    public void Dispose()
    {
        form.Dispose();
        menu.Dispose();
        foreach (string name in new[] { "VID", "VERSION", "KEEP" })
            Environment.SetEnvironmentVariable("ELDERIX_DEVICE_" + name, null);
    }

    private T Get<T>(string name)
    {
        return (T) typeof(ASWCConfigurationForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
    }

    private object Call(string method, params object[] args)
    {
        return typeof(ASWCConfigurationForm).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
    }

    // Clicks a button handler, waits for the worker and lets the screen's timer see its end.
    private swcThreadState_t Click(string handler)
    {
        Call(handler, null, EventArgs.Empty);
        Assert.True(SWCConfigState.SWCConfigThread.Join(10000));
        Call("timerUpdateStatusElements_Tick", null, EventArgs.Empty);
        return SWCConfigState.state;
    }

    // Runs the worker on rawSWCData as it is.
    private static swcThreadState_t Run(bool write)
    {
        SWCConfigState.write = write;
        Assert.True(Module1.CWSWCConfigThreadGo());
        Assert.True(SWCConfigState.SWCConfigThread.Join(10000));
        return SWCConfigState.state;
    }

    [Fact]
    public void ReadShowsTheDevicesSettings()
    {
        Assert.Equal(swcThreadState_t.FINISHED_SUCCESS_READ, Click("buttonReadASWC_Click"));
        Assert.Equal("AXSWC", new string(SWCConfigState.rawSWCData.Skip(1).Take(5).Select(b => (char) b).ToArray()));
        Assert.Equal("Kenwood", Get<ComboBox>("comboBoxRadioType").Text);
        Assert.Equal("Seek Down", Get<ComboBox>("comboBoxRemapSeekDown").Text);
        Assert.True(Get<RadioButton>("radioButtonStalkLeft").Checked);
        Assert.False(Get<RadioButton>("radioButtonStalkNone").Checked);
    }

    [Fact]
    public void WrittenSettingsAreReadBackOnScreen()
    {
        Get<ComboBox>("comboBoxRadioType").SelectedIndex = 5;
        Get<CheckBox>("checkBoxEnableRemap").Checked = true;
        Get<ComboBox>("comboBoxRemapSeekUp").SelectedIndex = 3;
        Get<CheckBox>("checkBoxEnableDual").Checked = true;
        Get<ComboBox>("comboBoxDualMute").SelectedIndex = 2;
        Get<RadioButton>("radioButtonSpeedVolumeHigh").Checked = true;
        using (TestSupport.AnswerDialogs(popups, null))
            Assert.Equal(swcThreadState_t.FINISHED_SUCCESS_WRITE, Click("buttonWriteASWC_Click"));
        Assert.Equal(new[] { I18n.getString("ASWC_POPUP_SUCCESS_WRITE_TITLE") }, popups);

        Get<ComboBox>("comboBoxRadioType").SelectedIndex = 0;
        Get<CheckBox>("checkBoxEnableRemap").Checked = false;
        Get<CheckBox>("checkBoxEnableDual").Checked = false;
        Get<RadioButton>("radioButtonSpeedVolumeOff").Checked = true;
        Assert.Equal(swcThreadState_t.FINISHED_SUCCESS_READ, Click("buttonReadASWC_Click"));
        Assert.Equal("JVC", Get<ComboBox>("comboBoxRadioType").Text);
        Assert.Equal("Mute", Get<ComboBox>("comboBoxRemapSeekUp").Text);
        Assert.True(Get<ComboBox>("comboBoxRemapSeekUp").Enabled);
        Assert.Equal("Seek Down", Get<ComboBox>("comboBoxDualMute").Text);
        Assert.True(Get<RadioButton>("radioButtonSpeedVolumeHigh").Checked);
    }

    [Fact]
    public void AWriteTheDeviceDoesNotKeepFailsTheCheck()
    {
        Environment.SetEnvironmentVariable("ELDERIX_DEVICE_KEEP", "0");
        Assert.Equal(swcThreadState_t.FINISHED_SUCCESS_READ, Run(false));
        SWCConfigState.rawSWCData[6] = 7;
        Assert.Equal(swcThreadState_t.FINISHED_FAIL_VERIFY, Run(true));
    }

    [Fact]
    public void AValueOutOfTheDevicesRangeIsRejectedAndNotKept()
    {
        Assert.Equal(swcThreadState_t.FINISHED_SUCCESS_READ, Run(false));
        SWCConfigState.rawSWCData[6] = 18;
        Assert.Equal(swcThreadState_t.FINISHED_FAIL_REJECTED, Run(true));
        Assert.Equal(swcThreadState_t.FINISHED_SUCCESS_READ, Run(false));
        Assert.Equal(2, SWCConfigState.rawSWCData[6]);
    }

    [Fact]
    public void WithoutADeviceTheJobEndsInNoDevice()
    {
        Environment.SetEnvironmentVariable("ELDERIX_DEVICE_VID", "0");
        Assert.Equal(swcThreadState_t.FINISHED_FAIL_NODEV, Run(false));
    }

    [Fact]
    public void SavedSettingsLoadBackOnScreen()
    {
        string file = Path.Combine(dir, "settings.swc");
        Get<ComboBox>("comboBoxRadioType").SelectedIndex = 17;
        Get<RadioButton>("radioButtonAccessoryReverse").Checked = true;
        using (TestSupport.AnswerDialogs(popups, file))
            Call("exportSWCSettingsToolStripMenuItem_Click", null, EventArgs.Empty);
        byte[] saved = File.ReadAllBytes(file);
        Assert.Equal(62, saved.Length);
        Assert.Equal("AXSWC", new string(saved.Take(5).Select(b => (char) b).ToArray()));

        Get<ComboBox>("comboBoxRadioType").SelectedIndex = 1;
        Get<RadioButton>("radioButtonAccessoryNone").Checked = true;
        using (TestSupport.AnswerDialogs(popups, file))
            Call("importSWCSettingsToolStripMenuItem_Click", null, EventArgs.Empty);
        Assert.Empty(popups);
        Assert.Equal("JBL", Get<ComboBox>("comboBoxRadioType").Text);
        Assert.True(Get<RadioButton>("radioButtonAccessoryReverse").Checked);
    }

    [Fact]
    public void OutOfRangeSettingsAreNeitherShownNorValid()
    {
        Get<ComboBox>("comboBoxRadioType").SelectedIndex = 4;
        Assert.True((bool) Call("prepareWriteSettings"));
        SWCConfigState.rawSWCData[6] = 1;
        SWCConfigState.rawSWCData[43] = 4;
        Assert.True((bool) Call("updateWithReadResult"));
        Assert.Equal(4, Get<ComboBox>("comboBoxRadioType").SelectedIndex);

        Get<ComboBox>("comboBoxRadioType").SelectedIndex = -1;
        Assert.False((bool) Call("prepareWriteSettings"));
        Assert.Equal(255, SWCConfigState.rawSWCData[6]);
    }

    [Fact]
    public void TheTriggerPacketReachesTheDevice()
    {
        // 0x22 is the stand-in's TRIGGER command; it refuses command 0x00.
        foreach (byte command in new byte[] { 0x00, 0x22 })
        {
            TriggerConfigState.triggerParamStruct[1] = command;
            Assert.True(Module1.CWTriggerConfigureThreadGo());
            Assert.True(TriggerConfigState.triggerThread.Join(10000));
            Assert.Equal(command == 0 ? triggerThreadState_t.triggerThreadState_failed : triggerThreadState_t.triggerThreadState_successful, TriggerConfigState.state);
        }
    }
}
