using System.Windows.Forms;

namespace PCElderixUpdater
{
    // The window the main menu opens when GlobalState.spawnDebugWindow is set.
    public class DebugWindow : Form
    {
        public DebugWindow()
        {
            Text = "Debug";
        }
    }
}
