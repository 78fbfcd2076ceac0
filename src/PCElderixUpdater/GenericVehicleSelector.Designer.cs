using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace PCElderixUpdater
{
    public partial class GenericVehicleSelector : Form
    {
        #region Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Button buttonMainMenu;
        private Button buttonWriteConfig;

        private StatusStrip statusStrip1;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem hELPTHISSCREENToolStripMenuItem;
        private ToolStripMenuItem aSWCInstallationToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripStatusLabel statusLabel;

        private Label labelSelectProduct;
        private ComboBox comboBoxProduct;
        private Button buttonDetectProduct;
        private Label labelSelectVehicle;
        private Label labelNoVehicleResults;
        private Label labelSelectVehicleModel;
        private Label labelSelectVehicleMake;
        private ComboBox comboBoxVehicleModel;
        private ComboBox comboBoxVehicleMake;
        private Label labelSelectVehicleYear;
        private ComboBox comboBoxVehicleYear;
        private Timer timerUpdateUIElements;

        #endregion

        Form otherForm;
        bool pendingMessagePopup;
        bool showHidden;
        String minVersion;
        String latestVersion;
        bool allowDetect;
        bool allowWrite;
        bool allowRead;
        bool enableYear;
        bool enableMake;
        bool enableModel;

        public GenericVehicleSelector(Form frm1)
        {
            otherForm = frm1;
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GenericVehicleSelector));
            this.buttonMainMenu = new System.Windows.Forms.Button();
            this.buttonWriteConfig = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hELPTHISSCREENToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aSWCInstallationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.labelSelectProduct = new System.Windows.Forms.Label();
            this.comboBoxProduct = new System.Windows.Forms.ComboBox();
            this.buttonDetectProduct = new System.Windows.Forms.Button();
            this.labelSelectVehicle = new System.Windows.Forms.Label();
            this.labelNoVehicleResults = new System.Windows.Forms.Label();
            this.labelSelectVehicleModel = new System.Windows.Forms.Label();
            this.labelSelectVehicleMake = new System.Windows.Forms.Label();
            this.comboBoxVehicleModel = new System.Windows.Forms.ComboBox();
            this.comboBoxVehicleMake = new System.Windows.Forms.ComboBox();
            this.labelSelectVehicleYear = new System.Windows.Forms.Label();
            this.comboBoxVehicleYear = new System.Windows.Forms.ComboBox();
            this.timerUpdateUIElements = new System.Windows.Forms.Timer(this.components);
            this.statusStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonMainMenu
            // 
            this.buttonMainMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(169)))), ((int)(((byte)(60)))));
            this.buttonMainMenu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonMainMenu.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonMainMenu.ForeColor = System.Drawing.Color.White;
            this.buttonMainMenu.Location = new System.Drawing.Point(306, 361);
            this.buttonMainMenu.Name = "buttonMainMenu";
            this.buttonMainMenu.Size = new System.Drawing.Size(290, 40);
            this.buttonMainMenu.TabIndex = 19;
            this.buttonMainMenu.Text = "GENERIC_BUTTON_MAIN_MENU";
            this.buttonMainMenu.UseVisualStyleBackColor = false;
            this.buttonMainMenu.Click += new System.EventHandler(this.buttonMainMenu_Click);
            // 
            // buttonWriteConfig
            // 
            this.buttonWriteConfig.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(169)))), ((int)(((byte)(60)))));
            this.buttonWriteConfig.Enabled = false;
            this.buttonWriteConfig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonWriteConfig.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonWriteConfig.ForeColor = System.Drawing.Color.White;
            this.buttonWriteConfig.Location = new System.Drawing.Point(6, 361);
            this.buttonWriteConfig.Name = "buttonWriteConfig";
            this.buttonWriteConfig.Size = new System.Drawing.Size(290, 40);
            this.buttonWriteConfig.TabIndex = 18;
            this.buttonWriteConfig.Text = "GENERIC_BUTTON_WRITE_CONFIG";
            this.buttonWriteConfig.UseVisualStyleBackColor = false;
            this.buttonWriteConfig.Click += new System.EventHandler(this.buttonWriteConfig_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.Transparent;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 409);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(604, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 20;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusLabel
            // 
            this.statusLabel.ForeColor = System.Drawing.Color.White;
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(140, 17);
            this.statusLabel.Text = "GENERIC_STATUS_READY";
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.Transparent;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(604, 24);
            this.menuStrip1.TabIndex = 21;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hELPTHISSCREENToolStripMenuItem,
            this.aSWCInstallationToolStripMenuItem,
            this.toolStripSeparator2,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(104, 20);
            this.helpToolStripMenuItem.Text = "HELP_TOOLBAR";
            // 
            // hELPTHISSCREENToolStripMenuItem
            // 
            this.hELPTHISSCREENToolStripMenuItem.Name = "hELPTHISSCREENToolStripMenuItem";
            this.hELPTHISSCREENToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.hELPTHISSCREENToolStripMenuItem.Text = "HELP_THIS_SCREEN";
            this.hELPTHISSCREENToolStripMenuItem.Click += new System.EventHandler(this.hELPTHISSCREENToolStripMenuItem_Click);
            // 
            // aSWCInstallationToolStripMenuItem
            // 
            this.aSWCInstallationToolStripMenuItem.Name = "aSWCInstallationToolStripMenuItem";
            this.aSWCInstallationToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.aSWCInstallationToolStripMenuItem.Text = "HELP_VFG";
            this.aSWCInstallationToolStripMenuItem.Click += new System.EventHandler(this.aSWCInstallationToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(176, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.aboutToolStripMenuItem.Text = "HELP_ABOUT";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // labelSelectProduct
            // 
            this.labelSelectProduct.BackColor = System.Drawing.Color.Transparent;
            this.labelSelectProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSelectProduct.ForeColor = System.Drawing.Color.White;
            this.labelSelectProduct.Location = new System.Drawing.Point(1, 35);
            this.labelSelectProduct.Name = "labelSelectProduct";
            this.labelSelectProduct.Size = new System.Drawing.Size(603, 25);
            this.labelSelectProduct.TabIndex = 22;
            this.labelSelectProduct.Text = "GENERIC_PRODUCT_TITLE";
            this.labelSelectProduct.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // comboBoxProduct
            // 
            this.comboBoxProduct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxProduct.FormattingEnabled = true;
            this.comboBoxProduct.Location = new System.Drawing.Point(167, 70);
            this.comboBoxProduct.Name = "comboBoxProduct";
            this.comboBoxProduct.Size = new System.Drawing.Size(277, 21);
            this.comboBoxProduct.TabIndex = 23;
            this.comboBoxProduct.SelectedIndexChanged += new System.EventHandler(this.comboBoxProduct_SelectedIndexChanged);
            // 
            // buttonDetectProduct
            // 
            this.buttonDetectProduct.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(169)))), ((int)(((byte)(60)))));
            this.buttonDetectProduct.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDetectProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDetectProduct.ForeColor = System.Drawing.Color.White;
            this.buttonDetectProduct.Location = new System.Drawing.Point(329, 67);
            this.buttonDetectProduct.Name = "buttonDetectProduct";
            this.buttonDetectProduct.Size = new System.Drawing.Size(115, 26);
            this.buttonDetectProduct.TabIndex = 24;
            this.buttonDetectProduct.Text = "GENERIC_BUTTON_DETECT_PRODUCT";
            this.buttonDetectProduct.UseVisualStyleBackColor = false;
            this.buttonDetectProduct.Visible = false;
            this.buttonDetectProduct.Click += new System.EventHandler(this.buttonDetectProduct_Click);
            // 
            // labelSelectVehicle
            // 
            this.labelSelectVehicle.BackColor = System.Drawing.Color.Transparent;
            this.labelSelectVehicle.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSelectVehicle.ForeColor = System.Drawing.Color.White;
            this.labelSelectVehicle.Location = new System.Drawing.Point(1, 142);
            this.labelSelectVehicle.Name = "labelSelectVehicle";
            this.labelSelectVehicle.Size = new System.Drawing.Size(603, 25);
            this.labelSelectVehicle.TabIndex = 25;
            this.labelSelectVehicle.Text = "GENERIC_VEHICLE_TITLE";
            this.labelSelectVehicle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelNoVehicleResults
            // 
            this.labelNoVehicleResults.BackColor = System.Drawing.Color.Transparent;
            this.labelNoVehicleResults.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNoVehicleResults.ForeColor = System.Drawing.Color.Red;
            this.labelNoVehicleResults.Location = new System.Drawing.Point(1, 264);
            this.labelNoVehicleResults.Name = "labelNoVehicleResults";
            this.labelNoVehicleResults.Size = new System.Drawing.Size(603, 20);
            this.labelNoVehicleResults.TabIndex = 34;
            this.labelNoVehicleResults.Text = "GENERIC_VEHICLE_NO_RESULT";
            this.labelNoVehicleResults.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelSelectVehicleModel
            // 
            this.labelSelectVehicleModel.BackColor = System.Drawing.Color.Transparent;
            this.labelSelectVehicleModel.ForeColor = System.Drawing.Color.White;
            this.labelSelectVehicleModel.Location = new System.Drawing.Point(0, 226);
            this.labelSelectVehicleModel.Name = "labelSelectVehicleModel";
            this.labelSelectVehicleModel.Size = new System.Drawing.Size(242, 21);
            this.labelSelectVehicleModel.TabIndex = 32;
            this.labelSelectVehicleModel.Text = "GENERIC_VEHICLE_MODEL";
            this.labelSelectVehicleModel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelSelectVehicleMake
            // 
            this.labelSelectVehicleMake.BackColor = System.Drawing.Color.Transparent;
            this.labelSelectVehicleMake.ForeColor = System.Drawing.Color.White;
            this.labelSelectVehicleMake.Location = new System.Drawing.Point(0, 198);
            this.labelSelectVehicleMake.Name = "labelSelectVehicleMake";
            this.labelSelectVehicleMake.Size = new System.Drawing.Size(242, 21);
            this.labelSelectVehicleMake.TabIndex = 31;
            this.labelSelectVehicleMake.Text = "GENERIC_VEHICLE_MAKE";
            this.labelSelectVehicleMake.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxVehicleModel
            // 
            this.comboBoxVehicleModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVehicleModel.Enabled = false;
            this.comboBoxVehicleModel.FormattingEnabled = true;
            this.comboBoxVehicleModel.Location = new System.Drawing.Point(248, 226);
            this.comboBoxVehicleModel.Name = "comboBoxVehicleModel";
            this.comboBoxVehicleModel.Size = new System.Drawing.Size(121, 21);
            this.comboBoxVehicleModel.TabIndex = 29;
            this.comboBoxVehicleModel.SelectedIndexChanged += new System.EventHandler(this.comboBoxVehicleModel_SelectedIndexChanged);
            // 
            // comboBoxVehicleMake
            // 
            this.comboBoxVehicleMake.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVehicleMake.Enabled = false;
            this.comboBoxVehicleMake.FormattingEnabled = true;
            this.comboBoxVehicleMake.Location = new System.Drawing.Point(248, 198);
            this.comboBoxVehicleMake.Name = "comboBoxVehicleMake";
            this.comboBoxVehicleMake.Size = new System.Drawing.Size(121, 21);
            this.comboBoxVehicleMake.TabIndex = 28;
            this.comboBoxVehicleMake.SelectedIndexChanged += new System.EventHandler(this.comboBoxVehicleMake_SelectedIndexChanged);
            // 
            // labelSelectVehicleYear
            // 
            this.labelSelectVehicleYear.BackColor = System.Drawing.Color.Transparent;
            this.labelSelectVehicleYear.ForeColor = System.Drawing.Color.White;
            this.labelSelectVehicleYear.Location = new System.Drawing.Point(0, 170);
            this.labelSelectVehicleYear.Name = "labelSelectVehicleYear";
            this.labelSelectVehicleYear.Size = new System.Drawing.Size(242, 21);
            this.labelSelectVehicleYear.TabIndex = 27;
            this.labelSelectVehicleYear.Text = "GENERIC_VEHICLE_YEAR";
            this.labelSelectVehicleYear.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxVehicleYear
            // 
            this.comboBoxVehicleYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVehicleYear.Enabled = false;
            this.comboBoxVehicleYear.FormattingEnabled = true;
            this.comboBoxVehicleYear.Location = new System.Drawing.Point(248, 170);
            this.comboBoxVehicleYear.Name = "comboBoxVehicleYear";
            this.comboBoxVehicleYear.Size = new System.Drawing.Size(121, 21);
            this.comboBoxVehicleYear.TabIndex = 26;
            this.comboBoxVehicleYear.SelectedIndexChanged += new System.EventHandler(this.comboBoxVehicleYear_SelectedIndexChanged);
            // 
            // timerUpdateUIElements
            // 
            this.timerUpdateUIElements.Enabled = true;
            this.timerUpdateUIElements.Tick += new System.EventHandler(this.timerUpdateUIElements_Tick);
            // 
            // GenericVehicleSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(604, 431);
            this.Controls.Add(this.labelNoVehicleResults);
            this.Controls.Add(this.labelSelectVehicleModel);
            this.Controls.Add(this.labelSelectVehicleMake);
            this.Controls.Add(this.comboBoxVehicleModel);
            this.Controls.Add(this.comboBoxVehicleMake);
            this.Controls.Add(this.labelSelectVehicleYear);
            this.Controls.Add(this.comboBoxVehicleYear);
            this.Controls.Add(this.labelSelectVehicle);
            this.Controls.Add(this.buttonDetectProduct);
            this.Controls.Add(this.comboBoxProduct);
            this.Controls.Add(this.labelSelectProduct);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.buttonMainMenu);
            this.Controls.Add(this.buttonWriteConfig);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "GenericVehicleSelector";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GENERIC_TITLE";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GenericVehicleSelector_FormClosing);
            this.Load += new System.EventHandler(this.GenericVehicleSelector_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Module1.ShowAbout();
        }

        private void aSWCInstallationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Module1.OpenASWCInstructions();
        }

        private void hELPTHISSCREENToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new HelpWindow(3).ShowDialog();
        }

        private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Module1.StartWebDownload();
        }

        private void buttonMainMenu_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void GenericVehicleSelector_FormClosing(object sender, FormClosingEventArgs e)
        {
            System.Threading.Monitor.Enter(GenericVehicleConfigState.mutex);
            if (GenericVehicleConfigState.state != genericVehicleThreadState_t.GENERIC_VEHICLE_THREAD_ZERO)
            {
                GenericVehicleConfigState.thread.Abort();
                GenericVehicleConfigState.state = genericVehicleThreadState_t.GENERIC_VEHICLE_THREAD_ZERO;
            }
            System.Threading.Monitor.Exit(GenericVehicleConfigState.mutex);
            if (otherForm != null)
            {
                otherForm.Show();
            }
        }

        private void comboBoxVehicleModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            allowWrite = true;
        }

        private void invokeTheUpdateEngine()
        {
            Form newForm = new FirmwareUpdateForm(otherForm, false);
            newForm.Show();
            otherForm = null;
            this.Close();
        }

        private void timerUpdateUIElements_Tick(object sender, EventArgs e)
        {
            bool targetEnabledState;

            System.Threading.Monitor.Enter(GenericVehicleConfigState.mutex);
            genericVehicleThreadState_t state = GenericVehicleConfigState.state;
            System.Threading.Monitor.Exit(GenericVehicleConfigState.mutex);

            switch (state)
            {
                case genericVehicleThreadState_t.GENERIC_VEHICLE_THREAD_ZERO:
                    targetEnabledState = true;
                    statusLabel.Text = I18n.getString("GENERIC_STATUS_READY");
                    break;
                case genericVehicleThreadState_t.GENERIC_VEHICLE_THREAD_GOING:
                    targetEnabledState = false;
                    break;
                case genericVehicleThreadState_t.GENERIC_VEHICLE_THREAD_ENUMERATING:
                    targetEnabledState = false;
                    statusLabel.Text = I18n.getString("GENERIC_STATUS_SEARCHING");
                    break;
                case genericVehicleThreadState_t.GENERIC_VEHICLE_THREAD_ENTERING_PROGRAM:
                    targetEnabledState = false;
                    statusLabel.Text = I18n.getString("GENERIC_STATUS_WAIT_FOR_BOOT");
                    break;
                case genericVehicleThreadState_t.GENERIC_VEHICLE_THREAD_READING:
                    targetEnabledState = false;
                    statusLabel.Text = I18n.getString("GENERIC_STATUS_READING");
                    break;
                case genericVehicleThreadState_t.GENERIC_VEHICLE_THREAD_WRITING:
                    targetEnabledState = false;
                    statusLabel.Text = I18n.getString("GENERIC_STATUS_WRITING");
                    break;
                case genericVehicleThreadState_t.GENERIC_VEHICLE_THREAD_DETECTING:
                    targetEnabledState = false;
                    statusLabel.Text = I18n.getString("GENERIC_STATUS_DETECTING");
                    break;
                case genericVehicleThreadState_t.GENERIC_VEHICLE_THREAD_DONE_SUCCESS_READ:
                    targetEnabledState = true;
                    statusLabel.Text = I18n.getString("GENERIC_STATUS_SUCCESS_READ");
                    if (pendingMessagePopup == true)
                    {
                        pendingMessagePopup = false;
                    }
                    break;
                case genericVehicleThreadState_t.GENERIC_VEHICLE_THREAD_DONE_SUCCESS_WRITE:
                    targetEnabledState = true;
                    statusLabel.Text = I18n.getString("GENERIC_STATUS_SUCCESS_WRITE");
                    if (pendingMessagePopup == true)
                    {
                        pendingMessagePopup = false;
                        String version;
                        bool newVersionAvailable = false;
                        System.Threading.Monitor.Enter(GenericVehicleConfigState.mutex);
                        version = GenericVehicleConfigState.lastVersionString;
                        System.Threading.Monitor.Exit(GenericVehicleConfigState.mutex);

                        if (Module1.CompareVersions(latestVersion, version) > 0)
                        {
                            newVersionAvailable = true;
                        }
                        if (Module1.CompareVersions(minVersion, version) > 0)
                        {
                                if (DialogResult.Yes == ElderixPopupDialog.doPopup(I18n.getString("GENERIC_POPUP_NEED_UPDATE_TITLE"),
                                    I18n.getString("GENERIC_POPUP_NEED_UPDATE_TEXT"), true, elderixPopupType_t.elderixPopupType_Question))
                                {
                                    invokeTheUpdateEngine();
                                }
                        }
                        else if (newVersionAvailable)
                        {
                                if (DialogResult.Yes == ElderixPopupDialog.doPopup(I18n.getString("GENERIC_POPUP_HAS_UPDATE_TITLE"),
                                    I18n.getString("GENERIC_POPUP_HAS_UPDATE_TEXT"), true, elderixPopupType_t.elderixPopupType_Question))
                                {
                                    invokeTheUpdateEngine();
                                }

                        }
                        else
                        {
                            ElderixPopupDialog.doPopup(I18n.getString("GENERIC_POPUP_SUCCESS_WRITING_TITLE"),
                            I18n.getString("GENERIC_POPUP_SUCCESS_WRITING_TEXT"), false, elderixPopupType_t.elderixPopupType_Success);
                        }
                    }
                    break;
                case genericVehicleThreadState_t.GENERIC_VEHICLE_THREAD_DONE_SUCCESS_DETECT:
                    targetEnabledState = true;
                    statusLabel.Text = I18n.getString("GENERIC_STATUS_SUCCESS_DETECT");
                    if (pendingMessagePopup == true)
                    {
                        pendingMessagePopup = false;
                    }
                    break;
                case genericVehicleThreadState_t.GENERIC_VEHICLE_THREAD_DONE_FAILED_NO_DEVICE:
                    targetEnabledState = true;
                    statusLabel.Text = I18n.getString("GENERIC_STATUS_FAILED_NO_DEVICE");
                    if (pendingMessagePopup == true)
                    {
                        pendingMessagePopup = false;
                        ElderixPopupDialog.doPopup(I18n.getString("GENERIC_POPUP_FAILED_NO_DEVICE_TITLE"),
                            I18n.getString("GENERIC_POPUP_FAILED_NO_DEVICE_TEXT"), false, elderixPopupType_t.elderixPopupType_Error);
                    }
                    break;
                case genericVehicleThreadState_t.GENERIC_VEHICLE_THREAD_DONE_FAILED_WRONG_DEVICE:
                    targetEnabledState = true;
                    statusLabel.Text = I18n.getString("GENERIC_STATUS_FAILED_WRONG_DEVICE");
                    if (pendingMessagePopup == true)
                    {
                        pendingMessagePopup = false;
                        ElderixPopupDialog.doPopup(I18n.getString("GENERIC_POPUP_FAILED_WRONG_DEVICE_TITLE"),
                            I18n.getString("GENERIC_POPUP_FAILED_WRONG_DEVICE_TEXT"), false, elderixPopupType_t.elderixPopupType_Error);
                    }
                    break;
                case genericVehicleThreadState_t.GENERIC_VEHICLE_THREAD_DONE_FAILED_IO_ERROR:
                    targetEnabledState = true;
                    statusLabel.Text = I18n.getString("GENERIC_STATUS_FAILED_IO_ERROR");
                    if (pendingMessagePopup == true)
                    {
                        pendingMessagePopup = false;
                        ElderixPopupDialog.doPopup(I18n.getString("GENERIC_POPUP_FAILED_IO_ERROR_TITLE"),
                            I18n.getString("GENERIC_POPUP_FAILED_IO_ERROR_TEXT"), false, elderixPopupType_t.elderixPopupType_Error);
                    }
                    break;
                case genericVehicleThreadState_t.GENERIC_VEHICLE_THREAD_DONE_VERIFY:
                    targetEnabledState = true;
                    statusLabel.Text = I18n.getString("GENERIC_STATUS_FAILED_VERIFY");
                    if (pendingMessagePopup == true)
                    {
                        pendingMessagePopup = false;
                        ElderixPopupDialog.doPopup(I18n.getString("GENERIC_POPUP_FAILED_VERIFY_TITLE"),
                            I18n.getString("GENERIC_POPUP_FAILED_VERIFY_TEXT"), false, elderixPopupType_t.elderixPopupType_Error);
                    }
                    break;
                case genericVehicleThreadState_t.GENERIC_VEHICLE_THREAD_DONE_FATAL:
                    targetEnabledState = true;
                    statusLabel.Text = I18n.getString("GENERIC_STATUS_FAILED_FATAL");
                    if (pendingMessagePopup == true)
                    {
                        pendingMessagePopup = false;
                        ElderixPopupDialog.doPopup(I18n.getString("GENERIC_POPUP_FAILED_FATAL_TITLE"),
                            I18n.getString("GENERIC_POPUP_FAILED_FATAL_TEXT"), false, elderixPopupType_t.elderixPopupType_Error);
                    }
                    break;
                default:
                    targetEnabledState = false;
                    break;
            }

            comboBoxProduct.Enabled = targetEnabledState;
            comboBoxVehicleYear.Enabled = ((targetEnabledState == true) && (enableYear == true)) ? true : false;
            comboBoxVehicleMake.Enabled = ((targetEnabledState == true) && (enableMake == true)) ? true : false;
            comboBoxVehicleModel.Enabled = ((targetEnabledState == true) && (enableModel == true)) ? true : false;
            buttonDetectProduct.Enabled = ((targetEnabledState == true) && (allowDetect == true)) ? true : false;
            buttonWriteConfig.Enabled = ((targetEnabledState == true) && (allowWrite == true)) ? true : false;
        }

        private void buttonDetectProduct_Click(object sender, EventArgs e)
        {

        }
    }
}
