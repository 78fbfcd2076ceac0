/*
 * Each test starts from a fresh database filled by a full download from an update server process
 * that stays up until Dispose. The tests then drive GenericVehicleSelector or DBGenericEditor
 * through their private fields and handlers. DeviceMode checks the result on the device itself by
 * sending GENERIC_READ through a HID driver, independent of the worker. The static
 * GenericVehicleConfigState is reset per test, because some tests set its fields directly and
 * start the worker without the screen.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using PCElderixUpdater;
using Xunit;
using static TestSupport;

// The Other Interfaces job: the generic data downloaded from the update-server stand-in, the
// selector screen, the worker GenericVehicleConfigureThreadBody against the device stand-in
// (stubs/hidapi.c, board CAN1 of the product GENERIC_PRODUCT_CAN1) and DBGenericEditor.
[Collection("Program state")]
public class GenericTests : IDisposable
{
    private readonly Process server;
    /// <summary>
    /// Write clears this list and returns it each time, so a result must be checked before the next
    /// Write.
    /// </summary>
    private readonly List<string> popups = new List<string>();

    public GenericTests()
    {
        UseFreshDatabase();
        I18n.loadAll();
        server = StartUpdateServer(UpdateServerFiles);
        Download();
        GenericVehicleConfigState.state = genericVehicleThreadState_t.GENERIC_VEHICLE_THREAD_ZERO;
        Environment.SetEnvironmentVariable("ELDERIX_DEVICE_BOARD", "CAN1");
    }

    public void Dispose()
    {
        server.Kill();
        ForgetDevice();
    }

    // Method and mode ID the device holds (GENERIC_READ).
    private static unsafe string DeviceMode()
    {
        // IUSBDriver.Close both closes the device and frees the driver's memory, so d must not be
        // used after it.
        IUSBDriver* d = Module1.OpenHIDDevice();
        byte[] packet = new byte[64];
        packet[0] = Module1.CommandGenericRead;
        // SendCommand is expected to return 0 and to leave the reply in the same packet, where
        // bytes 1 and 2 are read.
        Assert.Equal(0, Module1.SendCommand(d, packet));
        IUSBDriver.Close(d);
        return packet[1] + " " + packet[2];
    }

    // Picks the first product and a vehicle.
    private static void Pick(GenericVehicleSelector form, string year, string make, string model)
    {
        Field<ComboBox>(form, "comboBoxProduct").SelectedIndex = 0;
        Choose(Field<ComboBox>(form, "comboBoxVehicleYear"), year);
        Choose(Field<ComboBox>(form, "comboBoxVehicleMake"), make);
        Choose(Field<ComboBox>(form, "comboBoxVehicleModel"), model);
    }

    // Picks a vehicle, clicks Write, waits for the worker and lets the screen's timer show its
    // end; returns the popups' titles.
    private List<string> Write(GenericVehicleSelector form, string year, string make, string model)
    {
        popups.Clear();
        Pick(form, year, make, model);
        Handle(form, "buttonWriteConfig_Click");
        // The join comes before the timer tick so the tick sees the worker's final state.
        Assert.True(GenericVehicleConfigState.thread.Join(10000));
        using (AnswerDialogs(popups, null))
            Handle(form, "timerUpdateUIElements_Tick");
        return popups;
    }

    [Fact]
    public void AWriteFromTheScreenLeavesTheVehiclesModeInTheDevice()
    {
        Environment.SetEnvironmentVariable("ELDERIX_DEVICE_VERSION", "130");
        using (Form menu = new Form())
        using (GenericVehicleSelector form = new GenericVehicleSelector(menu))
        {
            form.Show();
            Assert.Equal(new[] { "CAN Interface (CAN1)", "Lighting Interface (LIT1)" }, Items(Field<ComboBox>(form, "comboBoxProduct")));
            Assert.Equal(new[] { I18n.getString("GENERIC_POPUP_SUCCESS_WRITING_TITLE") }, Write(form, "2012", "Ford", "Focus"));
            // The Focus row holds method 1 and mode 3.
            Assert.Equal("1 3", DeviceMode());
            // lastVersionString keeps the version the device reported, "130".
            Assert.Equal("130", GenericVehicleConfigState.lastVersionString);

            // Below the Camry's minimum firmware (130) the update is offered, also where the version
            // has fewer digits (99).
            Environment.SetEnvironmentVariable("ELDERIX_DEVICE_VERSION", "99");
            // As strings, "99" sorts after "130", so offering the update shows a numeric
            // comparison. The mode (1 5) is still written.
            Assert.Equal(new[] { I18n.getString("GENERIC_POPUP_NEED_UPDATE_TITLE") }, Write(form, "2012", "Toyota", "Camry"));
            Assert.Equal("1 5", DeviceMode());
        }
    }

    [Fact]
    public void ADeviceOfAnotherBoardIsTheWrongDeviceAndKeepsItsMode()
    {
        Environment.SetEnvironmentVariable("ELDERIX_DEVICE_BOARD", "LIT1");
        // A random version names a device no earlier test wrote to, so its mode starts at 0 0.
        Environment.SetEnvironmentVariable("ELDERIX_DEVICE_VERSION", Guid.NewGuid().ToString("N").Substring(0, 12));
        GenericVehicleConfigState.expectedBoardID = "CAN1";
        GenericVehicleConfigState.method = 1;
        GenericVehicleConfigState.modeID = 3;
        // The worker is started directly with the expected board and the mode set above. With a
        // LIT1 device it ends in WRONG_DEVICE and writes nothing.
        Assert.True(Module1.CWGenericVehicleConfigureThreadGo());
        Assert.True(GenericVehicleConfigState.thread.Join(10000));
        Assert.Equal(genericVehicleThreadState_t.GENERIC_VEHICLE_THREAD_DONE_FAILED_WRONG_DEVICE, GenericVehicleConfigState.state);
        Assert.Equal("0 0", DeviceMode());
    }

    [Fact]
    public void YearsSpanEachVehiclesRangeAndHiddenRowsShowOnlyWhenAsked()
    {
        // LIT1 becomes a hidden product, so without showHidden only one product is listed.
        Sql("UPDATE GenericProducts SET Hidden = 1 WHERE BoardID = 'LIT1'");
        foreach (bool showHidden in new[] { false, true })
        {
            using (GenericVehicleSelector form = new GenericVehicleSelector(null))
            {
                SetField(form, "showHidden", showHidden);
                form.Show();
                ComboBox products = Field<ComboBox>(form, "comboBoxProduct");
                Assert.Equal(showHidden ? 2 : 1, products.Items.Count);
                products.SelectedIndex = 0;
                // Years run from each vehicle's YearMin to its YearMax. 2009 appears only with
                // showHidden set.
                Assert.Equal(showHidden ? new[] { "2009", "2010", "2011", "2012", "2013", "2014" } : new[] { "2010", "2011", "2012", "2013", "2014" }, Items(Field<ComboBox>(form, "comboBoxVehicleYear")));
                Assert.False(Field<Label>(form, "labelNoVehicleResults").Visible);
            }
        }
    }

    [Fact]
    public void AnotherYearEmptiesTheLaterListsAndWithdrawsWrite()
    {
        using (GenericVehicleSelector form = new GenericVehicleSelector(null))
        {
            form.Show();
            Pick(form, "2012", "Toyota", "Camry");
            // allowWrite turns true only after a full pick.
            Assert.True(Field<bool>(form, "allowWrite"));
            // A new year refills the make list from that year's vehicles (only Ford in 2010),
            // empties the models and withdraws Write.
            Field<ComboBox>(form, "comboBoxVehicleYear").SelectedItem = "2010";
            Assert.Equal(new[] { "Ford" }, Items(Field<ComboBox>(form, "comboBoxVehicleMake")));
            Assert.Empty(Field<ComboBox>(form, "comboBoxVehicleModel").Items);
            Assert.False(Field<bool>(form, "allowWrite"));
        }
    }

    [Fact]
    public unsafe void EditorChangesAreReadBackAndExportedInTheDownloadsForm()
    {
        string dir = NewTempDir();
        using (DBGenericEditor editor = new DBGenericEditor())
        {
            editor.Show();
            // No product selected: no vehicle is added.
            Handle(editor, "buttonVehicleAdd_Click");
            Assert.Equal("3", Rows("SELECT COUNT(*) FROM GenericVehicles"));
            Handle(editor, "buttonProductAdd_Click");
            Field<TextBox>(editor, "textBoxProductBoardID").Text = "NEW2";
            Field<CheckBox>(editor, "checkBoxProductHidden").Checked = true;
            Handle(editor, "buttonProductSave_Click");
            Handle(editor, "buttonVehicleAdd_Click");
            Field<TextBox>(editor, "textBoxVehicleYearMax").Text = "2003";
            Field<TextBox>(editor, "textBoxVehicleModel").Text = "Grand Cherokee";
            Handle(editor, "buttonVehicleSave_Click");
            // AnswerDialogs gives the save dialog this path, so the export lands in dir under the
            // name the server will serve.
            using (AnswerDialogs(popups, Path.Combine(dir, "generic-release.txt")))
                Handle(editor, "buttonExportGenericDB_Click");
        }
        using (DBGenericEditor editor = new DBGenericEditor())
        {
            editor.Show();
            // Index 2 is the new product, after the two downloaded ones.
            Field<ComboBox>(editor, "comboBoxProductSelect").SelectedIndex = 2;
            Assert.Equal("NEW2", Field<TextBox>(editor, "textBoxProductBoardID").Text);
            Assert.True(Field<CheckBox>(editor, "checkBoxProductHidden").Checked);
            Assert.Equal("2000-2003 Make Grand Cherokee", Field<ComboBox>(editor, "comboBoxVehicleSelect").Text);
        }

        // Served as the generic data, the export gives the same rows.
        string all = "SELECT p.Name, p.BoardID, p.Method, p.Hidden, v.YearMin, v.YearMax, v.Make, v.Model, v.AppModeID, v.MinFW, v.Hidden FROM GenericProducts p LEFT JOIN GenericVehicles v ON v.ProductID = p.rowid ORDER BY p.rowid, v.rowid";
        string before = Rows(all);
        // The columns follow the query's order: name, board, method 1, hidden 1, years 2000 to
        // 2003, make, model, app mode 0, minimum firmware 0 and vehicle hidden 0.
        Assert.Contains("GENERIC_PRODUCT_NEW NEW2 1 1 2000 2003 Make Grand Cherokee 0 0 0", before);
        Process exportServer = StartUpdateServer(dir);
        try
        {
            // Only the vehicles are deleted. Equal rows after the download show the export refills
            // them without duplicating the products.
            Sql("DELETE FROM GenericVehicles");
            sqlite3* db = ElderixDB.getDatabase(false);
            Module1.downloadGenericData(db);
            Module1.sqlite3_close(db);
            Assert.Equal(before, Rows(all));
        }
        finally
        {
            exportServer.Kill();
        }
    }
}
