/*
 * Presents a tabbed editor for a block of settings bytes that a background worker reads from or
 * writes to a device, and loads or saves the same bytes as a small file. The Read and Write
 * buttons set SWCConfigState.write under SWCConfigState.mutex and start the worker through
 * Module1.CWSWCConfigThreadGo. A timer then polls SWCConfigState.state, updates the status bar,
 * enables or disables the controls, shows one popup per finished operation and, after a successful
 * read, copies the bytes onto the controls. settingControls fixes which control maps to which byte
 * from 6 on, and prepareWriteSettings and updateWithReadResult both walk that one list, so packing
 * and unpacking stay symmetric. SWCConfigState.rawSWCData is the buffer shared by the screen, the
 * worker and the file import and export, and closing the screen stops a running worker and shows
 * the form passed to the constructor again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace PCElderixUpdater {
	public partial class ASWCConfigurationForm : Form
	{
		private StatusStrip statusStrip1;
		private ToolStripStatusLabel statusASWCConfig;
        private Button buttonReadASWC;
        private Button buttonWriteASWC;
        private ToolStripMenuItem importSWCSettingsToolStripMenuItem;
        private ToolStripMenuItem exportSWCSettingsToolStripMenuItem;
        /// <summary>
        /// Polls the worker's state. It is enabled from construction, and since no Interval is set
        /// it ticks at the WinForms default of 100 ms.
        /// </summary>
        private Timer timerUpdateStatusElements;
        /// <summary>
        /// The form that opened this screen; it is shown again when this screen closes, whether
        /// through the Main Menu button or the window's close box.
        /// </summary>
        private Form otherform;
        
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TabControl tabControlASWCConfig;
        private System.Windows.Forms.TabPage tabConfigHelp;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelHelp;
        private System.Windows.Forms.TabPage tabConfigForceRadio;
        private System.Windows.Forms.Label labelRadioType;
        private System.Windows.Forms.ComboBox comboBoxRadioType;
        private System.Windows.Forms.TabPage tabConfigMapButtons;
        private System.Windows.Forms.CheckBox checkBoxEnableRemap;
        private System.Windows.Forms.GroupBox remapControlGroup;
        private System.Windows.Forms.Label labelRemapHint;
        private System.Windows.Forms.Label labelRemapTempDown;
        private System.Windows.Forms.Label labelRemapTempUp;
        private System.Windows.Forms.Label labelRemapFanDown;
        private System.Windows.Forms.Label labelRemapFanUp;
        private System.Windows.Forms.Label labelRemapOffHook;
        private System.Windows.Forms.Label labelRemapOnHook;
        private System.Windows.Forms.Label labelRemapPTT;
        private System.Windows.Forms.Label labelRemapPlayEnter;
        private System.Windows.Forms.Label labelRemapBand;
        private System.Windows.Forms.Label labelRemapPower;
        private System.Windows.Forms.Label labelRemapPresetDown;
        private System.Windows.Forms.Label labelRemapPresetUp;
        private System.Windows.Forms.Label labelRemapMute;
        private System.Windows.Forms.Label labelRemapModeSource;
        private System.Windows.Forms.ComboBox comboBoxRemapTempDown;
        private System.Windows.Forms.ComboBox comboBoxRemapTempUp;
        private System.Windows.Forms.ComboBox comboBoxRemapFanDown;
        private System.Windows.Forms.ComboBox comboBoxRemapFanUp;
        private System.Windows.Forms.ComboBox comboBoxRemapOffHook;
        private System.Windows.Forms.ComboBox comboBoxRemapOnHook;
        private System.Windows.Forms.ComboBox comboBoxRemapPTT;
        private System.Windows.Forms.ComboBox comboBoxRemapPlayEnter;
        private System.Windows.Forms.ComboBox comboBoxRemapBand;
        private System.Windows.Forms.ComboBox comboBoxRemapPower;
        private System.Windows.Forms.ComboBox comboBoxRemapPresetDown;
        private System.Windows.Forms.ComboBox comboBoxRemapPresetUp;
        private System.Windows.Forms.ComboBox comboBoxRemapMute;
        private System.Windows.Forms.ComboBox comboBoxRemapModeSource;
        private System.Windows.Forms.ComboBox comboBoxRemapSeekDown;
        private System.Windows.Forms.Label labelRemapSeekDown;
        private System.Windows.Forms.ComboBox comboBoxRemapSeekUp;
        private System.Windows.Forms.Label labelRemapSeekUp;
        private System.Windows.Forms.TabPage tabConfigDualAssign;
        private System.Windows.Forms.CheckBox checkBoxEnableDual;
        private System.Windows.Forms.GroupBox dualAssignControlGroup;
        private System.Windows.Forms.Label labelDualHint;
        private System.Windows.Forms.Label labelDualTempDown;
        private System.Windows.Forms.Label labelDualTempUp;
        private System.Windows.Forms.Label labelDualFanDown;
        private System.Windows.Forms.Label labelDualFanUp;
        private System.Windows.Forms.Label labelDualOffHook;
        private System.Windows.Forms.Label labelDualOnHook;
        private System.Windows.Forms.Label labelDualPTT;
        private System.Windows.Forms.Label labelDualPlayEnter;
        private System.Windows.Forms.Label labelDualBand;
        private System.Windows.Forms.Label labelDualPower;
        private System.Windows.Forms.Label labelDualPresetDown;
        private System.Windows.Forms.Label labelDualPresetUp;
        private System.Windows.Forms.Label labelDualMute;
        private System.Windows.Forms.Label labelDualModeSource;
        private System.Windows.Forms.ComboBox comboBoxDualTempDown;
        private System.Windows.Forms.ComboBox comboBoxDualTempUp;
        private System.Windows.Forms.ComboBox comboBoxDualFanDown;
        private System.Windows.Forms.ComboBox comboBoxDualFanUp;
        private System.Windows.Forms.ComboBox comboBoxDualOffHook;
        private System.Windows.Forms.ComboBox comboBoxDualOnHook;
        private System.Windows.Forms.ComboBox comboBoxDualPTT;
        private System.Windows.Forms.ComboBox comboBoxDualPlayEnter;
        private System.Windows.Forms.ComboBox comboBoxDualBand;
        private System.Windows.Forms.ComboBox comboBoxDualPower;
        private System.Windows.Forms.ComboBox comboBoxDualPresetDown;
        private System.Windows.Forms.ComboBox comboBoxDualPresetUp;
        private System.Windows.Forms.ComboBox comboBoxDualMute;
        private System.Windows.Forms.ComboBox comboBoxDualModeSource;
        private System.Windows.Forms.ComboBox comboBoxDualSeekDown;
        private System.Windows.Forms.Label labelDualSeekDown;
        private System.Windows.Forms.ComboBox comboBoxDualSeekUp;
        private System.Windows.Forms.Label labelDualSeekUp;
        private System.Windows.Forms.TabPage tabConfigMiscSettings;
        private System.Windows.Forms.GroupBox stalkControlGroup;
        private System.Windows.Forms.RadioButton radioButtonStalkRight;
        private System.Windows.Forms.RadioButton radioButtonStalkLeft;
        private System.Windows.Forms.RadioButton radioButtonStalkNone;
        private System.Windows.Forms.Button buttonMainMenu;
        private System.Windows.Forms.GroupBox accessoryOutControlGroup;
        private System.Windows.Forms.RadioButton radioButtonAccessoryIllumination;
        private System.Windows.Forms.RadioButton radioButtonAccessoryReverse;
        private System.Windows.Forms.RadioButton radioButtonAccessoryNone;
        private System.Windows.Forms.WebBrowser webBrowserSWCHelp;
        private System.Windows.Forms.ToolStripMenuItem thisScreenToolStripMenuItem;
        private System.Windows.Forms.GroupBox speedDependentVolumeControlGroup;
        private System.Windows.Forms.RadioButton radioButtonSpeedVolumeHigh;
        private System.Windows.Forms.RadioButton radioButtonSpeedVolumeMedium;
        private System.Windows.Forms.RadioButton radioButtonSpeedVolumeLow;
        private System.Windows.Forms.RadioButton radioButtonSpeedVolumeOff;
        /// <summary>
        /// Set when a button actually launched a worker. The first timer tick that sees
        /// FINISHED_SUCCESS_READ consumes it, so the read bytes are copied onto the controls once,
        /// not on every tick while that state persists.
        /// </summary>
        private bool pendingReadResult;
        /// <summary>
        /// Static, so the last radio type chosen survives closing and reopening this screen; Load
        /// restores it. comboBoxRadioType_SelectedIndexChanged compares it by object reference.
        /// </summary>
        private static object previousRadioSelection = null;
        /// <summary>
        /// Static. comboBoxRadioType_SelectedIndexChanged sets it when the radio type changes after
        /// a read result is on screen, and a new read clears it.
        /// </summary>
        private static bool radioTypeChangedSinceRead = false;
        /// <summary>
        /// Static. It is true once a read result has been shown, and goes back to false the moment
        /// a new read starts.
        /// </summary>
        private static bool swcWasRead = false;
        
        private static bool showHidden = false;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem actionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutElderixUpdaterToolStripMenuItem;
        private ToolStripMenuItem aSWCInstallationToolStripMenuItem;
        /// <summary>
        /// Set by each Read or Write click and cleared by the first timer tick that sees a finished
        /// state. This limits each operation to at most one popup, even though the finished state
        /// stays in place across many ticks.
        /// </summary>
        private bool pendingMessagePopup;
        private System.ComponentModel.IContainer components = null;

        public ASWCConfigurationForm(Form frm1)
        {
            otherform = frm1;
            InitializeComponent();
        }
        /// <summary>
        /// Disposes the designer container before the base form; that container owns the timer and
        /// the context menu. The finally makes the base call run even if disposing the container
        /// throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
                return;
            }
            base.Dispose(false);
        }
		/// <summary>
		/// Builds the controls. The item order in comboBoxRadioType and in every remap and dual
		/// list is the byte encoding, because a list's SelectedIndex is stored as is; reordering or
		/// inserting items changes what is written and read. The remap lists have 16 entries, and
		/// the dual lists have 17 with None first. The hidden 12V and speed-volume groups start
		/// with None and Disabled checked and are packed like the visible ones. The Name of each
		/// list must match the name settingControls builds.
		/// </summary>
		void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PCElderixUpdater.ASWCConfigurationForm));
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.actionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.importSWCSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportSWCSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.thisScreenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aSWCInstallationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.aboutElderixUpdaterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.statusASWCConfig = new System.Windows.Forms.ToolStripStatusLabel();
			this.buttonReadASWC = new System.Windows.Forms.Button();
			this.buttonWriteASWC = new System.Windows.Forms.Button();
			this.timerUpdateStatusElements = new System.Windows.Forms.Timer(this.components);
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.panel1 = new System.Windows.Forms.Panel();
			this.tabControlASWCConfig = new System.Windows.Forms.TabControl();
			this.tabConfigForceRadio = new System.Windows.Forms.TabPage();
			this.labelRadioType = new System.Windows.Forms.Label();
			this.comboBoxRadioType = new System.Windows.Forms.ComboBox();
			this.tabConfigMapButtons = new System.Windows.Forms.TabPage();
			this.checkBoxEnableRemap = new System.Windows.Forms.CheckBox();
			this.remapControlGroup = new System.Windows.Forms.GroupBox();
			this.labelRemapHint = new System.Windows.Forms.Label();
			this.labelRemapTempDown = new System.Windows.Forms.Label();
			this.labelRemapTempUp = new System.Windows.Forms.Label();
			this.labelRemapFanDown = new System.Windows.Forms.Label();
			this.labelRemapFanUp = new System.Windows.Forms.Label();
			this.labelRemapOffHook = new System.Windows.Forms.Label();
			this.labelRemapOnHook = new System.Windows.Forms.Label();
			this.labelRemapPTT = new System.Windows.Forms.Label();
			this.labelRemapPlayEnter = new System.Windows.Forms.Label();
			this.labelRemapBand = new System.Windows.Forms.Label();
			this.labelRemapPower = new System.Windows.Forms.Label();
			this.labelRemapPresetDown = new System.Windows.Forms.Label();
			this.labelRemapPresetUp = new System.Windows.Forms.Label();
			this.labelRemapMute = new System.Windows.Forms.Label();
			this.labelRemapModeSource = new System.Windows.Forms.Label();
			this.comboBoxRemapTempDown = new System.Windows.Forms.ComboBox();
			this.comboBoxRemapTempUp = new System.Windows.Forms.ComboBox();
			this.comboBoxRemapFanDown = new System.Windows.Forms.ComboBox();
			this.comboBoxRemapFanUp = new System.Windows.Forms.ComboBox();
			this.comboBoxRemapOffHook = new System.Windows.Forms.ComboBox();
			this.comboBoxRemapOnHook = new System.Windows.Forms.ComboBox();
			this.comboBoxRemapPTT = new System.Windows.Forms.ComboBox();
			this.comboBoxRemapPlayEnter = new System.Windows.Forms.ComboBox();
			this.comboBoxRemapBand = new System.Windows.Forms.ComboBox();
			this.comboBoxRemapPower = new System.Windows.Forms.ComboBox();
			this.comboBoxRemapPresetDown = new System.Windows.Forms.ComboBox();
			this.comboBoxRemapPresetUp = new System.Windows.Forms.ComboBox();
			this.comboBoxRemapMute = new System.Windows.Forms.ComboBox();
			this.comboBoxRemapModeSource = new System.Windows.Forms.ComboBox();
			this.comboBoxRemapSeekDown = new System.Windows.Forms.ComboBox();
			this.labelRemapSeekDown = new System.Windows.Forms.Label();
			this.comboBoxRemapSeekUp = new System.Windows.Forms.ComboBox();
			this.labelRemapSeekUp = new System.Windows.Forms.Label();
			this.tabConfigDualAssign = new System.Windows.Forms.TabPage();
			this.checkBoxEnableDual = new System.Windows.Forms.CheckBox();
			this.dualAssignControlGroup = new System.Windows.Forms.GroupBox();
			this.labelDualHint = new System.Windows.Forms.Label();
			this.labelDualTempDown = new System.Windows.Forms.Label();
			this.labelDualTempUp = new System.Windows.Forms.Label();
			this.labelDualFanDown = new System.Windows.Forms.Label();
			this.labelDualFanUp = new System.Windows.Forms.Label();
			this.labelDualOffHook = new System.Windows.Forms.Label();
			this.labelDualOnHook = new System.Windows.Forms.Label();
			this.labelDualPTT = new System.Windows.Forms.Label();
			this.labelDualPlayEnter = new System.Windows.Forms.Label();
			this.labelDualBand = new System.Windows.Forms.Label();
			this.labelDualPower = new System.Windows.Forms.Label();
			this.labelDualPresetDown = new System.Windows.Forms.Label();
			this.labelDualPresetUp = new System.Windows.Forms.Label();
			this.labelDualMute = new System.Windows.Forms.Label();
			this.labelDualModeSource = new System.Windows.Forms.Label();
			this.comboBoxDualTempDown = new System.Windows.Forms.ComboBox();
			this.comboBoxDualTempUp = new System.Windows.Forms.ComboBox();
			this.comboBoxDualFanDown = new System.Windows.Forms.ComboBox();
			this.comboBoxDualFanUp = new System.Windows.Forms.ComboBox();
			this.comboBoxDualOffHook = new System.Windows.Forms.ComboBox();
			this.comboBoxDualOnHook = new System.Windows.Forms.ComboBox();
			this.comboBoxDualPTT = new System.Windows.Forms.ComboBox();
			this.comboBoxDualPlayEnter = new System.Windows.Forms.ComboBox();
			this.comboBoxDualBand = new System.Windows.Forms.ComboBox();
			this.comboBoxDualPower = new System.Windows.Forms.ComboBox();
			this.comboBoxDualPresetDown = new System.Windows.Forms.ComboBox();
			this.comboBoxDualPresetUp = new System.Windows.Forms.ComboBox();
			this.comboBoxDualMute = new System.Windows.Forms.ComboBox();
			this.comboBoxDualModeSource = new System.Windows.Forms.ComboBox();
			this.comboBoxDualSeekDown = new System.Windows.Forms.ComboBox();
			this.labelDualSeekDown = new System.Windows.Forms.Label();
			this.comboBoxDualSeekUp = new System.Windows.Forms.ComboBox();
			this.labelDualSeekUp = new System.Windows.Forms.Label();
			this.tabConfigMiscSettings = new System.Windows.Forms.TabPage();
			this.accessoryOutControlGroup = new System.Windows.Forms.GroupBox();
			this.radioButtonAccessoryIllumination = new System.Windows.Forms.RadioButton();
			this.radioButtonAccessoryReverse = new System.Windows.Forms.RadioButton();
			this.radioButtonAccessoryNone = new System.Windows.Forms.RadioButton();
			this.stalkControlGroup = new System.Windows.Forms.GroupBox();
			this.radioButtonStalkRight = new System.Windows.Forms.RadioButton();
			this.radioButtonStalkLeft = new System.Windows.Forms.RadioButton();
			this.radioButtonStalkNone = new System.Windows.Forms.RadioButton();
			this.tabConfigHelp = new System.Windows.Forms.TabPage();
			this.webBrowserSWCHelp = new System.Windows.Forms.WebBrowser();
			this.label1 = new System.Windows.Forms.Label();
			this.labelHelp = new System.Windows.Forms.Label();
			this.buttonMainMenu = new System.Windows.Forms.Button();
			this.radioButtonSpeedVolumeOff = new System.Windows.Forms.RadioButton();
			this.radioButtonSpeedVolumeLow = new System.Windows.Forms.RadioButton();
			this.radioButtonSpeedVolumeMedium = new System.Windows.Forms.RadioButton();
			this.radioButtonSpeedVolumeHigh = new System.Windows.Forms.RadioButton();
			this.speedDependentVolumeControlGroup = new System.Windows.Forms.GroupBox();
			this.menuStrip1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.tabControlASWCConfig.SuspendLayout();
			this.tabConfigForceRadio.SuspendLayout();
			this.tabConfigMapButtons.SuspendLayout();
			this.remapControlGroup.SuspendLayout();
			this.tabConfigDualAssign.SuspendLayout();
			this.dualAssignControlGroup.SuspendLayout();
			this.tabConfigMiscSettings.SuspendLayout();
			this.accessoryOutControlGroup.SuspendLayout();
			this.stalkControlGroup.SuspendLayout();
			this.tabConfigHelp.SuspendLayout();
			this.speedDependentVolumeControlGroup.SuspendLayout();
			this.SuspendLayout();
			
			this.menuStrip1.BackColor = System.Drawing.Color.Transparent;
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.actionToolStripMenuItem,
			this.helpToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Padding = new System.Windows.Forms.Padding(8, 2, 0, 2);
			this.menuStrip1.Size = new System.Drawing.Size(819, 28);
			this.menuStrip1.TabIndex = 0;
			this.menuStrip1.Text = "menuStrip1";
			this.actionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.importSWCSettingsToolStripMenuItem,
				this.exportSWCSettingsToolStripMenuItem
			});
			this.actionToolStripMenuItem.ForeColor = System.Drawing.Color.White;
			this.actionToolStripMenuItem.Name = "actionToolStripMenuItem";
			this.actionToolStripMenuItem.Size = new System.Drawing.Size(64, 24);
			this.actionToolStripMenuItem.Text = "Action";
			this.importSWCSettingsToolStripMenuItem.Name = "importSWCSettingsToolStripMenuItem";
			this.importSWCSettingsToolStripMenuItem.Size = new System.Drawing.Size(203, 24);
			this.importSWCSettingsToolStripMenuItem.Text = @"Load SWC Settings";
			this.importSWCSettingsToolStripMenuItem.Click += new System.EventHandler(this.importSWCSettingsToolStripMenuItem_Click);
			this.exportSWCSettingsToolStripMenuItem.Name = "exportSWCSettingsToolStripMenuItem";
			this.exportSWCSettingsToolStripMenuItem.Size = new System.Drawing.Size(203, 24);
			this.exportSWCSettingsToolStripMenuItem.Text = @"Save SWC Settings";
			this.exportSWCSettingsToolStripMenuItem.Click += new System.EventHandler(this.exportSWCSettingsToolStripMenuItem_Click);
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.thisScreenToolStripMenuItem,
			this.aSWCInstallationToolStripMenuItem,
			this.toolStripSeparator2,
			this.aboutElderixUpdaterToolStripMenuItem});
			this.helpToolStripMenuItem.ForeColor = System.Drawing.Color.White;
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(53, 24);
			this.helpToolStripMenuItem.Text = "Help";
			this.thisScreenToolStripMenuItem.Name = "thisScreenToolStripMenuItem";
			this.thisScreenToolStripMenuItem.Size = new System.Drawing.Size(225, 24);
			this.thisScreenToolStripMenuItem.Text = "HELP_THIS_SCREEN";
			this.thisScreenToolStripMenuItem.Click += new System.EventHandler(this.thisScreenToolStripMenuItem_Click);
			this.aSWCInstallationToolStripMenuItem.Name = "aSWCInstallationToolStripMenuItem";
			this.aSWCInstallationToolStripMenuItem.Size = new System.Drawing.Size(225, 24);
			this.aSWCInstallationToolStripMenuItem.Text = "ASWC Installation";
			this.aSWCInstallationToolStripMenuItem.Click += new System.EventHandler(this.aSWCInstallationToolStripMenuItem_Click);
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(222, 6);
			this.aboutElderixUpdaterToolStripMenuItem.Name = "aboutElderixUpdaterToolStripMenuItem";
			this.aboutElderixUpdaterToolStripMenuItem.Size = new System.Drawing.Size(225, 24);
			this.aboutElderixUpdaterToolStripMenuItem.Text = "About Elderix Updater";
			this.aboutElderixUpdaterToolStripMenuItem.Click += new System.EventHandler(this.aboutElderixUpdaterToolStripMenuItem_Click);
			this.statusStrip1.BackColor = System.Drawing.Color.Transparent;
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.statusASWCConfig});
			this.statusStrip1.Location = new System.Drawing.Point(0, 518);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 19, 0);
			this.statusStrip1.Size = new System.Drawing.Size(819, 25);
			this.statusStrip1.SizingGrip = false;
			this.statusStrip1.TabIndex = 2;
			this.statusStrip1.Text = "statusStrip1";
			this.statusASWCConfig.ForeColor = System.Drawing.Color.White;
			this.statusASWCConfig.Name = "statusASWCConfig";
			this.statusASWCConfig.Size = new System.Drawing.Size(50, 20);
			this.statusASWCConfig.Text = "Ready";
			this.buttonReadASWC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(169)))), ((int)(((byte)(60)))));
			this.buttonReadASWC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonReadASWC.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonReadASWC.ForeColor = System.Drawing.Color.White;
			this.buttonReadASWC.Location = new System.Drawing.Point(16, 463);
			this.buttonReadASWC.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.buttonReadASWC.Name = "buttonReadASWC";
			this.buttonReadASWC.Size = new System.Drawing.Size(253, 49);
			this.buttonReadASWC.TabIndex = 3;
			this.buttonReadASWC.Text = @"Read from ASWC";
			this.buttonReadASWC.UseVisualStyleBackColor = false;
			this.buttonReadASWC.Click += new System.EventHandler(this.buttonReadASWC_Click);
			this.buttonWriteASWC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(169)))), ((int)(((byte)(60)))));
			this.buttonWriteASWC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonWriteASWC.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonWriteASWC.ForeColor = System.Drawing.Color.White;
			this.buttonWriteASWC.Location = new System.Drawing.Point(277, 462);
			this.buttonWriteASWC.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.buttonWriteASWC.Name = "buttonWriteASWC";
			this.buttonWriteASWC.Size = new System.Drawing.Size(276, 49);
			this.buttonWriteASWC.TabIndex = 4;
			this.buttonWriteASWC.Text = @"Write to ASWC";
			this.buttonWriteASWC.UseVisualStyleBackColor = false;
			this.buttonWriteASWC.Click += new System.EventHandler(this.buttonWriteASWC_Click);
			this.timerUpdateStatusElements.Enabled = true;
			this.timerUpdateStatusElements.Tick += new System.EventHandler(this.timerUpdateStatusElements_Tick);
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(23)))), ((int)(((byte)(24)))));
			this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.panel1.Controls.Add(this.tabControlASWCConfig);
			this.panel1.Location = new System.Drawing.Point(-7, 34);
			this.panel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(836, 421);
			this.panel1.TabIndex = 5;
			this.tabControlASWCConfig.Controls.Add(this.tabConfigForceRadio);
			this.tabControlASWCConfig.Controls.Add(this.tabConfigMapButtons);
			this.tabControlASWCConfig.Controls.Add(this.tabConfigDualAssign);
			this.tabControlASWCConfig.Controls.Add(this.tabConfigMiscSettings);
			this.tabControlASWCConfig.Controls.Add(this.tabConfigHelp);
			this.tabControlASWCConfig.Location = new System.Drawing.Point(0, 4);
			this.tabControlASWCConfig.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.tabControlASWCConfig.Name = "tabControlASWCConfig";
			this.tabControlASWCConfig.SelectedIndex = 0;
			this.tabControlASWCConfig.Size = new System.Drawing.Size(836, 421);
			this.tabControlASWCConfig.TabIndex = 3;
			this.tabControlASWCConfig.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabControlASWCConfig_DrawItem_1);
			this.tabConfigForceRadio.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabConfigForceRadio.BackgroundImage")));
			this.tabConfigForceRadio.Controls.Add(this.labelRadioType);
			this.tabConfigForceRadio.Controls.Add(this.comboBoxRadioType);
			this.tabConfigForceRadio.Location = new System.Drawing.Point(4, 25);
			this.tabConfigForceRadio.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.tabConfigForceRadio.Name = "tabConfigForceRadio";
			this.tabConfigForceRadio.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.tabConfigForceRadio.Size = new System.Drawing.Size(828, 392);
			this.tabConfigForceRadio.TabIndex = 0;
			this.tabConfigForceRadio.Text = @"Force Radio";
			this.tabConfigForceRadio.UseVisualStyleBackColor = true;
			this.labelRadioType.BackColor = System.Drawing.Color.Transparent;
			this.labelRadioType.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelRadioType.ForeColor = System.Drawing.Color.White;
			this.labelRadioType.Location = new System.Drawing.Point(1, 150);
			this.labelRadioType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelRadioType.Name = "labelRadioType";
			this.labelRadioType.Size = new System.Drawing.Size(819, 31);
			this.labelRadioType.TabIndex = 1;
			this.labelRadioType.Text = @"Set Radio Type";
			this.labelRadioType.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.comboBoxRadioType.DisplayMember = "0";
			this.comboBoxRadioType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxRadioType.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboBoxRadioType.FormattingEnabled = true;
			this.comboBoxRadioType.Items.AddRange(new object[] {@"Unknown",
			@"Eclipse (Type 1)",
			@"Kenwood",
			@"Clarion (Type 1)",
			@"Sony and Dual",
			@"JVC",
			@"Pioneer and Jensen",
			@"Alpine",
			@"Visteon",
			@"Valor",
			@"Clarion (Type 2)",
			@"Belvora OE",
			@"Eclipse (Type 2)",
			@"LG",
			@"Parrot",
			@"XITE Solutions",
			@"Phillips",
			@"JBL"});
			this.comboBoxRadioType.Location = new System.Drawing.Point(279, 185);
			this.comboBoxRadioType.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.comboBoxRadioType.Name = "comboBoxRadioType";
			this.comboBoxRadioType.Size = new System.Drawing.Size(275, 33);
			this.comboBoxRadioType.TabIndex = 0;
			this.comboBoxRadioType.SelectedIndexChanged += new System.EventHandler(this.comboBoxRadioType_SelectedIndexChanged);
			this.tabConfigMapButtons.BackColor = System.Drawing.Color.Black;
			this.tabConfigMapButtons.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabConfigMapButtons.BackgroundImage")));
			this.tabConfigMapButtons.Controls.Add(this.checkBoxEnableRemap);
			this.tabConfigMapButtons.Controls.Add(this.remapControlGroup);
			this.tabConfigMapButtons.Location = new System.Drawing.Point(4, 25);
			this.tabConfigMapButtons.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.tabConfigMapButtons.Name = "tabConfigMapButtons";
			this.tabConfigMapButtons.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.tabConfigMapButtons.Size = new System.Drawing.Size(828, 392);
			this.tabConfigMapButtons.TabIndex = 1;
			this.tabConfigMapButtons.Text = @"Map Buttons";
			this.checkBoxEnableRemap.AutoSize = true;
			this.checkBoxEnableRemap.BackColor = System.Drawing.Color.Transparent;
			this.checkBoxEnableRemap.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkBoxEnableRemap.ForeColor = System.Drawing.Color.White;
			this.checkBoxEnableRemap.Location = new System.Drawing.Point(11, 6);
			this.checkBoxEnableRemap.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.checkBoxEnableRemap.Name = "checkBoxEnableRemap";
			this.checkBoxEnableRemap.Size = new System.Drawing.Size(187, 24);
			this.checkBoxEnableRemap.TabIndex = 1;
			this.checkBoxEnableRemap.Text = @"Enable Remapping";
			this.checkBoxEnableRemap.UseVisualStyleBackColor = false;
			this.checkBoxEnableRemap.CheckedChanged += new System.EventHandler(this.checkBoxEnableRemap_CheckedChanged);
			this.remapControlGroup.BackColor = System.Drawing.Color.Transparent;
			this.remapControlGroup.Controls.Add(this.labelRemapHint);
			this.remapControlGroup.Controls.Add(this.labelRemapTempDown);
			this.remapControlGroup.Controls.Add(this.labelRemapTempUp);
			this.remapControlGroup.Controls.Add(this.labelRemapFanDown);
			this.remapControlGroup.Controls.Add(this.labelRemapFanUp);
			this.remapControlGroup.Controls.Add(this.labelRemapOffHook);
			this.remapControlGroup.Controls.Add(this.labelRemapOnHook);
			this.remapControlGroup.Controls.Add(this.labelRemapPTT);
			this.remapControlGroup.Controls.Add(this.labelRemapPlayEnter);
			this.remapControlGroup.Controls.Add(this.labelRemapBand);
			this.remapControlGroup.Controls.Add(this.labelRemapPower);
			this.remapControlGroup.Controls.Add(this.labelRemapPresetDown);
			this.remapControlGroup.Controls.Add(this.labelRemapPresetUp);
			this.remapControlGroup.Controls.Add(this.labelRemapMute);
			this.remapControlGroup.Controls.Add(this.labelRemapModeSource);
			this.remapControlGroup.Controls.Add(this.comboBoxRemapTempDown);
			this.remapControlGroup.Controls.Add(this.comboBoxRemapTempUp);
			this.remapControlGroup.Controls.Add(this.comboBoxRemapFanDown);
			this.remapControlGroup.Controls.Add(this.comboBoxRemapFanUp);
			this.remapControlGroup.Controls.Add(this.comboBoxRemapOffHook);
			this.remapControlGroup.Controls.Add(this.comboBoxRemapOnHook);
			this.remapControlGroup.Controls.Add(this.comboBoxRemapPTT);
			this.remapControlGroup.Controls.Add(this.comboBoxRemapPlayEnter);
			this.remapControlGroup.Controls.Add(this.comboBoxRemapBand);
			this.remapControlGroup.Controls.Add(this.comboBoxRemapPower);
			this.remapControlGroup.Controls.Add(this.comboBoxRemapPresetDown);
			this.remapControlGroup.Controls.Add(this.comboBoxRemapPresetUp);
			this.remapControlGroup.Controls.Add(this.comboBoxRemapMute);
			this.remapControlGroup.Controls.Add(this.comboBoxRemapModeSource);
			this.remapControlGroup.Controls.Add(this.comboBoxRemapSeekDown);
			this.remapControlGroup.Controls.Add(this.labelRemapSeekDown);
			this.remapControlGroup.Controls.Add(this.comboBoxRemapSeekUp);
			this.remapControlGroup.Controls.Add(this.labelRemapSeekUp);
			this.remapControlGroup.ForeColor = System.Drawing.Color.White;
			this.remapControlGroup.Location = new System.Drawing.Point(0, 34);
			this.remapControlGroup.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.remapControlGroup.Name = "remapControlGroup";
			this.remapControlGroup.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.remapControlGroup.Size = new System.Drawing.Size(820, 361);
			this.remapControlGroup.TabIndex = 0;
			this.remapControlGroup.TabStop = false;
			this.remapControlGroup.Text = @"Map Buttons";
			this.labelRemapHint.AutoSize = true;
			this.labelRemapHint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelRemapHint.Location = new System.Drawing.Point(8, 320);
			this.labelRemapHint.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelRemapHint.Name = "labelRemapHint";
			this.labelRemapHint.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.labelRemapHint.Size = new System.Drawing.Size(491, 17);
			this.labelRemapHint.TabIndex = 35;
			this.labelRemapHint.Text = @"Volume Up, Volume Down, and other buttons not listed cannot be remapped.";
			this.labelRemapTempDown.AutoSize = true;
			this.labelRemapTempDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelRemapTempDown.Location = new System.Drawing.Point(409, 274);
			this.labelRemapTempDown.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelRemapTempDown.Name = "labelRemapTempDown";
			this.labelRemapTempDown.Size = new System.Drawing.Size(92, 17);
			this.labelRemapTempDown.TabIndex = 34;
			this.labelRemapTempDown.Text = @"Temp Down";
			this.labelRemapTempUp.AutoSize = true;
			this.labelRemapTempUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelRemapTempUp.Location = new System.Drawing.Point(409, 240);
			this.labelRemapTempUp.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelRemapTempUp.Name = "labelRemapTempUp";
			this.labelRemapTempUp.Size = new System.Drawing.Size(73, 17);
			this.labelRemapTempUp.TabIndex = 33;
			this.labelRemapTempUp.Text = @"Temp Up";
			this.labelRemapFanDown.AutoSize = true;
			this.labelRemapFanDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelRemapFanDown.Location = new System.Drawing.Point(409, 206);
			this.labelRemapFanDown.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelRemapFanDown.Name = "labelRemapFanDown";
			this.labelRemapFanDown.Size = new System.Drawing.Size(79, 17);
			this.labelRemapFanDown.TabIndex = 32;
			this.labelRemapFanDown.Text = @"Fan Down";
			this.labelRemapFanUp.AutoSize = true;
			this.labelRemapFanUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelRemapFanUp.Location = new System.Drawing.Point(409, 171);
			this.labelRemapFanUp.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelRemapFanUp.Name = "labelRemapFanUp";
			this.labelRemapFanUp.Size = new System.Drawing.Size(60, 17);
			this.labelRemapFanUp.TabIndex = 31;
			this.labelRemapFanUp.Text = @"Fan Up";
			this.labelRemapOffHook.AutoSize = true;
			this.labelRemapOffHook.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelRemapOffHook.Location = new System.Drawing.Point(409, 137);
			this.labelRemapOffHook.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelRemapOffHook.Name = "labelRemapOffHook";
			this.labelRemapOffHook.Size = new System.Drawing.Size(72, 17);
			this.labelRemapOffHook.TabIndex = 30;
			this.labelRemapOffHook.Text = @"Off Hook";
			this.labelRemapOnHook.AutoSize = true;
			this.labelRemapOnHook.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelRemapOnHook.Location = new System.Drawing.Point(409, 102);
			this.labelRemapOnHook.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelRemapOnHook.Name = "labelRemapOnHook";
			this.labelRemapOnHook.Size = new System.Drawing.Size(71, 17);
			this.labelRemapOnHook.TabIndex = 29;
			this.labelRemapOnHook.Text = @"On Hook";
			this.labelRemapPTT.AutoSize = true;
			this.labelRemapPTT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelRemapPTT.Location = new System.Drawing.Point(409, 68);
			this.labelRemapPTT.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelRemapPTT.Name = "labelRemapPTT";
			this.labelRemapPTT.Size = new System.Drawing.Size(38, 17);
			this.labelRemapPTT.TabIndex = 28;
			this.labelRemapPTT.Text = @"PTT";
			this.labelRemapPlayEnter.AutoSize = true;
			this.labelRemapPlayEnter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelRemapPlayEnter.Location = new System.Drawing.Point(409, 33);
			this.labelRemapPlayEnter.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelRemapPlayEnter.Name = "labelRemapPlayEnter";
			this.labelRemapPlayEnter.Size = new System.Drawing.Size(83, 17);
			this.labelRemapPlayEnter.TabIndex = 27;
			this.labelRemapPlayEnter.Text = @"Play/Enter";
			this.labelRemapBand.AutoSize = true;
			this.labelRemapBand.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelRemapBand.Location = new System.Drawing.Point(8, 274);
			this.labelRemapBand.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelRemapBand.Name = "labelRemapBand";
			this.labelRemapBand.Size = new System.Drawing.Size(45, 17);
			this.labelRemapBand.TabIndex = 25;
			this.labelRemapBand.Text = @"Band";
			this.labelRemapPower.AutoSize = true;
			this.labelRemapPower.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelRemapPower.Location = new System.Drawing.Point(8, 240);
			this.labelRemapPower.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelRemapPower.Name = "labelRemapPower";
			this.labelRemapPower.Size = new System.Drawing.Size(52, 17);
			this.labelRemapPower.TabIndex = 24;
			this.labelRemapPower.Text = @"Power";
			this.labelRemapPresetDown.AutoSize = true;
			this.labelRemapPresetDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelRemapPresetDown.Location = new System.Drawing.Point(8, 206);
			this.labelRemapPresetDown.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelRemapPresetDown.Name = "labelRemapPresetDown";
			this.labelRemapPresetDown.Size = new System.Drawing.Size(99, 17);
			this.labelRemapPresetDown.TabIndex = 23;
			this.labelRemapPresetDown.Text = @"Preset Down";
			this.labelRemapPresetUp.AutoSize = true;
			this.labelRemapPresetUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelRemapPresetUp.Location = new System.Drawing.Point(8, 171);
			this.labelRemapPresetUp.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelRemapPresetUp.Name = "labelRemapPresetUp";
			this.labelRemapPresetUp.Size = new System.Drawing.Size(80, 17);
			this.labelRemapPresetUp.TabIndex = 22;
			this.labelRemapPresetUp.Text = @"Preset Up";
			this.labelRemapMute.AutoSize = true;
			this.labelRemapMute.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelRemapMute.Location = new System.Drawing.Point(8, 137);
			this.labelRemapMute.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelRemapMute.Name = "labelRemapMute";
			this.labelRemapMute.Size = new System.Drawing.Size(43, 17);
			this.labelRemapMute.TabIndex = 21;
			this.labelRemapMute.Text = @"Mute";
			this.labelRemapModeSource.AutoSize = true;
			this.labelRemapModeSource.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelRemapModeSource.Location = new System.Drawing.Point(11, 102);
			this.labelRemapModeSource.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelRemapModeSource.Name = "labelRemapModeSource";
			this.labelRemapModeSource.Size = new System.Drawing.Size(103, 17);
			this.labelRemapModeSource.TabIndex = 20;
			this.labelRemapModeSource.Text = @"Mode/Source";
			this.comboBoxRemapTempDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxRemapTempDown.FormattingEnabled = true;
			this.comboBoxRemapTempDown.Items.AddRange(new object[] {
			@"Seek Up",
			@"Seek Down",
			@"Mode/Source",
			@"Mute",
			@"Preset Up",
			@"Preset Down",
			@"Power",
			@"Band",
			@"Play/Enter",
			@"PTT",
			@"On Hook",
			@"Off Hook",
			@"Fan Up",
			@"Fan Down",
			@"Temp Up",
			@"Temp Down"});
			this.comboBoxRemapTempDown.Location = new System.Drawing.Point(513, 271);
			this.comboBoxRemapTempDown.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.comboBoxRemapTempDown.Name = "comboBoxRemapTempDown";
			this.comboBoxRemapTempDown.Size = new System.Drawing.Size(160, 24);
			this.comboBoxRemapTempDown.TabIndex = 18;
			this.comboBoxRemapTempUp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxRemapTempUp.FormattingEnabled = true;
			this.comboBoxRemapTempUp.Items.AddRange(new object[] {
			@"Seek Up",
			@"Seek Down",
			@"Mode/Source",
			@"Mute",
			@"Preset Up",
			@"Preset Down",
			@"Power",
			@"Band",
			@"Play/Enter",
			@"PTT",
			@"On Hook",
			@"Off Hook",
			@"Fan Up",
			@"Fan Down",
			@"Temp Up",
			@"Temp Down"});
			this.comboBoxRemapTempUp.Location = new System.Drawing.Point(513, 236);
			this.comboBoxRemapTempUp.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.comboBoxRemapTempUp.Name = "comboBoxRemapTempUp";
			this.comboBoxRemapTempUp.Size = new System.Drawing.Size(160, 24);
			this.comboBoxRemapTempUp.TabIndex = 17;
			this.comboBoxRemapFanDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxRemapFanDown.FormattingEnabled = true;
			this.comboBoxRemapFanDown.Items.AddRange(new object[] {
			@"Seek Up",
			@"Seek Down",
			@"Mode/Source",
			@"Mute",
			@"Preset Up",
			@"Preset Down",
			@"Power",
			@"Band",
			@"Play/Enter",
			@"PTT",
			@"On Hook",
			@"Off Hook",
			@"Fan Up",
			@"Fan Down",
			@"Temp Up",
			@"Temp Down"});
			this.comboBoxRemapFanDown.Location = new System.Drawing.Point(513, 202);
			this.comboBoxRemapFanDown.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.comboBoxRemapFanDown.Name = "comboBoxRemapFanDown";
			this.comboBoxRemapFanDown.Size = new System.Drawing.Size(160, 24);
			this.comboBoxRemapFanDown.TabIndex = 16;
			this.comboBoxRemapFanUp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxRemapFanUp.FormattingEnabled = true;
			this.comboBoxRemapFanUp.Items.AddRange(new object[] {
			@"Seek Up",
			@"Seek Down",
			@"Mode/Source",
			@"Mute",
			@"Preset Up",
			@"Preset Down",
			@"Power",
			@"Band",
			@"Play/Enter",
			@"PTT",
			@"On Hook",
			@"Off Hook",
			@"Fan Up",
			@"Fan Down",
			@"Temp Up",
			@"Temp Down"});
			this.comboBoxRemapFanUp.Location = new System.Drawing.Point(513, 167);
			this.comboBoxRemapFanUp.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.comboBoxRemapFanUp.Name = "comboBoxRemapFanUp";
			this.comboBoxRemapFanUp.Size = new System.Drawing.Size(160, 24);
			this.comboBoxRemapFanUp.TabIndex = 15;
			this.comboBoxRemapOffHook.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxRemapOffHook.FormattingEnabled = true;
			this.comboBoxRemapOffHook.Items.AddRange(new object[] {
			@"Seek Up",
			@"Seek Down",
			@"Mode/Source",
			@"Mute",
			@"Preset Up",
			@"Preset Down",
			@"Power",
			@"Band",
			@"Play/Enter",
			@"PTT",
			@"On Hook",
			@"Off Hook",
			@"Fan Up",
			@"Fan Down",
			@"Temp Up",
			@"Temp Down"});
			this.comboBoxRemapOffHook.Location = new System.Drawing.Point(513, 133);
			this.comboBoxRemapOffHook.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.comboBoxRemapOffHook.Name = "comboBoxRemapOffHook";
			this.comboBoxRemapOffHook.Size = new System.Drawing.Size(160, 24);
			this.comboBoxRemapOffHook.TabIndex = 14;
			this.comboBoxRemapOnHook.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxRemapOnHook.FormattingEnabled = true;
			this.comboBoxRemapOnHook.Items.AddRange(new object[] {
			@"Seek Up",
			@"Seek Down",
			@"Mode/Source",
			@"Mute",
			@"Preset Up",
			@"Preset Down",
			@"Power",
			@"Band",
			@"Play/Enter",
			@"PTT",
			@"On Hook",
			@"Off Hook",
			@"Fan Up",
			@"Fan Down",
			@"Temp Up",
			@"Temp Down"});
			this.comboBoxRemapOnHook.Location = new System.Drawing.Point(513, 98);
			this.comboBoxRemapOnHook.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.comboBoxRemapOnHook.Name = "comboBoxRemapOnHook";
			this.comboBoxRemapOnHook.Size = new System.Drawing.Size(160, 24);
			this.comboBoxRemapOnHook.TabIndex = 13;
			this.comboBoxRemapPTT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxRemapPTT.FormattingEnabled = true;
			this.comboBoxRemapPTT.Items.AddRange(new object[] {
			@"Seek Up",
			@"Seek Down",
			@"Mode/Source",
			@"Mute",
			@"Preset Up",
			@"Preset Down",
			@"Power",
			@"Band",
			@"Play/Enter",
			@"PTT",
			@"On Hook",
			@"Off Hook",
			@"Fan Up",
			@"Fan Down",
			@"Temp Up",
			@"Temp Down"});
			this.comboBoxRemapPTT.Location = new System.Drawing.Point(513, 64);
			this.comboBoxRemapPTT.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.comboBoxRemapPTT.Name = "comboBoxRemapPTT";
			this.comboBoxRemapPTT.Size = new System.Drawing.Size(160, 24);
			this.comboBoxRemapPTT.TabIndex = 12;
			this.comboBoxRemapPlayEnter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxRemapPlayEnter.FormattingEnabled = true;
			this.comboBoxRemapPlayEnter.Items.AddRange(new object[] {
			@"Seek Up",
			@"Seek Down",
			@"Mode/Source",
			@"Mute",
			@"Preset Up",
			@"Preset Down",
			@"Power",
			@"Band",
			@"Play/Enter",
			@"PTT",
			@"On Hook",
			@"Off Hook",
			@"Fan Up",
			@"Fan Down",
			@"Temp Up",
			@"Temp Down"});
			this.comboBoxRemapPlayEnter.Location = new System.Drawing.Point(513, 30);
			this.comboBoxRemapPlayEnter.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.comboBoxRemapPlayEnter.Name = "comboBoxRemapPlayEnter";
			this.comboBoxRemapPlayEnter.Size = new System.Drawing.Size(160, 24);
			this.comboBoxRemapPlayEnter.TabIndex = 11;
			this.comboBoxRemapBand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxRemapBand.FormattingEnabled = true;
			this.comboBoxRemapBand.Items.AddRange(new object[] {
			@"Seek Up",
			@"Seek Down",
			@"Mode/Source",
			@"Mute",
			@"Preset Up",
			@"Preset Down",
			@"Power",
			@"Band",
			@"Play/Enter",
			@"PTT",
			@"On Hook",
			@"Off Hook",
			@"Fan Up",
			@"Fan Down",
			@"Temp Up",
			@"Temp Down"});
			this.comboBoxRemapBand.Location = new System.Drawing.Point(127, 271);
			this.comboBoxRemapBand.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.comboBoxRemapBand.Name = "comboBoxRemapBand";
			this.comboBoxRemapBand.Size = new System.Drawing.Size(160, 24);
			this.comboBoxRemapBand.TabIndex = 9;
			this.comboBoxRemapPower.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxRemapPower.FormattingEnabled = true;
			this.comboBoxRemapPower.Items.AddRange(new object[] {
			@"Seek Up",
			@"Seek Down",
			@"Mode/Source",
			@"Mute",
			@"Preset Up",
			@"Preset Down",
			@"Power",
			@"Band",
			@"Play/Enter",
			@"PTT",
			@"On Hook",
			@"Off Hook",
			@"Fan Up",
			@"Fan Down",
			@"Temp Up",
			@"Temp Down"});
			this.comboBoxRemapPower.Location = new System.Drawing.Point(127, 236);
			this.comboBoxRemapPower.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.comboBoxRemapPower.Name = "comboBoxRemapPower";
			this.comboBoxRemapPower.Size = new System.Drawing.Size(160, 24);
			this.comboBoxRemapPower.TabIndex = 8;
			this.comboBoxRemapPresetDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxRemapPresetDown.FormattingEnabled = true;
			this.comboBoxRemapPresetDown.Items.AddRange(new object[] {
			@"Seek Up",
			@"Seek Down",
			@"Mode/Source",
			@"Mute",
			@"Preset Up",
			@"Preset Down",
			@"Power",
			@"Band",
			@"Play/Enter",
			@"PTT",
			@"On Hook",
			@"Off Hook",
			@"Fan Up",
			@"Fan Down",
			@"Temp Up",
			@"Temp Down"});
			this.comboBoxRemapPresetDown.Location = new System.Drawing.Point(127, 202);
			this.comboBoxRemapPresetDown.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.comboBoxRemapPresetDown.Name = "comboBoxRemapPresetDown";
			this.comboBoxRemapPresetDown.Size = new System.Drawing.Size(160, 24);
			this.comboBoxRemapPresetDown.TabIndex = 7;
			this.comboBoxRemapPresetUp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxRemapPresetUp.FormattingEnabled = true;
			this.comboBoxRemapPresetUp.Items.AddRange(new object[] {
			@"Seek Up",
			@"Seek Down",
			@"Mode/Source",
			@"Mute",
			@"Preset Up",
			@"Preset Down",
			@"Power",
			@"Band",
			@"Play/Enter",
			@"PTT",
			@"On Hook",
			@"Off Hook",
			@"Fan Up",
			@"Fan Down",
			@"Temp Up",
			@"Temp Down"});
			this.comboBoxRemapPresetUp.Location = new System.Drawing.Point(127, 167);
			this.comboBoxRemapPresetUp.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.comboBoxRemapPresetUp.Name = "comboBoxRemapPresetUp";
			this.comboBoxRemapPresetUp.Size = new System.Drawing.Size(160, 24);
			this.comboBoxRemapPresetUp.TabIndex = 6;
			this.comboBoxRemapMute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxRemapMute.FormattingEnabled = true;
			this.comboBoxRemapMute.Items.AddRange(new object[] {
			@"Seek Up",
			@"Seek Down",
			@"Mode/Source",
			@"Mute",
			@"Preset Up",
			@"Preset Down",
			@"Power",
			@"Band",
			@"Play/Enter",
			@"PTT",
			@"On Hook",
			@"Off Hook",
			@"Fan Up",
			@"Fan Down",
			@"Temp Up",
			@"Temp Down"});
			this.comboBoxRemapMute.Location = new System.Drawing.Point(127, 133);
			this.comboBoxRemapMute.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.comboBoxRemapMute.Name = "comboBoxRemapMute";
			this.comboBoxRemapMute.Size = new System.Drawing.Size(160, 24);
			this.comboBoxRemapMute.TabIndex = 5;
			this.comboBoxRemapModeSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxRemapModeSource.FormattingEnabled = true;
			this.comboBoxRemapModeSource.Items.AddRange(new object[] {
			@"Seek Up",
			@"Seek Down",
			@"Mode/Source",
			@"Mute",
			@"Preset Up",
			@"Preset Down",
			@"Power",
			@"Band",
			@"Play/Enter",
			@"PTT",
			@"On Hook",
			@"Off Hook",
			@"Fan Up",
			@"Fan Down",
			@"Temp Up",
			@"Temp Down"});
			this.comboBoxRemapModeSource.Location = new System.Drawing.Point(127, 97);
			this.comboBoxRemapModeSource.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.comboBoxRemapModeSource.Name = "comboBoxRemapModeSource";
			this.comboBoxRemapModeSource.Size = new System.Drawing.Size(160, 24);
			this.comboBoxRemapModeSource.TabIndex = 4;
			this.comboBoxRemapSeekDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxRemapSeekDown.FormattingEnabled = true;
			this.comboBoxRemapSeekDown.Items.AddRange(new object[] {
			@"Seek Up",
			@"Seek Down",
			@"Mode/Source",
			@"Mute",
			@"Preset Up",
			@"Preset Down",
			@"Power",
			@"Band",
			@"Play/Enter",
			@"PTT",
			@"On Hook",
			@"Off Hook",
			@"Fan Up",
			@"Fan Down",
			@"Temp Up",
			@"Temp Down"});
			this.comboBoxRemapSeekDown.Location = new System.Drawing.Point(127, 64);
			this.comboBoxRemapSeekDown.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.comboBoxRemapSeekDown.Name = "comboBoxRemapSeekDown";
			this.comboBoxRemapSeekDown.Size = new System.Drawing.Size(160, 24);
			this.comboBoxRemapSeekDown.TabIndex = 3;
			this.labelRemapSeekDown.AutoSize = true;
			this.labelRemapSeekDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelRemapSeekDown.Location = new System.Drawing.Point(11, 68);
			this.labelRemapSeekDown.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelRemapSeekDown.Name = "labelRemapSeekDown";
			this.labelRemapSeekDown.Size = new System.Drawing.Size(88, 17);
			this.labelRemapSeekDown.TabIndex = 2;
			this.labelRemapSeekDown.Text = @"Seek Down";
			this.comboBoxRemapSeekUp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxRemapSeekUp.FormattingEnabled = true;
			this.comboBoxRemapSeekUp.Items.AddRange(new object[] {
			@"Seek Up",
			@"Seek Down",
			@"Mode/Source",
			@"Mute",
			@"Preset Up",
			@"Preset Down",
			@"Power",
			@"Band",
			@"Play/Enter",
			@"PTT",
			@"On Hook",
			@"Off Hook",
			@"Fan Up",
			@"Fan Down",
			@"Temp Up",
			@"Temp Down"});
			this.comboBoxRemapSeekUp.Location = new System.Drawing.Point(127, 30);
			this.comboBoxRemapSeekUp.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.comboBoxRemapSeekUp.Name = "comboBoxRemapSeekUp";
			this.comboBoxRemapSeekUp.Size = new System.Drawing.Size(160, 24);
			this.comboBoxRemapSeekUp.TabIndex = 1;
			this.comboBoxRemapSeekUp.SelectedIndexChanged += new System.EventHandler(this.comboBoxRemapSeekUp_SelectedIndexChanged);
			this.labelRemapSeekUp.AutoSize = true;
			this.labelRemapSeekUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelRemapSeekUp.Location = new System.Drawing.Point(11, 33);
			this.labelRemapSeekUp.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelRemapSeekUp.Name = "labelRemapSeekUp";
			this.labelRemapSeekUp.Size = new System.Drawing.Size(69, 17);
			this.labelRemapSeekUp.TabIndex = 0;
			this.labelRemapSeekUp.Text = @"Seek Up";
			this.tabConfigDualAssign.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabConfigDualAssign.BackgroundImage")));
			this.tabConfigDualAssign.Controls.Add(this.checkBoxEnableDual);
			this.tabConfigDualAssign.Controls.Add(this.dualAssignControlGroup);
			this.tabConfigDualAssign.Location = new System.Drawing.Point(4, 25);
			this.tabConfigDualAssign.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.tabConfigDualAssign.Name = "tabConfigDualAssign";
			this.tabConfigDualAssign.Size = new System.Drawing.Size(828, 392);
			this.tabConfigDualAssign.TabIndex = 2;
			this.tabConfigDualAssign.Text = @"Dual Assign";
			this.tabConfigDualAssign.UseVisualStyleBackColor = true;
			this.checkBoxEnableDual.AutoSize = true;
			this.checkBoxEnableDual.BackColor = System.Drawing.Color.Transparent;
			this.checkBoxEnableDual.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkBoxEnableDual.ForeColor = System.Drawing.Color.White;
			this.checkBoxEnableDual.Location = new System.Drawing.Point(11, 6);
			this.checkBoxEnableDual.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.checkBoxEnableDual.Name = "checkBoxEnableDual";
			this.checkBoxEnableDual.Size = new System.Drawing.Size(196, 24);
			this.checkBoxEnableDual.TabIndex = 2;
			this.checkBoxEnableDual.Text = @"Enable Dual Assign";
			this.checkBoxEnableDual.UseVisualStyleBackColor = false;
			this.checkBoxEnableDual.CheckedChanged += new System.EventHandler(this.checkBoxEnableDual_CheckedChanged);
			this.dualAssignControlGroup.BackColor = System.Drawing.Color.Transparent;
			this.dualAssignControlGroup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.dualAssignControlGroup.Controls.Add(this.labelDualHint);
			this.dualAssignControlGroup.Controls.Add(this.labelDualTempDown);
			this.dualAssignControlGroup.Controls.Add(this.labelDualTempUp);
			this.dualAssignControlGroup.Controls.Add(this.labelDualFanDown);
			this.dualAssignControlGroup.Controls.Add(this.labelDualFanUp);
			this.dualAssignControlGroup.Controls.Add(this.labelDualOffHook);
			this.dualAssignControlGroup.Controls.Add(this.labelDualOnHook);
			this.dualAssignControlGroup.Controls.Add(this.labelDualPTT);
			this.dualAssignControlGroup.Controls.Add(this.labelDualPlayEnter);
			this.dualAssignControlGroup.Controls.Add(this.labelDualBand);
			this.dualAssignControlGroup.Controls.Add(this.labelDualPower);
			this.dualAssignControlGroup.Controls.Add(this.labelDualPresetDown);
			this.dualAssignControlGroup.Controls.Add(this.labelDualPresetUp);
			this.dualAssignControlGroup.Controls.Add(this.labelDualMute);
			this.dualAssignControlGroup.Controls.Add(this.labelDualModeSource);
			this.dualAssignControlGroup.Controls.Add(this.comboBoxDualTempDown);
			this.dualAssignControlGroup.Controls.Add(this.comboBoxDualTempUp);
			this.dualAssignControlGroup.Controls.Add(this.comboBoxDualFanDown);
			this.dualAssignControlGroup.Controls.Add(this.comboBoxDualFanUp);
			this.dualAssignControlGroup.Controls.Add(this.comboBoxDualOffHook);
			this.dualAssignControlGroup.Controls.Add(this.comboBoxDualOnHook);
			this.dualAssignControlGroup.Controls.Add(this.comboBoxDualPTT);
			this.dualAssignControlGroup.Controls.Add(this.comboBoxDualPlayEnter);
			this.dualAssignControlGroup.Controls.Add(this.comboBoxDualBand);
			this.dualAssignControlGroup.Controls.Add(this.comboBoxDualPower);
			this.dualAssignControlGroup.Controls.Add(this.comboBoxDualPresetDown);
			this.dualAssignControlGroup.Controls.Add(this.comboBoxDualPresetUp);
			this.dualAssignControlGroup.Controls.Add(this.comboBoxDualMute);
			this.dualAssignControlGroup.Controls.Add(this.comboBoxDualModeSource);
			this.dualAssignControlGroup.Controls.Add(this.comboBoxDualSeekDown);
			this.dualAssignControlGroup.Controls.Add(this.labelDualSeekDown);
			this.dualAssignControlGroup.Controls.Add(this.comboBoxDualSeekUp);
			this.dualAssignControlGroup.Controls.Add(this.labelDualSeekUp);
			this.dualAssignControlGroup.ForeColor = System.Drawing.Color.White;
			this.dualAssignControlGroup.Location = new System.Drawing.Point(0, 34);
			this.dualAssignControlGroup.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.dualAssignControlGroup.Name = "dualAssignControlGroup";
			this.dualAssignControlGroup.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.dualAssignControlGroup.Size = new System.Drawing.Size(820, 361);
			this.dualAssignControlGroup.TabIndex = 1;
			this.dualAssignControlGroup.TabStop = false;
			this.dualAssignControlGroup.Text = @"Dual Assign Buttons";
			this.labelDualHint.AutoSize = true;
			this.labelDualHint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDualHint.Location = new System.Drawing.Point(8, 320);
			this.labelDualHint.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelDualHint.Name = "labelDualHint";
			this.labelDualHint.Size = new System.Drawing.Size(516, 17);
			this.labelDualHint.TabIndex = 35;
			this.labelDualHint.Text = @"Volume Up, Volume Down, and other buttons not listed cannot be dual-assigned.";
			this.labelDualTempDown.AutoSize = true;
			this.labelDualTempDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDualTempDown.Location = new System.Drawing.Point(409, 274);
			this.labelDualTempDown.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelDualTempDown.Name = "labelDualTempDown";
			this.labelDualTempDown.Size = new System.Drawing.Size(92, 17);
			this.labelDualTempDown.TabIndex = 34;
			this.labelDualTempDown.Text = @"Temp Down";
			this.labelDualTempUp.AutoSize = true;
			this.labelDualTempUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDualTempUp.Location = new System.Drawing.Point(409, 240);
			this.labelDualTempUp.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelDualTempUp.Name = "labelDualTempUp";
			this.labelDualTempUp.Size = new System.Drawing.Size(73, 17);
			this.labelDualTempUp.TabIndex = 33;
			this.labelDualTempUp.Text = @"Temp Up";
			this.labelDualFanDown.AutoSize = true;
			this.labelDualFanDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDualFanDown.Location = new System.Drawing.Point(409, 206);
			this.labelDualFanDown.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelDualFanDown.Name = "labelDualFanDown";
			this.labelDualFanDown.Size = new System.Drawing.Size(79, 17);
			this.labelDualFanDown.TabIndex = 32;
			this.labelDualFanDown.Text = @"Fan Down";
			this.labelDualFanUp.AutoSize = true;
			this.labelDualFanUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDualFanUp.Location = new System.Drawing.Point(409, 171);
			this.labelDualFanUp.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelDualFanUp.Name = "labelDualFanUp";
			this.labelDualFanUp.Size = new System.Drawing.Size(60, 17);
			this.labelDualFanUp.TabIndex = 31;
			this.labelDualFanUp.Text = @"Fan Up";
			this.labelDualOffHook.AutoSize = true;
			this.labelDualOffHook.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDualOffHook.Location = new System.Drawing.Point(409, 137);
			this.labelDualOffHook.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelDualOffHook.Name = "labelDualOffHook";
			this.labelDualOffHook.Size = new System.Drawing.Size(72, 17);
			this.labelDualOffHook.TabIndex = 30;
			this.labelDualOffHook.Text = @"Off Hook";
			this.labelDualOnHook.AutoSize = true;
			this.labelDualOnHook.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDualOnHook.Location = new System.Drawing.Point(409, 102);
			this.labelDualOnHook.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelDualOnHook.Name = "labelDualOnHook";
			this.labelDualOnHook.Size = new System.Drawing.Size(71, 17);
			this.labelDualOnHook.TabIndex = 29;
			this.labelDualOnHook.Text = @"On Hook";
			this.labelDualPTT.AutoSize = true;
			this.labelDualPTT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDualPTT.Location = new System.Drawing.Point(409, 68);
			this.labelDualPTT.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelDualPTT.Name = "labelDualPTT";
			this.labelDualPTT.Size = new System.Drawing.Size(38, 17);
			this.labelDualPTT.TabIndex = 28;
			this.labelDualPTT.Text = @"PTT";
			this.labelDualPlayEnter.AutoSize = true;
			this.labelDualPlayEnter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDualPlayEnter.Location = new System.Drawing.Point(409, 33);
			this.labelDualPlayEnter.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelDualPlayEnter.Name = "labelDualPlayEnter";
			this.labelDualPlayEnter.Size = new System.Drawing.Size(83, 17);
			this.labelDualPlayEnter.TabIndex = 27;
			this.labelDualPlayEnter.Text = @"Play/Enter";
			this.labelDualBand.AutoSize = true;
			this.labelDualBand.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDualBand.Location = new System.Drawing.Point(8, 274);
			this.labelDualBand.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelDualBand.Name = "labelDualBand";
			this.labelDualBand.Size = new System.Drawing.Size(45, 17);
			this.labelDualBand.TabIndex = 25;
			this.labelDualBand.Text = @"Band";
			this.labelDualPower.AutoSize = true;
			this.labelDualPower.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDualPower.Location = new System.Drawing.Point(8, 240);
			this.labelDualPower.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelDualPower.Name = "labelDualPower";
			this.labelDualPower.Size = new System.Drawing.Size(52, 17);
			this.labelDualPower.TabIndex = 24;
			this.labelDualPower.Text = @"Power";
			this.labelDualPresetDown.AutoSize = true;
			this.labelDualPresetDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDualPresetDown.Location = new System.Drawing.Point(8, 206);
			this.labelDualPresetDown.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelDualPresetDown.Name = "labelDualPresetDown";
			this.labelDualPresetDown.Size = new System.Drawing.Size(99, 17);
			this.labelDualPresetDown.TabIndex = 23;
			this.labelDualPresetDown.Text = @"Preset Down";
			this.labelDualPresetUp.AutoSize = true;
			this.labelDualPresetUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDualPresetUp.Location = new System.Drawing.Point(8, 171);
			this.labelDualPresetUp.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelDualPresetUp.Name = "labelDualPresetUp";
			this.labelDualPresetUp.Size = new System.Drawing.Size(80, 17);
			this.labelDualPresetUp.TabIndex = 22;
			this.labelDualPresetUp.Text = @"Preset Up";
			this.labelDualMute.AutoSize = true;
			this.labelDualMute.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDualMute.Location = new System.Drawing.Point(8, 137);
			this.labelDualMute.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelDualMute.Name = "labelDualMute";
			this.labelDualMute.Size = new System.Drawing.Size(43, 17);
			this.labelDualMute.TabIndex = 21;
			this.labelDualMute.Text = @"Mute";
			this.labelDualModeSource.AutoSize = true;
			this.labelDualModeSource.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDualModeSource.Location = new System.Drawing.Point(11, 102);
			this.labelDualModeSource.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelDualModeSource.Name = "labelDualModeSource";
			this.labelDualModeSource.Size = new System.Drawing.Size(103, 17);
			this.labelDualModeSource.TabIndex = 20;
			this.labelDualModeSource.Text = @"Mode/Source";
			this.comboBoxDualTempDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDualTempDown.FormattingEnabled = true;
			this.comboBoxDualTempDown.Items.AddRange(new object[] {
			@"None",
			@"Seek Up",
			@"Seek Down",
			@"Mode/Source",
			@"Mute",
			@"Preset Up",
			@"Preset Down",
			@"Power",
			@"Band",
			@"Play/Enter",
			@"PTT",
			@"On Hook",
			@"Off Hook",
			@"Fan Up",
			@"Fan Down",
			@"Temp Up",
			@"Temp Down"});
			this.comboBoxDualTempDown.Location = new System.Drawing.Point(513, 271);
			this.comboBoxDualTempDown.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.comboBoxDualTempDown.Name = "comboBoxDualTempDown";
			this.comboBoxDualTempDown.Size = new System.Drawing.Size(160, 24);
			this.comboBoxDualTempDown.TabIndex = 18;
			this.comboBoxDualTempUp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDualTempUp.FormattingEnabled = true;
			this.comboBoxDualTempUp.Items.AddRange(new object[] {
			@"None",
			@"Seek Up",
			@"Seek Down",
			@"Mode/Source",
			@"Mute",
			@"Preset Up",
			@"Preset Down",
			@"Power",
			@"Band",
			@"Play/Enter",
			@"PTT",
			@"On Hook",
			@"Off Hook",
			@"Fan Up",
			@"Fan Down",
			@"Temp Up",
			@"Temp Down"});
			this.comboBoxDualTempUp.Location = new System.Drawing.Point(513, 236);
			this.comboBoxDualTempUp.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.comboBoxDualTempUp.Name = "comboBoxDualTempUp";
			this.comboBoxDualTempUp.Size = new System.Drawing.Size(160, 24);
			this.comboBoxDualTempUp.TabIndex = 17;
			this.comboBoxDualFanDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDualFanDown.FormattingEnabled = true;
			this.comboBoxDualFanDown.Items.AddRange(new object[] {
			@"None",
			@"Seek Up",
			@"Seek Down",
			@"Mode/Source",
			@"Mute",
			@"Preset Up",
			@"Preset Down",
			@"Power",
			@"Band",
			@"Play/Enter",
			@"PTT",
			@"On Hook",
			@"Off Hook",
			@"Fan Up",
			@"Fan Down",
			@"Temp Up",
			@"Temp Down"});
			this.comboBoxDualFanDown.Location = new System.Drawing.Point(513, 202);
			this.comboBoxDualFanDown.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.comboBoxDualFanDown.Name = "comboBoxDualFanDown";
			this.comboBoxDualFanDown.Size = new System.Drawing.Size(160, 24);
			this.comboBoxDualFanDown.TabIndex = 16;
			this.comboBoxDualFanUp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDualFanUp.FormattingEnabled = true;
			this.comboBoxDualFanUp.Items.AddRange(new object[] {
			@"None",
			@"Seek Up",
			@"Seek Down",
			@"Mode/Source",
			@"Mute",
			@"Preset Up",
			@"Preset Down",
			@"Power",
			@"Band",
			@"Play/Enter",
			@"PTT",
			@"On Hook",
			@"Off Hook",
			@"Fan Up",
			@"Fan Down",
			@"Temp Up",
			@"Temp Down"});
			this.comboBoxDualFanUp.Location = new System.Drawing.Point(513, 167);
			this.comboBoxDualFanUp.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.comboBoxDualFanUp.Name = "comboBoxDualFanUp";
			this.comboBoxDualFanUp.Size = new System.Drawing.Size(160, 24);
			this.comboBoxDualFanUp.TabIndex = 15;
			this.comboBoxDualOffHook.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDualOffHook.FormattingEnabled = true;
			this.comboBoxDualOffHook.Items.AddRange(new object[] {
			@"None",
			@"Seek Up",
			@"Seek Down",
			@"Mode/Source",
			@"Mute",
			@"Preset Up",
			@"Preset Down",
			@"Power",
			@"Band",
			@"Play/Enter",
			@"PTT",
			@"On Hook",
			@"Off Hook",
			@"Fan Up",
			@"Fan Down",
			@"Temp Up",
			@"Temp Down"});
			this.comboBoxDualOffHook.Location = new System.Drawing.Point(513, 133);
			this.comboBoxDualOffHook.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.comboBoxDualOffHook.Name = "comboBoxDualOffHook";
			this.comboBoxDualOffHook.Size = new System.Drawing.Size(160, 24);
			this.comboBoxDualOffHook.TabIndex = 14;
			this.comboBoxDualOnHook.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDualOnHook.FormattingEnabled = true;
			this.comboBoxDualOnHook.Items.AddRange(new object[] {
			@"None",
			@"Seek Up",
			@"Seek Down",
			@"Mode/Source",
			@"Mute",
			@"Preset Up",
			@"Preset Down",
			@"Power",
			@"Band",
			@"Play/Enter",
			@"PTT",
			@"On Hook",
			@"Off Hook",
			@"Fan Up",
			@"Fan Down",
			@"Temp Up",
			@"Temp Down"});
			this.comboBoxDualOnHook.Location = new System.Drawing.Point(513, 98);
			this.comboBoxDualOnHook.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.comboBoxDualOnHook.Name = "comboBoxDualOnHook";
			this.comboBoxDualOnHook.Size = new System.Drawing.Size(160, 24);
			this.comboBoxDualOnHook.TabIndex = 13;
			this.comboBoxDualPTT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDualPTT.FormattingEnabled = true;
			this.comboBoxDualPTT.Items.AddRange(new object[] {
			@"None",
			@"Seek Up",
			@"Seek Down",
			@"Mode/Source",
			@"Mute",
			@"Preset Up",
			@"Preset Down",
			@"Power",
			@"Band",
			@"Play/Enter",
			@"PTT",
			@"On Hook",
			@"Off Hook",
			@"Fan Up",
			@"Fan Down",
			@"Temp Up",
			@"Temp Down"});
			this.comboBoxDualPTT.Location = new System.Drawing.Point(513, 64);
			this.comboBoxDualPTT.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.comboBoxDualPTT.Name = "comboBoxDualPTT";
			this.comboBoxDualPTT.Size = new System.Drawing.Size(160, 24);
			this.comboBoxDualPTT.TabIndex = 12;
			this.comboBoxDualPlayEnter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDualPlayEnter.FormattingEnabled = true;
			this.comboBoxDualPlayEnter.Items.AddRange(new object[] {
			@"None",
			@"Seek Up",
			@"Seek Down",
			@"Mode/Source",
			@"Mute",
			@"Preset Up",
			@"Preset Down",
			@"Power",
			@"Band",
			@"Play/Enter",
			@"PTT",
			@"On Hook",
			@"Off Hook",
			@"Fan Up",
			@"Fan Down",
			@"Temp Up",
			@"Temp Down"});
			this.comboBoxDualPlayEnter.Location = new System.Drawing.Point(513, 30);
			this.comboBoxDualPlayEnter.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.comboBoxDualPlayEnter.Name = "comboBoxDualPlayEnter";
			this.comboBoxDualPlayEnter.Size = new System.Drawing.Size(160, 24);
			this.comboBoxDualPlayEnter.TabIndex = 11;
			this.comboBoxDualBand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDualBand.FormattingEnabled = true;
			this.comboBoxDualBand.Items.AddRange(new object[] {
			@"None",
			@"Seek Up",
			@"Seek Down",
			@"Mode/Source",
			@"Mute",
			@"Preset Up",
			@"Preset Down",
			@"Power",
			@"Band",
			@"Play/Enter",
			@"PTT",
			@"On Hook",
			@"Off Hook",
			@"Fan Up",
			@"Fan Down",
			@"Temp Up",
			@"Temp Down"});
			this.comboBoxDualBand.Location = new System.Drawing.Point(127, 271);
			this.comboBoxDualBand.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.comboBoxDualBand.Name = "comboBoxDualBand";
			this.comboBoxDualBand.Size = new System.Drawing.Size(160, 24);
			this.comboBoxDualBand.TabIndex = 9;
			this.comboBoxDualPower.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDualPower.FormattingEnabled = true;
			this.comboBoxDualPower.Items.AddRange(new object[] {
			@"None",
			@"Seek Up",
			@"Seek Down",
			@"Mode/Source",
			@"Mute",
			@"Preset Up",
			@"Preset Down",
			@"Power",
			@"Band",
			@"Play/Enter",
			@"PTT",
			@"On Hook",
			@"Off Hook",
			@"Fan Up",
			@"Fan Down",
			@"Temp Up",
			@"Temp Down"});
			this.comboBoxDualPower.Location = new System.Drawing.Point(127, 236);
			this.comboBoxDualPower.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.comboBoxDualPower.Name = "comboBoxDualPower";
			this.comboBoxDualPower.Size = new System.Drawing.Size(160, 24);
			this.comboBoxDualPower.TabIndex = 8;
			this.comboBoxDualPresetDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDualPresetDown.FormattingEnabled = true;
			this.comboBoxDualPresetDown.Items.AddRange(new object[] {
			@"None",
			@"Seek Up",
			@"Seek Down",
			@"Mode/Source",
			@"Mute",
			@"Preset Up",
			@"Preset Down",
			@"Power",
			@"Band",
			@"Play/Enter",
			@"PTT",
			@"On Hook",
			@"Off Hook",
			@"Fan Up",
			@"Fan Down",
			@"Temp Up",
			@"Temp Down"});
			this.comboBoxDualPresetDown.Location = new System.Drawing.Point(127, 202);
			this.comboBoxDualPresetDown.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.comboBoxDualPresetDown.Name = "comboBoxDualPresetDown";
			this.comboBoxDualPresetDown.Size = new System.Drawing.Size(160, 24);
			this.comboBoxDualPresetDown.TabIndex = 7;
			this.comboBoxDualPresetUp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDualPresetUp.FormattingEnabled = true;
			this.comboBoxDualPresetUp.Items.AddRange(new object[] {
			@"None",
			@"Seek Up",
			@"Seek Down",
			@"Mode/Source",
			@"Mute",
			@"Preset Up",
			@"Preset Down",
			@"Power",
			@"Band",
			@"Play/Enter",
			@"PTT",
			@"On Hook",
			@"Off Hook",
			@"Fan Up",
			@"Fan Down",
			@"Temp Up",
			@"Temp Down"});
			this.comboBoxDualPresetUp.Location = new System.Drawing.Point(127, 167);
			this.comboBoxDualPresetUp.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.comboBoxDualPresetUp.Name = "comboBoxDualPresetUp";
			this.comboBoxDualPresetUp.Size = new System.Drawing.Size(160, 24);
			this.comboBoxDualPresetUp.TabIndex = 6;
			this.comboBoxDualMute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDualMute.FormattingEnabled = true;
			this.comboBoxDualMute.Items.AddRange(new object[] {
			@"None",
			@"Seek Up",
			@"Seek Down",
			@"Mode/Source",
			@"Mute",
			@"Preset Up",
			@"Preset Down",
			@"Power",
			@"Band",
			@"Play/Enter",
			@"PTT",
			@"On Hook",
			@"Off Hook",
			@"Fan Up",
			@"Fan Down",
			@"Temp Up",
			@"Temp Down"});
			this.comboBoxDualMute.Location = new System.Drawing.Point(127, 133);
			this.comboBoxDualMute.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.comboBoxDualMute.Name = "comboBoxDualMute";
			this.comboBoxDualMute.Size = new System.Drawing.Size(160, 24);
			this.comboBoxDualMute.TabIndex = 5;
			this.comboBoxDualModeSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDualModeSource.FormattingEnabled = true;
			this.comboBoxDualModeSource.Items.AddRange(new object[] {
			@"None",
			@"Seek Up",
			@"Seek Down",
			@"Mode/Source",
			@"Mute",
			@"Preset Up",
			@"Preset Down",
			@"Power",
			@"Band",
			@"Play/Enter",
			@"PTT",
			@"On Hook",
			@"Off Hook",
			@"Fan Up",
			@"Fan Down",
			@"Temp Up",
			@"Temp Down"});
			this.comboBoxDualModeSource.Location = new System.Drawing.Point(127, 97);
			this.comboBoxDualModeSource.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.comboBoxDualModeSource.Name = "comboBoxDualModeSource";
			this.comboBoxDualModeSource.Size = new System.Drawing.Size(160, 24);
			this.comboBoxDualModeSource.TabIndex = 4;
			this.comboBoxDualSeekDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDualSeekDown.FormattingEnabled = true;
			this.comboBoxDualSeekDown.Items.AddRange(new object[] {
			@"None",
			@"Seek Up",
			@"Seek Down",
			@"Mode/Source",
			@"Mute",
			@"Preset Up",
			@"Preset Down",
			@"Power",
			@"Band",
			@"Play/Enter",
			@"PTT",
			@"On Hook",
			@"Off Hook",
			@"Fan Up",
			@"Fan Down",
			@"Temp Up",
			@"Temp Down"});
			this.comboBoxDualSeekDown.Location = new System.Drawing.Point(127, 64);
			this.comboBoxDualSeekDown.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.comboBoxDualSeekDown.Name = "comboBoxDualSeekDown";
			this.comboBoxDualSeekDown.Size = new System.Drawing.Size(160, 24);
			this.comboBoxDualSeekDown.TabIndex = 3;
			this.labelDualSeekDown.AutoSize = true;
			this.labelDualSeekDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDualSeekDown.Location = new System.Drawing.Point(11, 68);
			this.labelDualSeekDown.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelDualSeekDown.Name = "labelDualSeekDown";
			this.labelDualSeekDown.Size = new System.Drawing.Size(88, 17);
			this.labelDualSeekDown.TabIndex = 2;
			this.labelDualSeekDown.Text = @"Seek Down";
			this.comboBoxDualSeekUp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDualSeekUp.FormattingEnabled = true;
			this.comboBoxDualSeekUp.Items.AddRange(new object[] {
			@"None",
			@"Seek Up",
			@"Seek Down",
			@"Mode/Source",
			@"Mute",
			@"Preset Up",
			@"Preset Down",
			@"Power",
			@"Band",
			@"Play/Enter",
			@"PTT",
			@"On Hook",
			@"Off Hook",
			@"Fan Up",
			@"Fan Down",
			@"Temp Up",
			@"Temp Down"});
			this.comboBoxDualSeekUp.Location = new System.Drawing.Point(127, 30);
			this.comboBoxDualSeekUp.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.comboBoxDualSeekUp.Name = "comboBoxDualSeekUp";
			this.comboBoxDualSeekUp.Size = new System.Drawing.Size(160, 24);
			this.comboBoxDualSeekUp.TabIndex = 1;
			this.labelDualSeekUp.AutoSize = true;
			this.labelDualSeekUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDualSeekUp.Location = new System.Drawing.Point(11, 33);
			this.labelDualSeekUp.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelDualSeekUp.Name = "labelDualSeekUp";
			this.labelDualSeekUp.Size = new System.Drawing.Size(69, 17);
			this.labelDualSeekUp.TabIndex = 0;
			this.labelDualSeekUp.Text = @"Seek Up";
			this.tabConfigMiscSettings.BackColor = System.Drawing.SystemColors.Control;
			this.tabConfigMiscSettings.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabConfigMiscSettings.BackgroundImage")));
			this.tabConfigMiscSettings.Controls.Add(this.accessoryOutControlGroup);
			this.tabConfigMiscSettings.Controls.Add(this.speedDependentVolumeControlGroup);
			this.tabConfigMiscSettings.Controls.Add(this.stalkControlGroup);
			this.tabConfigMiscSettings.Location = new System.Drawing.Point(4, 25);
			this.tabConfigMiscSettings.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.tabConfigMiscSettings.Name = "tabConfigMiscSettings";
			this.tabConfigMiscSettings.Size = new System.Drawing.Size(828, 392);
			this.tabConfigMiscSettings.TabIndex = 3;
			this.tabConfigMiscSettings.Text = @"Other Settings";
			this.accessoryOutControlGroup.BackColor = System.Drawing.Color.Transparent;
			this.accessoryOutControlGroup.Controls.Add(this.radioButtonAccessoryIllumination);
			this.accessoryOutControlGroup.Controls.Add(this.radioButtonAccessoryReverse);
			this.accessoryOutControlGroup.Controls.Add(this.radioButtonAccessoryNone);
			this.accessoryOutControlGroup.ForeColor = System.Drawing.Color.White;
			this.accessoryOutControlGroup.Location = new System.Drawing.Point(12, 172);
			this.accessoryOutControlGroup.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.accessoryOutControlGroup.Name = "accessoryOutControlGroup";
			this.accessoryOutControlGroup.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.accessoryOutControlGroup.Size = new System.Drawing.Size(800, 64);
			this.accessoryOutControlGroup.TabIndex = 2;
			this.accessoryOutControlGroup.TabStop = false;
			this.accessoryOutControlGroup.Text = @"12V Output (HIDDEN: DEPRECATED)";
			this.accessoryOutControlGroup.Visible = false;
			this.radioButtonAccessoryIllumination.AutoSize = true;
			this.radioButtonAccessoryIllumination.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radioButtonAccessoryIllumination.Location = new System.Drawing.Point(361, 25);
			this.radioButtonAccessoryIllumination.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.radioButtonAccessoryIllumination.Name = "radioButtonAccessoryIllumination";
			this.radioButtonAccessoryIllumination.Size = new System.Drawing.Size(126, 24);
			this.radioButtonAccessoryIllumination.TabIndex = 2;
			this.radioButtonAccessoryIllumination.Text = @"Illumination";
			this.radioButtonAccessoryIllumination.UseVisualStyleBackColor = true;
			this.radioButtonAccessoryReverse.AutoSize = true;
			this.radioButtonAccessoryReverse.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radioButtonAccessoryReverse.Location = new System.Drawing.Point(185, 25);
			this.radioButtonAccessoryReverse.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.radioButtonAccessoryReverse.Name = "radioButtonAccessoryReverse";
			this.radioButtonAccessoryReverse.Size = new System.Drawing.Size(99, 24);
			this.radioButtonAccessoryReverse.TabIndex = 1;
			this.radioButtonAccessoryReverse.Text = @"Reverse";
			this.radioButtonAccessoryReverse.UseVisualStyleBackColor = true;
			this.radioButtonAccessoryNone.AutoSize = true;
			this.radioButtonAccessoryNone.Checked = true;
			this.radioButtonAccessoryNone.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radioButtonAccessoryNone.Location = new System.Drawing.Point(9, 25);
			this.radioButtonAccessoryNone.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.radioButtonAccessoryNone.Name = "radioButtonAccessoryNone";
			this.radioButtonAccessoryNone.Size = new System.Drawing.Size(73, 24);
			this.radioButtonAccessoryNone.TabIndex = 0;
			this.radioButtonAccessoryNone.TabStop = true;
			this.radioButtonAccessoryNone.Text = @"None";
			this.radioButtonAccessoryNone.UseVisualStyleBackColor = true;
			this.stalkControlGroup.BackColor = System.Drawing.Color.Transparent;
			this.stalkControlGroup.Controls.Add(this.radioButtonStalkRight);
			this.stalkControlGroup.Controls.Add(this.radioButtonStalkLeft);
			this.stalkControlGroup.Controls.Add(this.radioButtonStalkNone);
			this.stalkControlGroup.ForeColor = System.Drawing.Color.White;
			this.stalkControlGroup.Location = new System.Drawing.Point(12, 16);
			this.stalkControlGroup.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.stalkControlGroup.Name = "stalkControlGroup";
			this.stalkControlGroup.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.stalkControlGroup.Size = new System.Drawing.Size(800, 65);
			this.stalkControlGroup.TabIndex = 0;
			this.stalkControlGroup.TabStop = false;
			this.stalkControlGroup.Text = @"Stalk Settings";
			this.radioButtonStalkRight.AutoSize = true;
			this.radioButtonStalkRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radioButtonStalkRight.Location = new System.Drawing.Point(361, 25);
			this.radioButtonStalkRight.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.radioButtonStalkRight.Name = "radioButtonStalkRight";
			this.radioButtonStalkRight.Size = new System.Drawing.Size(122, 24);
			this.radioButtonStalkRight.TabIndex = 2;
			this.radioButtonStalkRight.Text = @"Right Stalk";
			this.radioButtonStalkRight.UseVisualStyleBackColor = true;
			this.radioButtonStalkLeft.AutoSize = true;
			this.radioButtonStalkLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radioButtonStalkLeft.Location = new System.Drawing.Point(185, 25);
			this.radioButtonStalkLeft.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.radioButtonStalkLeft.Name = "radioButtonStalkLeft";
			this.radioButtonStalkLeft.Size = new System.Drawing.Size(111, 24);
			this.radioButtonStalkLeft.TabIndex = 1;
			this.radioButtonStalkLeft.Text = @"Left Stalk";
			this.radioButtonStalkLeft.UseVisualStyleBackColor = true;
			this.radioButtonStalkNone.AutoSize = true;
			this.radioButtonStalkNone.Checked = true;
			this.radioButtonStalkNone.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radioButtonStalkNone.Location = new System.Drawing.Point(9, 25);
			this.radioButtonStalkNone.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.radioButtonStalkNone.Name = "radioButtonStalkNone";
			this.radioButtonStalkNone.Size = new System.Drawing.Size(101, 24);
			this.radioButtonStalkNone.TabIndex = 0;
			this.radioButtonStalkNone.TabStop = true;
			this.radioButtonStalkNone.Text = @"No Stalk";
			this.radioButtonStalkNone.UseVisualStyleBackColor = true;
			this.tabConfigHelp.BackColor = System.Drawing.Color.Transparent;
			this.tabConfigHelp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabConfigHelp.BackgroundImage")));
			this.tabConfigHelp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.tabConfigHelp.Controls.Add(this.webBrowserSWCHelp);
			this.tabConfigHelp.Controls.Add(this.label1);
			this.tabConfigHelp.Controls.Add(this.labelHelp);
			this.tabConfigHelp.Location = new System.Drawing.Point(4, 25);
			this.tabConfigHelp.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.tabConfigHelp.Name = "tabConfigHelp";
			this.tabConfigHelp.Size = new System.Drawing.Size(828, 392);
			this.tabConfigHelp.TabIndex = 4;
			this.tabConfigHelp.Text = @"Help";
			this.webBrowserSWCHelp.Location = new System.Drawing.Point(-1, 0);
			this.webBrowserSWCHelp.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.webBrowserSWCHelp.MinimumSize = new System.Drawing.Size(27, 25);
			this.webBrowserSWCHelp.Name = "webBrowserSWCHelp";
			this.webBrowserSWCHelp.Size = new System.Drawing.Size(823, 390);
			this.webBrowserSWCHelp.TabIndex = 3;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Location = new System.Drawing.Point(4, 30);
			this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(816, 359);
			this.label1.TabIndex = 2;
			this.label1.Text = resources.GetString("label1.Text");
			this.label1.Visible = false;
			this.labelHelp.AutoSize = true;
			this.labelHelp.BackColor = System.Drawing.Color.Transparent;
			this.labelHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelHelp.ForeColor = System.Drawing.Color.White;
			this.labelHelp.Location = new System.Drawing.Point(4, 5);
			this.labelHelp.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelHelp.Name = "labelHelp";
			this.labelHelp.Size = new System.Drawing.Size(199, 25);
			this.labelHelp.TabIndex = 1;
			this.labelHelp.Text = @"SWC Configuration";
			this.labelHelp.Visible = false;
			this.buttonMainMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(169)))), ((int)(((byte)(60)))));
			this.buttonMainMenu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonMainMenu.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonMainMenu.ForeColor = System.Drawing.Color.White;
			this.buttonMainMenu.Location = new System.Drawing.Point(561, 462);
			this.buttonMainMenu.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.buttonMainMenu.Name = "buttonMainMenu";
			this.buttonMainMenu.Size = new System.Drawing.Size(241, 49);
			this.buttonMainMenu.TabIndex = 6;
			this.buttonMainMenu.Text = @"Main Menu";
			this.buttonMainMenu.UseVisualStyleBackColor = false;
			this.buttonMainMenu.Click += new System.EventHandler(this.buttonMainMenu_Click);
			this.radioButtonSpeedVolumeOff.AutoSize = true;
			this.radioButtonSpeedVolumeOff.Checked = true;
			this.radioButtonSpeedVolumeOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radioButtonSpeedVolumeOff.Location = new System.Drawing.Point(9, 25);
			this.radioButtonSpeedVolumeOff.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.radioButtonSpeedVolumeOff.Name = "radioButtonSpeedVolumeOff";
			this.radioButtonSpeedVolumeOff.Size = new System.Drawing.Size(104, 24);
			this.radioButtonSpeedVolumeOff.TabIndex = 0;
			this.radioButtonSpeedVolumeOff.TabStop = true;
			this.radioButtonSpeedVolumeOff.Text = @"Disabled";
			this.radioButtonSpeedVolumeOff.UseVisualStyleBackColor = true;
			this.radioButtonSpeedVolumeLow.AutoSize = true;
			this.radioButtonSpeedVolumeLow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radioButtonSpeedVolumeLow.Location = new System.Drawing.Point(185, 25);
			this.radioButtonSpeedVolumeLow.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.radioButtonSpeedVolumeLow.Name = "radioButtonSpeedVolumeLow";
			this.radioButtonSpeedVolumeLow.Size = new System.Drawing.Size(64, 24);
			this.radioButtonSpeedVolumeLow.TabIndex = 1;
			this.radioButtonSpeedVolumeLow.Text = @"Low";
			this.radioButtonSpeedVolumeLow.UseVisualStyleBackColor = true;
			this.radioButtonSpeedVolumeMedium.AutoSize = true;
			this.radioButtonSpeedVolumeMedium.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radioButtonSpeedVolumeMedium.Location = new System.Drawing.Point(361, 23);
			this.radioButtonSpeedVolumeMedium.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.radioButtonSpeedVolumeMedium.Name = "radioButtonSpeedVolumeMedium";
			this.radioButtonSpeedVolumeMedium.Size = new System.Drawing.Size(95, 24);
			this.radioButtonSpeedVolumeMedium.TabIndex = 2;
			this.radioButtonSpeedVolumeMedium.Text = @"Medium";
			this.radioButtonSpeedVolumeMedium.UseVisualStyleBackColor = true;
			this.radioButtonSpeedVolumeHigh.AutoSize = true;
			this.radioButtonSpeedVolumeHigh.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radioButtonSpeedVolumeHigh.Location = new System.Drawing.Point(547, 23);
			this.radioButtonSpeedVolumeHigh.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.radioButtonSpeedVolumeHigh.Name = "radioButtonSpeedVolumeHigh";
			this.radioButtonSpeedVolumeHigh.Size = new System.Drawing.Size(69, 24);
			this.radioButtonSpeedVolumeHigh.TabIndex = 3;
			this.radioButtonSpeedVolumeHigh.Text = @"High";
			this.radioButtonSpeedVolumeHigh.UseVisualStyleBackColor = true;
			this.speedDependentVolumeControlGroup.BackColor = System.Drawing.Color.Transparent;
			this.speedDependentVolumeControlGroup.Controls.Add(this.radioButtonSpeedVolumeHigh);
			this.speedDependentVolumeControlGroup.Controls.Add(this.radioButtonSpeedVolumeMedium);
			this.speedDependentVolumeControlGroup.Controls.Add(this.radioButtonSpeedVolumeLow);
			this.speedDependentVolumeControlGroup.Controls.Add(this.radioButtonSpeedVolumeOff);
			this.speedDependentVolumeControlGroup.ForeColor = System.Drawing.Color.White;
			this.speedDependentVolumeControlGroup.Location = new System.Drawing.Point(12, 94);
			this.speedDependentVolumeControlGroup.Margin = new System.Windows.Forms.Padding(4);
			this.speedDependentVolumeControlGroup.Name = "speedDependentVolumeControlGroup";
			this.speedDependentVolumeControlGroup.Padding = new System.Windows.Forms.Padding(4);
			this.speedDependentVolumeControlGroup.Size = new System.Drawing.Size(799, 68);
			this.speedDependentVolumeControlGroup.TabIndex = 1;
			this.speedDependentVolumeControlGroup.TabStop = false;
			this.speedDependentVolumeControlGroup.Text = @"Speed-Dependent Volume Control (HIDDEN)";
			this.speedDependentVolumeControlGroup.Visible = false;
			this.speedDependentVolumeControlGroup.Enter += new System.EventHandler(this.speedDependentVolumeControlGroup_Enter);
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Black;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(819, 543);
			this.Controls.Add(this.buttonMainMenu);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.buttonWriteASWC);
			this.Controls.Add(this.buttonReadASWC);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.menuStrip1);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip1;
			this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.MaximizeBox = false;
			this.Name = "ASWCConfigurationForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = @"ASWC Configuration - Elderix Updater";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ASWCConfigurationForm_FormClosing);
			this.Load += new System.EventHandler(this.ASWCConfigurationForm_Load);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.tabControlASWCConfig.ResumeLayout(false);
			this.tabConfigForceRadio.ResumeLayout(false);
			this.tabConfigMapButtons.ResumeLayout(false);
			this.tabConfigMapButtons.PerformLayout();
			this.remapControlGroup.ResumeLayout(false);
			this.remapControlGroup.PerformLayout();
			this.tabConfigDualAssign.ResumeLayout(false);
			this.tabConfigDualAssign.PerformLayout();
			this.dualAssignControlGroup.ResumeLayout(false);
			this.dualAssignControlGroup.PerformLayout();
			this.tabConfigMiscSettings.ResumeLayout(false);
			this.accessoryOutControlGroup.ResumeLayout(false);
			this.accessoryOutControlGroup.PerformLayout();
			this.stalkControlGroup.ResumeLayout(false);
			this.stalkControlGroup.PerformLayout();
			this.tabConfigHelp.ResumeLayout(false);
			this.tabConfigHelp.PerformLayout();
			this.speedDependentVolumeControlGroup.ResumeLayout(false);
			this.speedDependentVolumeControlGroup.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		/// <summary>
		/// Runs for every close path. Under the mutex, any state other than IDLE, including the
		/// finished states, aborts the worker thread and forces the state back to IDLE, so the next
		/// opening of this screen starts from IDLE. After that the opening form is shown again.
		/// </summary>
		private void ASWCConfigurationForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			System.Threading.Monitor.Enter(SWCConfigState.mutex);

			if(SWCConfigState.state != swcThreadState_t.IDLE) {
				SWCConfigState.SWCConfigThread.Abort();
				SWCConfigState.state = swcThreadState_t.IDLE;
			}

			System.Threading.Monitor.Exit(SWCConfigState.mutex);

			otherform.Show();
		}
        
        
        /// <summary>
        /// Starts a read. The worker is told not to write before it is launched. The buttons are
        /// disabled at once so a second click cannot start another worker, and the read flags are
        /// reset so the result that arrives counts as fresh.
        /// </summary>
        private void buttonReadASWC_Click(object sender, EventArgs e)
        {
            System.Threading.Monitor.Enter(SWCConfigState.mutex);
            SWCConfigState.write = false;
            System.Threading.Monitor.Exit(SWCConfigState.mutex);
            // pendingReadResult is set only when the worker was actually launched.
            if(Module1.CWSWCConfigThreadGo())
            {
                pendingReadResult = true;
            }
            buttonReadASWC.Enabled = false;
            buttonWriteASWC.Enabled = false;
            pendingMessagePopup = true;
            swcWasRead = false;
            radioTypeChangedSinceRead = false;
        }

        /// <summary>
        /// Starts a write. The write flag and the packing of rawSWCData both happen while the mutex
        /// is held, so no other holder of the mutex sees the flag set with the buffer half packed.
        /// When validation fails, no worker starts and the buttons stay enabled.
        /// </summary>
        private void buttonWriteASWC_Click(object sender, EventArgs e)
        {
            System.Threading.Monitor.Enter(SWCConfigState.mutex);
			
			SWCConfigState.write = true;
			bool valid = prepareWriteSettings();
			
            System.Threading.Monitor.Exit(SWCConfigState.mutex);
            // Settings that fail validation are not written.
            if (false == valid) {
                ElderixPopupDialog.doPopup(I18n.getString("ASWC_POPUP_INVALID_SETTINGS_TITLE"), I18n.getString("ASWC_POPUP_INVALID_SETTINGS_TEXT"), false, elderixPopupType_t.elderixPopupType_Error);
                return;
            }
            if(Module1.CWSWCConfigThreadGo()) {
                pendingReadResult = true;
            }

            buttonReadASWC.Enabled = false;
            buttonWriteASWC.Enabled = false;
            pendingMessagePopup = true;
        }
        private int clamp(int input, int min, int max)
        {
            if (input < min) {
                return min;
            } else if (input > max) {
                return max;
            } else {
                return input;
            }
        }
        private bool isDualAssignEnabled(int index) {
            return false;
        }
        
		
        /// <summary>
        /// Runs on the UI thread at each timer tick. The state is copied under the mutex and the
        /// switch works on that copy, so the lock is not held during the UI updates and popups
        /// below.
        /// </summary>
        private void timerUpdateStatusElements_Tick(object sender, EventArgs e)
        {
            
            // enableControls stays true only for IDLE and the finished states. It decides whether
            // the user may start another operation or edit settings.
            bool enableControls = true;
            
            System.Threading.Monitor.Enter(SWCConfigState.mutex);
            swcThreadState_t currentThreadState = SWCConfigState.state;
            System.Threading.Monitor.Exit(SWCConfigState.mutex);
            
            switch (currentThreadState)
            {
                case swcThreadState_t.IDLE:
                    statusASWCConfig.Text = I18n.getString("ASWC_STATUS_READY");
                    break;
                case swcThreadState_t.THREAD_STARTED:
                    enableControls = false;
                    break;
                case swcThreadState_t.STATE_SEARCHING:
                    statusASWCConfig.Text = I18n.getString("ASWC_STATUS_SEARCHING");
                    enableControls = false;
                    break;
                case swcThreadState_t.STATE_SEARCHING_FTDI:
                    statusASWCConfig.Text = I18n.getString("ASWC_STATUS_SEARCHING_FTDI");
                    enableControls = false;
                    break;
                case swcThreadState_t.STATE_READING:
                    statusASWCConfig.Text = I18n.getString("ASWC_STATUS_READING");
                    enableControls = false;
                    break;
                case swcThreadState_t.STATE_WRITING:
                    statusASWCConfig.Text = I18n.getString("ASWC_STATUS_WRITING");
                    enableControls = false;
                    break;
                case swcThreadState_t.FINISHED_SUCCESS_READ:
                    statusASWCConfig.Text = I18n.getString("ASWC_STATUS_SUCCESS_READ");
                    // Copies the read bytes onto the controls once per read. updateWithReadResult
                    // runs while swcWasRead is still false, so the radio-type change it causes
                    // does not set radioTypeChangedSinceRead.
                    if(pendingReadResult)
                    {
                        pendingReadResult = false;
                        updateWithReadResult();
                        swcWasRead = true;
                    }
                    //no popup
                    if (false == pendingMessagePopup) {
                        ;
                    } else {
                        // A successful read shows no popup; the flag is cleared only so it does
                        // not linger into a later state.
                        pendingMessagePopup = false;
                    }

                    break;
                case swcThreadState_t.FINISHED_SUCCESS_WRITE:
                    statusASWCConfig.Text = I18n.getString("ASWC_STATUS_SUCCESS_WRITE");
                    //popup
                    if (false == pendingMessagePopup) {
                        ;
                    } else {
                        pendingMessagePopup = false;
                        ElderixPopupDialog.doPopup(I18n.getString("ASWC_POPUP_SUCCESS_WRITE_TITLE"), I18n.getString("ASWC_POPUP_SUCCESS_WRITE_TEXT"), false, elderixPopupType_t.elderixPopupType_Information);        
                    }

                    break;
                case swcThreadState_t.FINISHED_FAIL_NODEV:
                    statusASWCConfig.Text = I18n.getString("ASWC_STATUS_FAILED_NO_DEVICE");
                    //popup
                    {
                        if (false == pendingMessagePopup) {
                            ;
                        } else {
                            pendingMessagePopup = false;
                            ElderixPopupDialog.doPopup(I18n.getString("ASWC_POPUP_FAILED_NO_DEVICE_TITLE"), I18n.getString("ASWC_POPUP_FAILED_NO_DEVICE_TEXT"), false, elderixPopupType_t.elderixPopupType_Error);        
                        }
                    }
                    break;
                
                case swcThreadState_t.FINISHED_FAIL_READ_WRITE:
                    statusASWCConfig.Text = I18n.getString("ASWC_STATUS_FAILED_IO_ERROR");
                    //popup
                    {
                        if (false == pendingMessagePopup) {
                            ;
                        } else {
                            pendingMessagePopup = false;
                            ElderixPopupDialog.doPopup(I18n.getString("ASWC_POPUP_FAILED_IO_ERROR_TITLE"), I18n.getString("ASWC_POPUP_FAILED_IO_ERROR_TEXT"), false, elderixPopupType_t.elderixPopupType_Error);        
                        }
                    }

                    break;
                
                case swcThreadState_t.FINISHED_FAIL_VERIFY:
                    statusASWCConfig.Text = I18n.getString("ASWC_STATUS_FAILED_VERIFY");
                    //popup
                    if (false == pendingMessagePopup) {
                        ;
                    } else {
                        pendingMessagePopup = false;
                        ElderixPopupDialog.doPopup(I18n.getString("ASWC_POPUP_FAILED_VERIFY_TITLE"), I18n.getString("ASWC_POPUP_FAILED_VERIFY_TEXT"), false, elderixPopupType_t.elderixPopupType_Error);        
                    }

                    break;
                
                case swcThreadState_t.FINISHED_FAIL_REJECTED:
                    statusASWCConfig.Text = I18n.getString("ASWC_STATUS_FAILED_REJECTED");
                    //popup
                    if (false == pendingMessagePopup) {
                        ;
                    } else {
                        pendingMessagePopup = false;
                        ElderixPopupDialog.doPopup(I18n.getString("ASWC_POPUP_FAILED_REJECTED_TITLE"), I18n.getString("ASWC_POPUP_FAILED_REJECTED_TEXT"), false, elderixPopupType_t.elderixPopupType_Error);        
                    }

                    break;
                
                case swcThreadState_t.FINISHED_FAIL_EXCEPTION:
                    statusASWCConfig.Text = I18n.getString("ASWC_STATUS_FAILED_EXCEPTION");
                    //popup
                    if (false == pendingMessagePopup) {
                        ;
                    } else {
                        pendingMessagePopup = false;
                        ElderixPopupDialog.doPopup(I18n.getString("ASWC_POPUP_FAILED_EXCEPTION_TITLE"), I18n.getString("ASWC_POPUP_FAILED_EXCEPTION_TEXT"), false, elderixPopupType_t.elderixPopupType_Error);
                    }

                    break;
                default:
                    enableControls = false;
                    break;
            }
            // Applied on every tick. Controls disabled by a click therefore stay disabled until
            // IDLE or a finished state is seen.
            buttonReadASWC.Enabled = enableControls;
            buttonWriteASWC.Enabled = enableControls;
            tabControlASWCConfig.Enabled = enableControls;
            actionToolStripMenuItem.Enabled = enableControls;
        }
		
        /// <summary>
        /// Loads a .swc file made of five fixed header bytes followed by the 57 settings bytes that
        /// go to rawSWCData[6..62]; any bytes after these are not read. A header mismatch or a
        /// short file leaves rawSWCData untouched. Example: a 40-byte file passes the header check,
        /// the second Read returns 35, lenRead != 57, and the file is rejected.
        /// </summary>
        private void importSWCSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "SWC Configuration (*.swc)|*.swc|All files (*.*)|*.*";
            openFileDialog1.FilterIndex = 0;
            openFileDialog1.RestoreDirectory = true;
            
            if (openFileDialog1.ShowDialog() == DialogResult.OK) {
                Stream inputStream = openFileDialog1.OpenFile();
                if (inputStream != null) {
                    byte[] buffer = new byte[5];
                    byte[] header = new byte[5];
                    // These five bytes must stay equal to the ones
                    // exportSWCSettingsToolStripMenuItem_Click writes, or saved files will not
                    // load.
                    header[0] = 0x41;
                    header[1] = 0x58;
                    header[2] = 0x53;
                    header[3] = 0x57;
                    header[4] = 0x43;
                    inputStream.Read(buffer, 0, 5);
                    //compare header
                    for (int x = 0; x < 5; x ++)
                    {
                        // GetValue boxes each byte, and Equals compares the boxed byte values.
                        if (!buffer.GetValue(x).Equals(header.GetValue(x)))
                        {
                            Logging.Log((int)loggingLevel_t.ERROR, "Importing SWC settings: Header mismatch! " + buffer.GetValue(x) + "!=" + header.GetValue(x));
                            ElderixPopupDialog.doPopup("Cannot load settings", "Invalid or corrupt file selected", false, elderixPopupType_t.elderixPopupType_Error);
                            inputStream.Close();
                            return;
                        }
                    }

                    //read the rest
                    System.Threading.Monitor.Enter(SWCConfigState.mutex);
                    
                    // A single Read may return fewer bytes than requested. Anything short of 57
                    // bytes is rejected before it reaches the shared buffer.
                    byte[] data = new byte[57];
                    int lenRead = inputStream.Read(data, 0, 57);
                    if (lenRead != 57) {
                        ElderixPopupDialog.doPopup("Cannot load settings", "Invalid or corrupt file selected", false, elderixPopupType_t.elderixPopupType_Error);
                        System.Threading.Monitor.Exit(SWCConfigState.mutex);
                        inputStream.Close();
                    } else {
                        // The file holds only bytes 6 onward, so the buffer's header bytes 0..5
                        // and the byte at 63 keep whatever they held before.
                        Array.Copy(data, 0, SWCConfigState.rawSWCData, 6, 57);
                        System.Threading.Monitor.Exit(SWCConfigState.mutex);
                        // A true return means some byte is out of range for its control.
                        // rawSWCData already holds the file's bytes at that point, but the screen
                        // is left as it was.
                        if (updateWithReadResult()) {
                            ElderixPopupDialog.doPopup("Error loading settings", "There was a problem loading the settings. The loaded settings may be invalid.", false, elderixPopupType_t.elderixPopupType_Error);
                        }
                        inputStream.Close();
                    }
                }
            }

        }

        /// <summary>
        /// Saves the current screen settings, not the last read. prepareWriteSettings packs the
        /// controls into rawSWCData first, then the five header bytes and bytes 6..62 are written,
        /// 62 bytes in total. When validation fails, the stream opened by the dialog is closed with
        /// nothing written to it.
        /// </summary>
        private void exportSWCSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            saveFileDialog1.Filter = "SWC Configuration (*.swc)|*.swc|All Files (*.*)|*.*";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.RestoreDirectory = true;

            if(saveFileDialog1.ShowDialog() == DialogResult.OK) {
                Stream myStream = saveFileDialog1.OpenFile();
                
                if(myStream != null) {
                    
                    if (false == prepareWriteSettings()) {
                        ElderixPopupDialog.doPopup("Cannot save settings", "Validation error when preparing settings for saving.", false, elderixPopupType_t.elderixPopupType_Error);
                        myStream.Close();
                    } else {
                        byte[] buffer = new byte[5];
                        buffer[0] = 0x41;
                        buffer[1] = 0x58;
                        buffer[2] = 0x53;
                        buffer[3] = 0x57;
                        buffer[4] = 0x43;

                        myStream.Write(buffer, 0, 5);

                        System.Threading.Monitor.Enter(SWCConfigState.mutex);
                        myStream.Write(SWCConfigState.rawSWCData, 6, 57);
                        System.Threading.Monitor.Exit(SWCConfigState.mutex);
                        myStream.Close();
                    }
                }
            }
        }

        private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Module1.StartWebDownload();
        }

        private void aSWCInstallationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Module1.OpenASWCInstructions();
        }

        private void frequentlyAskedQuestionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Module1.ShowFAQDialog();
        }

        private void aboutElderixUpdaterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Module1.ShowAbout();
        }
        
		private void tabControlASWCConfig_DrawItem_1(object sender, DrawItemEventArgs e) {
            
        }

        /// <summary>
        /// Close raises FormClosing, which shows the opening form again.
        /// </summary>
        private void buttonMainMenu_Click(object sender, EventArgs e) {
            Close();
        }
        
        
        /// <summary>
        /// Enables the sixteen remap lists only when remapping is on. When it is off, each list is
        /// set to its own button (Seek Up to Seek Up and so on), which packs bytes 7..22 as 0..15.
        /// All sixteen lists share one item order, so comboBoxRemapSeekUp.Items supplies the text
        /// for every one. On a DropDownList, setting Text selects the matching item.
        /// </summary>
        private void remapForceUpdate() {
            comboBoxRemapSeekUp.Enabled = checkBoxEnableRemap.Checked;
            comboBoxRemapSeekDown.Enabled = checkBoxEnableRemap.Checked;
            comboBoxRemapModeSource.Enabled = checkBoxEnableRemap.Checked;
            comboBoxRemapMute.Enabled = checkBoxEnableRemap.Checked;
            comboBoxRemapPresetUp.Enabled = checkBoxEnableRemap.Checked;
            comboBoxRemapPresetDown.Enabled = checkBoxEnableRemap.Checked;
            comboBoxRemapPower.Enabled = checkBoxEnableRemap.Checked;
            comboBoxRemapBand.Enabled = checkBoxEnableRemap.Checked;
            comboBoxRemapPlayEnter.Enabled = checkBoxEnableRemap.Checked;
            comboBoxRemapPTT.Enabled = checkBoxEnableRemap.Checked;
            comboBoxRemapOnHook.Enabled = checkBoxEnableRemap.Checked;
            comboBoxRemapOffHook.Enabled = checkBoxEnableRemap.Checked;
            comboBoxRemapFanUp.Enabled = checkBoxEnableRemap.Checked;
            comboBoxRemapFanDown.Enabled = checkBoxEnableRemap.Checked;
            comboBoxRemapTempUp.Enabled = checkBoxEnableRemap.Checked;
            comboBoxRemapTempDown.Enabled = checkBoxEnableRemap.Checked;

            if (!checkBoxEnableRemap.Checked) {
                comboBoxRemapSeekUp.Text = (string)comboBoxRemapSeekUp.Items[0];
                comboBoxRemapSeekDown.Text = (string)comboBoxRemapSeekUp.Items[1];
                comboBoxRemapModeSource.Text = (string)comboBoxRemapSeekUp.Items[2];
                comboBoxRemapMute.Text = (string)comboBoxRemapSeekUp.Items[3];
                comboBoxRemapPresetUp.Text = (string)comboBoxRemapSeekUp.Items[4];
                comboBoxRemapPresetDown.Text = (string)comboBoxRemapSeekUp.Items[5];
                comboBoxRemapPower.Text = (string)comboBoxRemapSeekUp.Items[6];
                comboBoxRemapBand.Text = (string)comboBoxRemapSeekUp.Items[7];
                comboBoxRemapPlayEnter.Text = (string)comboBoxRemapSeekUp.Items[8];
                comboBoxRemapPTT.Text = (string)comboBoxRemapSeekUp.Items[9];
                comboBoxRemapOnHook.Text = (string)comboBoxRemapSeekUp.Items[10];
                comboBoxRemapOffHook.Text = (string)comboBoxRemapSeekUp.Items[11];
                comboBoxRemapFanUp.Text = (string)comboBoxRemapSeekUp.Items[12];
                comboBoxRemapFanDown.Text = (string)comboBoxRemapSeekUp.Items[13];
                comboBoxRemapTempUp.Text = (string)comboBoxRemapSeekUp.Items[14];
                comboBoxRemapTempDown.Text = (string)comboBoxRemapSeekUp.Items[15];
            }
        }
        /// <summary>
        /// Works like remapForceUpdate for the dual lists. When dual assign is off, all sixteen
        /// lists select index 0, None, so bytes 23..38 pack as 0.
        /// </summary>
        private void dualAssignForceUpdate() {
            comboBoxDualSeekUp.Enabled = checkBoxEnableDual.Checked;
            comboBoxDualSeekDown.Enabled = checkBoxEnableDual.Checked;
            comboBoxDualModeSource.Enabled = checkBoxEnableDual.Checked;
            comboBoxDualMute.Enabled = checkBoxEnableDual.Checked;
            comboBoxDualPresetUp.Enabled = checkBoxEnableDual.Checked;
            comboBoxDualPresetDown.Enabled = checkBoxEnableDual.Checked;
            comboBoxDualPower.Enabled = checkBoxEnableDual.Checked;
            comboBoxDualBand.Enabled = checkBoxEnableDual.Checked;
            comboBoxDualPlayEnter.Enabled = checkBoxEnableDual.Checked;
            comboBoxDualPTT.Enabled = checkBoxEnableDual.Checked;
            comboBoxDualOnHook.Enabled = checkBoxEnableDual.Checked;
            comboBoxDualOffHook.Enabled = checkBoxEnableDual.Checked;
            comboBoxDualFanUp.Enabled = checkBoxEnableDual.Checked;
            comboBoxDualFanDown.Enabled = checkBoxEnableDual.Checked;
            comboBoxDualTempUp.Enabled = checkBoxEnableDual.Checked;
            comboBoxDualTempDown.Enabled = checkBoxEnableDual.Checked;

            if (!checkBoxEnableDual.Checked) {
                comboBoxDualSeekUp.SelectedIndex = 0;
                comboBoxDualSeekDown.SelectedIndex = 0;
                comboBoxDualModeSource.SelectedIndex = 0;
                comboBoxDualMute.SelectedIndex = 0;
                comboBoxDualPresetUp.SelectedIndex = 0;
                comboBoxDualPresetDown.SelectedIndex = 0;
                comboBoxDualPower.SelectedIndex = 0;
                comboBoxDualBand.SelectedIndex = 0;
                comboBoxDualPlayEnter.SelectedIndex = 0;
                comboBoxDualPTT.SelectedIndex = 0;
                comboBoxDualOnHook.SelectedIndex = 0;
                comboBoxDualOffHook.SelectedIndex = 0;
                comboBoxDualFanUp.SelectedIndex = 0;
                comboBoxDualFanDown.SelectedIndex = 0;
                comboBoxDualTempUp.SelectedIndex = 0;
                comboBoxDualTempDown.SelectedIndex = 0;
            }

        }

        private void comboBoxRemapSeekUp_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Also runs when updateWithReadResult or a file import changes the checkbox.
        /// </summary>
        private void checkBoxEnableRemap_CheckedChanged(object sender, EventArgs e)
        {
            remapForceUpdate();
        }

        private void checkBoxEnableDual_CheckedChanged(object sender, EventArgs e)
        {
            dualAssignForceUpdate();
        }

        private void frequentlyAskedQuestionsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Module1.ShowFAQDialog();
        }

        /// <summary>
        /// Logs every change. It sets radioTypeChangedSinceRead only when the selected item is a
        /// different object from the last one and a read result is on screen. Selections made
        /// before any read, including the one Load makes on first opening, are only logged.
        /// </summary>
        private void comboBoxRadioType_SelectedIndexChanged(object sender, EventArgs e)
        {
            Logging.Log((int)loggingLevel_t.EXTREME, "changed radio type, now \"" + comboBoxRadioType.SelectedItem + "\"");
            if (previousRadioSelection != comboBoxRadioType.SelectedItem)
            {
                if (swcWasRead)
                {
                    Logging.Log((int)loggingLevel_t.EXTREME, "set radio changed since read flag");
                    radioTypeChangedSinceRead = true;
                }
                else
                {
                    Logging.Log((int)loggingLevel_t.EXTREME, "swc was not read yet");
                }
            }
            // Stored after the comparison, so the next change is measured against this one.
            previousRadioSelection = comboBoxRadioType.SelectedItem;
        }

        private void thisScreenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new HelpWindow(0).ShowDialog();
        }

        private void speedDependentVolumeControlGroup_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Both checkboxes start unchecked, and running the two force-update methods gives every
        /// remap and dual list a selection. Without this, their SelectedIndex stays -1, and a Write
        /// or save straight after opening fails validation.
        /// </summary>
        private void ASWCConfigurationForm_Load(object sender, EventArgs e)
        {
            thisScreenToolStripMenuItem.Text = I18n.getString("HELP_THIS_SCREEN");
            remapForceUpdate();
            dualAssignForceUpdate();
            // The last selection, kept across openings of the screen.
            comboBoxRadioType.SelectedItem = previousRadioSelection ?? comboBoxRadioType.Items[0];
            // Fills the Help tab's browser from helpSWC.html.
            HelpWindow.loadAndLocalizeHelp(webBrowserSWCHelp, "helpSWC.html");
        }

        /// <summary>
        /// The controls of the settings, in the order of their bytes from 6 on (see
        /// prepareWriteSettings); a radio group is the array of its buttons.
        /// </summary>
        private object[] settingControls()
        {
            // Index i of the result is byte 6 + i. Index 0 is the radio type, 1..16 the remap
            // lists, 17..32 the dual lists, 33 and 34 the checkboxes, and 35..37 the radio groups,
            // 38 entries in all.
            List<object> controls = new List<object> { comboBoxRadioType };
            foreach (string kind in new[] { "Remap", "Dual" })
            {
                foreach (string button in new[] { "SeekUp", "SeekDown", "ModeSource", "Mute", "PresetUp", "PresetDown", "Power", "Band", "PlayEnter", "PTT", "OnHook", "OffHook", "FanUp", "FanDown", "TempUp", "TempDown" })
                {
                    // Finds each list by its Name, searching nested containers. If a built name
                    // matches no control, Find returns an empty array and [0] throws.
                    controls.Add(Controls.Find("comboBox" + kind + button, true)[0]);
                }
            }
            // The buttons in each array are in byte order, so the index of the checked button is
            // the stored value.
            controls.AddRange(new object[] { checkBoxEnableRemap, checkBoxEnableDual,
                new[] { radioButtonStalkNone, radioButtonStalkLeft, radioButtonStalkRight },
                new[] { radioButtonAccessoryNone, radioButtonAccessoryReverse, radioButtonAccessoryIllumination },
                new[] { radioButtonSpeedVolumeOff, radioButtonSpeedVolumeLow, radioButtonSpeedVolumeMedium, radioButtonSpeedVolumeHigh } });
            return controls.ToArray();
        }

        /// <summary>
        /// Packs the screen's settings into SWCConfigState.rawSWCData; true when they are valid (a
        /// list or group with nothing selected is packed as 255). The settings layout, the only
        /// definition of it (the device keeps these bytes; a .swc file holds bytes 6..62):
        ///   0..5    header the device gives; 63 the checksum the HID drivers handle
        ///   6       radio type: index of comboBoxRadioType, 0..17
        ///   7..22   remap target of each button, 0..15; buttons and targets in the screen's order:
        ///           Seek Up, Seek Down, Mode/Source, Mute, Preset Up, Preset Down, Power, Band,
        ///           Play/Enter, PTT, On Hook, Off Hook, Fan Up, Fan Down, Temp Up, Temp Down
        ///   23..38  dual assign of each button, same order: 0 none, else the function's index + 1
        ///   39      remapping: 0 off, 1 on
        ///   40      dual assign: 0 off, 1 on
        ///   41      stalk: 0 none, 1 left, 2 right
        ///   42      accessory output: 0 none, 1 reverse, 2 illumination
        ///   43      speed-dependent volume: 0 disabled, 1 low, 2 medium, 3 high
        ///   44..62  unused, left as read or loaded
        /// </summary>
        private bool prepareWriteSettings()
        {
            bool valid = true;
            object[] controls = settingControls();
            for (int i = 0; i < controls.Length; i++)
            {
                // A list gives its SelectedIndex, a checkbox gives 0 or 1, and a radio group gives
                // the index of its checked button; nothing selected gives -1. Example: choosing
                // Kenwood gives 2 in byte 6, and Right Stalk gives 2 in byte 41.
                int value = controls[i] is ComboBox combo ? combo.SelectedIndex : controls[i] is CheckBox box ? (box.Checked ? 1 : 0) : Array.FindIndex((RadioButton[])controls[i], r => r.Checked);
                valid &= value >= 0;
                // In C#'s default unchecked context, casting -1 to byte wraps to 255. The byte is
                // stored even when the packing is invalid.
                SWCConfigState.rawSWCData[6 + i] = (byte)value;
            }
            return valid;
        }

        /// <summary>
        /// Shows SWCConfigState.rawSWCData on the screen; true when it could not be shown because a
        /// byte is out of its range (the screen is then left as it was).
        /// </summary>
        private bool updateWithReadResult()
        {
            // This is the shared array itself, not a copy.
            byte[] data = SWCConfigState.rawSWCData;
            object[] controls = settingControls();
            for (int i = 0; i < controls.Length; i++)
            {
                // This first pass checks every byte against its control's count (its items, 2 for
                // a checkbox, or its buttons) before anything changes. A bad byte therefore never
                // leaves the screen half updated. Example: with 18 radio types, byte 6 = 18 fails
                // because 18 >= 18, and byte 39 = 2 fails for a checkbox.
                if (data[6 + i] >= (controls[i] is ComboBox combo ? combo.Items.Count : controls[i] is CheckBox ? 2 : ((RadioButton[])controls[i]).Length))
                {
                    Logging.Log((int)loggingLevel_t.ERROR, "SWC settings byte " + (6 + i) + " out of range: " + data[6 + i]);
                    return true;
                }
            }
            for (int i = 0; i < controls.Length; i++)
            {
                if (controls[i] is ComboBox combo)
                {
                    // Setting these values raises the controls' change events, so the radio-type
                    // handler runs. The checkboxes come later in the list, and a checkbox that
                    // turns off runs its force-update, which overrides the lists set just before.
                    combo.SelectedIndex = data[6 + i];
                }
                else if (controls[i] is CheckBox box)
                {
                    // Only 1 checks the box; the first pass has already ruled out values above 1.
                    box.Checked = data[6 + i] == 1;
                }
                else
                {
                    ((RadioButton[])controls[i])[data[6 + i]].Checked = true;
                }
            }
            // These are called again because CheckedChanged does not fire when a checkbox keeps
            // its state, and the lists' enabled state must still follow the checkbox.
            remapForceUpdate();
            dualAssignForceUpdate();
            return false;
        }
    }
}
