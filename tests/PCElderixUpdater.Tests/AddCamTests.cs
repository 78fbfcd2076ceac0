/*
 * Each test starts from a fresh database, loads the Add-Cam data into it from an update server
 * process that runs only during the constructor, and then drives AddCam384ConfigForm through its
 * private controls and handlers, which TestSupport's Field and Handle reach by name. The device
 * the worker talks to is chosen by the ELDERIX_DEVICE_* environment variables. Click is the only
 * path to the worker: it fires a button handler, joins AddCamConfigState.addCamThread and runs
 * timer1_Tick while AnswerDialogs records popup titles. The collection attribute makes these tests
 * run one after another with the other "Program state" classes, because they share static state.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using PCElderixUpdater;
using Xunit;
using static TestSupport;

// The Add-Cam job: AddCam384ConfigForm with the data downloaded from stubs/update-server, its
// worker AddCam384ConfigThreadBody against the device stand-in (stubs/hidapi.c) as a new ADDCAM384
// board on 0x1FC9/0x0130. The data's names are not localized here, so the screen shows their keys.
[Collection("Program state")]
public class AddCamTests : IDisposable
{
    /// <summary>
    /// Owner passed to every AddCam384ConfigForm this class opens; it outlives each reopened form
    /// and is disposed last.
    /// </summary>
    private readonly Form menu = new Form();
    /// <summary>
    /// Replaced by Open, which disposes the previous form first.
    /// </summary>
    private AddCam384ConfigForm form;
    /// <summary>
    /// Never cleared, so it collects the popups of every Click in a test, in order; assertions
    /// compare the whole sequence.
    /// </summary>
    private readonly List<string> popups = new List<string>();

    /// <summary>
    /// The database must be fresh before the localizations and the Add-Cam download go into it. The
    /// finally block kills the server and closes the handle even if the download throws.
    /// </summary>
    public unsafe AddCamTests()
    {
        UseFreshDatabase();
        I18n.loadAll();
        Process server = StartUpdateServer(UpdateServerFiles);
        sqlite3* db = ElderixDB.getDatabase(false);
        try
        {
            Module1.downloadAddCamData(db);
        }
        finally
        {
            server.Kill();
            Module1.sqlite3_close(db);
        }
        // Lists the device as product 0x0130 with the HID293Renesas connection type.
        ListDevice(0x0130, "HID293Renesas");
        Environment.SetEnvironmentVariable("ELDERIX_DEVICE_BOARD", "ADDCAM384");
        // A device the stand-in has not seen, with newer firmware than the data asks for.
        Environment.SetEnvironmentVariable("ELDERIX_DEVICE_VERSION", "200-" + Guid.NewGuid().ToString("N"));
        // AddCamConfigState is static, so the state a previous test left behind is reset before
        // the form opens.
        AddCamConfigState.state = addCamThreadState_t.STATE_INACTIVE;
        Open();
    }

    public void Dispose()
    {
        form.Dispose();
        menu.Dispose();
        // Turned on by TheScreenOffersTheLocalDataOrTheDownloadedData; resetting it here keeps
        // later tests on the downloaded data.
        GlobalState.useLocalAddCamData = false;
        ForgetDevice();
    }

    private void Open()
    {
        // form is null on the first call, which comes from the constructor.
        form?.Dispose();
        form = new AddCam384ConfigForm(menu);
        form.Show();
    }

    private void Choose(string combo, string text)
    {
        // Qualified because this class's own two-argument Choose hides the one imported with using
        // static, so an unqualified call would resolve to this method.
        TestSupport.Choose(Field<ComboBox>(form, combo), text);
    }

    private void PickVehicle(string year, string make, string model, string option)
    {
        // The choices go in order year, make, model, option, because each list is filled from the
        // choice above it.
        Choose("comboBoxVehicleYear", year);
        Choose("comboBoxVehicleMake", make);
        Choose("comboBoxVehicleModel", model);
        Choose("comboBoxVehicleOptions", option);
    }

    // Clicks a button handler, waits for the worker and lets the screen's timer see its end; the
    // popups it opens are closed (a question: not Yes) and their titles noted in popups.
    private addCamThreadState_t Click(string handler)
    {
        // The second argument is null because these handlers open no file dialog.
        using (AnswerDialogs(popups, null))
        {
            Handle(form, handler);
            // The 10 s bound makes a stalled worker fail the test instead of hanging it.
            Assert.True(AddCamConfigState.addCamThread.Join(10000));
            // The timer runs inside the using block because the popup for the finished job opens
            // when the timer sees the end state.
            Handle(form, "timer1_Tick");
        }
        return AddCamConfigState.state;
    }

    [Fact]
    public void WrittenChoicesAreReadBackOnScreen()
    {
        // Write the choices, then change two of them on screen, then read. The read must bring
        // back the written values, not the edited ones.
        PickVehicle("2015", "Dodge", "Durango", "ADDCAM_DATA_MYGIG");
        Assert.Equal("ADDCAM_DATA_MYGIG", Field<ComboBox>(form, "comboBoxAppMode").Text);
        // Speed limit 2 stays disabled until trigger source 2 has a value.
        Assert.False(Field<NumericUpDown>(form, "numericUpDownSpeedLimit2").Enabled);
        Choose("comboBoxTriggerSource2", "ADDCAM_DATA_LEFT_BLINKER");
        Assert.True(Field<NumericUpDown>(form, "numericUpDownSpeedLimit2").Enabled);
        Field<NumericUpDown>(form, "numericUpDownSpeedLimit2").Value = 25;
        Field<NumericUpDown>(form, "numericUpDownTimeLimit2").Value = 7;
        Choose("comboBoxTriggerSource1", "ADDCAM_DATA_BACKUP");
        // Choosing Backup as trigger source 1 fills the switched 12V choice with camera active.
        Assert.Equal("ADDCAM_DATA_CAMERA_ACTIVE", Field<ComboBox>(form, "comboBoxSwitched12V").Text);
        Field<CheckBox>(form, "checkBoxOEMProgramming").Checked = true;
        Assert.Equal(addCamThreadState_t.STATE_SUCCESS_WRITE, Click("buttonWriteConfig_Click"));
        Assert.Equal(new[] { I18n.getString("ADDCAM_POPUP_SUCCESS_WRITING_TITLE") }, popups);

        // These edits exist only on screen, so the read that follows must overwrite them.
        Choose("comboBoxAppMode", "ADDCAM_DATA_SYNC");
        Field<NumericUpDown>(form, "numericUpDownSpeedLimit2").Value = 60;
        Assert.Equal(addCamThreadState_t.STATE_SUCCESS_READ, Click("buttonReadConfig_Click"));
        Assert.Equal("ADDCAM_DATA_MYGIG", Field<ComboBox>(form, "comboBoxAppMode").Text);
        Assert.Equal("ADDCAM_DATA_BACKUP", Field<ComboBox>(form, "comboBoxTriggerSource1").Text);
        Assert.Equal("ADDCAM_DATA_LEFT_BLINKER", Field<ComboBox>(form, "comboBoxTriggerSource2").Text);
        Assert.Equal(25, Field<NumericUpDown>(form, "numericUpDownSpeedLimit2").Value);
        Assert.Equal(7, Field<NumericUpDown>(form, "numericUpDownTimeLimit2").Value);
        Assert.Equal("ADDCAM_DATA_CAMERA_ACTIVE", Field<ComboBox>(form, "comboBoxSwitched12V").Text);
        Assert.True(Field<CheckBox>(form, "checkBoxOEMProgramming").Checked);
        // The read added no popup to the one from the write.
        Assert.Single(popups);
    }

    [Fact]
    public void FirmwareOlderThanAChoiceNeedsAsksForTheUpdate()
    {
        // The versions compared are 115 on the device, 110 needed by the app mode and 120 needed
        // by the trigger source below.
        Environment.SetEnvironmentVariable("ELDERIX_DEVICE_VERSION", "115");
        // The app mode needs 110.
        PickVehicle("2015", "Dodge", "Durango", "ADDCAM_DATA_MYGIG");
        Assert.Equal(addCamThreadState_t.STATE_SUCCESS_WRITE, Click("buttonWriteConfig_Click"));
        // This trigger source needs 120.
        Choose("comboBoxTriggerSource3", "ADDCAM_DATA_VSS_IN_HIGH");
        Assert.Equal(addCamThreadState_t.STATE_SUCCESS_WRITE, Click("buttonWriteConfig_Click"));
        // Firmware with more digits (1000) is newer than all of them.
        Environment.SetEnvironmentVariable("ELDERIX_DEVICE_VERSION", "1000");
        // As strings, "1000" sorts before "120". The write succeeding without an update popup
        // shows that the comparison is not a plain string comparison.
        Assert.Equal(addCamThreadState_t.STATE_SUCCESS_WRITE, Click("buttonWriteConfig_Click"));
        Assert.Equal(new[] { I18n.getString("ADDCAM_POPUP_SUCCESS_WRITING_TITLE"), I18n.getString("ADDCAM_POPUP_NEED_UPDATE_TITLE"), I18n.getString("ADDCAM_POPUP_SUCCESS_WRITING_TITLE") }, popups);
        // The update popup leaves the screen open.
        Assert.False(form.IsDisposed);
    }

    [Fact]
    public void TheScreenOffersTheLocalDataOrTheDownloadedData()
    {
        // The downloaded data offers the years 2014 and 2015 and carries data version "100".
        Assert.Equal(new[] { "2014", "2015" }, Items(Field<ComboBox>(form, "comboBoxVehicleYear")));
        Assert.Equal(new[] { "ADDCAM_DATA_MYGIG", "ADDCAM_DATA_UCONNECT", "ADDCAM_DATA_SYNC" }, Items(Field<ComboBox>(form, "comboBoxAppMode")));
        Choose("comboBoxVehicleYear", "2015");
        Assert.Equal(new[] { "Dodge", "Jeep", "Ford" }, Items(Field<ComboBox>(form, "comboBoxVehicleMake")));
        Assert.Equal("100", Module1.addCamDataVersion);

        // Open builds a new form, which takes the local data. That data has no vehicles, so the
        // no-results label shows, and the app modes are listed by readable names. The data version
        // is null and the minimum-version table is empty.
        GlobalState.useLocalAddCamData = true;
        Open();
        Assert.Empty(Field<ComboBox>(form, "comboBoxVehicleYear").Items);
        Assert.True(Field<Label>(form, "labelNoVehicleResults").Visible);
        Assert.Equal(7, Field<ComboBox>(form, "comboBoxAppMode").Items.Count);
        Choose("comboBoxAppMode", "Chrysler MyGIG LS");
        Assert.Equal(new[] { "Backup Camera", "Analog Input 1 High Level", "Analog Input 1 Low Level", "Analog Input 2 High Level", "Analog Input 2 Low Level", "VSS In High Level", "VSS Out Low Level" }, Items(Field<ComboBox>(form, "comboBoxTriggerSource1")));
        Assert.Null(Module1.addCamDataVersion);
        Assert.Empty(Module1.addCamMinVersions);
    }

    [Fact]
    public void AnEditInTheDataEditorShowsOnTheReopenedScreen()
    {
        // Cells[3] holds the vehicle row as comma-joined fields. The editor is disposed before the
        // screen is reopened.
        using (DBAddCamEditor editor = new DBAddCamEditor())
        {
            DataGridView grid = Field<DataGridView>(editor, "grid");
            grid.Rows.Cast<DataGridViewRow>().Single(r => (string) r.Cells[3].Value == "0,2014,Dodge,Journey").Cells[3].Value = "0,2014,Dodge,Journey SRT";
            Handle(editor, "buttonSave_Click");
        }
        // Only a newly built form shows the saved model name "Journey SRT".
        Open();
        Choose("comboBoxVehicleYear", "2014");
        Choose("comboBoxVehicleMake", "Dodge");
        Assert.Equal(new[] { "Durango", "Journey SRT" }, Items(Field<ComboBox>(form, "comboBoxVehicleModel")));
    }
}
