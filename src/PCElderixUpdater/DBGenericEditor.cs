using System;
using System.Windows.Forms;

namespace PCElderixUpdater
{
	public partial class DBGenericEditor {
		private void DBGenericEditor_Load(object sender, EventArgs e) {
		}

		private void comboBoxProductSelect_SelectedIndexChanged(object sender, EventArgs e) {
		}

		private void comboBoxVehicleSelect_SelectedIndexChanged(object sender, EventArgs e) {
		}

		private void buttonProductAdd_Click(object sender, EventArgs e) {
		}

		private void buttonProductRemove_Click(object sender, EventArgs e) {
		}

		private void buttonProductSave_Click(object sender, EventArgs e) {
		}

		private void buttonVehicleAdd_Click(object sender, EventArgs e) {
		}

		private void buttonVehicleRemove_Click(object sender, EventArgs e) {
		}

		private void buttonVehicleSave_Click(object sender, EventArgs e) {
		}

		private void buttonExportGenericDB_Click(object sender, EventArgs e) {
		}
	}
}
