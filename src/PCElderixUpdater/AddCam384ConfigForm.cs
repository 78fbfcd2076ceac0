/*
 * Drives a WinForms screen that reads and writes a 26-byte configuration of an add-on camera
 * device through a background worker. Before starting the worker with
 * Module1.CWAddCam384ConfigThreadGo, the form puts the operation, the size and, for writes, the
 * encoded bytes into the static AddCamConfigState under its mutex. A timer then polls the worker's
 * state, updates the status text and gates the controls. Once per operation it applies a read or
 * shows the result popup. The user picks a vehicle through four chained combos (year, make, model,
 * option) or, in expert mode, an app mode directly; the app mode fills the trigger, override and
 * function combos from ConfigData384, and a chosen trigger source can force function selections.
 * After a successful write, the minimum firmware versions needed by the data, the app mode and the
 * chosen fields are compared with the device's version to offer a firmware update.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;

namespace PCElderixUpdater
{
    public partial class AddCam384ConfigForm : Form
    {
        /// <summary>
        /// The form to show again when this one closes; invokeTheUpdateEngine sets it to null after
        /// handing it to the firmware update form, so the closing handler then shows nothing.
        /// </summary>
        Form otherForm;

        // Variables to track pending operations
        bool pendingReadResult;
        /// <summary>
        /// Set when buttonWriteConfig_Click manages to start the worker; timer1_Tick clears it on
        /// the first tick that sees STATE_SUCCESS_WRITE.
        /// </summary>
        bool pendingWriteResult;
        /// <summary>
        /// Set by both buttons whenever an operation is requested, even if the worker did not
        /// start. The first tick that sees a finished state clears it and, except after a read,
        /// shows that state's popup. The popup therefore appears once, although the state stays put
        /// across later ticks.
        /// </summary>
        bool pendingMessagePopup;

        private System.Windows.Forms.Button buttonReadConfig;
        private System.Windows.Forms.Button buttonWriteConfig;
        private System.Windows.Forms.StatusStrip statusStrip1;
        /// <summary>
        /// Status text that timer1_Tick rewrites from the worker state on every tick.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel statusAddCamConfig;
        private System.Windows.Forms.TabControl tabControl384Config;
        private System.Windows.Forms.TabPage tabPageVehicleSelect;
        private System.Windows.Forms.TabPage tabPageCommonConfig;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem actionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.Button buttonMainMenu;
        private System.Windows.Forms.Label labelSelectVehicle;
        private System.Windows.Forms.GroupBox groupBoxVideoTrigger1;
        private System.Windows.Forms.ComboBox comboBoxTriggerSource1;
        private System.Windows.Forms.Label labelTriggerSource1;
        private System.Windows.Forms.Label labelSpeedLimit1;
        private System.Windows.Forms.NumericUpDown numericUpDownSpeedLimit1;
        private System.Windows.Forms.GroupBox groupBoxVideoTrigger4;
        private System.Windows.Forms.Label labelTimeLimit4;
        private System.Windows.Forms.NumericUpDown numericUpDownTimeLimit4;
        private System.Windows.Forms.Label labelSpeedLimit4;
        private System.Windows.Forms.NumericUpDown numericUpDownSpeedLimit4;
        private System.Windows.Forms.Label labelTriggerSource4;
        private System.Windows.Forms.ComboBox comboBoxTriggerSource4;
        private System.Windows.Forms.GroupBox groupBoxVideoTrigger3;
        private System.Windows.Forms.Label labelTimeLimit3;
        private System.Windows.Forms.NumericUpDown numericUpDownTimeLimit3;
        private System.Windows.Forms.Label labelSpeedLimit3;
        private System.Windows.Forms.NumericUpDown numericUpDownSpeedLimit3;
        private System.Windows.Forms.Label labelTriggerSource3;
        private System.Windows.Forms.ComboBox comboBoxTriggerSource3;
        private System.Windows.Forms.GroupBox groupBoxVideoTrigger2;
        private System.Windows.Forms.Label labelTimeLimit2;
        private System.Windows.Forms.NumericUpDown numericUpDownTimeLimit2;
        private System.Windows.Forms.Label labelSpeedLimit2;
        private System.Windows.Forms.NumericUpDown numericUpDownSpeedLimit2;
        private System.Windows.Forms.Label labelTriggerSource2;
        private System.Windows.Forms.ComboBox comboBoxTriggerSource2;
        private System.Windows.Forms.Label labelTimeLimit1;
        private System.Windows.Forms.NumericUpDown numericUpDownTimeLimit1;
        private System.Windows.Forms.GroupBox groupBoxOtherSettings;
        private System.Windows.Forms.ComboBox comboBoxVSSOutput;
        private System.Windows.Forms.Label labelVSSOutput;
        private System.Windows.Forms.Label labelSwitched12V;
        private System.Windows.Forms.ComboBox comboBoxSwitched12V;
        private System.Windows.Forms.ComboBox comboBoxVSSInput;
        private System.Windows.Forms.Label labelVSSInput;
        private System.Windows.Forms.ToolStripMenuItem aSWCInstallationToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem aboutElderixUpdaterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadAddCamConfigurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAddCamConfigurationToolStripMenuItem;
        private System.Windows.Forms.Label labelSelectVehicleOptions;
        private System.Windows.Forms.Label labelSelectVehicleModel;
        private System.Windows.Forms.Label labelSelectVehicleMake;
        private System.Windows.Forms.ComboBox comboBoxVehicleOptions;
        private System.Windows.Forms.ComboBox comboBoxVehicleModel;
        private System.Windows.Forms.ComboBox comboBoxVehicleMake;
        private System.Windows.Forms.Label labelSelectVehicleYear;
        private System.Windows.Forms.ComboBox comboBoxVehicleYear;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExpertMode;
        private System.Windows.Forms.TabPage tabPageModeSpecificConfig;
        private System.Windows.Forms.TabPage tabPageExpertConfig;
        private System.Windows.Forms.GroupBox groupBoxVideoSwitchTiming;
        private System.Windows.Forms.Label labelVideoSwitchTime1;
        private System.Windows.Forms.Label labelVideoSwitchTime4;
        private System.Windows.Forms.NumericUpDown numericUpDownSwitchTime1;
        private System.Windows.Forms.Label labelVideoSwitchTime3;
        private System.Windows.Forms.NumericUpDown numericUpDownSwitchTime2;
        private System.Windows.Forms.NumericUpDown numericUpDownSwitchTime4;
        private System.Windows.Forms.Label labelVideoSwitchTime2;
        private System.Windows.Forms.NumericUpDown numericUpDownSwitchTime3;
        private System.Windows.Forms.Label labelNoVehicleResults;
        private System.Windows.Forms.Label labelOEMProgramMode;
        /// <summary>
        /// Its index (0 Disable, 1 Program, 2 Unprogram) is what buttonWriteConfig_Click stores as
        /// byte 17, whether or not the combo itself is visible.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxOEMProgramMode;
        /// <summary>
        /// Filled with the mode's allowed trigger sources and encoded as byte 13;
        /// InitializeComponent leaves it and its label hidden.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxFrontCamOverride;
        private System.Windows.Forms.Label labelFrontCamOverride;
        private System.Windows.Forms.Label labelSelectAppMode;
        /// <summary>
        /// Holds localized app-mode names in AppModeList order, so its SelectedIndex is used
        /// directly as an index into ConfigData384.AppModeList throughout this form.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxAppMode;
        private System.Windows.Forms.CheckBox checkBoxOEMProgramming;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripMenuItem thisScreenToolStripMenuItem;
        /// <summary>
        /// Enabled in InitializeComponent with the default 100 ms interval, so polling starts as
        /// soon as the form is built.
        /// </summary>
        private System.Windows.Forms.Timer timerUpdateStatusElements;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// frm1 is the form to show again when this one closes; it may be null, in which case
        /// nothing is shown on close.
        /// </summary>
        public AddCam384ConfigForm(Form frm1)
        {
            // For goBack
            otherForm = frm1;
            // Localization and data loading wait for the Load event; only the controls are built
            // here.
            InitializeComponent();
        }

        /// <summary>
        /// Disposes the component container, which owns the polling timer (created with
        /// this.components), before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and the starting state the rest of the code relies on. Write is
        /// disabled, and make, model and options stay disabled until an earlier choice fills them.
        /// Trigger, override and function combos stay disabled until an app mode fills them, the
        /// app-mode combo and its label are hidden, and the timer is enabled. Switch-time fields
        /// allow 100..3000 ms (default 500); the other numeric fields keep the 0..100 default
        /// range, with trigger 4's speed starting at 15.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddCam384ConfigForm));
            this.buttonReadConfig = new System.Windows.Forms.Button();
            this.buttonWriteConfig = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusAddCamConfig = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabControl384Config = new System.Windows.Forms.TabControl();
            this.tabPageVehicleSelect = new System.Windows.Forms.TabPage();
            this.labelNoVehicleResults = new System.Windows.Forms.Label();
            this.labelSelectAppMode = new System.Windows.Forms.Label();
            this.labelSelectVehicleOptions = new System.Windows.Forms.Label();
            this.labelSelectVehicleModel = new System.Windows.Forms.Label();
            this.labelSelectVehicleMake = new System.Windows.Forms.Label();
            this.comboBoxVehicleOptions = new System.Windows.Forms.ComboBox();
            this.comboBoxVehicleModel = new System.Windows.Forms.ComboBox();
            this.comboBoxVehicleMake = new System.Windows.Forms.ComboBox();
            this.labelSelectVehicleYear = new System.Windows.Forms.Label();
            this.comboBoxVehicleYear = new System.Windows.Forms.ComboBox();
            this.comboBoxAppMode = new System.Windows.Forms.ComboBox();
            this.labelSelectVehicle = new System.Windows.Forms.Label();
            this.tabPageCommonConfig = new System.Windows.Forms.TabPage();
            this.groupBoxOtherSettings = new System.Windows.Forms.GroupBox();
            this.checkBoxOEMProgramming = new System.Windows.Forms.CheckBox();
            this.labelOEMProgramMode = new System.Windows.Forms.Label();
            this.comboBoxOEMProgramMode = new System.Windows.Forms.ComboBox();
            this.labelVSSInput = new System.Windows.Forms.Label();
            this.comboBoxVSSInput = new System.Windows.Forms.ComboBox();
            this.comboBoxVSSOutput = new System.Windows.Forms.ComboBox();
            this.labelVSSOutput = new System.Windows.Forms.Label();
            this.labelSwitched12V = new System.Windows.Forms.Label();
            this.comboBoxSwitched12V = new System.Windows.Forms.ComboBox();
            this.groupBoxVideoTrigger4 = new System.Windows.Forms.GroupBox();
            this.labelTimeLimit4 = new System.Windows.Forms.Label();
            this.numericUpDownTimeLimit4 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownSpeedLimit4 = new System.Windows.Forms.NumericUpDown();
            this.labelTriggerSource4 = new System.Windows.Forms.Label();
            this.comboBoxTriggerSource4 = new System.Windows.Forms.ComboBox();
            this.comboBoxFrontCamOverride = new System.Windows.Forms.ComboBox();
            this.labelFrontCamOverride = new System.Windows.Forms.Label();
            this.labelSpeedLimit4 = new System.Windows.Forms.Label();
            this.groupBoxVideoTrigger3 = new System.Windows.Forms.GroupBox();
            this.labelTimeLimit3 = new System.Windows.Forms.Label();
            this.numericUpDownTimeLimit3 = new System.Windows.Forms.NumericUpDown();
            this.labelSpeedLimit3 = new System.Windows.Forms.Label();
            this.numericUpDownSpeedLimit3 = new System.Windows.Forms.NumericUpDown();
            this.labelTriggerSource3 = new System.Windows.Forms.Label();
            this.comboBoxTriggerSource3 = new System.Windows.Forms.ComboBox();
            this.groupBoxVideoTrigger2 = new System.Windows.Forms.GroupBox();
            this.labelTimeLimit2 = new System.Windows.Forms.Label();
            this.numericUpDownTimeLimit2 = new System.Windows.Forms.NumericUpDown();
            this.labelSpeedLimit2 = new System.Windows.Forms.Label();
            this.numericUpDownSpeedLimit2 = new System.Windows.Forms.NumericUpDown();
            this.labelTriggerSource2 = new System.Windows.Forms.Label();
            this.comboBoxTriggerSource2 = new System.Windows.Forms.ComboBox();
            this.groupBoxVideoTrigger1 = new System.Windows.Forms.GroupBox();
            this.labelTimeLimit1 = new System.Windows.Forms.Label();
            this.numericUpDownTimeLimit1 = new System.Windows.Forms.NumericUpDown();
            this.labelSpeedLimit1 = new System.Windows.Forms.Label();
            this.numericUpDownSpeedLimit1 = new System.Windows.Forms.NumericUpDown();
            this.labelTriggerSource1 = new System.Windows.Forms.Label();
            this.comboBoxTriggerSource1 = new System.Windows.Forms.ComboBox();
            this.tabPageModeSpecificConfig = new System.Windows.Forms.TabPage();
            this.tabPageExpertConfig = new System.Windows.Forms.TabPage();
            this.groupBoxVideoSwitchTiming = new System.Windows.Forms.GroupBox();
            this.labelVideoSwitchTime1 = new System.Windows.Forms.Label();
            this.labelVideoSwitchTime4 = new System.Windows.Forms.Label();
            this.numericUpDownSwitchTime1 = new System.Windows.Forms.NumericUpDown();
            this.labelVideoSwitchTime3 = new System.Windows.Forms.Label();
            this.numericUpDownSwitchTime2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownSwitchTime4 = new System.Windows.Forms.NumericUpDown();
            this.labelVideoSwitchTime2 = new System.Windows.Forms.Label();
            this.numericUpDownSwitchTime3 = new System.Windows.Forms.NumericUpDown();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.actionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadAddCamConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAddCamConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemExpertMode = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thisScreenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aSWCInstallationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutElderixUpdaterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonMainMenu = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.timerUpdateStatusElements = new System.Windows.Forms.Timer(this.components);
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip1.SuspendLayout();
            this.tabControl384Config.SuspendLayout();
            this.tabPageVehicleSelect.SuspendLayout();
            this.tabPageCommonConfig.SuspendLayout();
            this.groupBoxOtherSettings.SuspendLayout();
            this.groupBoxVideoTrigger4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeLimit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSpeedLimit4)).BeginInit();
            this.groupBoxVideoTrigger3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeLimit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSpeedLimit3)).BeginInit();
            this.groupBoxVideoTrigger2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeLimit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSpeedLimit2)).BeginInit();
            this.groupBoxVideoTrigger1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeLimit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSpeedLimit1)).BeginInit();
            this.tabPageExpertConfig.SuspendLayout();
            this.groupBoxVideoSwitchTiming.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSwitchTime1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSwitchTime2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSwitchTime4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSwitchTime3)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonReadConfig
            // 
            this.buttonReadConfig.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(169)))), ((int)(((byte)(60)))));
            this.buttonReadConfig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonReadConfig.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonReadConfig.ForeColor = System.Drawing.Color.White;
            this.buttonReadConfig.Location = new System.Drawing.Point(12, 375);
            this.buttonReadConfig.Name = "buttonReadConfig";
            this.buttonReadConfig.Size = new System.Drawing.Size(190, 40);
            this.buttonReadConfig.TabIndex = 0;
            this.buttonReadConfig.Text = "Read Configuration";
            this.buttonReadConfig.UseVisualStyleBackColor = false;
            this.buttonReadConfig.Click += new System.EventHandler(this.buttonReadConfig_Click);
            // 
            // buttonWriteConfig
            // 
            this.buttonWriteConfig.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(169)))), ((int)(((byte)(60)))));
            this.buttonWriteConfig.Enabled = false;
            this.buttonWriteConfig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonWriteConfig.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonWriteConfig.ForeColor = System.Drawing.Color.White;
            this.buttonWriteConfig.Location = new System.Drawing.Point(208, 375);
            this.buttonWriteConfig.Name = "buttonWriteConfig";
            this.buttonWriteConfig.Size = new System.Drawing.Size(207, 40);
            this.buttonWriteConfig.TabIndex = 1;
            this.buttonWriteConfig.Text = "Write Configuration";
            this.buttonWriteConfig.UseVisualStyleBackColor = false;
            this.buttonWriteConfig.Click += new System.EventHandler(this.buttonWriteConfig_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.Transparent;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusAddCamConfig,
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 419);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(614, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 13;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusAddCamConfig
            // 
            this.statusAddCamConfig.ForeColor = System.Drawing.Color.White;
            this.statusAddCamConfig.Name = "statusAddCamConfig";
            this.statusAddCamConfig.Size = new System.Drawing.Size(39, 17);
            this.statusAddCamConfig.Text = "Ready";
            // 
            // tabControl384Config
            // 
            this.tabControl384Config.Controls.Add(this.tabPageVehicleSelect);
            this.tabControl384Config.Controls.Add(this.tabPageCommonConfig);
            this.tabControl384Config.Controls.Add(this.tabPageModeSpecificConfig);
            this.tabControl384Config.Controls.Add(this.tabPageExpertConfig);
            this.tabControl384Config.Location = new System.Drawing.Point(0, 0);
            this.tabControl384Config.Name = "tabControl384Config";
            this.tabControl384Config.SelectedIndex = 0;
            this.tabControl384Config.Size = new System.Drawing.Size(627, 342);
            this.tabControl384Config.TabIndex = 14;
            this.tabControl384Config.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabControl384Config_DrawItem);
            // 
            // tabPageVehicleSelect
            // 
            this.tabPageVehicleSelect.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabPageVehicleSelect.BackgroundImage")));
            this.tabPageVehicleSelect.Controls.Add(this.labelNoVehicleResults);
            this.tabPageVehicleSelect.Controls.Add(this.labelSelectAppMode);
            this.tabPageVehicleSelect.Controls.Add(this.labelSelectVehicleOptions);
            this.tabPageVehicleSelect.Controls.Add(this.labelSelectVehicleModel);
            this.tabPageVehicleSelect.Controls.Add(this.labelSelectVehicleMake);
            this.tabPageVehicleSelect.Controls.Add(this.comboBoxVehicleOptions);
            this.tabPageVehicleSelect.Controls.Add(this.comboBoxVehicleModel);
            this.tabPageVehicleSelect.Controls.Add(this.comboBoxVehicleMake);
            this.tabPageVehicleSelect.Controls.Add(this.labelSelectVehicleYear);
            this.tabPageVehicleSelect.Controls.Add(this.comboBoxVehicleYear);
            this.tabPageVehicleSelect.Controls.Add(this.comboBoxAppMode);
            this.tabPageVehicleSelect.Controls.Add(this.labelSelectVehicle);
            this.tabPageVehicleSelect.Location = new System.Drawing.Point(4, 22);
            this.tabPageVehicleSelect.Name = "tabPageVehicleSelect";
            this.tabPageVehicleSelect.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageVehicleSelect.Size = new System.Drawing.Size(619, 316);
            this.tabPageVehicleSelect.TabIndex = 0;
            this.tabPageVehicleSelect.Text = "Vehicle";
            this.tabPageVehicleSelect.UseVisualStyleBackColor = true;
            // 
            // labelNoVehicleResults
            // 
            this.labelNoVehicleResults.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNoVehicleResults.ForeColor = System.Drawing.Color.Red;
            this.labelNoVehicleResults.Location = new System.Drawing.Point(1, 178);
            this.labelNoVehicleResults.Name = "labelNoVehicleResults";
            this.labelNoVehicleResults.Size = new System.Drawing.Size(609, 20);
            this.labelNoVehicleResults.TabIndex = 11;
            this.labelNoVehicleResults.Text = "No Results";
            this.labelNoVehicleResults.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelNoVehicleResults.Visible = false;
            // 
            // labelSelectAppMode
            // 
            this.labelSelectAppMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSelectAppMode.ForeColor = System.Drawing.Color.White;
            this.labelSelectAppMode.Location = new System.Drawing.Point(1, 244);
            this.labelSelectAppMode.Name = "labelSelectAppMode";
            this.labelSelectAppMode.Size = new System.Drawing.Size(612, 25);
            this.labelSelectAppMode.TabIndex = 10;
            this.labelSelectAppMode.Text = "Force Mode (Expert)";
            this.labelSelectAppMode.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelSelectAppMode.Visible = false;
            // 
            // labelSelectVehicleOptions
            // 
            this.labelSelectVehicleOptions.ForeColor = System.Drawing.Color.White;
            this.labelSelectVehicleOptions.Location = new System.Drawing.Point(0, 145);
            this.labelSelectVehicleOptions.Name = "labelSelectVehicleOptions";
            this.labelSelectVehicleOptions.Size = new System.Drawing.Size(242, 21);
            this.labelSelectVehicleOptions.TabIndex = 9;
            this.labelSelectVehicleOptions.Text = "Options";
            this.labelSelectVehicleOptions.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelSelectVehicleModel
            // 
            this.labelSelectVehicleModel.ForeColor = System.Drawing.Color.White;
            this.labelSelectVehicleModel.Location = new System.Drawing.Point(0, 118);
            this.labelSelectVehicleModel.Name = "labelSelectVehicleModel";
            this.labelSelectVehicleModel.Size = new System.Drawing.Size(242, 21);
            this.labelSelectVehicleModel.TabIndex = 8;
            this.labelSelectVehicleModel.Text = "Model";
            this.labelSelectVehicleModel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelSelectVehicleMake
            // 
            this.labelSelectVehicleMake.ForeColor = System.Drawing.Color.White;
            this.labelSelectVehicleMake.Location = new System.Drawing.Point(0, 90);
            this.labelSelectVehicleMake.Name = "labelSelectVehicleMake";
            this.labelSelectVehicleMake.Size = new System.Drawing.Size(242, 21);
            this.labelSelectVehicleMake.TabIndex = 7;
            this.labelSelectVehicleMake.Text = "Make";
            this.labelSelectVehicleMake.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxVehicleOptions
            // 
            this.comboBoxVehicleOptions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVehicleOptions.Enabled = false;
            this.comboBoxVehicleOptions.FormattingEnabled = true;
            this.comboBoxVehicleOptions.Location = new System.Drawing.Point(248, 145);
            this.comboBoxVehicleOptions.Name = "comboBoxVehicleOptions";
            this.comboBoxVehicleOptions.Size = new System.Drawing.Size(121, 21);
            this.comboBoxVehicleOptions.TabIndex = 6;
            this.comboBoxVehicleOptions.SelectedIndexChanged += new System.EventHandler(this.comboBoxVehicleOptions_SelectedIndexChanged);
            // 
            // comboBoxVehicleModel
            // 
            this.comboBoxVehicleModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVehicleModel.Enabled = false;
            this.comboBoxVehicleModel.FormattingEnabled = true;
            this.comboBoxVehicleModel.Location = new System.Drawing.Point(248, 118);
            this.comboBoxVehicleModel.Name = "comboBoxVehicleModel";
            this.comboBoxVehicleModel.Size = new System.Drawing.Size(121, 21);
            this.comboBoxVehicleModel.TabIndex = 5;
            this.comboBoxVehicleModel.SelectedIndexChanged += new System.EventHandler(this.comboBoxVehicleModel_SelectedIndexChanged);
            // 
            // comboBoxVehicleMake
            // 
            this.comboBoxVehicleMake.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVehicleMake.Enabled = false;
            this.comboBoxVehicleMake.FormattingEnabled = true;
            this.comboBoxVehicleMake.Location = new System.Drawing.Point(248, 90);
            this.comboBoxVehicleMake.Name = "comboBoxVehicleMake";
            this.comboBoxVehicleMake.Size = new System.Drawing.Size(121, 21);
            this.comboBoxVehicleMake.TabIndex = 4;
            this.comboBoxVehicleMake.SelectedIndexChanged += new System.EventHandler(this.comboBoxVehicleMake_SelectedIndexChanged);
            // 
            // labelSelectVehicleYear
            // 
            this.labelSelectVehicleYear.ForeColor = System.Drawing.Color.White;
            this.labelSelectVehicleYear.Location = new System.Drawing.Point(0, 62);
            this.labelSelectVehicleYear.Name = "labelSelectVehicleYear";
            this.labelSelectVehicleYear.Size = new System.Drawing.Size(242, 21);
            this.labelSelectVehicleYear.TabIndex = 3;
            this.labelSelectVehicleYear.Text = "Year";
            this.labelSelectVehicleYear.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxVehicleYear
            // 
            this.comboBoxVehicleYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVehicleYear.FormattingEnabled = true;
            this.comboBoxVehicleYear.Location = new System.Drawing.Point(248, 62);
            this.comboBoxVehicleYear.Name = "comboBoxVehicleYear";
            this.comboBoxVehicleYear.Size = new System.Drawing.Size(121, 21);
            this.comboBoxVehicleYear.TabIndex = 2;
            this.comboBoxVehicleYear.SelectedIndexChanged += new System.EventHandler(this.comboBoxVehicleYear_SelectedIndexChanged);
            // 
            // comboBoxAppMode
            // 
            this.comboBoxAppMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAppMode.FormattingEnabled = true;
            this.comboBoxAppMode.Location = new System.Drawing.Point(200, 272);
            this.comboBoxAppMode.Name = "comboBoxAppMode";
            this.comboBoxAppMode.Size = new System.Drawing.Size(207, 21);
            this.comboBoxAppMode.TabIndex = 1;
            this.comboBoxAppMode.Visible = false;
            this.comboBoxAppMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxAppMode_SelectedIndexChanged);
            // 
            // labelSelectVehicle
            // 
            this.labelSelectVehicle.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSelectVehicle.ForeColor = System.Drawing.Color.White;
            this.labelSelectVehicle.Location = new System.Drawing.Point(-4, 22);
            this.labelSelectVehicle.Name = "labelSelectVehicle";
            this.labelSelectVehicle.Size = new System.Drawing.Size(614, 25);
            this.labelSelectVehicle.TabIndex = 0;
            this.labelSelectVehicle.Text = "Select Vehicle";
            this.labelSelectVehicle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tabPageCommonConfig
            // 
            this.tabPageCommonConfig.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabPageCommonConfig.BackgroundImage")));
            this.tabPageCommonConfig.Controls.Add(this.groupBoxOtherSettings);
            this.tabPageCommonConfig.Controls.Add(this.groupBoxVideoTrigger4);
            this.tabPageCommonConfig.Controls.Add(this.groupBoxVideoTrigger3);
            this.tabPageCommonConfig.Controls.Add(this.groupBoxVideoTrigger2);
            this.tabPageCommonConfig.Controls.Add(this.groupBoxVideoTrigger1);
            this.tabPageCommonConfig.Location = new System.Drawing.Point(4, 22);
            this.tabPageCommonConfig.Name = "tabPageCommonConfig";
            this.tabPageCommonConfig.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCommonConfig.Size = new System.Drawing.Size(619, 316);
            this.tabPageCommonConfig.TabIndex = 1;
            this.tabPageCommonConfig.Text = "Configuration";
            this.tabPageCommonConfig.UseVisualStyleBackColor = true;
            // 
            // groupBoxOtherSettings
            // 
            this.groupBoxOtherSettings.Controls.Add(this.checkBoxOEMProgramming);
            this.groupBoxOtherSettings.Controls.Add(this.labelOEMProgramMode);
            this.groupBoxOtherSettings.Controls.Add(this.comboBoxOEMProgramMode);
            this.groupBoxOtherSettings.Controls.Add(this.labelVSSInput);
            this.groupBoxOtherSettings.Controls.Add(this.comboBoxVSSInput);
            this.groupBoxOtherSettings.Controls.Add(this.comboBoxVSSOutput);
            this.groupBoxOtherSettings.Controls.Add(this.labelVSSOutput);
            this.groupBoxOtherSettings.Controls.Add(this.labelSwitched12V);
            this.groupBoxOtherSettings.Controls.Add(this.comboBoxSwitched12V);
            this.groupBoxOtherSettings.ForeColor = System.Drawing.Color.White;
            this.groupBoxOtherSettings.Location = new System.Drawing.Point(8, 194);
            this.groupBoxOtherSettings.Name = "groupBoxOtherSettings";
            this.groupBoxOtherSettings.Size = new System.Drawing.Size(590, 107);
            this.groupBoxOtherSettings.TabIndex = 8;
            this.groupBoxOtherSettings.TabStop = false;
            this.groupBoxOtherSettings.Text = "Other Settings";
            // 
            // checkBoxOEMProgramming
            // 
            this.checkBoxOEMProgramming.AutoSize = true;
            this.checkBoxOEMProgramming.Location = new System.Drawing.Point(278, 21);
            this.checkBoxOEMProgramming.Name = "checkBoxOEMProgramming";
            this.checkBoxOEMProgramming.Size = new System.Drawing.Size(114, 17);
            this.checkBoxOEMProgramming.TabIndex = 15;
            this.checkBoxOEMProgramming.Text = "OEM Programming";
            this.checkBoxOEMProgramming.UseVisualStyleBackColor = true;
            this.checkBoxOEMProgramming.CheckedChanged += new System.EventHandler(this.checkBoxOEMProgramming_CheckedChanged);
            // 
            // labelOEMProgramMode
            // 
            this.labelOEMProgramMode.AutoSize = true;
            this.labelOEMProgramMode.Location = new System.Drawing.Point(275, 22);
            this.labelOEMProgramMode.Name = "labelOEMProgramMode";
            this.labelOEMProgramMode.Size = new System.Drawing.Size(68, 13);
            this.labelOEMProgramMode.TabIndex = 14;
            this.labelOEMProgramMode.Text = "Programming";
            // 
            // comboBoxOEMProgramMode
            // 
            this.comboBoxOEMProgramMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOEMProgramMode.FormattingEnabled = true;
            this.comboBoxOEMProgramMode.Items.AddRange(new object[] {
            "Disable",
            "Program",
            "Unprogram"});
            this.comboBoxOEMProgramMode.Location = new System.Drawing.Point(349, 19);
            this.comboBoxOEMProgramMode.Name = "comboBoxOEMProgramMode";
            this.comboBoxOEMProgramMode.Size = new System.Drawing.Size(121, 21);
            this.comboBoxOEMProgramMode.TabIndex = 13;
            // 
            // labelVSSInput
            // 
            this.labelVSSInput.AutoSize = true;
            this.labelVSSInput.Location = new System.Drawing.Point(6, 78);
            this.labelVSSInput.Name = "labelVSSInput";
            this.labelVSSInput.Size = new System.Drawing.Size(84, 13);
            this.labelVSSInput.TabIndex = 12;
            this.labelVSSInput.Text = "VSS In Function";
            // 
            // comboBoxVSSInput
            // 
            this.comboBoxVSSInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVSSInput.Enabled = false;
            this.comboBoxVSSInput.FormattingEnabled = true;
            this.comboBoxVSSInput.Location = new System.Drawing.Point(107, 75);
            this.comboBoxVSSInput.Name = "comboBoxVSSInput";
            this.comboBoxVSSInput.Size = new System.Drawing.Size(131, 21);
            this.comboBoxVSSInput.TabIndex = 11;
            // 
            // comboBoxVSSOutput
            // 
            this.comboBoxVSSOutput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVSSOutput.Enabled = false;
            this.comboBoxVSSOutput.FormattingEnabled = true;
            this.comboBoxVSSOutput.Location = new System.Drawing.Point(107, 46);
            this.comboBoxVSSOutput.Name = "comboBoxVSSOutput";
            this.comboBoxVSSOutput.Size = new System.Drawing.Size(131, 21);
            this.comboBoxVSSOutput.TabIndex = 8;
            // 
            // labelVSSOutput
            // 
            this.labelVSSOutput.AutoSize = true;
            this.labelVSSOutput.Location = new System.Drawing.Point(6, 49);
            this.labelVSSOutput.Name = "labelVSSOutput";
            this.labelVSSOutput.Size = new System.Drawing.Size(92, 13);
            this.labelVSSOutput.TabIndex = 7;
            this.labelVSSOutput.Text = "VSS Out Function";
            // 
            // labelSwitched12V
            // 
            this.labelSwitched12V.AutoSize = true;
            this.labelSwitched12V.Location = new System.Drawing.Point(6, 22);
            this.labelSwitched12V.Name = "labelSwitched12V";
            this.labelSwitched12V.Size = new System.Drawing.Size(95, 13);
            this.labelSwitched12V.TabIndex = 6;
            this.labelSwitched12V.Text = "Switched 12V with";
            // 
            // comboBoxSwitched12V
            // 
            this.comboBoxSwitched12V.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSwitched12V.Enabled = false;
            this.comboBoxSwitched12V.FormattingEnabled = true;
            this.comboBoxSwitched12V.Location = new System.Drawing.Point(107, 19);
            this.comboBoxSwitched12V.Name = "comboBoxSwitched12V";
            this.comboBoxSwitched12V.Size = new System.Drawing.Size(131, 21);
            this.comboBoxSwitched12V.TabIndex = 6;
            // 
            // groupBoxVideoTrigger4
            // 
            this.groupBoxVideoTrigger4.Controls.Add(this.labelTimeLimit4);
            this.groupBoxVideoTrigger4.Controls.Add(this.numericUpDownTimeLimit4);
            this.groupBoxVideoTrigger4.Controls.Add(this.numericUpDownSpeedLimit4);
            this.groupBoxVideoTrigger4.Controls.Add(this.labelTriggerSource4);
            this.groupBoxVideoTrigger4.Controls.Add(this.comboBoxTriggerSource4);
            this.groupBoxVideoTrigger4.Controls.Add(this.comboBoxFrontCamOverride);
            this.groupBoxVideoTrigger4.Controls.Add(this.labelFrontCamOverride);
            this.groupBoxVideoTrigger4.Controls.Add(this.labelSpeedLimit4);
            this.groupBoxVideoTrigger4.ForeColor = System.Drawing.Color.White;
            this.groupBoxVideoTrigger4.Location = new System.Drawing.Point(303, 100);
            this.groupBoxVideoTrigger4.Name = "groupBoxVideoTrigger4";
            this.groupBoxVideoTrigger4.Size = new System.Drawing.Size(289, 88);
            this.groupBoxVideoTrigger4.TabIndex = 7;
            this.groupBoxVideoTrigger4.TabStop = false;
            this.groupBoxVideoTrigger4.Text = "Video Trigger 4 (Front Camera)";
            // 
            // labelTimeLimit4
            // 
            this.labelTimeLimit4.AutoSize = true;
            this.labelTimeLimit4.Location = new System.Drawing.Point(158, 55);
            this.labelTimeLimit4.Name = "labelTimeLimit4";
            this.labelTimeLimit4.Size = new System.Drawing.Size(80, 13);
            this.labelTimeLimit4.TabIndex = 5;
            this.labelTimeLimit4.Text = "Time Limit (sec)";
            // 
            // numericUpDownTimeLimit4
            // 
            this.numericUpDownTimeLimit4.Location = new System.Drawing.Point(244, 53);
            this.numericUpDownTimeLimit4.Name = "numericUpDownTimeLimit4";
            this.numericUpDownTimeLimit4.Size = new System.Drawing.Size(39, 20);
            this.numericUpDownTimeLimit4.TabIndex = 4;
            this.numericUpDownTimeLimit4.ValueChanged += new System.EventHandler(this.numericUpDownTimeLimit4_ValueChanged);
            // 
            // numericUpDownSpeedLimit4
            // 
            this.numericUpDownSpeedLimit4.Location = new System.Drawing.Point(107, 53);
            this.numericUpDownSpeedLimit4.Name = "numericUpDownSpeedLimit4";
            this.numericUpDownSpeedLimit4.Size = new System.Drawing.Size(39, 20);
            this.numericUpDownSpeedLimit4.TabIndex = 2;
            this.numericUpDownSpeedLimit4.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDownSpeedLimit4.ValueChanged += new System.EventHandler(this.numericUpDownSpeedLimit4_ValueChanged);
            // 
            // labelTriggerSource4
            // 
            this.labelTriggerSource4.AutoSize = true;
            this.labelTriggerSource4.Location = new System.Drawing.Point(6, 29);
            this.labelTriggerSource4.Name = "labelTriggerSource4";
            this.labelTriggerSource4.Size = new System.Drawing.Size(77, 13);
            this.labelTriggerSource4.TabIndex = 1;
            this.labelTriggerSource4.Text = "Trigger Source";
            // 
            // comboBoxTriggerSource4
            // 
            this.comboBoxTriggerSource4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTriggerSource4.Enabled = false;
            this.comboBoxTriggerSource4.FormattingEnabled = true;
            this.comboBoxTriggerSource4.Location = new System.Drawing.Point(107, 26);
            this.comboBoxTriggerSource4.Name = "comboBoxTriggerSource4";
            this.comboBoxTriggerSource4.Size = new System.Drawing.Size(176, 21);
            this.comboBoxTriggerSource4.TabIndex = 0;
            this.comboBoxTriggerSource4.SelectedIndexChanged += new System.EventHandler(this.comboBoxTriggerSource4_SelectedIndexChanged);
            // 
            // comboBoxFrontCamOverride
            // 
            this.comboBoxFrontCamOverride.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFrontCamOverride.Enabled = false;
            this.comboBoxFrontCamOverride.FormattingEnabled = true;
            this.comboBoxFrontCamOverride.Location = new System.Drawing.Point(107, 53);
            this.comboBoxFrontCamOverride.Name = "comboBoxFrontCamOverride";
            this.comboBoxFrontCamOverride.Size = new System.Drawing.Size(176, 21);
            this.comboBoxFrontCamOverride.TabIndex = 6;
            this.comboBoxFrontCamOverride.Visible = false;
            // 
            // labelFrontCamOverride
            // 
            this.labelFrontCamOverride.AutoSize = true;
            this.labelFrontCamOverride.Location = new System.Drawing.Point(6, 55);
            this.labelFrontCamOverride.Name = "labelFrontCamOverride";
            this.labelFrontCamOverride.Size = new System.Drawing.Size(47, 13);
            this.labelFrontCamOverride.TabIndex = 7;
            this.labelFrontCamOverride.Text = "Override";
            this.labelFrontCamOverride.Visible = false;
            // 
            // labelSpeedLimit4
            // 
            this.labelSpeedLimit4.AutoSize = true;
            this.labelSpeedLimit4.Location = new System.Drawing.Point(6, 55);
            this.labelSpeedLimit4.Name = "labelSpeedLimit4";
            this.labelSpeedLimit4.Size = new System.Drawing.Size(91, 13);
            this.labelSpeedLimit4.TabIndex = 3;
            this.labelSpeedLimit4.Text = "Speed Limit (mph)";
            // 
            // groupBoxVideoTrigger3
            // 
            this.groupBoxVideoTrigger3.Controls.Add(this.labelTimeLimit3);
            this.groupBoxVideoTrigger3.Controls.Add(this.numericUpDownTimeLimit3);
            this.groupBoxVideoTrigger3.Controls.Add(this.labelSpeedLimit3);
            this.groupBoxVideoTrigger3.Controls.Add(this.numericUpDownSpeedLimit3);
            this.groupBoxVideoTrigger3.Controls.Add(this.labelTriggerSource3);
            this.groupBoxVideoTrigger3.Controls.Add(this.comboBoxTriggerSource3);
            this.groupBoxVideoTrigger3.ForeColor = System.Drawing.Color.White;
            this.groupBoxVideoTrigger3.Location = new System.Drawing.Point(8, 100);
            this.groupBoxVideoTrigger3.Name = "groupBoxVideoTrigger3";
            this.groupBoxVideoTrigger3.Size = new System.Drawing.Size(289, 88);
            this.groupBoxVideoTrigger3.TabIndex = 7;
            this.groupBoxVideoTrigger3.TabStop = false;
            this.groupBoxVideoTrigger3.Text = "Video Trigger 3";
            // 
            // labelTimeLimit3
            // 
            this.labelTimeLimit3.AutoSize = true;
            this.labelTimeLimit3.Location = new System.Drawing.Point(158, 55);
            this.labelTimeLimit3.Name = "labelTimeLimit3";
            this.labelTimeLimit3.Size = new System.Drawing.Size(80, 13);
            this.labelTimeLimit3.TabIndex = 5;
            this.labelTimeLimit3.Text = "Time Limit (sec)";
            // 
            // numericUpDownTimeLimit3
            // 
            this.numericUpDownTimeLimit3.Location = new System.Drawing.Point(244, 53);
            this.numericUpDownTimeLimit3.Name = "numericUpDownTimeLimit3";
            this.numericUpDownTimeLimit3.Size = new System.Drawing.Size(39, 20);
            this.numericUpDownTimeLimit3.TabIndex = 4;
            this.numericUpDownTimeLimit3.ValueChanged += new System.EventHandler(this.numericUpDownTimeLimit3_ValueChanged);
            // 
            // labelSpeedLimit3
            // 
            this.labelSpeedLimit3.AutoSize = true;
            this.labelSpeedLimit3.Location = new System.Drawing.Point(6, 55);
            this.labelSpeedLimit3.Name = "labelSpeedLimit3";
            this.labelSpeedLimit3.Size = new System.Drawing.Size(91, 13);
            this.labelSpeedLimit3.TabIndex = 3;
            this.labelSpeedLimit3.Text = "Speed Limit (mph)";
            // 
            // numericUpDownSpeedLimit3
            // 
            this.numericUpDownSpeedLimit3.Location = new System.Drawing.Point(107, 53);
            this.numericUpDownSpeedLimit3.Name = "numericUpDownSpeedLimit3";
            this.numericUpDownSpeedLimit3.Size = new System.Drawing.Size(39, 20);
            this.numericUpDownSpeedLimit3.TabIndex = 2;
            this.numericUpDownSpeedLimit3.ValueChanged += new System.EventHandler(this.numericUpDownSpeedLimit3_ValueChanged);
            // 
            // labelTriggerSource3
            // 
            this.labelTriggerSource3.AutoSize = true;
            this.labelTriggerSource3.Location = new System.Drawing.Point(6, 29);
            this.labelTriggerSource3.Name = "labelTriggerSource3";
            this.labelTriggerSource3.Size = new System.Drawing.Size(77, 13);
            this.labelTriggerSource3.TabIndex = 1;
            this.labelTriggerSource3.Text = "Trigger Source";
            // 
            // comboBoxTriggerSource3
            // 
            this.comboBoxTriggerSource3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTriggerSource3.Enabled = false;
            this.comboBoxTriggerSource3.FormattingEnabled = true;
            this.comboBoxTriggerSource3.Location = new System.Drawing.Point(107, 26);
            this.comboBoxTriggerSource3.Name = "comboBoxTriggerSource3";
            this.comboBoxTriggerSource3.Size = new System.Drawing.Size(176, 21);
            this.comboBoxTriggerSource3.TabIndex = 0;
            this.comboBoxTriggerSource3.SelectedIndexChanged += new System.EventHandler(this.comboBoxTriggerSource3_SelectedIndexChanged);
            // 
            // groupBoxVideoTrigger2
            // 
            this.groupBoxVideoTrigger2.Controls.Add(this.labelTimeLimit2);
            this.groupBoxVideoTrigger2.Controls.Add(this.numericUpDownTimeLimit2);
            this.groupBoxVideoTrigger2.Controls.Add(this.labelSpeedLimit2);
            this.groupBoxVideoTrigger2.Controls.Add(this.numericUpDownSpeedLimit2);
            this.groupBoxVideoTrigger2.Controls.Add(this.labelTriggerSource2);
            this.groupBoxVideoTrigger2.Controls.Add(this.comboBoxTriggerSource2);
            this.groupBoxVideoTrigger2.ForeColor = System.Drawing.Color.White;
            this.groupBoxVideoTrigger2.Location = new System.Drawing.Point(303, 6);
            this.groupBoxVideoTrigger2.Name = "groupBoxVideoTrigger2";
            this.groupBoxVideoTrigger2.Size = new System.Drawing.Size(289, 88);
            this.groupBoxVideoTrigger2.TabIndex = 6;
            this.groupBoxVideoTrigger2.TabStop = false;
            this.groupBoxVideoTrigger2.Text = "Video Trigger 2";
            // 
            // labelTimeLimit2
            // 
            this.labelTimeLimit2.AutoSize = true;
            this.labelTimeLimit2.Location = new System.Drawing.Point(158, 55);
            this.labelTimeLimit2.Name = "labelTimeLimit2";
            this.labelTimeLimit2.Size = new System.Drawing.Size(80, 13);
            this.labelTimeLimit2.TabIndex = 5;
            this.labelTimeLimit2.Text = "Time Limit (sec)";
            // 
            // numericUpDownTimeLimit2
            // 
            this.numericUpDownTimeLimit2.Location = new System.Drawing.Point(244, 53);
            this.numericUpDownTimeLimit2.Name = "numericUpDownTimeLimit2";
            this.numericUpDownTimeLimit2.Size = new System.Drawing.Size(39, 20);
            this.numericUpDownTimeLimit2.TabIndex = 4;
            this.numericUpDownTimeLimit2.ValueChanged += new System.EventHandler(this.numericUpDownTimeLimit2_ValueChanged);
            // 
            // labelSpeedLimit2
            // 
            this.labelSpeedLimit2.AutoSize = true;
            this.labelSpeedLimit2.Location = new System.Drawing.Point(6, 55);
            this.labelSpeedLimit2.Name = "labelSpeedLimit2";
            this.labelSpeedLimit2.Size = new System.Drawing.Size(91, 13);
            this.labelSpeedLimit2.TabIndex = 3;
            this.labelSpeedLimit2.Text = "Speed Limit (mph)";
            // 
            // numericUpDownSpeedLimit2
            // 
            this.numericUpDownSpeedLimit2.Location = new System.Drawing.Point(107, 53);
            this.numericUpDownSpeedLimit2.Name = "numericUpDownSpeedLimit2";
            this.numericUpDownSpeedLimit2.Size = new System.Drawing.Size(39, 20);
            this.numericUpDownSpeedLimit2.TabIndex = 2;
            this.numericUpDownSpeedLimit2.ValueChanged += new System.EventHandler(this.numericUpDownSpeedLimit2_ValueChanged);
            // 
            // labelTriggerSource2
            // 
            this.labelTriggerSource2.AutoSize = true;
            this.labelTriggerSource2.Location = new System.Drawing.Point(6, 29);
            this.labelTriggerSource2.Name = "labelTriggerSource2";
            this.labelTriggerSource2.Size = new System.Drawing.Size(77, 13);
            this.labelTriggerSource2.TabIndex = 1;
            this.labelTriggerSource2.Text = "Trigger Source";
            // 
            // comboBoxTriggerSource2
            // 
            this.comboBoxTriggerSource2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTriggerSource2.Enabled = false;
            this.comboBoxTriggerSource2.FormattingEnabled = true;
            this.comboBoxTriggerSource2.Location = new System.Drawing.Point(107, 26);
            this.comboBoxTriggerSource2.Name = "comboBoxTriggerSource2";
            this.comboBoxTriggerSource2.Size = new System.Drawing.Size(176, 21);
            this.comboBoxTriggerSource2.TabIndex = 0;
            this.comboBoxTriggerSource2.SelectedIndexChanged += new System.EventHandler(this.comboBoxTriggerSource2_SelectedIndexChanged);
            // 
            // groupBoxVideoTrigger1
            // 
            this.groupBoxVideoTrigger1.Controls.Add(this.labelTimeLimit1);
            this.groupBoxVideoTrigger1.Controls.Add(this.numericUpDownTimeLimit1);
            this.groupBoxVideoTrigger1.Controls.Add(this.labelSpeedLimit1);
            this.groupBoxVideoTrigger1.Controls.Add(this.numericUpDownSpeedLimit1);
            this.groupBoxVideoTrigger1.Controls.Add(this.labelTriggerSource1);
            this.groupBoxVideoTrigger1.Controls.Add(this.comboBoxTriggerSource1);
            this.groupBoxVideoTrigger1.ForeColor = System.Drawing.Color.White;
            this.groupBoxVideoTrigger1.Location = new System.Drawing.Point(8, 6);
            this.groupBoxVideoTrigger1.Name = "groupBoxVideoTrigger1";
            this.groupBoxVideoTrigger1.Size = new System.Drawing.Size(289, 88);
            this.groupBoxVideoTrigger1.TabIndex = 0;
            this.groupBoxVideoTrigger1.TabStop = false;
            this.groupBoxVideoTrigger1.Text = "Video Trigger 1";
            // 
            // labelTimeLimit1
            // 
            this.labelTimeLimit1.AutoSize = true;
            this.labelTimeLimit1.Location = new System.Drawing.Point(158, 55);
            this.labelTimeLimit1.Name = "labelTimeLimit1";
            this.labelTimeLimit1.Size = new System.Drawing.Size(80, 13);
            this.labelTimeLimit1.TabIndex = 5;
            this.labelTimeLimit1.Text = "Time Limit (sec)";
            // 
            // numericUpDownTimeLimit1
            // 
            this.numericUpDownTimeLimit1.Location = new System.Drawing.Point(244, 53);
            this.numericUpDownTimeLimit1.Name = "numericUpDownTimeLimit1";
            this.numericUpDownTimeLimit1.Size = new System.Drawing.Size(39, 20);
            this.numericUpDownTimeLimit1.TabIndex = 4;
            this.numericUpDownTimeLimit1.ValueChanged += new System.EventHandler(this.numericUpDownTimeLimit1_ValueChanged);
            // 
            // labelSpeedLimit1
            // 
            this.labelSpeedLimit1.AutoSize = true;
            this.labelSpeedLimit1.Location = new System.Drawing.Point(6, 55);
            this.labelSpeedLimit1.Name = "labelSpeedLimit1";
            this.labelSpeedLimit1.Size = new System.Drawing.Size(91, 13);
            this.labelSpeedLimit1.TabIndex = 3;
            this.labelSpeedLimit1.Text = "Speed Limit (mph)";
            // 
            // numericUpDownSpeedLimit1
            // 
            this.numericUpDownSpeedLimit1.Location = new System.Drawing.Point(107, 53);
            this.numericUpDownSpeedLimit1.Name = "numericUpDownSpeedLimit1";
            this.numericUpDownSpeedLimit1.Size = new System.Drawing.Size(39, 20);
            this.numericUpDownSpeedLimit1.TabIndex = 2;
            this.numericUpDownSpeedLimit1.ValueChanged += new System.EventHandler(this.numericUpDownSpeedLimit1_ValueChanged);
            // 
            // labelTriggerSource1
            // 
            this.labelTriggerSource1.AutoSize = true;
            this.labelTriggerSource1.Location = new System.Drawing.Point(6, 29);
            this.labelTriggerSource1.Name = "labelTriggerSource1";
            this.labelTriggerSource1.Size = new System.Drawing.Size(77, 13);
            this.labelTriggerSource1.TabIndex = 1;
            this.labelTriggerSource1.Text = "Trigger Source";
            // 
            // comboBoxTriggerSource1
            // 
            this.comboBoxTriggerSource1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTriggerSource1.Enabled = false;
            this.comboBoxTriggerSource1.FormattingEnabled = true;
            this.comboBoxTriggerSource1.Location = new System.Drawing.Point(107, 26);
            this.comboBoxTriggerSource1.Name = "comboBoxTriggerSource1";
            this.comboBoxTriggerSource1.Size = new System.Drawing.Size(176, 21);
            this.comboBoxTriggerSource1.TabIndex = 0;
            this.comboBoxTriggerSource1.SelectedIndexChanged += new System.EventHandler(this.comboBoxTriggerSource1_SelectedIndexChanged);
            // 
            // tabPageModeSpecificConfig
            // 
            this.tabPageModeSpecificConfig.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabPageModeSpecificConfig.BackgroundImage")));
            this.tabPageModeSpecificConfig.Location = new System.Drawing.Point(4, 22);
            this.tabPageModeSpecificConfig.Name = "tabPageModeSpecificConfig";
            this.tabPageModeSpecificConfig.Size = new System.Drawing.Size(619, 316);
            this.tabPageModeSpecificConfig.TabIndex = 2;
            this.tabPageModeSpecificConfig.Text = "Vehicle-Specific Configuration";
            this.tabPageModeSpecificConfig.UseVisualStyleBackColor = true;
            // 
            // tabPageExpertConfig
            // 
            this.tabPageExpertConfig.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabPageExpertConfig.BackgroundImage")));
            this.tabPageExpertConfig.Controls.Add(this.groupBoxVideoSwitchTiming);
            this.tabPageExpertConfig.Location = new System.Drawing.Point(4, 22);
            this.tabPageExpertConfig.Name = "tabPageExpertConfig";
            this.tabPageExpertConfig.Size = new System.Drawing.Size(619, 316);
            this.tabPageExpertConfig.TabIndex = 3;
            this.tabPageExpertConfig.Text = "Expert";
            this.tabPageExpertConfig.UseVisualStyleBackColor = true;
            // 
            // groupBoxVideoSwitchTiming
            // 
            this.groupBoxVideoSwitchTiming.Controls.Add(this.labelVideoSwitchTime1);
            this.groupBoxVideoSwitchTiming.Controls.Add(this.labelVideoSwitchTime4);
            this.groupBoxVideoSwitchTiming.Controls.Add(this.numericUpDownSwitchTime1);
            this.groupBoxVideoSwitchTiming.Controls.Add(this.labelVideoSwitchTime3);
            this.groupBoxVideoSwitchTiming.Controls.Add(this.numericUpDownSwitchTime2);
            this.groupBoxVideoSwitchTiming.Controls.Add(this.numericUpDownSwitchTime4);
            this.groupBoxVideoSwitchTiming.Controls.Add(this.labelVideoSwitchTime2);
            this.groupBoxVideoSwitchTiming.Controls.Add(this.numericUpDownSwitchTime3);
            this.groupBoxVideoSwitchTiming.ForeColor = System.Drawing.Color.White;
            this.groupBoxVideoSwitchTiming.Location = new System.Drawing.Point(216, 88);
            this.groupBoxVideoSwitchTiming.Name = "groupBoxVideoSwitchTiming";
            this.groupBoxVideoSwitchTiming.Size = new System.Drawing.Size(172, 136);
            this.groupBoxVideoSwitchTiming.TabIndex = 25;
            this.groupBoxVideoSwitchTiming.TabStop = false;
            this.groupBoxVideoSwitchTiming.Text = "Video Switch Timing";
            // 
            // labelVideoSwitchTime1
            // 
            this.labelVideoSwitchTime1.AutoSize = true;
            this.labelVideoSwitchTime1.ForeColor = System.Drawing.Color.White;
            this.labelVideoSwitchTime1.Location = new System.Drawing.Point(6, 26);
            this.labelVideoSwitchTime1.Name = "labelVideoSwitchTime1";
            this.labelVideoSwitchTime1.Size = new System.Drawing.Size(96, 13);
            this.labelVideoSwitchTime1.TabIndex = 17;
            this.labelVideoSwitchTime1.Text = "Switch Time 1 (ms)";
            // 
            // labelVideoSwitchTime4
            // 
            this.labelVideoSwitchTime4.AutoSize = true;
            this.labelVideoSwitchTime4.ForeColor = System.Drawing.Color.White;
            this.labelVideoSwitchTime4.Location = new System.Drawing.Point(6, 104);
            this.labelVideoSwitchTime4.Name = "labelVideoSwitchTime4";
            this.labelVideoSwitchTime4.Size = new System.Drawing.Size(96, 13);
            this.labelVideoSwitchTime4.TabIndex = 24;
            this.labelVideoSwitchTime4.Text = "Switch Time 4 (ms)";
            // 
            // numericUpDownSwitchTime1
            // 
            this.numericUpDownSwitchTime1.Location = new System.Drawing.Point(108, 24);
            this.numericUpDownSwitchTime1.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.numericUpDownSwitchTime1.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownSwitchTime1.Name = "numericUpDownSwitchTime1";
            this.numericUpDownSwitchTime1.Size = new System.Drawing.Size(52, 20);
            this.numericUpDownSwitchTime1.TabIndex = 18;
            this.numericUpDownSwitchTime1.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            // 
            // labelVideoSwitchTime3
            // 
            this.labelVideoSwitchTime3.AutoSize = true;
            this.labelVideoSwitchTime3.ForeColor = System.Drawing.Color.White;
            this.labelVideoSwitchTime3.Location = new System.Drawing.Point(6, 78);
            this.labelVideoSwitchTime3.Name = "labelVideoSwitchTime3";
            this.labelVideoSwitchTime3.Size = new System.Drawing.Size(96, 13);
            this.labelVideoSwitchTime3.TabIndex = 22;
            this.labelVideoSwitchTime3.Text = "Switch Time 3 (ms)";
            // 
            // numericUpDownSwitchTime2
            // 
            this.numericUpDownSwitchTime2.Location = new System.Drawing.Point(108, 50);
            this.numericUpDownSwitchTime2.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.numericUpDownSwitchTime2.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownSwitchTime2.Name = "numericUpDownSwitchTime2";
            this.numericUpDownSwitchTime2.Size = new System.Drawing.Size(52, 20);
            this.numericUpDownSwitchTime2.TabIndex = 19;
            this.numericUpDownSwitchTime2.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            // 
            // numericUpDownSwitchTime4
            // 
            this.numericUpDownSwitchTime4.Location = new System.Drawing.Point(108, 102);
            this.numericUpDownSwitchTime4.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.numericUpDownSwitchTime4.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownSwitchTime4.Name = "numericUpDownSwitchTime4";
            this.numericUpDownSwitchTime4.Size = new System.Drawing.Size(52, 20);
            this.numericUpDownSwitchTime4.TabIndex = 23;
            this.numericUpDownSwitchTime4.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            // 
            // labelVideoSwitchTime2
            // 
            this.labelVideoSwitchTime2.AutoSize = true;
            this.labelVideoSwitchTime2.ForeColor = System.Drawing.Color.White;
            this.labelVideoSwitchTime2.Location = new System.Drawing.Point(6, 52);
            this.labelVideoSwitchTime2.Name = "labelVideoSwitchTime2";
            this.labelVideoSwitchTime2.Size = new System.Drawing.Size(96, 13);
            this.labelVideoSwitchTime2.TabIndex = 20;
            this.labelVideoSwitchTime2.Text = "Switch Time 2 (ms)";
            // 
            // numericUpDownSwitchTime3
            // 
            this.numericUpDownSwitchTime3.Location = new System.Drawing.Point(108, 76);
            this.numericUpDownSwitchTime3.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.numericUpDownSwitchTime3.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownSwitchTime3.Name = "numericUpDownSwitchTime3";
            this.numericUpDownSwitchTime3.Size = new System.Drawing.Size(52, 20);
            this.numericUpDownSwitchTime3.TabIndex = 21;
            this.numericUpDownSwitchTime3.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.Transparent;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.actionToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(614, 24);
            this.menuStrip1.TabIndex = 15;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // actionToolStripMenuItem
            // 
            this.actionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadAddCamConfigurationToolStripMenuItem,
            this.saveAddCamConfigurationToolStripMenuItem,
            this.toolStripSeparator3,
            this.toolStripMenuItemExpertMode});
            this.actionToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.actionToolStripMenuItem.Name = "actionToolStripMenuItem";
            this.actionToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
            this.actionToolStripMenuItem.Text = "Action";
            this.actionToolStripMenuItem.Visible = false;
            // 
            // loadAddCamConfigurationToolStripMenuItem
            // 
            this.loadAddCamConfigurationToolStripMenuItem.Name = "loadAddCamConfigurationToolStripMenuItem";
            this.loadAddCamConfigurationToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.loadAddCamConfigurationToolStripMenuItem.Text = "Load Add-Cam Configuration";
            this.loadAddCamConfigurationToolStripMenuItem.Click += new System.EventHandler(this.loadAddCamConfigurationToolStripMenuItem_Click);
            // 
            // saveAddCamConfigurationToolStripMenuItem
            // 
            this.saveAddCamConfigurationToolStripMenuItem.Name = "saveAddCamConfigurationToolStripMenuItem";
            this.saveAddCamConfigurationToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.saveAddCamConfigurationToolStripMenuItem.Text = "Save Add-Cam Configuration";
            this.saveAddCamConfigurationToolStripMenuItem.Click += new System.EventHandler(this.saveAddCamConfigurationToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(229, 6);
            // 
            // toolStripMenuItemExpertMode
            // 
            this.toolStripMenuItemExpertMode.Name = "toolStripMenuItemExpertMode";
            this.toolStripMenuItemExpertMode.Size = new System.Drawing.Size(232, 22);
            this.toolStripMenuItemExpertMode.Text = "Expert Mode";
            this.toolStripMenuItemExpertMode.Click += new System.EventHandler(this.toolStripMenuItemExpertMode_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.thisScreenToolStripMenuItem,
            this.aSWCInstallationToolStripMenuItem,
            this.toolStripSeparator2,
            this.aboutElderixUpdaterToolStripMenuItem});
            this.helpToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // thisScreenToolStripMenuItem
            // 
            this.thisScreenToolStripMenuItem.Name = "thisScreenToolStripMenuItem";
            this.thisScreenToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.thisScreenToolStripMenuItem.Text = "HELP_THIS_SCREEN";
            this.thisScreenToolStripMenuItem.Click += new System.EventHandler(this.thisScreenToolStripMenuItem_Click);
            // 
            // aSWCInstallationToolStripMenuItem
            // 
            this.aSWCInstallationToolStripMenuItem.Name = "aSWCInstallationToolStripMenuItem";
            this.aSWCInstallationToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.aSWCInstallationToolStripMenuItem.Text = "HELP_VFG";
            this.aSWCInstallationToolStripMenuItem.Click += new System.EventHandler(this.aSWCInstallationToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(175, 6);
            // 
            // aboutElderixUpdaterToolStripMenuItem
            // 
            this.aboutElderixUpdaterToolStripMenuItem.Name = "aboutElderixUpdaterToolStripMenuItem";
            this.aboutElderixUpdaterToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.aboutElderixUpdaterToolStripMenuItem.Text = "HELP_ABOUT";
            this.aboutElderixUpdaterToolStripMenuItem.Click += new System.EventHandler(this.aboutElderixUpdaterToolStripMenuItem_Click);
            // 
            // buttonMainMenu
            // 
            this.buttonMainMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(169)))), ((int)(((byte)(60)))));
            this.buttonMainMenu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonMainMenu.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonMainMenu.ForeColor = System.Drawing.Color.White;
            this.buttonMainMenu.Location = new System.Drawing.Point(421, 375);
            this.buttonMainMenu.Name = "buttonMainMenu";
            this.buttonMainMenu.Size = new System.Drawing.Size(181, 40);
            this.buttonMainMenu.TabIndex = 16;
            this.buttonMainMenu.Text = "Main Menu";
            this.buttonMainMenu.UseVisualStyleBackColor = false;
            this.buttonMainMenu.Click += new System.EventHandler(this.buttonMainMenu_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(23)))), ((int)(((byte)(24)))));
            this.panel1.Controls.Add(this.tabControl384Config);
            this.panel1.Location = new System.Drawing.Point(0, 27);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(614, 342);
            this.panel1.TabIndex = 17;
            // 
            // timerUpdateStatusElements
            // 
            this.timerUpdateStatusElements.Enabled = true;
            this.timerUpdateStatusElements.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(118, 17);
            this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
            // 
            // AddCam384ConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(614, 441);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.buttonMainMenu);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.buttonWriteConfig);
            this.Controls.Add(this.buttonReadConfig);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "AddCam384ConfigForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add-Cam Configuration - Elderix Updater";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AddCam384ConfigForm_FormClosing);
            this.Load += new System.EventHandler(this.AddCam384ConfigForm_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tabControl384Config.ResumeLayout(false);
            this.tabPageVehicleSelect.ResumeLayout(false);
            this.tabPageCommonConfig.ResumeLayout(false);
            this.groupBoxOtherSettings.ResumeLayout(false);
            this.groupBoxOtherSettings.PerformLayout();
            this.groupBoxVideoTrigger4.ResumeLayout(false);
            this.groupBoxVideoTrigger4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeLimit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSpeedLimit4)).EndInit();
            this.groupBoxVideoTrigger3.ResumeLayout(false);
            this.groupBoxVideoTrigger3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeLimit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSpeedLimit3)).EndInit();
            this.groupBoxVideoTrigger2.ResumeLayout(false);
            this.groupBoxVideoTrigger2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeLimit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSpeedLimit2)).EndInit();
            this.groupBoxVideoTrigger1.ResumeLayout(false);
            this.groupBoxVideoTrigger1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeLimit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSpeedLimit1)).EndInit();
            this.tabPageExpertConfig.ResumeLayout(false);
            this.groupBoxVideoSwitchTiming.ResumeLayout(false);
            this.groupBoxVideoSwitchTiming.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSwitchTime1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSwitchTime2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSwitchTime4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSwitchTime3)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Checks and resets the worker state under the shared mutex so the timer and the worker
        /// see a consistent value; a worker in any state but inactive is aborted before the parent
        /// form is shown again.
        /// </summary>
        private void AddCam384ConfigForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Close the thread
            Monitor.Enter(AddCamConfigState.mutex);
            // Finished states (success and failure) also count as not inactive here and lead to
            // the abort and reset.
            if (AddCamConfigState.state != addCamThreadState_t.STATE_INACTIVE)
            {
                AddCamConfigState.addCamThread.Abort();
                // Because AddCamConfigState is static, resetting it means a later opening of this
                // screen starts from STATE_INACTIVE and its first tick shows the ready text.
                AddCamConfigState.state = addCamThreadState_t.STATE_INACTIVE;
            }
            Monitor.Exit(AddCamConfigState.mutex);

            // And show parent form
            if (otherForm != null)
            {
                // Reached on every close path: Main Menu, the window's close box, and
                // invokeTheUpdateEngine, where otherForm was already cleared.
                otherForm.Show();
            }
        }

        /// <summary>
        /// Requests a read: the operation and a buffer size of 16384 bytes are set together under
        /// the mutex before the worker starts, so it sees both at once.
        /// </summary>
        private void buttonReadConfig_Click(object sender, EventArgs e)
        {
            Monitor.Enter(AddCamConfigState.mutex);
            AddCamConfigState.mode = addCamOperation_t.OPERATION_READ;
            // updateWithReadResult later takes only the first configSize bytes of
            // AddCamConfigState.config, so whatever this count holds when the result is applied
            // bounds what is decoded; fewer than ConfigLength bytes count as no config.
            AddCamConfigState.configSize = 16384;
            Monitor.Exit(AddCamConfigState.mutex);
            // pendingReadResult is set only if the worker actually started, so a failed start
            // never leads to applying old bytes on a STATE_SUCCESS_READ left from an earlier read.
            if (Module1.CWAddCam384ConfigThreadGo())
            {
                pendingReadResult = true;
            }
            // Disabling both buttons now covers the gap until the next tick, which keeps them off
            // while the worker is busy and re-enables them once it reaches a finished state.
            buttonReadConfig.Enabled = false;
            buttonWriteConfig.Enabled = false;
            pendingMessagePopup = true;
        }

        /// <summary>
        /// Hands the parent form to a new FirmwareUpdateForm (second argument true), shows it and
        /// closes this screen.
        /// </summary>
        private void invokeTheUpdateEngine()
        {
            Form f = new FirmwareUpdateForm(otherForm, true);
            f.Show();
            // otherForm must be cleared before Close, because Close runs
            // AddCam384ConfigForm_FormClosing, which would otherwise show the parent beside the
            // update form.
            otherForm = null;
            this.Close();
        }

        /// <summary>
        /// Polls the worker once per tick. The state is copied under the mutex, which is released
        /// before any UI work, so a modal popup shown here never holds the lock. The state then
        /// chooses the status text, any one-time action and whether the controls are usable.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Starts true so the inactive, success and failure states re-enable the controls; busy
            // states and unlisted values clear it.
            bool enableControlsNow = true;

            Monitor.Enter(AddCamConfigState.mutex);
            addCamThreadState_t threadState = AddCamConfigState.state;
            Monitor.Exit(AddCamConfigState.mutex);

            switch (threadState)
            {
                case addCamThreadState_t.STATE_INACTIVE:
                    statusAddCamConfig.Text = I18n.getString("ADDCAM_STATUS_READY");
                    break;

                // STATE_INIT keeps the previous status text and only locks the controls.
                case addCamThreadState_t.STATE_INIT:
                    enableControlsNow = false;
                    break;

                case addCamThreadState_t.STATE_SEARCHING:
                    statusAddCamConfig.Text = I18n.getString("ADDCAM_STATUS_SEARCHING");
                    enableControlsNow = false;
                    break;

                case addCamThreadState_t.STATE_SEARCHING_FOUND_AWAITING_BOOT:
                    statusAddCamConfig.Text = I18n.getString("ADDCAM_STATUS_FOUND_WAIT_FOR_BOOT");
                    enableControlsNow = false;
                    break;

                case addCamThreadState_t.STATE_READING:
                    statusAddCamConfig.Text = I18n.getString("ADDCAM_STATUS_READING");
                    enableControlsNow = false;
                    break;

                case addCamThreadState_t.STATE_WRITING:
                    statusAddCamConfig.Text = I18n.getString("ADDCAM_STATUS_WRITING");
                    enableControlsNow = false;
                    break;

                case addCamThreadState_t.STATE_UNLOCKING_FOR_WRITE:
                    statusAddCamConfig.Text = I18n.getString("ADDCAM_STATUS_UNLOCKING");
                    enableControlsNow = false;
                    break;

                case addCamThreadState_t.STATE_SUCCESS_READ:
                    statusAddCamConfig.Text = I18n.getString("ADDCAM_STATUS_SUCCESS_READING");
                    // The read result is applied only on the first tick after a started read. The
                    // state stays STATE_SUCCESS_READ on later ticks, and without this flag every
                    // tick would overwrite the user's edits with the read config.
                    if (pendingReadResult)
                    {
                        updateWithReadResult();
                        pendingReadResult = false;
                    }
                    // A successful read clears the popup flag without a dialog; the status text
                    // and the filled fields are the only feedback.
                    if (pendingMessagePopup)
                    {
                        pendingMessagePopup = false;
                    }
                    break;

                case addCamThreadState_t.STATE_SUCCESS_WRITE:
                    statusAddCamConfig.Text = I18n.getString("ADDCAM_STATUS_SUCCESS_WRITING");

                    // Cleared here on the first success tick after a started write.
                    if (pendingWriteResult)
                    {
                        pendingWriteResult = false;
                    }

                    // After a write the single popup is either a firmware-update offer or a plain
                    // success message.
                    if (pendingMessagePopup)
                    {
                        pendingMessagePopup = false;
                        // Each helper gives a minimum version string, or null when the data lists
                        // none or nothing is selected. Kind 1 serves the four triggers and the
                        // front-cam override; kinds 2, 3 and 4 serve the 12V, VSS in and VSS out
                        // functions.
                        string dbMinVersion = get384DBVersion();
                        // The app mode is looked up by its shown name, the string comboBoxAppMode
                        // holds, because that combo stores localized texts rather than AppMode384
                        // objects.
                        string appModeMinversion = getAppModeMinVersion((string)comboBoxAppMode.SelectedItem);
                        string fn1minver = getFunctionMinVersion((LocalizedAddCamField)comboBoxTriggerSource1.SelectedItem, 1);
                        string fn2minver = getFunctionMinVersion((LocalizedAddCamField)comboBoxTriggerSource2.SelectedItem, 1);
                        string fn3minver = getFunctionMinVersion((LocalizedAddCamField)comboBoxTriggerSource3.SelectedItem, 1);
                        string fn4minver = getFunctionMinVersion((LocalizedAddCamField)comboBoxTriggerSource4.SelectedItem, 1);
                        string fnFrontCamOverrminver = getFunctionMinVersion((LocalizedAddCamField)comboBoxFrontCamOverride.SelectedItem, 1);
                        string fn12Vminver = getFunctionMinVersion((LocalizedAddCamField)comboBoxSwitched12V.SelectedItem, 2);
                        string fnVSSminver = getFunctionMinVersion((LocalizedAddCamField)comboBoxVSSInput.SelectedItem, 3);
                        string fnVSSOutputminver = getFunctionMinVersion((LocalizedAddCamField)comboBoxVSSOutput.SelectedItem, 4);
                        // The device's version comes from the worker's shared state and is read
                        // under the mutex like every other AddCamConfigState field.
                        Monitor.Enter(AddCamConfigState.mutex);
                        string version = AddCamConfigState.lastVersionString;
                        Monitor.Exit(AddCamConfigState.mutex);

                        // The device's firmware is older than the data, the app mode or a chosen
                        // function needs: offer the update.
                        if (new[] { dbMinVersion, appModeMinversion, fn1minver, fn2minver, fn3minver, fn4minver, fnFrontCamOverrminver, fn12Vminver, fnVSSminver, fnVSSOutputminver }.Any(min => Module1.CompareVersions(min, version) > 0))
                        {
                            // Answering Yes replaces this screen with the firmware update form;
                            // any other answer leaves the screen as it is.
                            if (DialogResult.Yes == ElderixPopupDialog.doPopup(I18n.getString("ADDCAM_POPUP_NEED_UPDATE_TITLE"), I18n.getString("ADDCAM_POPUP_NEED_UPDATE_TEXT"), true, elderixPopupType_t.elderixPopupType_Question))
                            {
                                invokeTheUpdateEngine();
                            }
                        }
                        else
                        {
                            ElderixPopupDialog.doPopup(I18n.getString("ADDCAM_POPUP_SUCCESS_WRITING_TITLE"), I18n.getString("ADDCAM_POPUP_SUCCESS_WRITING_TEXT"), false, elderixPopupType_t.elderixPopupType_Success);
                        }
                    }
                    break;

                // Each failure state rewrites its status text on every tick but shows its error
                // popup only once per requested operation, through pendingMessagePopup; the same
                // pattern repeats for the four failures below.
                case addCamThreadState_t.STATE_FAILED_NO_DEVICE:
                    statusAddCamConfig.Text = I18n.getString("ADDCAM_STATUS_FAILED_NO_DEVICE");

                    if (pendingMessagePopup)
                    {
                        pendingMessagePopup = false;
                        ElderixPopupDialog.doPopup(I18n.getString("ADDCAM_POPUP_FAILED_NO_DEVICE_TITLE"), I18n.getString("ADDCAM_POPUP_FAILED_NO_DEVICE_TEXT"), false, elderixPopupType_t.elderixPopupType_Error);
                    }
                    break;

                case addCamThreadState_t.STATE_FAILED_WRONG_DEVICE:
                    statusAddCamConfig.Text = I18n.getString("ADDCAM_STATUS_FAILED_WRONG_DEVICE");

                    if (pendingMessagePopup)
                    {
                        pendingMessagePopup = false;
                        ElderixPopupDialog.doPopup(I18n.getString("ADDCAM_POPUP_FAILED_WRONG_DEVICE_TITLE"), I18n.getString("ADDCAM_POPUP_FAILED_WRONG_DEVICE_TEXT"), false, elderixPopupType_t.elderixPopupType_Error);
                    }
                    break;

                case addCamThreadState_t.STATE_FAILED_IO_ERROR:
                    statusAddCamConfig.Text = I18n.getString("ADDCAM_STATUS_FAILED_IO_ERROR");

                    if (pendingMessagePopup)
                    {
                        pendingMessagePopup = false;
                        ElderixPopupDialog.doPopup(I18n.getString("ADDCAM_POPUP_FAILED_IO_ERROR_TITLE"), I18n.getString("ADDCAM_POPUP_FAILED_IO_ERROR_TEXT"), false, elderixPopupType_t.elderixPopupType_Error);
                    }
                    break;

                case addCamThreadState_t.STATE_FAILED_VERIFY:
                    statusAddCamConfig.Text = I18n.getString("ADDCAM_STATUS_FAILED_VERIFY");

                    if (pendingMessagePopup)
                    {
                        pendingMessagePopup = false;
                        ElderixPopupDialog.doPopup(I18n.getString("ADDCAM_POPUP_FAILED_VERIFY_TITLE"), I18n.getString("ADDCAM_POPUP_FAILED_VERIFY_TEXT"), false, elderixPopupType_t.elderixPopupType_Error);
                    }
                    break;

                case addCamThreadState_t.STATE_FAILED_REJECTED:
                    statusAddCamConfig.Text = I18n.getString("ADDCAM_STATUS_FAILED_REJECTED");

                    if (pendingMessagePopup)
                    {
                        pendingMessagePopup = false;
                        ElderixPopupDialog.doPopup(I18n.getString("ADDCAM_POPUP_FAILED_REJECTED_TITLE"), I18n.getString("ADDCAM_POPUP_FAILED_REJECTED_TEXT"), false, elderixPopupType_t.elderixPopupType_Error);
                    }
                    break;

                // States not listed keep the controls locked.
                default:
                    enableControlsNow = false;
                    break;
            }

            // The controls follow the polled state on every tick, overriding anything set since
            // the previous tick.
            buttonReadConfig.Enabled = enableControlsNow;
            // Write also needs an app mode, because buttonWriteConfig_Click indexes
            // ConfigData384.AppModeList with comboBoxAppMode.SelectedIndex and stores its id as
            // byte 0.
            buttonWriteConfig.Enabled = enableControlsNow && comboBoxAppMode.SelectedIndex >= 0;
            tabControl384Config.Enabled = enableControlsNow;
            // The Action menu holds the Expert Mode toggle, so it cannot be switched while the
            // worker is busy.
            actionToolStripMenuItem.Enabled = enableControlsNow;

        }

        private void tabControl384Config_DrawItem(object sender, DrawItemEventArgs e)
        {
        }

        private void buttonMainMenu_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Sets every text from I18n, then measures the translated labels with this form's Graphics
        /// and moves or widens controls so long translations fit. The extra width of the trigger
        /// groups, bodgewidth, also grows the panel, tab control and form, and the three bottom
        /// buttons are re-spaced over the new width. Every step adds to the current sizes, so the
        /// offsets accumulate if it is called again.
        /// </summary>
        private void doLocalization()
        {
            using(Graphics g = this.CreateGraphics())
            {
                // In every array below, index i belongs to trigger i + 1, and the loops rely on
                // that common order.
                ComboBox[] trigSrcCombobox = {comboBoxTriggerSource1, comboBoxTriggerSource2, comboBoxTriggerSource3, comboBoxTriggerSource4};
                Label[] trigSrcLabel = {labelTriggerSource1, labelTriggerSource2, labelTriggerSource3, labelTriggerSource4};
                GroupBox[] trigGroup = { groupBoxVideoTrigger1, groupBoxVideoTrigger2, groupBoxVideoTrigger3, groupBoxVideoTrigger4 };
                Label[] speedLabel = {labelSpeedLimit1, labelSpeedLimit2, labelSpeedLimit3, labelSpeedLimit4 };
                NumericUpDown[] speedField = {numericUpDownSpeedLimit1, numericUpDownSpeedLimit2, numericUpDownSpeedLimit3, numericUpDownSpeedLimit4 };
                Label[] timeLabel = { labelTimeLimit1, labelTimeLimit2, labelTimeLimit3, labelTimeLimit4 };
                NumericUpDown[] timeField = { numericUpDownTimeLimit1, numericUpDownTimeLimit2, numericUpDownTimeLimit3, numericUpDownTimeLimit4 };
                Label[] vidSwitchLabel = { labelVideoSwitchTime1, labelVideoSwitchTime2, labelVideoSwitchTime3, labelVideoSwitchTime4 };
                NumericUpDown[] vidSwitchField = {numericUpDownSwitchTime1, numericUpDownSwitchTime2, numericUpDownSwitchTime3, numericUpDownSwitchTime4 };
                int i;
                int time_adjust = 0;
                int altbutntmp;
                int bodgewidth;
                int maxgroupw;
                int timew;
                int tmp;
                int vswidth;
                int sweep;

                this.Text = I18n.getString(@"ADDCAM_TITLE");
                this.helpToolStripMenuItem.Text = I18n.getString("HELP_TOOLBAR");
                this.thisScreenToolStripMenuItem.Text = I18n.getString("HELP_THIS_SCREEN");
                this.aSWCInstallationToolStripMenuItem.Text = I18n.getString("HELP_VFG");
                this.aboutElderixUpdaterToolStripMenuItem.Text = I18n.getString("HELP_ABOUT");
                this.actionToolStripMenuItem.Text = I18n.getString("ADDCAM_ACTION_TOOLBAR");
                this.loadAddCamConfigurationToolStripMenuItem.Text = I18n.getString("ADDCAM_ACTION_LOAD_CONFIG");
                this.saveAddCamConfigurationToolStripMenuItem.Text = I18n.getString("ADDCAM_ACTION_SAVE_CONFIG");
                this.toolStripMenuItemExpertMode.Text = I18n.getString("ADDCAM_ACTION_EXPERT_MODE");
                this.labelSelectVehicle.Text = I18n.getString("ADDCAM_VEHICLE_TITLE");
                this.labelSelectVehicleYear.Text = I18n.getString("ADDCAM_VEHICLE_YEAR");
                this.labelSelectVehicleMake.Text = I18n.getString("ADDCAM_VEHICLE_MAKE");
                this.labelSelectVehicleModel.Text = I18n.getString("ADDCAM_VEHICLE_MODEL");
                this.labelSelectVehicleOptions.Text = I18n.getString("ADDCAM_VEHICLE_OPTIONS");
                this.labelNoVehicleResults.Text = I18n.getString("ADDCAM_VEHICLE_NO_RESULT");
                this.labelSelectAppMode.Text = I18n.getString("ADDCAM_VEHICLE_FORCE_MODE");
                this.buttonReadConfig.Text = I18n.getString("ADDCAM_BUTTON_READ");
                this.buttonWriteConfig.Text = I18n.getString("ADDCAM_BUTTON_WRITE");
                this.buttonMainMenu.Text = I18n.getString("ADDCAM_BUTTON_MAIN_MENU");
                this.tabPageVehicleSelect.Text = I18n.getString("ADDCAM_TAB_VEHICLE");
                this.tabPageCommonConfig.Text = I18n.getString("ADDCAM_TAB_CONFIG");
                this.tabPageModeSpecificConfig.Text = I18n.getString("ADDCAM_TAB_CONFIG_VEHICLE_SPECIFIC");
                this.tabPageExpertConfig.Text = I18n.getString("ADDCAM_TAB_EXPERT");
                this.groupBoxVideoSwitchTiming.Text = I18n.getString("ADDCAM_EXPERT_TIMING");

                for (i = 0; i < 4; i++)
                {
                    trigSrcLabel[i].Text = I18n.getString("ADDCAM_CONFIG_TRIGGER_SOURCE");
                    speedLabel[i].Text = I18n.getString("ADDCAM_CONFIG_SPEED_LIMIT");
                    timeLabel[i].Text = I18n.getString("ADDCAM_CONFIG_TIME_LIMIT");
                    // The keys use the 1-based number; for example i = 2 reads
                    // "ADDCAM_CONFIG_TRIGGER_3".
                    trigGroup[i].Text = I18n.getString("ADDCAM_CONFIG_TRIGGER_" + (i + 1).ToString());
                    vidSwitchLabel[i].Text = I18n.getString("ADDCAM_EXPERT_TIMING_TIME_" + (i + 1).ToString());
                }

                /* Measure the label texts and shift everything so that it more or less fits. */
                maxgroupw = (int)(g.MeasureString(trigSrcLabel[0].Text, trigSrcLabel[0].Font).Width);
                // The four groups carry the same label texts at the same positions, so trigger 1's
                // measurements stand for all of them.
                tmp = (int)(g.MeasureString(speedLabel[0].Text, speedLabel[0].Font).Width);
                timew = (int)(g.MeasureString(timeLabel[0].Text, timeLabel[0].Font).Width);
                if (maxgroupw < tmp)
                {
                    maxgroupw = tmp;
                }
                // Example: a label X of 6 and the wider of the trigger-source and speed-limit
                // texts measuring 120 give 6 + 120 + 5 = 131. The source combo sits at 107, so
                // bodgewidth = 24, and the combos, time labels, speed fields and time fields of
                // all four groups move 24 to the right. If the text fits (131 would have to be 107
                // or less), nothing moves and bodgewidth stays 0.
                altbutntmp = maxgroupw + trigSrcLabel[0].Location.X + 5;
                bodgewidth = 0;
                tmp = trigSrcCombobox[0].Location.X;
                if (altbutntmp > tmp)
                {
                    bodgewidth = altbutntmp - trigSrcCombobox[0].Location.X;
                    for (i = 0; i < 4; i++)
                    {
                        trigSrcCombobox[i].Location = new System.Drawing.Point(trigSrcCombobox[i].Location.X + (bodgewidth), trigSrcCombobox[i].Location.Y);

                        timeLabel[i].Location = new System.Drawing.Point(timeLabel[i].Location.X + (bodgewidth), timeLabel[i].Location.Y);
                        speedField[i].Location = new System.Drawing.Point(speedField[i].Location.X + (bodgewidth), speedField[i].Location.Y);
                        timeField[i].Location = new System.Drawing.Point(timeField[i].Location.X + (bodgewidth), timeField[i].Location.Y);
                    }
                }

                // This check uses the already-moved time label. With bodgewidth 24 the label is at
                // 182, and a 100-wide text ends at 282, past the time field now at 268. So
                // time_adjust = 14: the source combos widen by 14, the time fields move 14
                // further, and bodgewidth becomes 38.
                tmp = timeLabel[0].Location.X + timew;
                if (tmp > timeField[0].Location.X)
                {
                    time_adjust = tmp - timeField[0].Location.X;
                    bodgewidth = time_adjust + bodgewidth;
                    for (i = 0; i < 4; i++)
                    {
                        trigSrcCombobox[i].Width = trigSrcCombobox[i].Width + time_adjust;

                        timeField[i].Location = new System.Drawing.Point(timeField[i].Location.X + time_adjust, timeField[i].Location.Y);
                    }
                }

                /* assuming the labels will fit on a (could be *wider*) group, just adjust the group. */
                for (i = 0; i < 4; i++)
                {
                    // Every group widens by the total. Groups 2 and 4 (odd i) sit in the right
                    // column, so they also move right by the total to clear the widened left-hand
                    // group.
                    trigGroup[i].Width = trigGroup[i].Width + bodgewidth;
                    if ((i & 1) > 0)
                    {
                        trigGroup[i].Location = new System.Drawing.Point(trigGroup[i].Location.X + bodgewidth, trigGroup[i].Location.Y);
                    }
                }

                /* And do the switch timing. */
                altbutntmp = 0;
                // Switch timing is sized on its own. Example: a 110-wide text at X 6 gives 121
                // against the fields at 108, so altbutntmp = 13. The fields move 13 to the right,
                // and further down the group widens by 13 and shifts by 13 / 2 = 6.
                tmp = (int)(g.MeasureString(vidSwitchLabel[0].Text, vidSwitchLabel[0].Font).Width);
                vswidth = tmp + vidSwitchLabel[0].Location.X + 5;
                tmp = vidSwitchField[0].Location.X;
                if (vswidth > tmp)
                {
                    altbutntmp = vswidth - vidSwitchField[0].Location.X;
                    for (i = 0; i < 4; i++)
                    {
                        vidSwitchField[i].Location = new System.Drawing.Point(vidSwitchField[i].Location.X + (altbutntmp), vidSwitchField[i].Location.Y);
                    }
                }

                /* calculate sweep */
                tmp = bodgewidth * 2;
                // sweep = 2 * bodgewidth - 5, since both columns grew by bodgewidth; 24 gives 43.
                // With nothing moved (bodgewidth 0) sweep is -5, so the panel, tab control, form
                // and full-width labels shrink by 5.
                tmp = tmp - 5;
                sweep = tmp;
                this.panel1.Width = this.panel1.Width + tmp;
                this.tabControl384Config.Width = this.tabControl384Config.Width + tmp;
                this.groupBoxOtherSettings.Width = this.groupBoxOtherSettings.Width + tmp;
                this.labelSelectVehicle.Width = this.labelSelectVehicle.Width + tmp;
                this.labelNoVehicleResults.Width = this.labelNoVehicleResults.Width + tmp;
                this.labelSelectAppMode.Width = this.labelSelectAppMode.Width + tmp;
                // Half of sweep (integer division, so 43 gives 21 and -5 gives -2) widens the
                // right-aligned vehicle labels and moves the vehicle and app-mode combos by the
                // same amount, so each combo stays next to its label.
                tmp = tmp / 2;
                this.labelSelectVehicleYear.Width = this.labelSelectVehicleYear.Width + tmp;
                this.labelSelectVehicleMake.Width = this.labelSelectVehicleMake.Width + tmp;
                this.labelSelectVehicleModel.Width = this.labelSelectVehicleModel.Width + tmp;
                this.labelSelectVehicleOptions.Width = this.labelSelectVehicleOptions.Width + tmp;

                this.comboBoxVehicleYear.Location = new System.Drawing.Point(this.comboBoxVehicleYear.Location.X + tmp, this.comboBoxVehicleYear.Location.Y);
                this.comboBoxVehicleMake.Location = new System.Drawing.Point(this.comboBoxVehicleMake.Location.X + tmp, this.comboBoxVehicleMake.Location.Y);
                this.comboBoxVehicleModel.Location = new System.Drawing.Point(this.comboBoxVehicleModel.Location.X + tmp, this.comboBoxVehicleModel.Location.Y);
                this.comboBoxVehicleOptions.Location = new System.Drawing.Point(this.comboBoxVehicleOptions.Location.X + tmp, this.comboBoxVehicleOptions.Location.Y);
                this.comboBoxAppMode.Location = new System.Drawing.Point(this.comboBoxAppMode.Location.X + tmp, this.comboBoxAppMode.Location.Y);
                // The form grows by the full sweep; the button layout at the end of this method is
                // computed from this new Width.
                this.Width = this.Width + sweep;

                this.groupBoxOtherSettings.Text = I18n.getString("ADDCAM_CONFIG_OTHER_SETTINGS");
                string[] funcLabels = { I18n.getString("ADDCAM_CONFIG_12V_OUT"), I18n.getString("ADDCAM_CONFIG_VSS_OUT"), I18n.getString("ADDCAM_CONFIG_VSS_IN") };

                Label[] funcLabel = { this.labelSwitched12V, this.labelVSSOutput, this.labelVSSInput };
                ComboBox[] funcControl = { this.comboBoxSwitched12V, this.comboBoxVSSOutput, this.comboBoxVSSInput };

                // maxFnLen starts at -1 so the first measured width always replaces it.
                int maxFnLen = -1;
                for (i = 0; i < funcLabel.Length; i++)
                {
                    funcLabel[i].Text = funcLabels[i];
                    int fnSz = (int)(g.MeasureString(funcLabels[i], funcLabel[i].Font).Width);
                    if (fnSz > maxFnLen)
                    {
                        maxFnLen = fnSz;
                    }
                }

                for (i = 0; i < funcControl.Length; i++)
                {
                    /* Align with the video trigger fields unless the labels are wider */
                    if (maxFnLen + 5 > this.comboBoxTriggerSource1.Location.X)
                    {
                        // groupBoxOtherSettings and groupBoxVideoTrigger1 both start at page X 8,
                        // so placing the function combos at comboBoxTriggerSource1's X, which
                        // already includes any bodgewidth shift, lines them up with the trigger
                        // combos.
                        funcControl[i].Location = new System.Drawing.Point(maxFnLen + 5, funcControl[i].Location.Y);
                    }
                    else
                    {
                        funcControl[i].Location = new System.Drawing.Point(this.comboBoxTriggerSource1.Location.X, funcControl[i].Location.Y);
                    }
                }

                this.labelOEMProgramMode.Text = I18n.getString("ADDCAM_CONFIG_OEM_PROGRAM_COMBOBOX");
                this.checkBoxOEMProgramming.Text = I18n.getString("ADDCAM_CONFIG_OEM_PROGRAM");
                // From the label width rather than the combo's chosen X, this estimates where the
                // function combos end: widest label + 5 + combo width, for example 95 + 5 + 131 =
                // 231.
                maxFnLen = comboBoxSwitched12V.Width + maxFnLen + 5;
                // The second column's label X in page terms, 303 + 6 = 309 before any shift,
                // serves as the OEM controls' minimum X inside groupBoxOtherSettings.
                if (maxFnLen > (this.groupBoxVideoTrigger2.Location.X + this.labelTriggerSource2.Location.X))
                {
                    // The checkbox and the label share one position;
                    // comboBoxAppMode_SelectedIndexChanged makes at most one of them visible,
                    // according to the mode's OEMProgrammingOption.
                    this.checkBoxOEMProgramming.Location = new System.Drawing.Point(maxFnLen, this.checkBoxOEMProgramming.Location.Y);
                    this.labelOEMProgramMode.Location = new System.Drawing.Point(maxFnLen, this.labelOEMProgramMode.Location.Y);
                }
                else
                {
                    /* align with the labels of the second trigger group */
                    this.checkBoxOEMProgramming.Location = new System.Drawing.Point(this.groupBoxVideoTrigger2.Location.X + this.labelTriggerSource2.Location.X, this.checkBoxOEMProgramming.Location.Y);
                    this.labelOEMProgramMode.Location = new System.Drawing.Point(this.groupBoxVideoTrigger2.Location.X + this.labelTriggerSource2.Location.X, this.labelOEMProgramMode.Location.Y);
                }
                // The OEM combo is placed right after its label, at the measured text width plus
                // 5.
                tmp = (int)(g.MeasureString(this.labelOEMProgramMode.Text, this.labelOEMProgramMode.Font).Width) + 5;
                this.comboBoxOEMProgramMode.Location = new System.Drawing.Point(this.labelOEMProgramMode.Location.X + tmp, this.comboBoxOEMProgramMode.Location.Y);

                this.groupBoxVideoSwitchTiming.Width = this.groupBoxVideoSwitchTiming.Width + altbutntmp;
                this.groupBoxVideoSwitchTiming.Location = new System.Drawing.Point(this.groupBoxVideoSwitchTiming.Location.X + altbutntmp / 2, this.groupBoxVideoSwitchTiming.Location.Y);

                /* Fix up the buttons. */
                {
                    int disp1;
                    int disp2;
                    // Example: a Width of 630 gives (630 - 26) / 3 - 1 = 200 and disp2 = 213. Read
                    // then spans 5..205, Write 213..413 and Main Menu starts at 200 + 213 + 8 =
                    // 421, giving three equal buttons with 8-pixel gaps.
                    disp1 = (this.Width - 26) / 3 - 1;
                    disp2 = disp1 + 13;
                    this.buttonReadConfig.Width = disp1;
                    this.buttonReadConfig.Location = new System.Drawing.Point(5, this.buttonReadConfig.Location.Y);
                    this.buttonWriteConfig.Width = disp1;
                    this.buttonWriteConfig.Location = new System.Drawing.Point(disp2, this.buttonWriteConfig.Location.Y);
                    this.buttonMainMenu.Width = disp1;
                    this.buttonMainMenu.Location = new System.Drawing.Point(disp1 + disp2 + 8, this.buttonMainMenu.Location.Y);
                }
            }
        }

        private void Check384Conflicts()
        {
        }

        private void SpeedLimitChange(int index, object sender, EventArgs e)
        {
        }

        private void TimeLimitChange(int index, object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each trigger handler passes its 1-based trigger number; TriggerSourceChange subtracts 1
        /// to index the field arrays.
        /// </summary>
        private void comboBoxTriggerSource1_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.TriggerSourceChange(1, sender, e);
        }

        private void comboBoxTriggerSource2_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.TriggerSourceChange(2, sender, e);
        }

        private void comboBoxTriggerSource3_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.TriggerSourceChange(3, sender, e);
        }

        private void comboBoxTriggerSource4_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.TriggerSourceChange(4, sender, e);
        }

        private void numericUpDownSpeedLimit1_ValueChanged(object sender, EventArgs e)
        {
            this.SpeedLimitChange(1, sender, e);
        }

        private void numericUpDownSpeedLimit2_ValueChanged(object sender, EventArgs e)
        {
            this.SpeedLimitChange(2, sender, e);
        }

        private void numericUpDownSpeedLimit3_ValueChanged(object sender, EventArgs e)
        {
            this.SpeedLimitChange(3, sender, e);
        }

        private void numericUpDownSpeedLimit4_ValueChanged(object sender, EventArgs e)
        {
            this.SpeedLimitChange(4, sender, e);
        }

        private void numericUpDownTimeLimit1_ValueChanged(object sender, EventArgs e)
        {
            this.TimeLimitChange(1, sender, e);
        }

        private void numericUpDownTimeLimit2_ValueChanged(object sender, EventArgs e)
        {
            this.TimeLimitChange(2, sender, e);
        }

        private void numericUpDownTimeLimit3_ValueChanged(object sender, EventArgs e)
        {
            this.TimeLimitChange(3, sender, e);
        }

        private void numericUpDownTimeLimit4_ValueChanged(object sender, EventArgs e)
        {
            this.TimeLimitChange(4, sender, e);
        }

        private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Module1.StartWebDownload();
        }

        private void usersGuideToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Module1.ShowHelp();
        }

        private void frequentlyAskedQuestionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Module1.ShowFAQDialog();
        }

        private void aSWCInstallationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Module1.OpenASWCInstructions();
        }

        private void aboutElderixUpdaterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Module1.ShowAbout();
        }

        private void loadAddCamConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ElderixPopupDialog.doPopup(@"Unimplemented", @"Unimplemented", false, elderixPopupType_t.elderixPopupType_Information);
        }

        private void saveAddCamConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ElderixPopupDialog.doPopup(@"Unimplemented", @"Unimplemented", false, elderixPopupType_t.elderixPopupType_Information);
        }


        /// <summary>
        /// Flips the check with XOR and shows or hides the forced-mode label and combo along with
        /// it. The Expert tab is added or removed only while an app mode is selected; toggling
        /// before that changes only the visibility. Exceptions are logged at WARNING rather than
        /// passed to the UI.
        /// </summary>
        private void toolStripMenuItemExpertMode_Click(object sender, EventArgs e)
        {
            try
            {
                toolStripMenuItemExpertMode.Checked = toolStripMenuItemExpertMode.Checked ^ true;
                this.labelSelectAppMode.Visible = toolStripMenuItemExpertMode.Checked;
                this.comboBoxAppMode.Visible = toolStripMenuItemExpertMode.Checked;

                if (comboBoxAppMode.SelectedIndex >= 0)
                {
                    if (toolStripMenuItemExpertMode.Checked)
                    {
                        // TabPages.Add appends, so the Expert tab always ends up after the three
                        // other pages.
                        this.tabControl384Config.TabPages.Add(this.tabPageExpertConfig);
                    }
                    else
                    {
                        this.tabControl384Config.TabPages.Remove(this.tabPageExpertConfig);
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.Log((int)loggingLevel_t.WARNING, "Exception switching expert mode: " + ex);
            }
        }

        /// <summary>
        /// The checkbox drives comboBoxOEMProgramMode's index because buttonWriteConfig_Click
        /// writes that index as byte 17, whichever control the mode shows. The casts rely on
        /// OEMProgrammingOption_t's values matching the combo's item order: Disable, Program,
        /// Unprogram.
        /// </summary>
        private void checkBoxOEMProgramming_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (checkBoxOEMProgramming.Checked)
                {
                    comboBoxOEMProgramMode.SelectedIndex = (int)OEMProgrammingOption_t.Program;
                }
                else
                {
                    comboBoxOEMProgramMode.SelectedIndex = (int)OEMProgrammingOption_t.Disable;
                }
            }
            catch (Exception ex)
            {
                Logging.Log((int)loggingLevel_t.WARNING, "Exception setting OEM programming combobox: " + ex);
            }
        }

        private void thisScreenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new HelpWindow(2).ShowDialog();
        }

        /// <summary>
        /// The length of the config buttonWriteConfig_Click encodes.
        /// </summary>
        private const int ConfigLength = 26;

        /// <summary>
        /// Each access builds a fresh array in trigger order 1..4, so methods that index one inside
        /// a loop copy it into a local first.
        /// </summary>
        private ComboBox[] triggerCombos => new[] { comboBoxTriggerSource1, comboBoxTriggerSource2, comboBoxTriggerSource3, comboBoxTriggerSource4 };
        private NumericUpDown[] speedFields => new[] { numericUpDownSpeedLimit1, numericUpDownSpeedLimit2, numericUpDownSpeedLimit3, numericUpDownSpeedLimit4 };
        private NumericUpDown[] timeFields => new[] { numericUpDownTimeLimit1, numericUpDownTimeLimit2, numericUpDownTimeLimit3, numericUpDownTimeLimit4 };
        private NumericUpDown[] switchFields => new[] { numericUpDownSwitchTime1, numericUpDownSwitchTime2, numericUpDownSwitchTime3, numericUpDownSwitchTime4 };

        /// <summary>
        /// Localizes the screen (once, see doLocalization), loads the Add-Cam data and offers its
        /// years and app modes. The expert tab waits for Expert Mode, the OEM controls for an app mode.
        /// </summary>
        private void AddCam384ConfigForm_Load(object sender, EventArgs e)
        {
            // Localization measures only labels, so it can run before the combos have items;
            // loadAddCamData must run before ConfigData384's lists are read below.
            doLocalization();
            Module1.loadAddCamData();
            // Years appear once each, in the order of VehicleEntryList; an empty list shows the
            // no-results label and leaves nothing to pick.
            comboBoxVehicleYear.Items.AddRange(ConfigData384.VehicleEntryList.Select(v => v.Year).Distinct().ToArray());
            comboBoxAppMode.Items.AddRange(ConfigData384.AppModeList.Select(m => I18n.getString(m.Name)).ToArray());
            labelNoVehicleResults.Visible = comboBoxVehicleYear.Items.Count == 0;
            // Removed here and added back by toolStripMenuItemExpertMode_Click.
            tabControl384Config.TabPages.Remove(tabPageExpertConfig);
            // The chained assignment hides all three OEM controls until an app mode decides which
            // of them to show.
            checkBoxOEMProgramming.Visible = labelOEMProgramMode.Visible = comboBoxOEMProgramMode.Visible = false;
        }

        /// <summary>
        /// Each vehicle combo passes the 1-based number of the next combo to fill; the options
        /// combo passes 4, the count of combos, which ends the chain by choosing the app mode.
        /// </summary>
        private void comboBoxVehicleYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            vehicleChoiceChanged(1);
        }

        private void comboBoxVehicleMake_SelectedIndexChanged(object sender, EventArgs e)
        {
            vehicleChoiceChanged(2);
        }

        private void comboBoxVehicleModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            vehicleChoiceChanged(3);
        }

        private void comboBoxVehicleOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            vehicleChoiceChanged(4);
        }

        /// <summary>
        /// A vehicle's year, make, model and option (its app mode's shown name).
        /// </summary>
        private static string vehicleField(VehicleEntry384 v, int i)
        {
            // Index 0..3 follows the combo order year, make, model, options; options compare by
            // shown text, so app modes sharing a localized name match the same choice.
            return new[] { v.Year, v.Make, v.Model, I18n.getString(v.AppMode.Name) }[i];
        }

        /// <summary>
        /// After a choice in vehicle combo next - 1: the combos from next on are cleared and combo next
        /// offers what the vehicles matching the choices so far have there. After the last combo the
        /// chosen vehicle's app mode is selected.
        /// </summary>
        private void vehicleChoiceChanged(int next)
        {
            // Clearing items resets a combo's SelectedIndex to -1 and raises this same event; the
            // early return below keeps those cleared combos from filtering again.
            ComboBox[] combos = { comboBoxVehicleYear, comboBoxVehicleMake, comboBoxVehicleModel, comboBoxVehicleOptions };
            if (combos[next - 1].SelectedIndex < 0)
            {
                return;
            }
            // Example: with year "2015" and a make chosen (next = 2), only vehicles whose year and
            // make both equal the selected texts remain, and the model combo then offers their
            // distinct models.
            List<VehicleEntry384> matches = ConfigData384.VehicleEntryList.FindAll(v => Enumerable.Range(0, next).All(i => (string)combos[i].SelectedItem == vehicleField(v, i)));
            if (next == combos.Length)
            {
                // With all four chosen, the first matching entry's app mode is selected. Its
                // position in AppModeList is the combo index because comboBoxAppMode was filled
                // from that list in order. Selecting it raises
                // comboBoxAppMode_SelectedIndexChanged, which fills the configuration combos.
                comboBoxAppMode.SelectedIndex = ConfigData384.AppModeList.IndexOf(matches[0].AppMode);
                return;
            }
            // Clearing from next on drops later choices that may no longer match and keeps those
            // combos disabled until their turn.
            for (int i = next; i < combos.Length; i++)
            {
                combos[i].Items.Clear();
                combos[i].Enabled = false;
            }
            combos[next].Items.AddRange(matches.Select(v => vehicleField(v, next)).Distinct().ToArray());
            combos[next].Enabled = true;
        }

        /// <summary>
        /// Offers the app mode's trigger sources on the four triggers and the front-cam override, and
        /// every 12V, VSS in and VSS out function. OEM programming as the mode's option asks: none
        /// (Disable), on or off by the checkbox (Program), or the combo's three choices (Unprogram).
        /// </summary>
        private void comboBoxAppMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // comboBoxAppMode's items follow AppModeList's order, so its index picks the mode.
            AppMode384 mode = ConfigData384.AppModeList[comboBoxAppMode.SelectedIndex];
            // The function combos are filled before the trigger combos. Filling a trigger selects
            // its first source, which runs TriggerSourceChange and may select forced functions;
            // refilling the function combos afterwards would wipe those selections.
            fillFields(comboBoxSwitched12V, ConfigData384.Switch12VFunctionList.Select(f => new LocalizedAddCamField(f.id, I18n.getString(f.Name))));
            fillFields(comboBoxVSSInput, ConfigData384.VSSInFunctionList.Select(f => new LocalizedAddCamField(f.id, I18n.getString(f.Name))));
            fillFields(comboBoxVSSOutput, ConfigData384.VSSOutFunctionList.Select(f => new LocalizedAddCamField(f.id, I18n.getString(f.Name))));
            // The front-cam override offers the same allowed sources as the four triggers.
            foreach (ComboBox combo in triggerCombos.Concat(new[] { comboBoxFrontCamOverride }))
            {
                fillFields(combo, mode.AllowedTriggerSources.Select(t => new LocalizedAddCamField(t.id, I18n.getString(t.Name))));
            }
            // Unchecking raises CheckedChanged if the box was checked, which already sets Disable;
            // the next line covers a box that was unchecked before.
            checkBoxOEMProgramming.Checked = false;
            comboBoxOEMProgramMode.SelectedIndex = (int)OEMProgrammingOption_t.Disable;
            // Program-type modes show only the checkbox, Unprogram-type modes only the label and
            // combo, and other modes neither, writing Disable as the option.
            checkBoxOEMProgramming.Visible = mode.OEMProgrammingOption == OEMProgrammingOption_t.Program;
            labelOEMProgramMode.Visible = comboBoxOEMProgramMode.Visible = mode.OEMProgrammingOption == OEMProgrammingOption_t.Unprogram;
        }

        private static void fillFields(ComboBox combo, IEnumerable<LocalizedAddCamField> fields)
        {
            // Clearing first drops any selection left from the previous mode. With no fields the
            // combo ends with nothing selected (-1) but enabled, which selectedID encodes as 0xFF.
            combo.Items.Clear();
            combo.Items.AddRange(fields.ToArray());
            // Setting SelectedIndex raises SelectedIndexChanged, so filling a trigger combo runs
            // its handler at once.
            combo.SelectedIndex = combo.Items.Count > 0 ? 0 : -1;
            combo.Enabled = true;
        }

        /// <summary>
        /// Selects the field of that id in a combo of LocalizedAddCamField items, if it has one.
        /// </summary>
        private static void selectID(ComboBox combo, int id)
        {
            // The loop does not stop at a match, so with duplicate ids the last one wins; with no
            // match the current selection stays, which after fillFields is the first item.
            for (int i = 0; i < combo.Items.Count; i++)
            {
                if (((LocalizedAddCamField)combo.Items[i]).getID() == id)
                {
                    combo.SelectedIndex = i;
                }
            }
        }

        private static byte selectedID(ComboBox combo)
        {
            LocalizedAddCamField field = combo.SelectedItem as LocalizedAddCamField;
            // Only the id's low byte is kept; 0xFF marks no selection.
            return (byte)(field == null ? 0xFF : field.getID());
        }

        /// <summary>
        /// Trigger index (1..4) got a source: its speed and time limits are enabled as the source uses
        /// them, and the functions the source forces are selected (id 0, Disable, forces nothing).
        /// </summary>
        private void TriggerSourceChange(int index, object sender, EventArgs e)
        {
            // SelectedItem is null while fillFields clears the combo, which raises this event too;
            // the early return skips those calls.
            LocalizedAddCamField field = (LocalizedAddCamField)((ComboBox)sender).SelectedItem;
            if (field == null)
            {
                return;
            }
            // The id of the chosen field is looked up in the full TriggerSourceList, not only in
            // the mode's allowed list.
            TriggerSource384 source = ConfigData384.TriggerSourceList.Find(t => t.id == field.getID());
            // index is 1-based: trigger 3 enables or disables numericUpDownSpeedLimit3 and
            // numericUpDownTimeLimit3. A disabled field still keeps its value, and that value is
            // still written.
            speedFields[index - 1].Enabled = source.useSpeedLimit;
            timeFields[index - 1].Enabled = source.useTimeLimit;
            // A forced function takes effect only if the function combo holds that id; when
            // several triggers force the same combo, the last one changed wins.
            if (source.ForceSwitch12VFunction.id > 0)
            {
                selectID(comboBoxSwitched12V, source.ForceSwitch12VFunction.id);
            }
            if (source.ForceVSSOutFunction.id > 0)
            {
                selectID(comboBoxVSSOutput, source.ForceVSSOutFunction.id);
            }
            if (source.ForceVSSInFunction.id > 0)
            {
                selectID(comboBoxVSSInput, source.ForceVSSInFunction.id);
            }
        }

        /// <summary>
        /// Encodes the choices as the config the device keeps, ConfigLength bytes: 0 the app mode's
        /// id; for trigger n = 1..4 at 3n - 2 its source's id, speed limit (kph), time limit (s); 13
        /// the front-cam override's source id; 14, 15, 16 the 12V, VSS in and VSS out function ids
        /// (0xFF: none chosen); 17 the OEM programming option; at 16 + 2n switch time n (ms,
        /// little-endian). Then the worker writes it.
        /// </summary>
        private void buttonWriteConfig_Click(object sender, EventArgs e)
        {
            // The mutex is held across all the writes below, so the worker never sees a
            // half-filled buffer; AddCamConfigState.config must be at least ConfigLength (26)
            // bytes.
            ComboBox[] triggers = triggerCombos;
            Monitor.Enter(AddCamConfigState.mutex);
            byte[] c = AddCamConfigState.config;
            c[0] = (byte)ConfigData384.AppModeList[comboBoxAppMode.SelectedIndex].id;
            for (int i = 0; i < 4; i++)
            {
                // Trigger i + 1 takes three bytes; trigger 2 (i = 1), for example, uses bytes 4, 5
                // and 6.
                c[1 + 3 * i] = selectedID(triggers[i]);
                // The speed is entered in mph and stored in one byte as the kph value from
                // MphToKphInt; the time limit is stored as the whole seconds shown.
                c[2 + 3 * i] = (byte)ConfigData384.MphToKphInt((int)speedFields[i].Value);
                c[3 + 3 * i] = (byte)timeFields[i].Value;
                // Example: 500 ms is 0x01F4, so 0xF4 (244) goes to 18 + 2i and 0x01 to 19 + 2i.
                // The 3000 ms maximum still fits in two bytes, and the last pair (i = 3) lands at
                // 24 and 25, the end of ConfigLength.
                c[18 + 2 * i] = (byte)(int)switchFields[i].Value;
                c[19 + 2 * i] = (byte)((int)switchFields[i].Value >> 8);
            }
            c[13] = selectedID(comboBoxFrontCamOverride);
            c[14] = selectedID(comboBoxSwitched12V);
            c[15] = selectedID(comboBoxVSSInput);
            c[16] = selectedID(comboBoxVSSOutput);
            // The combo's index is the stored option; see checkBoxOEMProgramming_CheckedChanged
            // for how the checkbox sets it.
            c[17] = (byte)comboBoxOEMProgramMode.SelectedIndex;
            // configSize and the mode are set in the same locked section as the bytes, so the
            // worker sees all three together.
            AddCamConfigState.configSize = ConfigLength;
            AddCamConfigState.mode = addCamOperation_t.OPERATION_WRITE;
            Monitor.Exit(AddCamConfigState.mutex);
            // As with reads, pendingWriteResult is set only when the worker starts, while the
            // popup flag is set either way.
            if (Module1.CWAddCam384ConfigThreadGo())
            {
                pendingWriteResult = true;
            }
            buttonReadConfig.Enabled = false;
            buttonWriteConfig.Enabled = false;
            pendingMessagePopup = true;
        }

        /// <summary>
        /// Shows the config read (layout: buttonWriteConfig_Click). A device holding none, or an app
        /// mode the data does not know, changes nothing.
        /// </summary>
        private void updateWithReadResult()
        {
            // The first configSize bytes are copied under the lock so the fields can be decoded
            // without holding the mutex; Take stops at the array's end if configSize is larger.
            Monitor.Enter(AddCamConfigState.mutex);
            byte[] c = AddCamConfigState.config.Take(AddCamConfigState.configSize).ToArray();
            Monitor.Exit(AddCamConfigState.mutex);
            // A copy shorter than ConfigLength, or an app-mode id not in AppModeList, returns with
            // every field untouched.
            int mode = c.Length < ConfigLength ? -1 : ConfigData384.AppModeList.FindIndex(m => m.id == c[0]);
            if (mode < 0)
            {
                return;
            }
            // When the index changes, selecting the mode refills every combo through
            // comboBoxAppMode_SelectedIndexChanged; the stored ids applied afterwards replace the
            // first-item defaults.
            comboBoxAppMode.SelectedIndex = mode;
            ComboBox[] triggers = triggerCombos;
            for (int i = 0; i < 4; i++)
            {
                selectID(triggers[i], c[1 + 3 * i]);
                // Stored values go into NumericUpDown.Value, which throws if they lie outside the
                // control's Minimum..Maximum (100..3000 for switch times, 0..100 for the others).
                speedFields[i].Value = ConfigData384.KphToMphInt(c[2 + 3 * i]);
                timeFields[i].Value = c[3 + 3 * i];
                // Rebuilds the little-endian pair; for example 244 | 1 << 8 = 500.
                switchFields[i].Value = c[18 + 2 * i] | c[19 + 2 * i] << 8;
            }
            // Functions are applied after the triggers, so the stored function ids replace any
            // that the triggers' TriggerSourceChange calls forced.
            selectID(comboBoxFrontCamOverride, c[13]);
            selectID(comboBoxSwitched12V, c[14]);
            selectID(comboBoxVSSInput, c[15]);
            selectID(comboBoxVSSOutput, c[16]);
            // The checkbox is set first: its CheckedChanged sets the combo to Program or Disable,
            // and the next line then sets the stored option. For Unprogram (2) the combo therefore
            // ends at 2 with the checkbox unchecked.
            checkBoxOEMProgramming.Checked = c[17] == (int)OEMProgrammingOption_t.Program;
            comboBoxOEMProgramMode.SelectedIndex = c[17];
        }

        private string get384DBVersion()
        {
            // The version of the loaded Add-Cam data, used after a write as the minimum the
            // device's firmware must reach.
            return Module1.addCamDataVersion;
        }

        /// <summary>
        /// The oldest firmware the app mode (as comboBoxAppMode shows it) needs, null for none.
        /// </summary>
        private string getAppModeMinVersion(string appMode)
        {
            AppMode384 mode = ConfigData384.AppModeList.Find(m => I18n.getString(m.Name) == appMode);
            string min;
            // Keys take the form "section,id", with app modes in section 4: a mode with id 7 looks
            // up "4,7". No mode with that shown name, or no entry, gives null.
            return mode != null && Module1.addCamMinVersions.TryGetValue("4," + mode.id, out min) ? min : null;
        }

        /// <summary>
        /// The oldest firmware a chosen field needs, null for none or no field. Kind 1 a trigger
        /// source (or the front-cam override), 2 a switched 12V, 3 a VSS in, 4 a VSS out function,
        /// in the data's sections 3, 0, 1 and 2.
        /// </summary>
        private string getFunctionMinVersion(LocalizedAddCamField field, int kind)
        {
            string min;
            // Example: a VSS out field (kind 4) with id 5 maps through {3, 0, 1, 2}[3] to section
            // 2 and looks up "2,5"; a trigger source with id 5 (kind 1) looks up "3,5".
            return field != null && Module1.addCamMinVersions.TryGetValue(new[] { 3, 0, 1, 2 }[kind - 1] + "," + field.getID(), out min) ? min : null;
        }
    }
}
