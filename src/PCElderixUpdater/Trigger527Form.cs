/*
 * Lets the user pick a vehicle and set modes and times for seven outputs, then reads or writes the
 * device's 25-byte config through a background operation. On Load the controls are localized and
 * the year, make and model lists are filled from the Vehicles527 table. Each mode-list change maps
 * the list index to a mode code with AdjustOptionId and shows or hides that output's time box. The
 * read and write buttons put the operation, size and bytes into Trigger527ConfigState under its
 * mutex and then start the thread. A timer polls that shared state to show status, enable the
 * buttons, apply a read result once and raise at most one popup per click; closing the form shows
 * the form passed to the constructor again.
 */
namespace PCElderixUpdater
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.ExceptionServices;
    using System.Windows.Forms;
    using System.Management;

    public partial class Trigger527Form : Form
    {
        /// <summary>
        /// Container that the designer registers the timer with; Dispose releases it.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Set only when the read thread reports it started; the timer clears it after copying the
        /// result into the screen, so a result is applied once per click.
        /// </summary>
        private bool pendingReadResult;
        /// <summary>
        /// Set when a write thread starts and cleared by the timer on write success.
        /// </summary>
        private bool pendingWriteResult;
        /// <summary>
        /// Boxed int taken from the chosen VehicleEntry527 or from a read config. fillVehicleList
        /// and an empty model choice set it to null.
        /// </summary>
        private ValueType appModeID;
        private ValueType vehicleID;
        /// <summary>
        /// Parsed from the year list and passed as text to the make and model queries.
        /// </summary>
        private short vehicleYear;
        /// <summary>
        /// The form that opened this one; FormClosing shows it again.
        /// </summary>
        private Form otherform;
        private Label labelAccessoryText;
        private Label labelParkBrakeText;
        private Label labelHighBeamText;
        private Button buttonProgramTrigger;
        private Button buttonMainMenu;
        private Label labelLeftTurnText;
        private Label labelRightTurnText;
        private Label labelIllumText;
        private ComboBox comboBoxAccType;
        private ComboBox comboBoxParkType;
        private ComboBox comboBoxHighBeamType;
        private ComboBox comboBoxLeftType;
        private ComboBox comboBoxRightType;
        private ComboBox comboBoxIlluType;
        private NumericUpDown numericAcc1;
        private NumericUpDown numericParkBrake1;
        private NumericUpDown numericHighBeam1;
        private NumericUpDown numericLeftSig1;
        private NumericUpDown numericRightSig1;
        private NumericUpDown numericIllum1;
        private Label labelAccUnits;
        private Label labelParkUnits;
        private Label labelHighBeamUnits;
        private Label labelLeftSigUnits;
        private Label labelRightSigUnits;
        private Label labelIllumUnits;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel statusLabelTriggerConfig;
        private ToolStripMenuItem toolStripMenuItemExpertMode;
        private Button buttonReadConfig;
        private Timer timerUpdateStatusElements;
        private Label labelYear;
        private System.Windows.Forms.ComboBox comboBoxVehicleYear;
        private Label labelMake;
        private Label LabelModel;
        private System.Windows.Forms.ComboBox comboBoxVehicleMake;
        private System.Windows.Forms.ComboBox comboBoxVehicleModel;
        private System.Windows.Forms.TextBox textWarningBox;
        private Label labelRevUnits;
        private NumericUpDown numericReverse1;
        private ComboBox comboBoxRevType;
        private Label labelReverseText;
        /// <summary>
        /// Set by each read or write click. The timer clears it at the first finished state it
        /// sees, so that click raises at most one popup.
        /// </summary>
        private bool pendingMessagePopup;

        /// <summary>
        /// Builds the controls and keeps frm1, which FormClosing shows again.
        /// </summary>
        public Trigger527Form(Form frm1)
        {
            this.InitializeComponent();
            otherform = frm1;
        }

        /// <summary>
        /// Releases components first; the finally block makes base.Dispose(true) run even if that
        /// throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (this.components != null)
                    {
                        this.components.Dispose();
                    }
                  
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
        /// <summary>
        /// Designer layout. Load replaces most texts here with localized ones. The time boxes allow
        /// 0–1000, except reverse, which allows 0–120 and starts at 120; accessory starts at 3. The
        /// mode and vehicle lists are DropDownList, so their SelectedIndex is always a list
        /// position or -1. The timer is enabled here, so polling needs no call from Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Trigger527Form));
            this.labelAccessoryText = new System.Windows.Forms.Label();
            this.labelParkBrakeText = new System.Windows.Forms.Label();
            this.labelHighBeamText = new System.Windows.Forms.Label();
            this.buttonProgramTrigger = new System.Windows.Forms.Button();
            this.buttonMainMenu = new System.Windows.Forms.Button();
            this.labelLeftTurnText = new System.Windows.Forms.Label();
            this.labelRightTurnText = new System.Windows.Forms.Label();
            this.labelIllumText = new System.Windows.Forms.Label();
            this.comboBoxAccType = new System.Windows.Forms.ComboBox();
            this.comboBoxParkType = new System.Windows.Forms.ComboBox();
            this.comboBoxHighBeamType = new System.Windows.Forms.ComboBox();
            this.comboBoxLeftType = new System.Windows.Forms.ComboBox();
            this.comboBoxRightType = new System.Windows.Forms.ComboBox();
            this.comboBoxIlluType = new System.Windows.Forms.ComboBox();
            this.numericAcc1 = new System.Windows.Forms.NumericUpDown();
            this.numericParkBrake1 = new System.Windows.Forms.NumericUpDown();
            this.numericHighBeam1 = new System.Windows.Forms.NumericUpDown();
            this.numericLeftSig1 = new System.Windows.Forms.NumericUpDown();
            this.numericRightSig1 = new System.Windows.Forms.NumericUpDown();
            this.numericIllum1 = new System.Windows.Forms.NumericUpDown();
            this.labelAccUnits = new System.Windows.Forms.Label();
            this.labelParkUnits = new System.Windows.Forms.Label();
            this.labelHighBeamUnits = new System.Windows.Forms.Label();
            this.labelLeftSigUnits = new System.Windows.Forms.Label();
            this.labelRightSigUnits = new System.Windows.Forms.Label();
            this.labelIllumUnits = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusLabelTriggerConfig = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripMenuItemExpertMode = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonReadConfig = new System.Windows.Forms.Button();
            this.timerUpdateStatusElements = new System.Windows.Forms.Timer(this.components);
            this.labelYear = new System.Windows.Forms.Label();
            this.comboBoxVehicleYear = new System.Windows.Forms.ComboBox();
            this.labelMake = new System.Windows.Forms.Label();
            this.LabelModel = new System.Windows.Forms.Label();
            this.comboBoxVehicleMake = new System.Windows.Forms.ComboBox();
            this.comboBoxVehicleModel = new System.Windows.Forms.ComboBox();
            this.textWarningBox = new System.Windows.Forms.TextBox();
            this.labelRevUnits = new System.Windows.Forms.Label();
            this.numericReverse1 = new System.Windows.Forms.NumericUpDown();
            this.comboBoxRevType = new System.Windows.Forms.ComboBox();
            this.labelReverseText = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericAcc1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericParkBrake1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericHighBeam1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericLeftSig1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericRightSig1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericIllum1)).BeginInit();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericReverse1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelAccessoryText
            // 
            this.labelAccessoryText.BackColor = System.Drawing.Color.Transparent;
            this.labelAccessoryText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAccessoryText.ForeColor = System.Drawing.Color.White;
            this.labelAccessoryText.Location = new System.Drawing.Point(37, 180);
            this.labelAccessoryText.Name = "labelAccessoryText";
            this.labelAccessoryText.Size = new System.Drawing.Size(97, 32);
            this.labelAccessoryText.TabIndex = 6;
            this.labelAccessoryText.Text = "Accessory :";
            this.labelAccessoryText.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelParkBrakeText
            // 
            this.labelParkBrakeText.BackColor = System.Drawing.Color.Transparent;
            this.labelParkBrakeText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelParkBrakeText.ForeColor = System.Drawing.Color.White;
            this.labelParkBrakeText.Location = new System.Drawing.Point(0, 244);
            this.labelParkBrakeText.Name = "labelParkBrakeText";
            this.labelParkBrakeText.Size = new System.Drawing.Size(134, 32);
            this.labelParkBrakeText.TabIndex = 8;
            this.labelParkBrakeText.Text = "Freno de Emergencia :";
            this.labelParkBrakeText.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelHighBeamText
            // 
            this.labelHighBeamText.BackColor = System.Drawing.Color.Transparent;
            this.labelHighBeamText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHighBeamText.ForeColor = System.Drawing.Color.White;
            this.labelHighBeamText.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelHighBeamText.Location = new System.Drawing.Point(37, 276);
            this.labelHighBeamText.Name = "labelHighBeamText";
            this.labelHighBeamText.Size = new System.Drawing.Size(97, 32);
            this.labelHighBeamText.TabIndex = 9;
            this.labelHighBeamText.Text = "High Beam :";
            this.labelHighBeamText.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // buttonProgramTrigger
            // 
            this.buttonProgramTrigger.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(169)))), ((int)(((byte)(60)))));
            this.buttonProgramTrigger.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonProgramTrigger.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonProgramTrigger.ForeColor = System.Drawing.Color.White;
            this.buttonProgramTrigger.Location = new System.Drawing.Point(98, 463);
            this.buttonProgramTrigger.Name = "buttonProgramTrigger";
            this.buttonProgramTrigger.Size = new System.Drawing.Size(170, 34);
            this.buttonProgramTrigger.TabIndex = 41;
            this.buttonProgramTrigger.Text = "Write Config";
            this.buttonProgramTrigger.UseVisualStyleBackColor = false;
            this.buttonProgramTrigger.Click += new System.EventHandler(this.buttonWriteConfig_Click);
            // 
            // buttonMainMenu
            // 
            this.buttonMainMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(169)))), ((int)(((byte)(60)))));
            this.buttonMainMenu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonMainMenu.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonMainMenu.ForeColor = System.Drawing.Color.White;
            this.buttonMainMenu.Location = new System.Drawing.Point(298, 463);
            this.buttonMainMenu.Name = "buttonMainMenu";
            this.buttonMainMenu.Size = new System.Drawing.Size(170, 34);
            this.buttonMainMenu.TabIndex = 42;
            this.buttonMainMenu.Text = "Main Menu";
            this.buttonMainMenu.UseVisualStyleBackColor = false;
            this.buttonMainMenu.Click += new System.EventHandler(this.buttonMainMenu_Click);
            // 
            // labelLeftTurnText
            // 
            this.labelLeftTurnText.BackColor = System.Drawing.Color.Transparent;
            this.labelLeftTurnText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLeftTurnText.ForeColor = System.Drawing.Color.White;
            this.labelLeftTurnText.Location = new System.Drawing.Point(37, 308);
            this.labelLeftTurnText.Name = "labelLeftTurnText";
            this.labelLeftTurnText.Size = new System.Drawing.Size(97, 32);
            this.labelLeftTurnText.TabIndex = 43;
            this.labelLeftTurnText.Text = "Left Signal :";
            this.labelLeftTurnText.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelRightTurnText
            // 
            this.labelRightTurnText.BackColor = System.Drawing.Color.Transparent;
            this.labelRightTurnText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRightTurnText.ForeColor = System.Drawing.Color.White;
            this.labelRightTurnText.Location = new System.Drawing.Point(37, 340);
            this.labelRightTurnText.Name = "labelRightTurnText";
            this.labelRightTurnText.Size = new System.Drawing.Size(97, 32);
            this.labelRightTurnText.TabIndex = 44;
            this.labelRightTurnText.Text = "Right Signal :";
            this.labelRightTurnText.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelIllumText
            // 
            this.labelIllumText.BackColor = System.Drawing.Color.Transparent;
            this.labelIllumText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelIllumText.ForeColor = System.Drawing.Color.White;
            this.labelIllumText.Location = new System.Drawing.Point(37, 372);
            this.labelIllumText.Name = "labelIllumText";
            this.labelIllumText.Size = new System.Drawing.Size(97, 32);
            this.labelIllumText.TabIndex = 45;
            this.labelIllumText.Text = "Illumination :";
            this.labelIllumText.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // comboBoxAccType
            // 
            this.comboBoxAccType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAccType.FormattingEnabled = true;
            this.comboBoxAccType.Location = new System.Drawing.Point(141, 177);
            this.comboBoxAccType.Name = "comboBoxAccType";
            this.comboBoxAccType.Size = new System.Drawing.Size(141, 21);
            this.comboBoxAccType.TabIndex = 47;
            this.comboBoxAccType.SelectedIndexChanged += new System.EventHandler(this.AccType_Changed);
            // 
            // comboBoxParkType
            // 
            this.comboBoxParkType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxParkType.FormattingEnabled = true;
            this.comboBoxParkType.Location = new System.Drawing.Point(140, 241);
            this.comboBoxParkType.Name = "comboBoxParkType";
            this.comboBoxParkType.Size = new System.Drawing.Size(141, 21);
            this.comboBoxParkType.TabIndex = 49;
            this.comboBoxParkType.SelectedIndexChanged += new System.EventHandler(this.ParkBrakeType_Changed);
            // 
            // comboBoxHighBeamType
            // 
            this.comboBoxHighBeamType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHighBeamType.FormattingEnabled = true;
            this.comboBoxHighBeamType.Location = new System.Drawing.Point(140, 273);
            this.comboBoxHighBeamType.Name = "comboBoxHighBeamType";
            this.comboBoxHighBeamType.Size = new System.Drawing.Size(141, 21);
            this.comboBoxHighBeamType.TabIndex = 50;
            this.comboBoxHighBeamType.SelectedIndexChanged += new System.EventHandler(this.HighBeamType_Changed);
            // 
            // comboBoxLeftType
            // 
            this.comboBoxLeftType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLeftType.FormattingEnabled = true;
            this.comboBoxLeftType.Location = new System.Drawing.Point(140, 305);
            this.comboBoxLeftType.Name = "comboBoxLeftType";
            this.comboBoxLeftType.Size = new System.Drawing.Size(141, 21);
            this.comboBoxLeftType.TabIndex = 51;
            this.comboBoxLeftType.SelectedIndexChanged += new System.EventHandler(this.LeftSignalType_Changed);
            // 
            // comboBoxRightType
            // 
            this.comboBoxRightType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRightType.FormattingEnabled = true;
            this.comboBoxRightType.Location = new System.Drawing.Point(140, 337);
            this.comboBoxRightType.Name = "comboBoxRightType";
            this.comboBoxRightType.Size = new System.Drawing.Size(141, 21);
            this.comboBoxRightType.TabIndex = 52;
            this.comboBoxRightType.SelectedIndexChanged += new System.EventHandler(this.RightSignalType_Changed);
            // 
            // comboBoxIlluType
            // 
            this.comboBoxIlluType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxIlluType.FormattingEnabled = true;
            this.comboBoxIlluType.Location = new System.Drawing.Point(140, 369);
            this.comboBoxIlluType.Name = "comboBoxIlluType";
            this.comboBoxIlluType.Size = new System.Drawing.Size(141, 21);
            this.comboBoxIlluType.TabIndex = 53;
            this.comboBoxIlluType.SelectedIndexChanged += new System.EventHandler(this.IllumType_Changed);
            // 
            // numericAcc1
            // 
            this.numericAcc1.Location = new System.Drawing.Point(298, 177);
            this.numericAcc1.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericAcc1.Name = "numericAcc1";
            this.numericAcc1.Size = new System.Drawing.Size(74, 20);
            this.numericAcc1.TabIndex = 54;
            this.numericAcc1.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // numericParkBrake1
            // 
            this.numericParkBrake1.Location = new System.Drawing.Point(298, 241);
            this.numericParkBrake1.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericParkBrake1.Name = "numericParkBrake1";
            this.numericParkBrake1.Size = new System.Drawing.Size(74, 20);
            this.numericParkBrake1.TabIndex = 56;
            // 
            // numericHighBeam1
            // 
            this.numericHighBeam1.Location = new System.Drawing.Point(298, 273);
            this.numericHighBeam1.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericHighBeam1.Name = "numericHighBeam1";
            this.numericHighBeam1.Size = new System.Drawing.Size(74, 20);
            this.numericHighBeam1.TabIndex = 57;
            // 
            // numericLeftSig1
            // 
            this.numericLeftSig1.Location = new System.Drawing.Point(298, 305);
            this.numericLeftSig1.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericLeftSig1.Name = "numericLeftSig1";
            this.numericLeftSig1.Size = new System.Drawing.Size(74, 20);
            this.numericLeftSig1.TabIndex = 58;
            // 
            // numericRightSig1
            // 
            this.numericRightSig1.Location = new System.Drawing.Point(298, 337);
            this.numericRightSig1.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericRightSig1.Name = "numericRightSig1";
            this.numericRightSig1.Size = new System.Drawing.Size(74, 20);
            this.numericRightSig1.TabIndex = 59;
            // 
            // numericIllum1
            // 
            this.numericIllum1.Location = new System.Drawing.Point(298, 369);
            this.numericIllum1.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericIllum1.Name = "numericIllum1";
            this.numericIllum1.Size = new System.Drawing.Size(74, 20);
            this.numericIllum1.TabIndex = 60;
            // 
            // labelAccUnits
            // 
            this.labelAccUnits.BackColor = System.Drawing.Color.Transparent;
            this.labelAccUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAccUnits.ForeColor = System.Drawing.Color.White;
            this.labelAccUnits.Location = new System.Drawing.Point(378, 177);
            this.labelAccUnits.Name = "labelAccUnits";
            this.labelAccUnits.Size = new System.Drawing.Size(126, 18);
            this.labelAccUnits.TabIndex = 61;
            this.labelAccUnits.Text = "Acc Num Units";
            // 
            // labelParkUnits
            // 
            this.labelParkUnits.BackColor = System.Drawing.Color.Transparent;
            this.labelParkUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelParkUnits.ForeColor = System.Drawing.Color.White;
            this.labelParkUnits.Location = new System.Drawing.Point(378, 241);
            this.labelParkUnits.Name = "labelParkUnits";
            this.labelParkUnits.Size = new System.Drawing.Size(126, 18);
            this.labelParkUnits.TabIndex = 63;
            this.labelParkUnits.Text = "Brake Num Units";
            // 
            // labelHighBeamUnits
            // 
            this.labelHighBeamUnits.BackColor = System.Drawing.Color.Transparent;
            this.labelHighBeamUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHighBeamUnits.ForeColor = System.Drawing.Color.White;
            this.labelHighBeamUnits.Location = new System.Drawing.Point(378, 273);
            this.labelHighBeamUnits.Name = "labelHighBeamUnits";
            this.labelHighBeamUnits.Size = new System.Drawing.Size(126, 18);
            this.labelHighBeamUnits.TabIndex = 64;
            this.labelHighBeamUnits.Text = "HB Num Units";
            // 
            // labelLeftSigUnits
            // 
            this.labelLeftSigUnits.BackColor = System.Drawing.Color.Transparent;
            this.labelLeftSigUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLeftSigUnits.ForeColor = System.Drawing.Color.White;
            this.labelLeftSigUnits.Location = new System.Drawing.Point(378, 305);
            this.labelLeftSigUnits.Name = "labelLeftSigUnits";
            this.labelLeftSigUnits.Size = new System.Drawing.Size(126, 18);
            this.labelLeftSigUnits.TabIndex = 65;
            this.labelLeftSigUnits.Text = "Left Num Units";
            // 
            // labelRightSigUnits
            // 
            this.labelRightSigUnits.BackColor = System.Drawing.Color.Transparent;
            this.labelRightSigUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRightSigUnits.ForeColor = System.Drawing.Color.White;
            this.labelRightSigUnits.Location = new System.Drawing.Point(378, 337);
            this.labelRightSigUnits.Name = "labelRightSigUnits";
            this.labelRightSigUnits.Size = new System.Drawing.Size(126, 18);
            this.labelRightSigUnits.TabIndex = 66;
            this.labelRightSigUnits.Text = "Right Num Units";
            this.labelRightSigUnits.Click += new System.EventHandler(this.label1_Click);
            // 
            // labelIllumUnits
            // 
            this.labelIllumUnits.BackColor = System.Drawing.Color.Transparent;
            this.labelIllumUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelIllumUnits.ForeColor = System.Drawing.Color.White;
            this.labelIllumUnits.Location = new System.Drawing.Point(378, 369);
            this.labelIllumUnits.Name = "labelIllumUnits";
            this.labelIllumUnits.Size = new System.Drawing.Size(126, 18);
            this.labelIllumUnits.TabIndex = 67;
            this.labelIllumUnits.Text = "Illum Num Units";
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.Transparent;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabelTriggerConfig});
            this.statusStrip1.Location = new System.Drawing.Point(0, 585);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(560, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 68;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusLabelTriggerConfig
            // 
            this.statusLabelTriggerConfig.ForeColor = System.Drawing.Color.White;
            this.statusLabelTriggerConfig.Name = "statusLabelTriggerConfig";
            this.statusLabelTriggerConfig.Size = new System.Drawing.Size(39, 17);
            this.statusLabelTriggerConfig.Text = "Ready";
            // 
            // toolStripMenuItemExpertMode
            // 
            this.toolStripMenuItemExpertMode.Name = "toolStripMenuItemExpertMode";
            this.toolStripMenuItemExpertMode.Size = new System.Drawing.Size(232, 22);
            this.toolStripMenuItemExpertMode.Text = "Expert Mode";
            // 
            // buttonReadConfig
            // 
            this.buttonReadConfig.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(169)))), ((int)(((byte)(60)))));
            this.buttonReadConfig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonReadConfig.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonReadConfig.ForeColor = System.Drawing.Color.White;
            this.buttonReadConfig.Location = new System.Drawing.Point(98, 407);
            this.buttonReadConfig.Name = "buttonReadConfig";
            this.buttonReadConfig.Size = new System.Drawing.Size(170, 34);
            this.buttonReadConfig.TabIndex = 69;
            this.buttonReadConfig.Text = "Read Config";
            this.buttonReadConfig.UseVisualStyleBackColor = false;
            this.buttonReadConfig.Click += new System.EventHandler(this.buttonReadConfig_Click);
            // 
            // timerUpdateStatusElements
            // 
            this.timerUpdateStatusElements.Enabled = true;
            this.timerUpdateStatusElements.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // labelYear
            // 
            this.labelYear.BackColor = System.Drawing.Color.Transparent;
            this.labelYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelYear.ForeColor = System.Drawing.Color.White;
            this.labelYear.Location = new System.Drawing.Point(37, 42);
            this.labelYear.Name = "labelYear";
            this.labelYear.Size = new System.Drawing.Size(97, 32);
            this.labelYear.TabIndex = 70;
            this.labelYear.Text = "Year :";
            this.labelYear.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // comboBoxVehicleYear
            // 
            this.comboBoxVehicleYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVehicleYear.FormattingEnabled = true;
            this.comboBoxVehicleYear.Location = new System.Drawing.Point(140, 42);
            this.comboBoxVehicleYear.Name = "comboBoxVehicleYear";
            this.comboBoxVehicleYear.Size = new System.Drawing.Size(121, 21);
            this.comboBoxVehicleYear.TabIndex = 71;
            this.comboBoxVehicleYear.SelectedIndexChanged += new System.EventHandler(this.comboBoxVehicleYear_SelectedIndexChanged);
            // 
            // labelMake
            // 
            this.labelMake.BackColor = System.Drawing.Color.Transparent;
            this.labelMake.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMake.ForeColor = System.Drawing.Color.White;
            this.labelMake.Location = new System.Drawing.Point(37, 74);
            this.labelMake.Name = "labelMake";
            this.labelMake.Size = new System.Drawing.Size(97, 32);
            this.labelMake.TabIndex = 72;
            this.labelMake.Text = "Make:";
            this.labelMake.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // LabelModel
            // 
            this.LabelModel.BackColor = System.Drawing.Color.Transparent;
            this.LabelModel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelModel.ForeColor = System.Drawing.Color.White;
            this.LabelModel.Location = new System.Drawing.Point(37, 106);
            this.LabelModel.Name = "LabelModel";
            this.LabelModel.Size = new System.Drawing.Size(97, 32);
            this.LabelModel.TabIndex = 73;
            this.LabelModel.Text = "Model:";
            this.LabelModel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // comboBoxVehicleMake
            // 
            this.comboBoxVehicleMake.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVehicleMake.FormattingEnabled = true;
            this.comboBoxVehicleMake.Location = new System.Drawing.Point(140, 74);
            this.comboBoxVehicleMake.Name = "comboBoxVehicleMake";
            this.comboBoxVehicleMake.Size = new System.Drawing.Size(121, 21);
            this.comboBoxVehicleMake.TabIndex = 75;
            this.comboBoxVehicleMake.SelectedIndexChanged += new System.EventHandler(this.comboBoxVehicleMake_SelectedIndexChanged);
            // 
            // comboBoxVehicleModel
            // 
            this.comboBoxVehicleModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVehicleModel.FormattingEnabled = true;
            this.comboBoxVehicleModel.Location = new System.Drawing.Point(140, 106);
            this.comboBoxVehicleModel.Name = "comboBoxVehicleModel";
            this.comboBoxVehicleModel.Size = new System.Drawing.Size(121, 21);
            this.comboBoxVehicleModel.TabIndex = 76;
            this.comboBoxVehicleModel.SelectedIndexChanged += new System.EventHandler(this.comboBoxVehicleModel_SelectedIndexChanged);
            // 
            // textWarningBox
            // 
            this.textWarningBox.AcceptsReturn = true;
            this.textWarningBox.BackColor = System.Drawing.Color.Yellow;
            this.textWarningBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textWarningBox.Location = new System.Drawing.Point(128, 127);
            this.textWarningBox.Multiline = true;
            this.textWarningBox.Name = "textWarningBox";
            this.textWarningBox.ReadOnly = true;
            this.textWarningBox.Size = new System.Drawing.Size(313, 68);
            this.textWarningBox.TabIndex = 77;
            this.textWarningBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textWarningBox.Visible = false;
            // 
            // labelRevUnits
            // 
            this.labelRevUnits.BackColor = System.Drawing.Color.Transparent;
            this.labelRevUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRevUnits.ForeColor = System.Drawing.Color.White;
            this.labelRevUnits.Location = new System.Drawing.Point(378, 209);
            this.labelRevUnits.Name = "labelRevUnits";
            this.labelRevUnits.Size = new System.Drawing.Size(126, 18);
            this.labelRevUnits.TabIndex = 62;
            this.labelRevUnits.Text = "Rev Num Units";
            // 
            // numericReverse1
            // 
            this.numericReverse1.Location = new System.Drawing.Point(298, 209);
            this.numericReverse1.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.numericReverse1.Name = "numericReverse1";
            this.numericReverse1.Size = new System.Drawing.Size(74, 20);
            this.numericReverse1.TabIndex = 55;
            this.numericReverse1.Value = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.numericReverse1.ValueChanged += new System.EventHandler(this.numericReverse1_ValueChanged);
            // 
            // comboBoxRevType
            // 
            this.comboBoxRevType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRevType.FormattingEnabled = true;
            this.comboBoxRevType.Location = new System.Drawing.Point(140, 209);
            this.comboBoxRevType.Name = "comboBoxRevType";
            this.comboBoxRevType.Size = new System.Drawing.Size(141, 21);
            this.comboBoxRevType.TabIndex = 48;
            this.comboBoxRevType.SelectedIndexChanged += new System.EventHandler(this.RevType_Changed);
            // 
            // labelReverseText
            // 
            this.labelReverseText.BackColor = System.Drawing.Color.Transparent;
            this.labelReverseText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelReverseText.ForeColor = System.Drawing.Color.White;
            this.labelReverseText.Location = new System.Drawing.Point(37, 212);
            this.labelReverseText.Name = "labelReverseText";
            this.labelReverseText.Size = new System.Drawing.Size(97, 15);
            this.labelReverseText.TabIndex = 7;
            this.labelReverseText.Text = "Reverse :";
            this.labelReverseText.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // Trigger527Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(560, 607);
            this.Controls.Add(this.textWarningBox);
            this.Controls.Add(this.comboBoxVehicleModel);
            this.Controls.Add(this.comboBoxVehicleMake);
            this.Controls.Add(this.LabelModel);
            this.Controls.Add(this.labelMake);
            this.Controls.Add(this.comboBoxVehicleYear);
            this.Controls.Add(this.labelYear);
            this.Controls.Add(this.buttonReadConfig);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.labelIllumUnits);
            this.Controls.Add(this.labelRightSigUnits);
            this.Controls.Add(this.labelLeftSigUnits);
            this.Controls.Add(this.labelHighBeamUnits);
            this.Controls.Add(this.labelParkUnits);
            this.Controls.Add(this.labelRevUnits);
            this.Controls.Add(this.labelAccUnits);
            this.Controls.Add(this.numericIllum1);
            this.Controls.Add(this.numericRightSig1);
            this.Controls.Add(this.numericLeftSig1);
            this.Controls.Add(this.numericHighBeam1);
            this.Controls.Add(this.numericParkBrake1);
            this.Controls.Add(this.numericReverse1);
            this.Controls.Add(this.numericAcc1);
            this.Controls.Add(this.comboBoxIlluType);
            this.Controls.Add(this.comboBoxRightType);
            this.Controls.Add(this.comboBoxLeftType);
            this.Controls.Add(this.comboBoxHighBeamType);
            this.Controls.Add(this.comboBoxParkType);
            this.Controls.Add(this.comboBoxRevType);
            this.Controls.Add(this.comboBoxAccType);
            this.Controls.Add(this.labelIllumText);
            this.Controls.Add(this.labelRightTurnText);
            this.Controls.Add(this.labelLeftTurnText);
            this.Controls.Add(this.buttonMainMenu);
            this.Controls.Add(this.buttonProgramTrigger);
            this.Controls.Add(this.labelHighBeamText);
            this.Controls.Add(this.labelParkBrakeText);
            this.Controls.Add(this.labelReverseText);
            this.Controls.Add(this.labelAccessoryText);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Trigger527Form";
            this.Text = "AXOG Configuration";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Trigger527Form_FormClosing);
            this.Load += new System.EventHandler(this.Trigger527Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericAcc1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericParkBrake1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericHighBeam1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericLeftSig1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericRightSig1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericIllum1)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericReverse1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Every close path, including the Main Menu button, shows otherform again; the close
        /// itself is not cancelled.
        /// </summary>
        private void Trigger527Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            otherform.Show();
        }

        /// <summary>
        /// Items must be added before SelectedIndex is set, or the index is out of range. Each
        /// SelectedIndex assignment raises SelectedIndexChanged, so the update methods set the
        /// starting visibility of the time boxes. Calling this twice would append duplicate items.
        /// </summary>
        private void doLocalization()
        {
            // Set here so that fillVehicleList can simply show or hide the box when a query
            // returns no rows.
            textWarningBox.Text = I18n.getString("AXOG_VEHICLE_NO_RESULT");

            Text = I18n.getString("HELP_AXOG_TITLE");
            labelYear.Text = I18n.getString("AXOG_VEHICLE_YEAR");
            labelMake.Text = I18n.getString("AXOG_VEHICLE_MAKE");
            LabelModel.Text = I18n.getString("AXOG_VEHICLE_MODEL");
            labelAccessoryText.Text = I18n.getString("AXOG_ACCESSORY");
            labelReverseText.Text = I18n.getString("AXOG_REVERSE");
            labelParkBrakeText.Text = I18n.getString("AXOG_PARK_BRAKE");
            labelHighBeamText.Text = I18n.getString("AXOG_HIGH_BEAM");
            labelLeftTurnText.Text = I18n.getString("AXOG_LEFT_SIGNAL");
            labelRightTurnText.Text = I18n.getString("AXOG_RIGHT_SIGNAL");
            labelIllumText.Text = I18n.getString("AXOG_ILLUMINATION");
            // Only the accessory units label is set here. The other units labels get their text
            // when their update method picks a timed or delayed mode.
            labelAccUnits.Text = I18n.getString("AXOG_SECONDS");
            buttonReadConfig.Text = I18n.getString("AXOG_BUTTON_READ");
            buttonProgramTrigger.Text = I18n.getString("AXOG_BUTTON_WRITE");
            buttonMainMenu.Text = I18n.getString("AXOG_BUTTON_MAIN");

            comboBoxAccType.Items.Add(I18n.getString("AXOG_MODE_TIMED"));
            comboBoxAccType.Items.Add(I18n.getString("AXOG_MODE_LATCHED_IGN"));
            comboBoxAccType.Items.Add(I18n.getString("AXOG_MODE_DELAY_ON"));
            comboBoxAccType.Items.Add(I18n.getString("AXOG_MODE_DELAY_OFF"));
            comboBoxAccType.Items.Add(I18n.getString("AXOG_MODE_LATCHED_CAN"));
            comboBoxAccType.Items.Add(I18n.getString("AXOG_MODE_OFF"));

            comboBoxAccType.SelectedIndex = 0;

            // The reverse list has five entries and no latched-ignition entry, so AdjustOptionId
            // skips code 2 for it.
            comboBoxRevType.Items.Add(I18n.getString("AXOG_MODE_TIMED"));
            comboBoxRevType.Items.Add(I18n.getString("AXOG_MODE_DELAY_ON"));
            comboBoxRevType.Items.Add(I18n.getString("AXOG_MODE_DELAY_OFF"));
            comboBoxRevType.Items.Add(I18n.getString("AXOG_MODE_LATCHED_CAN"));
            comboBoxRevType.Items.Add(I18n.getString("AXOG_MODE_OFF"));

            // Index 2 in the reverse list is code 4 (Delayed Off).
            comboBoxRevType.SelectedIndex = 2;

            comboBoxParkType.Items.Add(I18n.getString("AXOG_MODE_TIMED"));
            comboBoxParkType.Items.Add(I18n.getString("AXOG_MODE_LATCHED_IGN"));
            comboBoxParkType.Items.Add(I18n.getString("AXOG_MODE_DELAY_ON"));
            comboBoxParkType.Items.Add(I18n.getString("AXOG_MODE_DELAY_OFF"));
            comboBoxParkType.Items.Add(I18n.getString("AXOG_MODE_LATCHED_CAN"));
            comboBoxParkType.Items.Add(I18n.getString("AXOG_MODE_OFF"));

            // Index 4 in the park-brake list is code 5 (Latched CAN).
            comboBoxParkType.SelectedIndex = 4;

            // The high-beam list has a seventh entry, double pulse, which AdjustOptionId maps from
            // index 6 to code 8.
            comboBoxHighBeamType.Items.Add(I18n.getString("AXOG_MODE_TIMED"));
            comboBoxHighBeamType.Items.Add(I18n.getString("AXOG_MODE_LATCHED_IGN"));
            comboBoxHighBeamType.Items.Add(I18n.getString("AXOG_MODE_DELAY_ON"));
            comboBoxHighBeamType.Items.Add(I18n.getString("AXOG_MODE_DELAY_OFF"));
            comboBoxHighBeamType.Items.Add(I18n.getString("AXOG_MODE_LATCHED_CAN"));
            comboBoxHighBeamType.Items.Add(I18n.getString("AXOG_MODE_OFF"));
            comboBoxHighBeamType.Items.Add(I18n.getString("AXOG_MODE_DOUBLE_PULSE"));

            comboBoxHighBeamType.SelectedIndex = 0;

            comboBoxLeftType.Items.Add(I18n.getString("AXOG_MODE_TIMED"));
            comboBoxLeftType.Items.Add(I18n.getString("AXOG_MODE_LATCHED_IGN"));
            comboBoxLeftType.Items.Add(I18n.getString("AXOG_MODE_DELAY_ON"));
            comboBoxLeftType.Items.Add(I18n.getString("AXOG_MODE_DELAY_OFF"));
            comboBoxLeftType.Items.Add(I18n.getString("AXOG_MODE_LATCHED_CAN"));
            comboBoxLeftType.Items.Add(I18n.getString("AXOG_MODE_OFF"));

            comboBoxLeftType.SelectedIndex = 0;

            comboBoxRightType.Items.Add(I18n.getString("AXOG_MODE_TIMED"));
            comboBoxRightType.Items.Add(I18n.getString("AXOG_MODE_LATCHED_IGN"));
            comboBoxRightType.Items.Add(I18n.getString("AXOG_MODE_DELAY_ON"));
            comboBoxRightType.Items.Add(I18n.getString("AXOG_MODE_DELAY_OFF"));
            comboBoxRightType.Items.Add(I18n.getString("AXOG_MODE_LATCHED_CAN"));
            comboBoxRightType.Items.Add(I18n.getString("AXOG_MODE_OFF"));

            comboBoxRightType.SelectedIndex = 0;

            comboBoxIlluType.Items.Add(I18n.getString("AXOG_MODE_TIMED"));
            comboBoxIlluType.Items.Add(I18n.getString("AXOG_MODE_LATCHED_IGN"));
            comboBoxIlluType.Items.Add(I18n.getString("AXOG_MODE_DELAY_ON"));
            comboBoxIlluType.Items.Add(I18n.getString("AXOG_MODE_DELAY_OFF"));
            comboBoxIlluType.Items.Add(I18n.getString("AXOG_MODE_LATCHED_CAN"));
            comboBoxIlluType.Items.Add(I18n.getString("AXOG_MODE_OFF"));

            comboBoxIlluType.SelectedIndex = 0;
        }

        /// <summary>
        /// Close raises FormClosing, which shows otherform.
        /// </summary>
        private void buttonMainMenu_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Modes that carry a time (codes 1, 3 and 4) show the time box and seconds label; latched
        /// and off modes hide them. SelectedIndex -1 gives code 0, which matches no case, so
        /// visibility stays as it was.
        /// </summary>
        private void AccControlBox_Update(int index)
        {
            switch ( AdjustOptionId(_OPTION_TYPE.TYPE_ACC, index) )
            {
                case 1: // Timed
                    numericAcc1.Visible = true;
                    labelAccUnits.Visible = true;
                    labelAccUnits.Text = I18n.getString("AXOG_SECONDS");
                    break;
                case 2: // Latched Igition
                case 5: // Latched CAN
                case 6: // Off
                    numericAcc1.Visible = false;
                    labelAccUnits.Visible = false;
                    break;
                case 3: // Delayed On
                case 4: // Delayed Off
                    numericAcc1.Visible = true;
                    labelAccUnits.Visible = true;
                    labelAccUnits.Text = I18n.getString("AXOG_SECONDS");
                    break;
            }

            // Sets the list to the index passed in. When called from AccType_Changed, that is the
            // index the list already holds.
            comboBoxAccType.SelectedIndex = index;
        }

        private void RevControlBox_Update(int index)
        {
            // Reset to 120 on every mode change, the same limit the designer sets.
            numericReverse1.Maximum = 120;

            // Example: index 1 gives 2, which is then bumped to code 3 (Delayed On); index 3 gives
            // code 5.
            switch (AdjustOptionId(_OPTION_TYPE.TYPE_REVERSE, index))
            {
                case 1: // Timed
                    numericReverse1.Visible = true;
                    labelRevUnits.Visible = true;
                    labelRevUnits.Text = I18n.getString("AXOG_SECONDS");
                    break;
                case 2: // Latched Igition
                    break;
                case 3: // Delayed On
                case 4: // Delayed Off
                    numericReverse1.Visible = true;
                    labelRevUnits.Visible = true;
                    labelRevUnits.Text = I18n.getString("AXOG_SECONDS");
                    break;
                case 5: // Latched CAN
                case 6: // Off
                    numericReverse1.Visible = false;
                    labelRevUnits.Visible = false;
                    break;
            }
        }



        /// <summary>
        /// Same mapping and visibility rules as the accessory output.
        /// </summary>
        private void ParkBrakeControlBox_Update(int index)
        {
            switch (AdjustOptionId(_OPTION_TYPE.TYPE_PARK_BRAKE, index))
            {
                case 1: // Timed
                    numericParkBrake1.Visible = true;
                    labelParkUnits.Visible = true;
                    labelParkUnits.Text = I18n.getString("AXOG_SECONDS");
                    break;
                case 2: // Latched Igition
                case 5: // Latched CAN
                case 6: // Off
                    numericParkBrake1.Visible = false;
                    labelParkUnits.Visible = false;
                    break;
                case 3: // Delayed On
                case 4: // Delayed Off
                    numericParkBrake1.Visible = true;
                    labelParkUnits.Visible = true;
                    labelParkUnits.Text = I18n.getString("AXOG_SECONDS");
                    break;
            }
        }

        /// <summary>
        /// Code 8 (double pulse, list index 6) carries no time, so the box is hidden.
        /// </summary>
        private void HighBeamControlBox_Update(int index)
        {
            switch (AdjustOptionId(_OPTION_TYPE.TYPE_HIGH_BEAM, index))
            {
                case 1: // Timed
                    numericHighBeam1.Visible = true;
                    labelHighBeamUnits.Visible = true;
                    labelHighBeamUnits.Text = I18n.getString("AXOG_SECONDS");
                    break;
                case 2: // Latched Igition
                case 5: // Latched CAN
                case 6: // Off
                case 8: // Double Pulse
                    numericHighBeam1.Visible = false;
                    labelHighBeamUnits.Visible = false;
                    break;
                case 3: // Delayed On
                case 4: // Delayed Off
                    numericHighBeam1.Visible = true;
                    labelHighBeamUnits.Visible = true;
                    labelHighBeamUnits.Text = I18n.getString("AXOG_SECONDS");
                    break;
            }
        }

        /// <summary>
        /// Unlike the other outputs, code 0 (SelectedIndex -1) is handled here like Timed and shows
        /// the time box.
        /// </summary>
        private void LeftSigControlBox_Update(int index)
        {
            switch (AdjustOptionId(_OPTION_TYPE.TYPE_LEFT_SIGNAL, index))
            {
                case 0:
                case 1: // Timed
                    numericLeftSig1.Visible = true;
                    labelLeftSigUnits.Visible = true;
                    labelLeftSigUnits.Text = I18n.getString("AXOG_SECONDS");
                    break;
                case 2: // Latched Igition
                case 5: // Latched CAN
                case 6: // Off
                    numericLeftSig1.Visible = false;
                    labelLeftSigUnits.Visible = false;
                    break;
                case 3: // Delayed On
                case 4: // Delayed Off
                    numericLeftSig1.Visible = true;
                    labelLeftSigUnits.Visible = true;
                    labelLeftSigUnits.Text = I18n.getString("AXOG_SECONDS");
                    break;
            }
        }

        private void RightSigControlBox_Update(int index)
        {

            switch (AdjustOptionId(_OPTION_TYPE.TYPE_RIGHT_SIGNAL, index))
            {
                case 1: // Timed
                    numericRightSig1.Visible = true;
                    labelRightSigUnits.Visible = true;
                    labelRightSigUnits.Text = I18n.getString("AXOG_SECONDS");
                    break;
                case 2: // Latched Igition
                case 5: // Latched CAN
                case 6: // Off
                    numericRightSig1.Visible = false;
                    labelRightSigUnits.Visible = false;
                    break;
                case 3: // Delayed On
                case 4: // Delayed Off
                    numericRightSig1.Visible = true;
                    labelRightSigUnits.Visible = true;
                    labelRightSigUnits.Text = I18n.getString("AXOG_SECONDS");
                    break;
            }
        }

        private void IllumControlBox_Update(int index)
        {

            switch (AdjustOptionId(_OPTION_TYPE.TYPE_ILLUM, index))
            {
                case 1: // Timed
                    numericIllum1.Visible = true;
                    labelIllumUnits.Visible = true;
                    labelIllumUnits.Text = I18n.getString("AXOG_SECONDS");
                    break;
                case 2: // Latched Igition
                case 5: // Latched CAN
                case 6: // Off
                    numericIllum1.Visible = false;
                    labelIllumUnits.Visible = false;
                    break;
                case 3: // Delayed On
                case 4: // Delayed Off
                    numericIllum1.Visible = true;
                    labelIllumUnits.Visible = true;
                    labelIllumUnits.Text = I18n.getString("AXOG_SECONDS");
                    break;
            }
        }




        /// <summary>
        /// Each mode list's handler passes its new index to the matching update method.
        /// </summary>
        private void AccType_Changed(object sender, EventArgs e)
        {
            AccControlBox_Update(comboBoxAccType.SelectedIndex);
        }

        private void RevType_Changed(object sender, EventArgs e)
        {
            RevControlBox_Update(comboBoxRevType.SelectedIndex);
        }




        private void ParkBrakeType_Changed(object sender, EventArgs e)
        {
            ParkBrakeControlBox_Update(comboBoxParkType.SelectedIndex);
        }

        private void HighBeamType_Changed(object sender, EventArgs e)
        {
            HighBeamControlBox_Update(comboBoxHighBeamType.SelectedIndex);
        }

        private void LeftSignalType_Changed(object sender, EventArgs e)
        {
            LeftSigControlBox_Update(comboBoxLeftType.SelectedIndex);
        }

        private void RightSignalType_Changed(object sender, EventArgs e)
        {
            RightSigControlBox_Update(comboBoxRightType.SelectedIndex);
        }

        private void IllumType_Changed(object sender, EventArgs e)
        {
            IllumControlBox_Update(comboBoxIlluType.SelectedIndex);
        }


        /// <summary>
        /// Runs on the UI thread, so it may touch controls; the background operation reports only
        /// through Trigger527ConfigState.state.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            bool mayTouchDevice = true;
            addCamThreadState_t localState;
            // Copies the state under the lock, so the switch and the UI work run without holding
            // the mutex.
            lock (Trigger527ConfigState.mutex)
            { 
                localState = Trigger527ConfigState.state;
            }

            switch (localState)
            {
                // Idle, so both buttons are enabled.
                case addCamThreadState_t.STATE_INACTIVE:
                    statusLabelTriggerConfig.Text = I18n.getString("AXOG_STATUS_READY");
                    break;
                // The status text is left as it was, and the buttons are disabled.
                case addCamThreadState_t.STATE_INIT:
                    mayTouchDevice = false;
                    break;
                case addCamThreadState_t.STATE_SEARCHING:
                    statusLabelTriggerConfig.Text = I18n.getString("AXOG_STATUS_SEARCHING");
                    mayTouchDevice = false;
                    break;
                case addCamThreadState_t.STATE_SEARCHING_FOUND_AWAITING_BOOT:
                    statusLabelTriggerConfig.Text = I18n.getString("AXOG_STATUS_FOUND_WAIT_FOR_BOOT");
                    mayTouchDevice = false;
                    break;
                case addCamThreadState_t.STATE_READING:
                    statusLabelTriggerConfig.Text = I18n.getString("AXOG_STATUS_READING");
                    mayTouchDevice = false;
                    break;
                case addCamThreadState_t.STATE_WRITING:
                    statusLabelTriggerConfig.Text = I18n.getString("AXOG_STATUS_WRITING");
                    mayTouchDevice = false;
                    break;
                case addCamThreadState_t.STATE_UNLOCKING_FOR_WRITE:
                    statusLabelTriggerConfig.Text = I18n.getString("AXOG_STATUS_UNLOCKING");
                    mayTouchDevice = false;
                    break;
                case addCamThreadState_t.STATE_SUCCESS_READ:
                    statusLabelTriggerConfig.Text = I18n.getString("AXOG_STATUS_SUCCESS_READING");
                    // The read result is applied once per click. pendingReadResult stops later
                    // ticks that still see STATE_SUCCESS_READ from overwriting the user's edits.
                    if (pendingReadResult)
                    {
                        updateWithReadResult();
                        pendingReadResult = false;
                    }
                    // A successful read clears the popup flag without showing a popup; only the
                    // status text reports it.
                    if (pendingMessagePopup)
                    {
                        pendingMessagePopup = false;
                    }
                    break;
                case addCamThreadState_t.STATE_SUCCESS_WRITE:
                    statusLabelTriggerConfig.Text = I18n.getString("AXOG_STATUS_SUCCESS_WRITING");
                    if (pendingWriteResult)
                    {
                        pendingWriteResult = false;
                    }
                    if (pendingMessagePopup)
                    {
                        pendingMessagePopup = false;
                        ElderixPopupDialog.doPopup(I18n.getString("AXOG_POPUP_SUCCESS_WRITING_TITLE"), I18n.getString("AXOG_POPUP_SUCCESS_WRITING_TEXT"), false, elderixPopupType_t.elderixPopupType_Success);
                    }
                    break;
                // Each failure state shows its own status text, and pops up once per click through
                // pendingMessagePopup.
                case addCamThreadState_t.STATE_FAILED_NO_DEVICE:
                    statusLabelTriggerConfig.Text = I18n.getString("AXOG_STATUS_FAILED_NO_DEVICE");
                    if (pendingMessagePopup)
                    {
                        pendingMessagePopup = false;
                        ElderixPopupDialog.doPopup(I18n.getString("AXOG_POPUP_FAILED_NO_DEVICE_TITLE"), I18n.getString("AXOG_POPUP_FAILED_NO_DEVICE_TEXT"), false, elderixPopupType_t.elderixPopupType_Error);
                    }
                    break;
                case addCamThreadState_t.STATE_FAILED_WRONG_DEVICE:
                    statusLabelTriggerConfig.Text = I18n.getString("AXOG_STATUS_FAILED_WRONG_DEVICE");
                    if (pendingMessagePopup)
                    {
                        pendingMessagePopup = false;
                        ElderixPopupDialog.doPopup(I18n.getString("AXOG_POPUP_FAILED_WRONG_DEVICE_TITLE"), I18n.getString("AXOG_POPUP_FAILED_WRONG_DEVICE_TEXT"), false, elderixPopupType_t.elderixPopupType_Error);
                    }
                    break;
                case addCamThreadState_t.STATE_FAILED_IO_ERROR:
                    statusLabelTriggerConfig.Text = I18n.getString("AXOG_STATUS_FAILED_IO_ERROR");
                    if (pendingMessagePopup)
                    {
                        pendingMessagePopup = false;
                        ElderixPopupDialog.doPopup(I18n.getString("AXOG_POPUP_FAILED_IO_ERROR_TITLE"), I18n.getString("AXOG_POPUP_FAILED_IO_ERROR_TEXT"), false, elderixPopupType_t.elderixPopupType_Error);
                    }
                    break;
                case addCamThreadState_t.STATE_FAILED_VERIFY:
                    statusLabelTriggerConfig.Text = I18n.getString("AXOG_STATUS_FAILED_VERIFY");
                    if (pendingMessagePopup)
                    {
                        pendingMessagePopup = false;
                        ElderixPopupDialog.doPopup(I18n.getString("AXOG_POPUP_FAILED_VERIFY_TITLE"), I18n.getString("AXOG_POPUP_FAILED_VERIFY_TEXT"), false, elderixPopupType_t.elderixPopupType_Error);
                    }
                    break;
                case addCamThreadState_t.STATE_FAILED_REJECTED:
                    statusLabelTriggerConfig.Text = I18n.getString("AXOG_STATUS_FAILED_REJECTED");
                    if (pendingMessagePopup)
                    {
                        pendingMessagePopup = false;
                        ElderixPopupDialog.doPopup(I18n.getString("AXOG_POPUP_FAILED_REJECTED_TITLE"), I18n.getString("AXOG_POPUP_FAILED_REJECTED_TEXT"), false, elderixPopupType_t.elderixPopupType_Error);
                    }
                    break;
                // Any state not listed also disables both buttons.
                default:
                    mayTouchDevice = false;
                    break;
            }

            // Runs on every tick, so it overrides the button disabling done in the click handlers.
            buttonReadConfig.Enabled = mayTouchDevice;
            buttonProgramTrigger.Enabled = mayTouchDevice;
        }

        /// <summary>
        /// Asks the background thread for a read; the timer applies the result.
        /// </summary>
        private void buttonReadConfig_Click(object sender, EventArgs e)
        {
            lock (Trigger527ConfigState.mutex)
            {
                Trigger527ConfigState.mode = addCamOperation_t.OPERATION_READ;
                // Sets the shared size to 16 * 1024 = 16384 before the read starts.
                // updateWithReadResult later copies configSize bytes.
                Trigger527ConfigState.configSize = 16 * 1024;
            }

            // The result is only awaited if the thread reports that it started.
            if (Module1.CWTrigger527ConfigureThreadGo())
            {
                pendingReadResult = true;
            }

            // Only the read button is disabled here; the next tick sets both buttons from the
            // thread state.
            buttonReadConfig.Enabled = false;
            // Set whether or not the thread started, so the next finished state the timer sees can
            // raise a popup.
            pendingMessagePopup = true;
        }

        private void timerUpdateStatusElements_Tick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Used only in AdjustOptionId's log line. Any other value gives null, which the string
        /// concatenation prints as empty.
        /// </summary>
        private string GetOptionTypeName(_OPTION_TYPE option_type)
        {
            switch (option_type)
            {
                case _OPTION_TYPE.TYPE_ACC:
                    return "TYPE_ACC";
                case _OPTION_TYPE.TYPE_REVERSE:
                    return "TYPE_REVERSE";
                case _OPTION_TYPE.TYPE_PARK_BRAKE:
                    return "TYPE_PARK_BRAKE";
                case _OPTION_TYPE.TYPE_HIGH_BEAM:
                    return "TYPE_HIGH_BEAM";
                case _OPTION_TYPE.TYPE_LEFT_SIGNAL:
                    return "TYPE_LEFT_SIGNAL";
                case _OPTION_TYPE.TYPE_RIGHT_SIGNAL:
                    return "TYPE_RIGHT_SIGNAL";
                case _OPTION_TYPE.TYPE_ILLUM:
                    return "TYPE_ILLUM";
                default: break;
            }
            return null;
        }

        //Skip indexes for drop down box
        private int AdjustOptionId(_OPTION_TYPE option_type, int option_mode)
        {
            // Turns a list index into a mode code, starting at 1. For example, accessory index 0
            // gives code 1 (Timed), and index -1 gives 0.
            option_mode = option_mode + 1;

            // Reverse skips code 2: index 1 gives 2 and becomes 3, index 4 gives 6.
            if (option_type == _OPTION_TYPE.TYPE_REVERSE && (option_mode >= 2))
            {
                option_mode = option_mode + 1;
            }

            // High beam skips code 7: index 6 gives 7 and becomes 8 (double pulse).
            if (option_type == _OPTION_TYPE.TYPE_HIGH_BEAM && (option_mode >= 7))
            {
                option_mode = option_mode + 1;
            }

            // Logs each mapping at EXTREME level, including each call made from a list-change
            // handler.
            Logging.Log((int)loggingLevel_t.EXTREME, "TYPE: " + GetOptionTypeName(option_type) + "  MODE: " + option_mode);

            return option_mode; 
        }

        private void label1_Click_1(object sender, EventArgs e)
        {

        }

        private void numericReverse1_ValueChanged(object sender, EventArgs e)
        {

        }



        /// <summary>
        /// Localizes first, so the warning text exists before the year fill may show it. Years are
        /// listed newest first.
        /// </summary>
        private void Trigger527Form_Load(object sender, EventArgs e)
        {
            doLocalization();
            fillVehicleList(comboBoxVehicleYear, "SELECT DISTINCT Year FROM Vehicles527 ORDER BY Year DESC");
        }

        /// <summary>
        /// Fills list with the first column of the rows sql selects from the downloaded AXOG vehicles
        /// (a model list: VehicleEntry527s of the year and make in values); no row shows the warning.
        /// No model is chosen afterwards (clearing a list raises no SelectedIndexChanged under Mono).
        /// </summary>
        private unsafe void fillVehicleList(ComboBox list, string sql, params string[] values)
        {
            // values fill the ?1 and ?2 placeholders in sql, in order.
            ElderixDBResults rows = ElderixDBResults.ExecuteSQLStatement(sql, null, false, values);
            list.Items.Clear();
            // Every fill forgets the chosen vehicle. After changing year or make, a model must be
            // picked again before a write carries vehicle IDs.
            vehicleID = appModeID = null;
            for (int i = 0; i < rows.getRows(); i++)
            {
                // For the model list, the query's columns 0–2 are model, VehicleID and AppModeID,
                // and values must hold year then make. The other lists hold the first column as a
                // string.
                list.Items.Add(list != comboBoxVehicleModel ? (object)rows.getResult(i, 0).ToString() : new VehicleEntry527 { Year = values[0], Make = values[1], Model = (string)rows.getResult(i, 0), VehicleID = Convert.ToInt32(rows.getResult(i, 1)), AppModeID = Convert.ToInt32(rows.getResult(i, 2)) });
            }
            // Each fill (year, make or model) sets this, so the latest query decides whether the
            // warning shows.
            textWarningBox.Visible = rows.getRows() == 0;
        }

        private void comboBoxVehicleYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The year list holds only strings from the Year column, and short.Parse turns the
            // chosen one back into a number.
            vehicleYear = short.Parse(comboBoxVehicleYear.Text);
            // Empties the models before the makes are refilled, so no model of the previous year
            // stays listed.
            comboBoxVehicleModel.Items.Clear();
            fillVehicleList(comboBoxVehicleMake, "SELECT DISTINCT Make FROM Vehicles527 WHERE Year = ?1 ORDER BY Make", vehicleYear.ToString());
        }

        private void comboBoxVehicleMake_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips a make list with no selection, such as one just refilled.
            if (comboBoxVehicleMake.SelectedIndex >= 0)
            {
                fillVehicleList(comboBoxVehicleModel, "SELECT Model, VehicleID, AppModeID FROM Vehicles527 WHERE Year = ?1 AND Make = ?2 ORDER BY Model", vehicleYear.ToString(), comboBoxVehicleMake.Text);
            }
        }

        /// <summary>
        /// No model chosen leaves both IDs null, which the config holds as 0.
        /// </summary>
        private void comboBoxVehicleModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null when no model is chosen, so the as-cast yields null and both
            // IDs become null.
            VehicleEntry527 vehicle = comboBoxVehicleModel.SelectedItem as VehicleEntry527;
            vehicleID = vehicle?.VehicleID;
            appModeID = vehicle?.AppModeID;
        }

        // The seven outputs' mode lists and time boxes, in _OPTION_TYPE order.
        private ComboBox[] OutputLists => new[] { comboBoxAccType, comboBoxRevType, comboBoxParkType, comboBoxHighBeamType, comboBoxLeftType, comboBoxRightType, comboBoxIlluType };
        /// <summary>
        /// Each access builds a new array. The loops cast the position i to _OPTION_TYPE, so
        /// position i must match the enum value i.
        /// </summary>
        private NumericUpDown[] OutputTimes => new[] { numericAcc1, numericReverse1, numericParkBrake1, numericHighBeam1, numericLeftSig1, numericRightSig1, numericIllum1 };

        /// <summary>
        /// The AXOG config, 25 bytes: for each output in _OPTION_TYPE order 3 bytes, its mode code
        /// (AdjustOptionId of its list's index) and its time in seconds (16 bits, little-endian);
        /// then the vehicle ID and the app mode ID (16 bits each, little-endian).
        /// </summary>
        private void buttonWriteConfig_Click(object sender, EventArgs e)
        {
            // Example: accessory index 0 with time 3 fills bytes 0–2 with 1, 3, 0; reverse index 2
            // with time 120 fills bytes 3–5 with 4, 120, 0.
            byte[] config = new byte[25];
            for (int i = 0; i < 7; i++)
            {
                // SelectedIndex -1 gives code 0.
                config[3 * i] = (byte)AdjustOptionId((_OPTION_TYPE)i, OutputLists[i].SelectedIndex);
                // Times fit in 16 bits because the boxes allow at most 1000.
                BitConverter.GetBytes((ushort)OutputTimes[i].Value).CopyTo(config, 3 * i + 1);
            }
            // Convert.ToUInt16 throws OverflowException for an ID above 65535.
            BitConverter.GetBytes(Convert.ToUInt16(vehicleID)).CopyTo(config, 21);
            BitConverter.GetBytes(Convert.ToUInt16(appModeID)).CopyTo(config, 23);
            // The shared buffer must hold at least 25 bytes. configSize tells the thread how many
            // of them to write.
            lock (Trigger527ConfigState.mutex)
            {
                config.CopyTo(Trigger527ConfigState.config, 0);
                Trigger527ConfigState.configSize = config.Length;
                Trigger527ConfigState.mode = addCamOperation_t.OPERATION_WRITE;
            }
            if (Module1.CWTrigger527ConfigureThreadGo())
            {
                pendingWriteResult = true;
            }
            // Both buttons stay disabled until a tick sees an idle or finished state.
            buttonReadConfig.Enabled = false;
            buttonProgramTrigger.Enabled = false;
            pendingMessagePopup = true;
        }

        /// <summary>
        /// The config read into the screen (its layout: buttonWriteConfig_Click). A device holding
        /// none yet leaves the screen as it is. A chosen model with other IDs than the device's is
        /// unselected, so a later write keeps the device's vehicle.
        /// </summary>
        private void updateWithReadResult()
        {
            byte[] config;
            lock (Trigger527ConfigState.mutex)
            {
                // Copies under the lock, so the bytes being decoded cannot change while the
                // background thread runs.
                config = new byte[Trigger527ConfigState.configSize];
                Array.Copy(Trigger527ConfigState.config, config, config.Length);
            }
            if (config.Length < 25)
            {
                return;
            }
            for (int i = 0; i < 7; i++)
            {
                // AdjustOptionId backwards: the reverse list has no code 2, the high-beam list no code 7.
                int code = config[3 * i];
                // Example: reverse code 4 gives 4 - 1 - 1 = 2 (Delayed Off); high-beam code 8
                // gives index 6. Code 0 gives -1, which clears the selection. A code beyond the
                // list makes the setter throw. Setting the index raises the list's handler, so the
                // time box visibility follows.
                OutputLists[i].SelectedIndex = code - 1 - ((_OPTION_TYPE)i == _OPTION_TYPE.TYPE_REVERSE && code > 2 || (_OPTION_TYPE)i == _OPTION_TYPE.TYPE_HIGH_BEAM && code > 7 ? 1 : 0);
                // A stored time above the box's Maximum (1000, or 120 for reverse) makes the Value
                // setter throw ArgumentOutOfRangeException.
                OutputTimes[i].Value = BitConverter.ToUInt16(config, 3 * i + 1);
            }
            VehicleEntry527 vehicle = comboBoxVehicleModel.SelectedItem as VehicleEntry527;
            if (vehicle != null && (vehicle.VehicleID != BitConverter.ToUInt16(config, 21) || vehicle.AppModeID != BitConverter.ToUInt16(config, 23)))
            {
                // Clearing the selection runs comboBoxVehicleModel_SelectedIndexChanged, which
                // nulls both IDs. That is why the device's IDs are assigned only after this step.
                comboBoxVehicleModel.SelectedIndex = -1;
            }
            // Boxed as int, like the IDs that come from the model list.
            vehicleID = (int)BitConverter.ToUInt16(config, 21);
            appModeID = (int)BitConverter.ToUInt16(config, 23);
        }
    }
}
