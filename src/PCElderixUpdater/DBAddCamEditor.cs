using System.Windows.Forms;

namespace PCElderixUpdater
{
    // The DB viewer's Add-Cam data editor.
    public class DBAddCamEditor : Form
    {
        public DBAddCamEditor()
        {
            Text = "DBAddCamEditor";
        }
    }
}
