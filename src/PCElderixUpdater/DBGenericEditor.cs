/*
 * Edits the generic products and their vehicles through two combo boxes. fill reloads a box from a
 * query of (rowid, text) and selects one rowid; setting the selection fires the box's
 * SelectedIndexChanged handler, which loads that row into the fields. Each button writes to the
 * database first and then refills a box, so the lists show stored data. lastVehicleRowID keeps the
 * vehicle last loaded, which Remove and Save act on and which a product change reselects when it
 * belongs to that product.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace PCElderixUpdater
{
	// Edits the GenericProducts and GenericVehicles tables; Export writes them in the form the
	// download reads (the top of stubs/update-server/generic-release.txt).
	public partial class DBGenericEditor {
		/// <summary>
		/// Products read as "Name (BoardID)" and vehicles as, for example, "2010-2015 Ford Focus".
		/// </summary>
		private const string productList = "SELECT rowid, Name || ' (' || BoardID || ')' FROM GenericProducts ORDER BY rowid";
		private const string vehicleList = "SELECT rowid, YearMin || '-' || YearMax || ' ' || Make || ' ' || Model FROM GenericVehicles WHERE ProductID = ?1 ORDER BY rowid";

		/// <summary>
		/// The order matches the columns of the vehicle SELECT below, so column c goes to box c.
		/// </summary>
		private TextBox[] vehicleBoxes => new TextBox[] { textBoxVehicleYearMin, textBoxVehicleYearMax, textBoxVehicleMake, textBoxVehicleModel, textBoxVehicleAppModeID, textBoxVehicleMinFW };

		private RowIDString selectedProduct => comboBoxProductSelect.SelectedItem as RowIDString;

		// Lists the rows (rowid, text) of sql in box and selects the one of rowid select. The
		// selection is cleared first: Mono does not report a cleared list's selection change.
		private static unsafe void fill(ComboBox box, int select, string sql, params string[] values)
		{
			box.SelectedIndex = -1;
			box.Items.Clear();
			ElderixDBResults rows = ElderixDBResults.ExecuteSQLStatement(sql, null, false, values);
			for (int r = 0; r < rows.getRows(); ++r)
			{
				// rowid comes back as long and is narrowed to int.
				RowIDString item = new RowIDString { rowid = (int)(long)rows.getResult(r, 0), text = rows.getResult(r, 1) as string };
				box.Items.Add(item);
				// A select of -1 matches no row, leaving the box with no selection.
				if (item.rowid == select)
				{
					box.SelectedItem = item;
				}
			}
		}

		private void DBGenericEditor_Load(object sender, EventArgs e)
		{
			ClearProduct();
			fill(comboBoxProductSelect, -1, productList);
		}

		private unsafe void comboBoxProductSelect_SelectedIndexChanged(object sender, EventArgs e)
		{
			ClearProduct();
			// Vehicles are cleared whether or not a product is selected, so no vehicle of another
			// product stays listed.
			comboBoxVehicleSelect.Items.Clear();
			if (selectedProduct == null)
			{
				return;
			}
			ElderixDBResults row = ElderixDBResults.ExecuteSQLStatement("SELECT Name, BoardID, Method, Hidden FROM GenericProducts WHERE rowid = ?1", null, false, selectedProduct.rowid.ToString());
			textBoxProductName.Text = row.getResult(0, 0) as string;
			textBoxProductBoardID.Text = row.getResult(0, 1) as string;
			textBoxProductMethod.Text = Convert.ToString(row.getResult(0, 2));
			checkBoxProductHidden.Checked = Convert.ToInt64(row.getResult(0, 3)) != 0;
			textBoxProductName.Enabled = textBoxProductBoardID.Enabled = textBoxProductMethod.Enabled = checkBoxProductHidden.Enabled = true;
			buttonProductRemove.Enabled = buttonProductSave.Enabled = true;
			// lastVehicleRowID reselects the last vehicle when it belongs to this product;
			// otherwise none is selected.
			fill(comboBoxVehicleSelect, lastVehicleRowID, vehicleList, selectedProduct.rowid.ToString());
		}

		private unsafe void comboBoxVehicleSelect_SelectedIndexChanged(object sender, EventArgs e)
		{
			ClearVehicle();
			RowIDString vehicle = comboBoxVehicleSelect.SelectedItem as RowIDString;
			if (vehicle == null)
			{
				return;
			}
			lastVehicleRowID = vehicle.rowid;
			ElderixDBResults row = ElderixDBResults.ExecuteSQLStatement("SELECT YearMin, YearMax, Make, Model, AppModeID, MinFW, Hidden FROM GenericVehicles WHERE rowid = ?1", null, false, vehicle.rowid.ToString());
			for (int c = 0; c < vehicleBoxes.Length; ++c)
			{
				vehicleBoxes[c].Text = Convert.ToString(row.getResult(0, c));
				vehicleBoxes[c].Enabled = true;
			}
			checkBoxVehicleHidden.Checked = Convert.ToInt64(row.getResult(0, 6)) != 0;
			checkBoxVehicleHidden.Enabled = buttonVehicleRemove.Enabled = buttonVehicleSave.Enabled = true;
		}

		private unsafe void buttonProductAdd_Click(object sender, EventArgs e)
		{
			ElderixDBResults.ExecuteSQLStatement("INSERT INTO GenericProducts (Name, BoardID, Method, Hidden) VALUES ('GENERIC_PRODUCT_NEW', 'NEW', 1, 0)", null, false);
			// MAX(rowid) is normally the row just inserted, since SQLite gives a new row one above
			// the largest rowid; selecting it loads the placeholder fields.
			fill(comboBoxProductSelect, Convert.ToInt32(ElderixDBResults.ExecuteSQLStatement("SELECT MAX(rowid) FROM GenericProducts", null, false).getResult(0, 0)), productList);
		}

		private unsafe void buttonProductRemove_Click(object sender, EventArgs e)
		{
			// The product's vehicles are deleted first so that none keeps the removed ProductID.
			ElderixDBResults.ExecuteSQLStatement("DELETE FROM GenericVehicles WHERE ProductID = ?1", null, false, selectedProduct.rowid.ToString());
			ElderixDBResults.ExecuteSQLStatement("DELETE FROM GenericProducts WHERE rowid = ?1", null, false, selectedProduct.rowid.ToString());
			fill(comboBoxProductSelect, -1, productList);
		}

		private unsafe void buttonProductSave_Click(object sender, EventArgs e)
		{
			int product = selectedProduct.rowid;
			// The rowid is bound to ?1 and the fields to ?2 onward; the Hidden box is bound as "1"
			// or "0".
			ElderixDBResults.ExecuteSQLStatement("UPDATE GenericProducts SET Name = ?2, BoardID = ?3, Method = ?4, Hidden = ?5 WHERE rowid = ?1", null, false, product.ToString(),
				textBoxProductName.Text, textBoxProductBoardID.Text, textBoxProductMethod.Text, checkBoxProductHidden.Checked ? "1" : "0");
			// Refilling updates the item text and reselects the product, which reloads its fields
			// and vehicles.
			fill(comboBoxProductSelect, product, productList);
		}

		private unsafe void buttonVehicleAdd_Click(object sender, EventArgs e)
		{
			// A vehicle belongs to a product.
			if (selectedProduct == null)
			{
				return;
			}
			ElderixDBResults.ExecuteSQLStatement("INSERT INTO GenericVehicles (ProductID, YearMin, YearMax, Make, Model, AppModeID, MinFW, Hidden) VALUES (?1, 2000, 2000, 'Make', 'Model', 0, '0', 0)", null, false, selectedProduct.rowid.ToString());
			// The new vehicle becomes lastVehicleRowID so that the refill selects it.
			lastVehicleRowID = Convert.ToInt32(ElderixDBResults.ExecuteSQLStatement("SELECT MAX(rowid) FROM GenericVehicles", null, false).getResult(0, 0));
			fill(comboBoxVehicleSelect, lastVehicleRowID, vehicleList, selectedProduct.rowid.ToString());
		}

		private unsafe void buttonVehicleRemove_Click(object sender, EventArgs e)
		{
			// This removes the vehicle last loaded into the fields, and the refill then selects
			// none.
			ElderixDBResults.ExecuteSQLStatement("DELETE FROM GenericVehicles WHERE rowid = ?1", null, false, lastVehicleRowID.ToString());
			fill(comboBoxVehicleSelect, -1, vehicleList, selectedProduct.rowid.ToString());
		}

		private unsafe void buttonVehicleSave_Click(object sender, EventArgs e)
		{
			ElderixDBResults.ExecuteSQLStatement("UPDATE GenericVehicles SET YearMin = ?2, YearMax = ?3, Make = ?4, Model = ?5, AppModeID = ?6, MinFW = ?7, Hidden = ?8 WHERE rowid = ?1", null, false, lastVehicleRowID.ToString(),
				textBoxVehicleYearMin.Text, textBoxVehicleYearMax.Text, textBoxVehicleMake.Text, textBoxVehicleModel.Text, textBoxVehicleAppModeID.Text, textBoxVehicleMinFW.Text, checkBoxVehicleHidden.Checked ? "1" : "0");
			fill(comboBoxVehicleSelect, lastVehicleRowID, vehicleList, selectedProduct.rowid.ToString());
		}

		private unsafe void buttonExportGenericDB_Click(object sender, EventArgs e)
		{
			// The default name matches the download's file for the current channel.
			SaveFileDialog dialog = new SaveFileDialog { FileName = "generic-" + DownloadState.genericChannel + ".txt" };
			if (dialog.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			List<string> lines = new List<string>();
			// A product line reads "product Name BoardID Method Hidden" and each of its vehicles
			// "vehicle YearMin YearMax AppModeID MinFW Hidden Make | Model", the field order
			// downloadGenericData reads, for example "vehicle 2010 2015 7 1.2 0 Ford | Focus".
			ElderixDBResults products = ElderixDBResults.ExecuteSQLStatement("SELECT rowid, 'product ' || Name || ' ' || BoardID || ' ' || Method || ' ' || Hidden FROM GenericProducts ORDER BY rowid", null, false);
			for (int p = 0; p < products.getRows(); ++p)
			{
				lines.Add(products.getResult(p, 1) as string);
				// Vehicles are written right after their product because the download ties each
				// one to the product line before it.
				ElderixDBResults vehicles = ElderixDBResults.ExecuteSQLStatement("SELECT 'vehicle ' || YearMin || ' ' || YearMax || ' ' || AppModeID || ' ' || MinFW || ' ' || Hidden || ' ' || Make || ' | ' || Model FROM GenericVehicles WHERE ProductID = ?1 ORDER BY rowid", null, false,
					products.getResult(p, 0).ToString());
				for (int v = 0; v < vehicles.getRows(); ++v)
				{
					lines.Add(vehicles.getResult(v, 0) as string);
				}
			}
			File.WriteAllLines(dialog.FileName, lines);
		}
	}
}
