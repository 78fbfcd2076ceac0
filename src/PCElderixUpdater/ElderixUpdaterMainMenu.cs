using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using System.Management;
using System.Runtime.ExceptionServices;
using System.IO.Ports;

namespace PCElderixUpdater
{
    public partial class ElderixUpdaterMainMenu : Form
    {
        public ElderixUpdaterMainMenu()
        {
            // Positions assume every button is shown; Load moves things up 41 pixels per hidden
            // menu.
            InitializeComponent();
        }
    }
}
