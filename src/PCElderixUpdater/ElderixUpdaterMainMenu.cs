/*
 * Main menu window that localizes its visible text. The constructor builds the controls, and
 * doLocalization replaces their texts with I18n strings and rebuilds the language submenu. It runs
 * on load, again when a timer tick sees DownloadState.refreshLocalizations set, and after a
 * language is picked.
 */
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
            InitializeComponent();
        }

        private void doLocalization()
        {
            Text = I18n.getString("MAINMENU_TITLE");
            buttonSWCConfigConnectScreen.Text = I18n.getString("MAINMENU_BUTTON_SWC");
            buttonTriggerConfiguration.Text = I18n.getString("MAINMENU_BUTTON_AXOG");
            buttonAddCamConfiguration.Text = I18n.getString("MAINMENU_BUTTON_ADDCAM");
            buttonGenericVehicleSelector.Text = I18n.getString("MAINMENU_BUTTON_GENERIC");
            buttonUpdateFirmwareConnectScreen.Text = I18n.getString("MAINMENU_BUTTON_UPDATE");
            buttonHelp.Text = I18n.getString("MAINMENU_BUTTON_HELP");
            helpToolStripMenuItem.Text = I18n.getString("HELP_TOOLBAR");
            helpToolStripMenuItemHelp.Text = I18n.getString("HELP_HELP");
            aSWCInstallationToolStripMenuItem.Text = I18n.getString("HELP_VFG");
            checkForUpdatesToolStripMenuItem.Text = I18n.getString("MAINMENU_CHECK_UPDATES");
            mainMenuHelpLanguageToolStripMenuItem.Text = I18n.getString("MAINMENU_HELP_LANGUAGE");
            aboutElderixUpdaterToolStripMenuItem.Text = I18n.getString("HELP_ABOUT");

            // Clearing first removes the "---" placeholder and any earlier locale items, so
            // repeated calls never duplicate entries.
            mainMenuHelpLanguageToolStripMenuItem.DropDownItems.Clear();
            foreach (string locale in new System.Collections.Generic.List<string>(I18n.getAllLocales()))
            {
                ToolStripMenuItem item = new ToolStripMenuItem(locale);
                // languageSelector_Click reads this Tag back as the locale to apply and store
                // under the "Lang" setting.
                item.Tag = locale;
                item.Click += languageSelector_Click;
                mainMenuHelpLanguageToolStripMenuItem.DropDownItems.Add(item);
            }
        }
    }
}
