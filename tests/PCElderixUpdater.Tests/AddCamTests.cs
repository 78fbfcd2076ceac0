using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PCElderixUpdater;
using Xunit;

// The Add-Cam job: AddCam384ConfigForm with the data downloaded from stubs/update-server, its worker
// nf against the device stand-in (stubs/hidapi.c) as a new ADDCAM384 board on 0x1FC9/0x0130.
// The data's names are not localized here, so the screen shows their keys.
[Collection("Program state")]
public class AddCamTests : IDisposable
{
    private readonly Form menu = new Form();
    private AddCam384ConfigForm form;
    private readonly List<string> popups = new List<string>();

    public unsafe AddCamTests()
    {
        TestSupport.UseFreshDatabase();
        I18n.loadAll();
        Process server = TestSupport.StartUpdateServer(TestSupport.UpdateServerFiles);
        sqlite3* db = ElderixDB.getDatabase(false);
        try
        {
            Module1.downloadAddCamData(db);
        }
        finally
        {
            server.Kill();
        }
        ElderixDB.addConnectionType(db, 0x1FC9, 0x0130, "HID293Renesas");
        Module1.sqlite3_close(db);
        Environment.SetEnvironmentVariable("ELDERIX_DEVICE_BOARD", "ADDCAM384");
        // A device the stand-in has not seen, with newer firmware than the data asks for.
        Environment.SetEnvironmentVariable("ELDERIX_DEVICE_VERSION", "200-" + Guid.NewGuid().ToString("N"));
        AddCamConfigState.state = addCamThreadState_t.STATE_INACTIVE;
        Open();
    }

    public void Dispose()
    {
        form.Dispose();
        menu.Dispose();
        GlobalState.useLocalAddCamData = false;
        foreach (string name in new[] { "BOARD", "VERSION" })
            Environment.SetEnvironmentVariable("ELDERIX_DEVICE_" + name, null);
    }

    private void Open()
    {
        form?.Dispose();
        form = new AddCam384ConfigForm(menu);
        form.Show();
    }

    private T Get<T>(string name)
    {
        return (T) typeof(AddCam384ConfigForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
    }

    private static string[] Items(ComboBox combo)
    {
        return combo.Items.Cast<object>().Select(i => i.ToString()).ToArray();
    }

    private void Choose(string combo, string text)
    {
        ComboBox box = Get<ComboBox>(combo);
        box.SelectedIndex = Array.IndexOf(Items(box), text);
        Assert.Equal(text, box.Text);
    }

    private void PickVehicle(string year, string make, string model, string option)
    {
        Choose("comboBoxVehicleYear", year);
        Choose("comboBoxVehicleMake", make);
        Choose("comboBoxVehicleModel", model);
        Choose("comboBoxVehicleOptions", option);
    }

    // Clicks a button handler, waits for the worker and lets the screen's timer see its end; the
    // popups it opens are closed (a question: not Yes) and their titles noted in popups.
    private addCamThreadState_t Click(string handler)
    {
        using (TestSupport.AnswerDialogs(popups, null))
        {
            typeof(AddCam384ConfigForm).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
            Assert.True(AddCamConfigState.addCamThread.Join(10000));
            typeof(AddCam384ConfigForm).GetMethod("timer1_Tick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
        }
        return AddCamConfigState.state;
    }

    [Fact]
    public void WrittenChoicesAreReadBackOnScreen()
    {
        PickVehicle("2015", "Dodge", "Durango", "ADDCAM_DATA_MYGIG");
        Assert.Equal("ADDCAM_DATA_MYGIG", Get<ComboBox>("comboBoxAppMode").Text);
        Assert.False(Get<NumericUpDown>("numericUpDownSpeedLimit2").Enabled);
        Choose("comboBoxTriggerSource2", "ADDCAM_DATA_LEFT_BLINKER");
        Assert.True(Get<NumericUpDown>("numericUpDownSpeedLimit2").Enabled);
        Get<NumericUpDown>("numericUpDownSpeedLimit2").Value = 25;
        Get<NumericUpDown>("numericUpDownTimeLimit2").Value = 7;
        Choose("comboBoxTriggerSource1", "ADDCAM_DATA_BACKUP");
        Assert.Equal("ADDCAM_DATA_CAMERA_ACTIVE", Get<ComboBox>("comboBoxSwitched12V").Text);
        Get<CheckBox>("checkBoxOEMProgramming").Checked = true;
        Assert.Equal(addCamThreadState_t.STATE_SUCCESS_WRITE, Click("buttonWriteConfig_Click"));
        Assert.Equal(new[] { I18n.getString("ADDCAM_POPUP_SUCCESS_WRITING_TITLE") }, popups);

        Choose("comboBoxAppMode", "ADDCAM_DATA_SYNC");
        Get<NumericUpDown>("numericUpDownSpeedLimit2").Value = 60;
        Assert.Equal(addCamThreadState_t.STATE_SUCCESS_READ, Click("buttonReadConfig_Click"));
        Assert.Equal("ADDCAM_DATA_MYGIG", Get<ComboBox>("comboBoxAppMode").Text);
        Assert.Equal("ADDCAM_DATA_BACKUP", Get<ComboBox>("comboBoxTriggerSource1").Text);
        Assert.Equal("ADDCAM_DATA_LEFT_BLINKER", Get<ComboBox>("comboBoxTriggerSource2").Text);
        Assert.Equal(25, Get<NumericUpDown>("numericUpDownSpeedLimit2").Value);
        Assert.Equal(7, Get<NumericUpDown>("numericUpDownTimeLimit2").Value);
        Assert.Equal("ADDCAM_DATA_CAMERA_ACTIVE", Get<ComboBox>("comboBoxSwitched12V").Text);
        Assert.True(Get<CheckBox>("checkBoxOEMProgramming").Checked);
        Assert.Single(popups);
    }

    [Fact]
    public void FirmwareOlderThanAChoiceNeedsAsksForTheUpdate()
    {
        Environment.SetEnvironmentVariable("ELDERIX_DEVICE_VERSION", "115");
        // The app mode needs 110.
        PickVehicle("2015", "Dodge", "Durango", "ADDCAM_DATA_MYGIG");
        Assert.Equal(addCamThreadState_t.STATE_SUCCESS_WRITE, Click("buttonWriteConfig_Click"));
        // This trigger source needs 120.
        Choose("comboBoxTriggerSource3", "ADDCAM_DATA_VSS_IN_HIGH");
        Assert.Equal(addCamThreadState_t.STATE_SUCCESS_WRITE, Click("buttonWriteConfig_Click"));
        Assert.Equal(new[] { I18n.getString("ADDCAM_POPUP_SUCCESS_WRITING_TITLE"), I18n.getString("ADDCAM_POPUP_NEED_UPDATE_TITLE") }, popups);
        Assert.False(form.IsDisposed);
    }

    [Fact]
    public void TheScreenOffersTheLocalDataOrTheDownloadedData()
    {
        Assert.Equal(new[] { "2014", "2015" }, Items(Get<ComboBox>("comboBoxVehicleYear")));
        Assert.Equal(new[] { "ADDCAM_DATA_MYGIG", "ADDCAM_DATA_UCONNECT", "ADDCAM_DATA_SYNC" }, Items(Get<ComboBox>("comboBoxAppMode")));
        Choose("comboBoxVehicleYear", "2015");
        Assert.Equal(new[] { "Dodge", "Jeep", "Ford" }, Items(Get<ComboBox>("comboBoxVehicleMake")));
        Assert.Equal("100", Module1.addCamDataVersion);

        GlobalState.useLocalAddCamData = true;
        Open();
        Assert.Empty(Get<ComboBox>("comboBoxVehicleYear").Items);
        Assert.True(Get<Label>("labelNoVehicleResults").Visible);
        Assert.Equal(7, Get<ComboBox>("comboBoxAppMode").Items.Count);
        Choose("comboBoxAppMode", "Chrysler MyGIG LS");
        Assert.Equal(new[] { "Backup Camera", "Analog Input 1 High Level", "Analog Input 1 Low Level", "Analog Input 2 High Level", "Analog Input 2 Low Level", "VSS In High Level", "VSS Out Low Level" }, Items(Get<ComboBox>("comboBoxTriggerSource1")));
        Assert.Null(Module1.addCamDataVersion);
        Assert.Empty(Module1.addCamMinVersions);
    }

    [Fact]
    public void AnotherBoardIsTheWrongDevice()
    {
        Environment.SetEnvironmentVariable("ELDERIX_DEVICE_BOARD", "AXOG1");
        Assert.Equal(addCamThreadState_t.STATE_FAILED_WRONG_DEVICE, Click("buttonReadConfig_Click"));
        Assert.Equal(new[] { I18n.getString("ADDCAM_POPUP_FAILED_WRONG_DEVICE_TITLE") }, popups);
    }

    [Fact]
    public void AnEditInTheDataEditorShowsOnTheReopenedScreen()
    {
        using (DBAddCamEditor editor = new DBAddCamEditor())
        {
            DataGridView grid = (DataGridView) typeof(DBAddCamEditor).GetField("grid", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(editor);
            grid.Rows.Cast<DataGridViewRow>().Single(r => (string) r.Cells[3].Value == "0,2014,Dodge,Journey").Cells[3].Value = "0,2014,Dodge,Journey SRT";
            typeof(DBAddCamEditor).GetMethod("buttonSave_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, new object[] { null, EventArgs.Empty });
        }
        Open();
        Choose("comboBoxVehicleYear", "2014");
        Choose("comboBoxVehicleMake", "Dodge");
        Assert.Equal(new[] { "Durango", "Journey SRT" }, Items(Get<ComboBox>("comboBoxVehicleModel")));
    }
}
