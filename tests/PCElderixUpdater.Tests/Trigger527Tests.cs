using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PCElderixUpdater;
using Xunit;

// The AXOG job (worker nj, Trigger527Form, the AXOG vehicle data) against the device stand-in
// (stubs/hidapi.c): a new AXOG1 board on 0x1FC9/0x0130 for each test.
[Collection("Program state")]
public class Trigger527Tests : IDisposable
{
    private readonly Form menu = new Form();
    private Trigger527Form form;
    private readonly List<string> popups = new List<string>();

    public unsafe Trigger527Tests()
    {
        TestSupport.UseFreshDatabase();
        I18n.loadAll();
        sqlite3* db = ElderixDB.getDatabase(false);
        ElderixDB.addConnectionType(db, 0x1FC9, 0x0130, "HID293Renesas");
        ElderixDBResults.ExecuteSQLStatement(db, "INSERT INTO Vehicles527 VALUES (2019, 'Ford', 'F-150', 1234, 7)", null);
        Module1.sqlite3_close(db);
        Environment.SetEnvironmentVariable("ELDERIX_DEVICE_BOARD", "AXOG1");
        // A device the stand-in has not seen: it holds no config.
        Environment.SetEnvironmentVariable("ELDERIX_DEVICE_VERSION", Guid.NewGuid().ToString("N").Substring(0, 12));
        Trigger527ConfigState.state = addCamThreadState_t.STATE_INACTIVE;
        OpenForm();
    }

    public void Dispose()
    {
        form.Dispose();
        menu.Dispose();
        foreach (string name in new[] { "VID", "BOARD", "VERSION" })
            Environment.SetEnvironmentVariable("ELDERIX_DEVICE_" + name, null);
    }

    private void OpenForm()
    {
        form?.Dispose();
        form = new Trigger527Form(menu);
        form.Show();
    }

    private T Get<T>(string name)
    {
        return (T) typeof(Trigger527Form).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
    }

    // Clicks a button handler, waits for the worker and lets the screen's timer see its end,
    // closing the popups it opens and noting their titles.
    private addCamThreadState_t Click(string handler)
    {
        using (TestSupport.AnswerDialogs(popups, null))
        {
            typeof(Trigger527Form).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
            Assert.True(Trigger527ConfigState.Trigger527Thread.Join(10000));
            typeof(Trigger527Form).GetMethod("timer1_Tick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
        }
        return Trigger527ConfigState.state;
    }

    [Fact]
    public void WrittenOutputsAreReadBackOnScreen()
    {
        // A new device holds no config: the screen keeps its choices.
        Assert.Equal(addCamThreadState_t.STATE_SUCCESS_READ, Click("buttonReadConfig_Click"));
        Assert.Equal(2, Get<ComboBox>("comboBoxRevType").SelectedIndex);

        Get<ComboBox>("comboBoxVehicleYear").SelectedIndex = 0;
        Get<ComboBox>("comboBoxVehicleMake").SelectedIndex = 0;
        Get<ComboBox>("comboBoxVehicleModel").SelectedIndex = 0;
        Get<ComboBox>("comboBoxAccType").SelectedIndex = 3;
        Get<NumericUpDown>("numericAcc1").Value = 900;
        Get<ComboBox>("comboBoxRevType").SelectedIndex = 1;
        Get<NumericUpDown>("numericReverse1").Value = 45;
        Get<ComboBox>("comboBoxHighBeamType").SelectedIndex = 6;
        Get<ComboBox>("comboBoxIlluType").SelectedIndex = 5;
        Assert.Equal(addCamThreadState_t.STATE_SUCCESS_WRITE, Click("buttonWriteConfig_Click"));
        Assert.Equal(new[] { I18n.getString("AXOG_POPUP_SUCCESS_WRITING_TITLE") }, popups);
        // Codes 4 (Delayed Off) and 3 (Delayed On: reverse has no 2), 8 (Double Pulse: high beam has no 7), 6 (Off).
        Assert.Equal(new byte[] { 4, 0x84, 3, 3, 45, 0, 5, 0, 0, 8, 0, 0, 1, 0, 0, 1, 0, 0, 6, 0, 0, 0xD2, 4, 7, 0 }, Trigger527ConfigState.config.Take(25));

        OpenForm();
        Assert.Equal(addCamThreadState_t.STATE_SUCCESS_READ, Click("buttonReadConfig_Click"));
        Assert.Equal(I18n.getString("AXOG_MODE_DELAY_OFF"), Get<ComboBox>("comboBoxAccType").Text);
        Assert.Equal(900, Get<NumericUpDown>("numericAcc1").Value);
        Assert.Equal(I18n.getString("AXOG_MODE_DELAY_ON"), Get<ComboBox>("comboBoxRevType").Text);
        Assert.Equal(45, Get<NumericUpDown>("numericReverse1").Value);
        Assert.Equal(I18n.getString("AXOG_MODE_LATCHED_CAN"), Get<ComboBox>("comboBoxParkType").Text);
        Assert.Equal(I18n.getString("AXOG_MODE_DOUBLE_PULSE"), Get<ComboBox>("comboBoxHighBeamType").Text);
        Assert.Equal(I18n.getString("AXOG_MODE_OFF"), Get<ComboBox>("comboBoxIlluType").Text);
        Assert.Equal<object>(1234, Get<ValueType>("vehicleID"));
        Assert.Equal<object>(7, Get<ValueType>("appModeID"));
        Assert.Single(popups);
    }

    [Fact]
    public void ABoardThatIsNoAXOGIsTheWrongDevice()
    {
        Environment.SetEnvironmentVariable("ELDERIX_DEVICE_BOARD", "ASWC2");
        Assert.Equal(addCamThreadState_t.STATE_FAILED_WRONG_DEVICE, Click("buttonWriteConfig_Click"));
        Assert.Equal(new[] { I18n.getString("AXOG_POPUP_FAILED_WRONG_DEVICE_TITLE") }, popups);
        Assert.Equal(I18n.getString("AXOG_STATUS_FAILED_WRONG_DEVICE"), Get<StatusStrip>("statusStrip1").Items[0].Text);
    }

    [Fact]
    public void NoDeviceShowsTheNoDevicePopup()
    {
        Environment.SetEnvironmentVariable("ELDERIX_DEVICE_VID", "0");
        Assert.Equal(addCamThreadState_t.STATE_FAILED_NO_DEVICE, Click("buttonReadConfig_Click"));
        Assert.Equal(new[] { I18n.getString("AXOG_POPUP_FAILED_NO_DEVICE_TITLE") }, popups);
    }

    [Fact]
    public unsafe void TheVehicleListsComeFromTheDownloadedData()
    {
        Process server = TestSupport.StartUpdateServer(TestSupport.UpdateServerFiles);
        try
        {
            // Using the local data keeps what the database holds.
            GlobalState.useLocalTrigger527Data = true;
            Module1.CWWebDownloadGo();
            Assert.True(DownloadState.downloadThread.Join(60000));
            GlobalState.useLocalTrigger527Data = false;
            OpenForm();
            Assert.Equal(new[] { "2019" }, Get<ComboBox>("comboBoxVehicleYear").Items.Cast<object>().Select(o => o.ToString()));

            ElderixDBResults.ExecuteSQLStatement("DELETE FROM Vehicles527", null, false);
            OpenForm();
            Assert.Empty(Get<ComboBox>("comboBoxVehicleYear").Items);
            Assert.True(Get<TextBox>("textWarningBox").Visible);

            Module1.CWWebDownloadGo();
            Assert.True(DownloadState.downloadThread.Join(60000));
            Assert.Equal(webDownloadThreadState_t.DONE, DownloadState.state);
        }
        finally
        {
            server.Kill();
        }
        OpenForm();
        Assert.False(Get<TextBox>("textWarningBox").Visible);
        Assert.Equal("2020 2019 2018 2017 2016 2015", string.Join(" ", Get<ComboBox>("comboBoxVehicleYear").Items.Cast<object>()));
        Get<ComboBox>("comboBoxVehicleYear").SelectedItem = "2019";
        Assert.Equal("Chevrolet Ford Ram", string.Join(" ", Get<ComboBox>("comboBoxVehicleMake").Items.Cast<object>()));
        Get<ComboBox>("comboBoxVehicleMake").SelectedItem = "Chevrolet";
        Assert.Equal("Colorado|Silverado 1500", string.Join("|", Get<ComboBox>("comboBoxVehicleModel").Items.Cast<object>()));
        Get<ComboBox>("comboBoxVehicleModel").SelectedIndex = 1;
        Assert.Equal<object>(201, Get<ValueType>("vehicleID"));
        Assert.Equal<object>(3, Get<ValueType>("appModeID"));

        Get<ComboBox>("comboBoxVehicleYear").SelectedItem = "2016";
        Assert.Empty(Get<ComboBox>("comboBoxVehicleModel").Items);
        Assert.Null(Get<ValueType>("vehicleID"));
        Assert.Equal("Chevrolet Ford", string.Join(" ", Get<ComboBox>("comboBoxVehicleMake").Items.Cast<object>()));
    }
}
