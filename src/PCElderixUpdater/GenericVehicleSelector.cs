/*
 * Lets the user pick a product, then a year, make and model of its vehicles from GenericProducts
 * and GenericVehicles, and hands a write of the chosen vehicle to the generic-vehicle worker. Each
 * list's selection change empties the lists after it and refills the next one through vehicles(),
 * so a choice further up always resets every choice below it. showHidden, fixed when the screen
 * loads, feeds the hidden-row condition of every query. The write fills GenericVehicleConfigState
 * under its mutex before the worker is started, then sets pendingMessagePopup.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Input;

namespace PCElderixUpdater
{
    public partial class GenericVehicleSelector
    {
        /// <summary>
        /// Translates the designer texts (they are keys) and lists the products; hidden products
        /// and vehicles are listed only when Ctrl+Alt is held as the screen opens (showHidden).
        /// </summary>
        private unsafe void GenericVehicleSelector_Load(object sender, EventArgs e)
        {
            Text = I18n.getString(Text);
            foreach (Control control in Controls)
            {
                control.Text = I18n.getString(control.Text);
            }
            // Menu items are not in Controls, so the loop above does not reach them and they are
            // translated here.
            foreach (ToolStripItem item in helpToolStripMenuItem.DropDownItems)
            {
                item.Text = I18n.getString(item.Text);
            }
            helpToolStripMenuItem.Text = I18n.getString(helpToolStripMenuItem.Text);
            // Only the left Ctrl and Alt keys are checked; |= keeps showHidden true if it was
            // already set before loading.
            showHidden |= Keyboard.IsKeyDown(Key.LeftCtrl) && Keyboard.IsKeyDown(Key.LeftAlt);
            labelNoVehicleResults.Visible = false;
            // ?1 is bound as the text "1" or "0", which SQLite reads as true or false, so "1" lets
            // hidden products through too.
            ElderixDBResults products = ElderixDBResults.ExecuteSQLStatement("SELECT rowid, Name FROM GenericProducts WHERE Hidden = 0 OR ?1 ORDER BY rowid", null, false, showHidden ? "1" : "0");
            for (int r = 0; r < products.getRows(); ++r)
            {
                // SQLite returns integers as long, so rowid is unboxed as long before it is
                // narrowed to int.
                comboBoxProduct.Items.Add(new RowIDString { rowid = (int)(long)products.getResult(r, 0), text = I18n.getString((string)products.getResult(r, 1)) });
            }
        }

        // The vehicles of the selected product (and year, make) that are shown.
        private const string vehicleFilter = "ProductID = ?1 AND (Hidden = 0 OR ?2) AND (?3 IS NULL OR ?3 BETWEEN YearMin AND YearMax) AND (?4 IS NULL OR Make = ?4)";

        /// <summary>
        /// Runs vehicleFilter for the product selected in comboBoxProduct, so a product must be
        /// selected. A null year or make drops that condition; for example, year "2012" matches a
        /// row with YearMin 2010 and YearMax 2014.
        /// </summary>
        private unsafe ElderixDBResults vehicles(string columns, string year, string make)
        {
            return ElderixDBResults.ExecuteSQLStatement("SELECT " + columns + " FROM GenericVehicles WHERE " + vehicleFilter, null, false, ((RowIDString)comboBoxProduct.SelectedItem).rowid.ToString(), showHidden ? "1" : "0", year, make);
        }

        // Empties the year, make and model lists from first (0 the years) on; Write waits for a
        // model again. Mono does not report a cleared list's selection change.
        private void clearLists(int first)
        {
            // Array positions match the first argument: 0 years, 1 makes, 2 models.
            ComboBox[] lists = { comboBoxVehicleYear, comboBoxVehicleMake, comboBoxVehicleModel };
            for (int i = first; i < lists.Length; ++i)
            {
                lists[i].Items.Clear();
            }
            // clearLists(1) keeps enableYear but clears enableMake, and clearLists(0) clears both;
            // enableModel and allowWrite are cleared on every call.
            enableYear &= first > 0;
            enableMake &= first > 1;
            enableModel = false;
            allowWrite = false;
        }

        /// <summary>
        /// Lists every year of the product's vehicles, each vehicle's range expanded.
        /// </summary>
        private void comboBoxProduct_SelectedIndexChanged(object sender, EventArgs e)
        {
            clearLists(0);
            if (comboBoxProduct.SelectedItem == null)
            {
                return;
            }
            // The SortedSet drops overlaps and keeps ascending order; for example, ranges
            // 2010–2012 and 2011–2013 give 2010 to 2013, each listed once.
            SortedSet<long> years = new SortedSet<long>();
            ElderixDBResults ranges = vehicles("YearMin, YearMax", null, null);
            for (int r = 0; r < ranges.getRows(); ++r)
            {
                // Both ends are inclusive; a row with YearMin above YearMax adds no year.
                for (long year = (long)ranges.getResult(r, 0); year <= (long)ranges.getResult(r, 1); ++year)
                {
                    years.Add(year);
                }
            }
            foreach (long year in years)
            {
                comboBoxVehicleYear.Items.Add(year.ToString());
            }
            // With no years, the year list stays disabled and the no-results label is shown
            // instead.
            enableYear = years.Count > 0;
            labelNoVehicleResults.Visible = years.Count == 0;
        }

        private void comboBoxVehicleYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            clearLists(1);
            if (comboBoxVehicleYear.SelectedItem == null)
            {
                return;
            }
            enableMake = true;
            // DISTINCT gives one entry per make among the vehicles whose range covers the selected
            // year.
            ElderixDBResults makes = vehicles("DISTINCT Make", (string)comboBoxVehicleYear.SelectedItem, null);
            for (int r = 0; r < makes.getRows(); ++r)
            {
                // The make items are the raw results; the handler below casts them back to string
                // for the model query.
                comboBoxVehicleMake.Items.Add(makes.getResult(r, 0));
            }
        }

        private void comboBoxVehicleMake_SelectedIndexChanged(object sender, EventArgs e)
        {
            clearLists(2);
            if (comboBoxVehicleMake.SelectedItem == null)
            {
                return;
            }
            enableModel = true;
            ElderixDBResults models = vehicles("rowid, Model", (string)comboBoxVehicleYear.SelectedItem, (string)comboBoxVehicleMake.SelectedItem);
            for (int r = 0; r < models.getRows(); ++r)
            {
                // Each model keeps its rowid, which the write uses to look up AppModeID and MinFW.
                comboBoxVehicleModel.Items.Add(new RowIDString { rowid = (int)(long)models.getResult(r, 0), text = (string)models.getResult(r, 1) });
            }
        }

        /// <summary>
        /// Writes the selected vehicle's mode to a device of the product's board; the timer shows
        /// the end, comparing the device's firmware with minVersion and latestVersion.
        /// </summary>
        private unsafe void buttonWriteConfig_Click(object sender, EventArgs e)
        {
            // Needs a selected product and model; only the first row of each result is used.
            ElderixDBResults product = ElderixDBResults.ExecuteSQLStatement("SELECT BoardID, Method FROM GenericProducts WHERE rowid = ?1", null, false, ((RowIDString)comboBoxProduct.SelectedItem).rowid.ToString());
            ElderixDBResults vehicle = ElderixDBResults.ExecuteSQLStatement("SELECT AppModeID, MinFW FROM GenericVehicles WHERE rowid = ?1", null, false, ((RowIDString)comboBoxVehicleModel.SelectedItem).rowid.ToString());
            minVersion = vehicle.getResult(0, 1) as string;
            latestVersion = ElderixDBResults.ExecuteSQLStatement("SELECT CurrentVersion FROM Firmware WHERE BoardID = ?1", null, false, product.getResult(0, 0) as string).getResult(0, 0) as string;
            // Every field the worker reads is set under the mutex, so it never sees a mix of old
            // and new values; this must finish before the worker is started below.
            System.Threading.Monitor.Enter(GenericVehicleConfigState.mutex);
            GenericVehicleConfigState.mode = genericVehicleOperation_t.OPERATION_WRITE;
            GenericVehicleConfigState.expectedBoardID = product.getResult(0, 0) as string;
            // Convert.ToInt32 accepts the long that SQLite returns for integer columns.
            GenericVehicleConfigState.method = Convert.ToInt32(product.getResult(0, 1));
            GenericVehicleConfigState.modeID = Convert.ToInt32(vehicle.getResult(0, 0));
            System.Threading.Monitor.Exit(GenericVehicleConfigState.mutex);
            Module1.CWGenericVehicleConfigureThreadGo();
            pendingMessagePopup = true;
        }
    }
}
