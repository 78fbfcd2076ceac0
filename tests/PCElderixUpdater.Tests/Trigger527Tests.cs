/*
 * Exercises the AXOG output-configuration screen and its worker against a simulated HID device set
 * by ELDERIX_DEVICE_* variables, along with the vehicle lists the screen builds from the
 * Vehicles527 table. Each test starts with a fresh database holding one 2019 Ford F-150 row. The
 * device is listed and presents an AXOG1 board with a random version, so it holds no config, and
 * the static Trigger527ConfigState is reset. Tests set controls, call private handlers, join the
 * worker and fire timer1_Tick so the screen shows the result. OpenForm rebuilds the screen so that
 * it reloads from the database and the device instead of keeping earlier control values.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using PCElderixUpdater;
using Xunit;
using static TestSupport;

// The AXOG job (worker Trigger527ConfigureThreadBody, Trigger527Form, the AXOG vehicle data)
// against the device stand-in (stubs/hidapi.c): a new AXOG1 board on 0x1FC9/0x0130 for each test.
[Collection("Program state")]
public class Trigger527Tests : IDisposable
{
    private readonly Form menu = new Form();
    /// <summary>
    /// Not readonly because OpenForm replaces it.
    /// </summary>
    private Trigger527Form form;
    private readonly List<string> popups = new List<string>();

    public Trigger527Tests()
    {
        UseFreshDatabase();
        I18n.loadAll();
        ListDevice(0x0130, "HID293Renesas");
        // The columns are year, make, model, vehicle id and app mode id; selecting this row gives
        // vehicleID 1234 and appModeID 7.
        Sql("INSERT INTO Vehicles527 VALUES (2019, 'Ford', 'F-150', 1234, 7)");
        Environment.SetEnvironmentVariable("ELDERIX_DEVICE_BOARD", "AXOG1");
        // A device the stand-in has not seen: it holds no config.
        Environment.SetEnvironmentVariable("ELDERIX_DEVICE_VERSION", Guid.NewGuid().ToString("N").Substring(0, 12));
        // The state is static, so a value left by an earlier test would otherwise remain.
        Trigger527ConfigState.state = addCamThreadState_t.STATE_INACTIVE;
        OpenForm();
    }

    public void Dispose()
    {
        form.Dispose();
        menu.Dispose();
        ForgetDevice();
    }

    private void OpenForm()
    {
        // The previous screen is disposed first so its timer and controls do not outlive it.
        form?.Dispose();
        form = new Trigger527Form(menu);
        form.Show();
    }

    // Clicks a button handler, waits for the worker and lets the screen's timer see its end,
    // closing the popups it opens and noting their titles.
    private addCamThreadState_t Click(string handler)
    {
        // The dialog timer covers both the handler and the tick, so any popup either one opens is
        // closed and noted.
        using (AnswerDialogs(popups, null))
        {
            Handle(form, handler);
            Assert.True(Trigger527ConfigState.Trigger527Thread.Join(10000));
            Handle(form, "timer1_Tick");
        }
        return Trigger527ConfigState.state;
    }

    [Fact]
    public void WrittenOutputsAreReadBackOnScreen()
    {
        // A new device holds no config: the screen keeps its choices.
        Assert.Equal(addCamThreadState_t.STATE_SUCCESS_READ, Click("buttonReadConfig_Click"));
        // Index 2 is the screen's initial reverse choice; reading a device with no config leaves
        // it unchanged.
        Assert.Equal(2, Field<ComboBox>(form, "comboBoxRevType").SelectedIndex);

        Field<ComboBox>(form, "comboBoxVehicleYear").SelectedIndex = 0;
        Field<ComboBox>(form, "comboBoxVehicleMake").SelectedIndex = 0;
        Field<ComboBox>(form, "comboBoxVehicleModel").SelectedIndex = 0;
        Field<ComboBox>(form, "comboBoxAccType").SelectedIndex = 3;
        // 900 is 0x0384, stored low byte first as 0x84, 0x03 in config bytes 1 and 2.
        Field<NumericUpDown>(form, "numericAcc1").Value = 900;
        Field<ComboBox>(form, "comboBoxRevType").SelectedIndex = 1;
        // 45 lands in config byte 4.
        Field<NumericUpDown>(form, "numericReverse1").Value = 45;
        Field<ComboBox>(form, "comboBoxHighBeamType").SelectedIndex = 6;
        Field<ComboBox>(form, "comboBoxIlluType").SelectedIndex = 5;
        Assert.Equal(addCamThreadState_t.STATE_SUCCESS_WRITE, Click("buttonWriteConfig_Click"));
        Assert.Equal(new[] { I18n.getString("AXOG_POPUP_SUCCESS_WRITING_TITLE") }, popups);
        // Codes 4 (Delayed Off) and 3 (Delayed On: reverse has no 2), 8 (Double Pulse: high beam has no 7), 6 (Off).
        Assert.Equal(new byte[] { 4, 0x84, 3, 3, 45, 0, 5, 0, 0, 8, 0, 0, 1, 0, 0, 1, 0, 0, 6, 0, 0, 0xD2, 4, 7, 0 }, Trigger527ConfigState.config.Take(25));

        // A new screen shows the values come from the device, not from controls left over from the
        // write.
        OpenForm();
        Assert.Equal(addCamThreadState_t.STATE_SUCCESS_READ, Click("buttonReadConfig_Click"));
        Assert.Equal(I18n.getString("AXOG_MODE_DELAY_OFF"), Field<ComboBox>(form, "comboBoxAccType").Text);
        Assert.Equal(900, Field<NumericUpDown>(form, "numericAcc1").Value);
        Assert.Equal(I18n.getString("AXOG_MODE_DELAY_ON"), Field<ComboBox>(form, "comboBoxRevType").Text);
        Assert.Equal(45, Field<NumericUpDown>(form, "numericReverse1").Value);
        // Park was never set, so this is what the screen's default choice wrote.
        Assert.Equal(I18n.getString("AXOG_MODE_LATCHED_CAN"), Field<ComboBox>(form, "comboBoxParkType").Text);
        Assert.Equal(I18n.getString("AXOG_MODE_DOUBLE_PULSE"), Field<ComboBox>(form, "comboBoxHighBeamType").Text);
        Assert.Equal(I18n.getString("AXOG_MODE_OFF"), Field<ComboBox>(form, "comboBoxIlluType").Text);
        // vehicleID and appModeID are read as boxed values, so they are compared as object.
        Assert.Equal<object>(1234, Field<ValueType>(form, "vehicleID"));
        Assert.Equal<object>(7, Field<ValueType>(form, "appModeID"));
        // The read added no popup; the only entry is still the write's success title.
        Assert.Single(popups);
    }

    [Fact]
    public void ABoardThatIsNoAXOGIsTheWrongDevice()
    {
        // The device now reports an ASWC2 board, which the AXOG worker treats as the wrong device.
        Environment.SetEnvironmentVariable("ELDERIX_DEVICE_BOARD", "ASWC2");
        Assert.Equal(addCamThreadState_t.STATE_FAILED_WRONG_DEVICE, Click("buttonWriteConfig_Click"));
        Assert.Equal(new[] { I18n.getString("AXOG_POPUP_FAILED_WRONG_DEVICE_TITLE") }, popups);
        // The status strip's first item shows the matching failure text.
        Assert.Equal(I18n.getString("AXOG_STATUS_FAILED_WRONG_DEVICE"), Field<StatusStrip>(form, "statusStrip1").Items[0].Text);
    }

    [Fact]
    public void NoDeviceShowsTheNoDevicePopup()
    {
        Environment.SetEnvironmentVariable("ELDERIX_DEVICE_VID", "0");
        // Vendor id 0 matches no listed connection, so the read ends in no device.
        Assert.Equal(addCamThreadState_t.STATE_FAILED_NO_DEVICE, Click("buttonReadConfig_Click"));
        Assert.Equal(new[] { I18n.getString("AXOG_POPUP_FAILED_NO_DEVICE_TITLE") }, popups);
    }

    [Fact]
    public void TheVehicleListsComeFromTheDownloadedData()
    {
        // Serves the stubs/update-server files on a free local port and points updateServerURL at
        // it.
        Process server = StartUpdateServer(UpdateServerFiles);
        try
        {
            // Using the local data keeps what the database holds.
            GlobalState.useLocalTrigger527Data = true;
            // The result is not checked here; the point is that the table still holds only the
            // constructor's row.
            Download();
            GlobalState.useLocalTrigger527Data = false;
            OpenForm();
            Assert.Equal(new[] { "2019" }, Items(Field<ComboBox>(form, "comboBoxVehicleYear")));

            Sql("DELETE FROM Vehicles527");
            OpenForm();
            // An empty table gives empty lists and shows the warning box.
            Assert.Empty(Field<ComboBox>(form, "comboBoxVehicleYear").Items);
            Assert.True(Field<TextBox>(form, "textWarningBox").Visible);

            // A real download now replaces the vehicle data.
            Assert.Equal(webDownloadThreadState_t.DONE, Download());
        }
        finally
        {
            // Killed in finally so the python process ends even when an assertion fails.
            server.Kill();
        }
        // The server is gone, yet the screen shows the downloaded vehicles, so the data was stored
        // in the database.
        OpenForm();
        Assert.False(Field<TextBox>(form, "textWarningBox").Visible);
        Assert.Equal(new[] { "2020", "2019", "2018", "2017", "2016", "2015" }, Items(Field<ComboBox>(form, "comboBoxVehicleYear")));
        Field<ComboBox>(form, "comboBoxVehicleYear").SelectedItem = "2019";
        // Each list filters the next: choosing a year narrows the makes, and choosing a make
        // narrows the models.
        Assert.Equal(new[] { "Chevrolet", "Ford", "Ram" }, Items(Field<ComboBox>(form, "comboBoxVehicleMake")));
        Field<ComboBox>(form, "comboBoxVehicleMake").SelectedItem = "Chevrolet";
        Assert.Equal(new[] { "Colorado", "Silverado 1500" }, Items(Field<ComboBox>(form, "comboBoxVehicleModel")));
        Field<ComboBox>(form, "comboBoxVehicleModel").SelectedIndex = 1;
        // Silverado 1500 for 2019 gives vehicle 201 and app mode 3.
        Assert.Equal<object>(201, Field<ValueType>(form, "vehicleID"));
        Assert.Equal<object>(3, Field<ValueType>(form, "appModeID"));

        // Changing the year empties the models and clears the chosen vehicle id, and the make list
        // is rebuilt for 2016.
        Field<ComboBox>(form, "comboBoxVehicleYear").SelectedItem = "2016";
        Assert.Empty(Field<ComboBox>(form, "comboBoxVehicleModel").Items);
        Assert.Null(Field<ValueType>(form, "vehicleID"));
        Assert.Equal(new[] { "Chevrolet", "Ford" }, Items(Field<ComboBox>(form, "comboBoxVehicleMake")));
    }
}
