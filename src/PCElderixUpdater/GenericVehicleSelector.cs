using System;
using System.Windows.Forms;

namespace PCElderixUpdater
{
    public partial class GenericVehicleSelector
    {
        private void GenericVehicleSelector_Load(object sender, EventArgs e)
        {
        }

        private void comboBoxProduct_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void comboBoxVehicleYear_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void comboBoxVehicleMake_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void buttonWriteConfig_Click(object sender, EventArgs e)
        {
        }
    }
}
