using System;
using System.Windows.Forms;
using System.Windows.Input;
using System.Drawing;

namespace PCElderixUpdater
{
    partial class ElderixUpdaterMainMenu
    {
        private Form firmwareUpdateForm;
        private Button buttonSWCConfigConnectScreen;
        private Button buttonUpdateFirmwareConnectScreen;
        private Button buttonHelp;
        private System.ComponentModel.IContainer components = null;
        private Timer timerUpdateStatusElements;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem aboutElderixUpdaterToolStripMenuItem;
        private ToolStripMenuItem aSWCInstallationToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem checkForUpdatesToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripStatusLabel mainMenuStatusText;
        private StatusStrip statusStrip1;
        private PictureBox pictureBox1;
        private Label labelAppVersion;
        private Button buttonTriggerConfiguration;
        private Button buttonAddCamConfiguration;
        private Button buttonGenericVehicleSelector;
        private ToolStripMenuItem mainMenuHelpLanguageToolStripMenuItem;
        private ToolStripMenuItem dummyLanguageToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItemHelp;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ElderixUpdaterMainMenu));
            this.buttonSWCConfigConnectScreen = new System.Windows.Forms.Button();
            this.buttonUpdateFirmwareConnectScreen = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.timerUpdateStatusElements = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.aSWCInstallationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.checkForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mainMenuHelpLanguageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dummyLanguageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutElderixUpdaterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainMenuStatusText = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelAppVersion = new System.Windows.Forms.Label();
            this.buttonTriggerConfiguration = new System.Windows.Forms.Button();
            this.buttonAddCamConfiguration = new System.Windows.Forms.Button();
            this.buttonGenericVehicleSelector = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonSWCConfigConnectScreen
            // 
            this.buttonSWCConfigConnectScreen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(169)))), ((int)(((byte)(60)))));
            this.buttonSWCConfigConnectScreen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSWCConfigConnectScreen.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSWCConfigConnectScreen.ForeColor = System.Drawing.Color.White;
            this.buttonSWCConfigConnectScreen.Location = new System.Drawing.Point(130, 116);
            this.buttonSWCConfigConnectScreen.Name = "buttonSWCConfigConnectScreen";
            this.buttonSWCConfigConnectScreen.Size = new System.Drawing.Size(260, 35);
            this.buttonSWCConfigConnectScreen.TabIndex = 1;
            this.buttonSWCConfigConnectScreen.Text = "SWC Configuration";
            this.buttonSWCConfigConnectScreen.UseVisualStyleBackColor = false;
            this.buttonSWCConfigConnectScreen.Click += new System.EventHandler(this.buttonSWCConfigConnectScreen_Click);
            // 
            // buttonUpdateFirmwareConnectScreen
            // 
            this.buttonUpdateFirmwareConnectScreen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(169)))), ((int)(((byte)(60)))));
            this.buttonUpdateFirmwareConnectScreen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonUpdateFirmwareConnectScreen.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonUpdateFirmwareConnectScreen.ForeColor = System.Drawing.Color.White;
            this.buttonUpdateFirmwareConnectScreen.Location = new System.Drawing.Point(130, 280);
            this.buttonUpdateFirmwareConnectScreen.Name = "buttonUpdateFirmwareConnectScreen";
            this.buttonUpdateFirmwareConnectScreen.Size = new System.Drawing.Size(260, 35);
            this.buttonUpdateFirmwareConnectScreen.TabIndex = 2;
            this.buttonUpdateFirmwareConnectScreen.Text = "Update Firmware";
            this.buttonUpdateFirmwareConnectScreen.UseVisualStyleBackColor = false;
            this.buttonUpdateFirmwareConnectScreen.Click += new System.EventHandler(this.buttonUpdateFirmwareConnectScreen_Click);
            // 
            // buttonHelp
            // 
            this.buttonHelp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(169)))), ((int)(((byte)(60)))));
            this.buttonHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonHelp.ForeColor = System.Drawing.Color.White;
            this.buttonHelp.Location = new System.Drawing.Point(130, 321);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(260, 35);
            this.buttonHelp.TabIndex = 3;
            this.buttonHelp.Text = "Help";
            this.buttonHelp.UseVisualStyleBackColor = false;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // timerUpdateStatusElements
            // 
            this.timerUpdateStatusElements.Enabled = true;
            this.timerUpdateStatusElements.Tick += new System.EventHandler(this.timerUpdateStatusElements_Tick);
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("menuStrip1.BackgroundImage")));
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(526, 24);
            this.menuStrip1.TabIndex = 5;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItemHelp,
            this.aSWCInstallationToolStripMenuItem,
            this.toolStripSeparator2,
            this.checkForUpdatesToolStripMenuItem,
            this.toolStripSeparator1,
            this.mainMenuHelpLanguageToolStripMenuItem,
            this.aboutElderixUpdaterToolStripMenuItem});
            this.helpToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // helpToolStripMenuItemHelp
            // 
            this.helpToolStripMenuItemHelp.Name = "helpToolStripMenuItemHelp";
            this.helpToolStripMenuItemHelp.Size = new System.Drawing.Size(238, 22);
            this.helpToolStripMenuItemHelp.Text = "HELP_HELP";
            this.helpToolStripMenuItemHelp.Click += new System.EventHandler(this.helpToolStripMenuItem1_Click);
            // 
            // aSWCInstallationToolStripMenuItem
            // 
            this.aSWCInstallationToolStripMenuItem.Name = "aSWCInstallationToolStripMenuItem";
            this.aSWCInstallationToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.aSWCInstallationToolStripMenuItem.Text = "HELP_VFG";
            this.aSWCInstallationToolStripMenuItem.Click += new System.EventHandler(this.aSWCInstallationToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(235, 6);
            // 
            // checkForUpdatesToolStripMenuItem
            // 
            this.checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
            this.checkForUpdatesToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.checkForUpdatesToolStripMenuItem.Text = "Check for Updates";
            this.checkForUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkForUpdatesToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(235, 6);
            // 
            // mainMenuHelpLanguageToolStripMenuItem
            // 
            this.mainMenuHelpLanguageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dummyLanguageToolStripMenuItem});
            this.mainMenuHelpLanguageToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("mainMenuHelpLanguageToolStripMenuItem.Image")));
            this.mainMenuHelpLanguageToolStripMenuItem.Name = "mainMenuHelpLanguageToolStripMenuItem";
            this.mainMenuHelpLanguageToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.mainMenuHelpLanguageToolStripMenuItem.Text = "MAINMENU_HELP_LANGUAGE";
            // 
            // dummyLanguageToolStripMenuItem
            // 
            this.dummyLanguageToolStripMenuItem.Name = "dummyLanguageToolStripMenuItem";
            this.dummyLanguageToolStripMenuItem.Size = new System.Drawing.Size(89, 22);
            this.dummyLanguageToolStripMenuItem.Text = "---";
            // 
            // aboutElderixUpdaterToolStripMenuItem
            // 
            this.aboutElderixUpdaterToolStripMenuItem.Name = "aboutElderixUpdaterToolStripMenuItem";
            this.aboutElderixUpdaterToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.aboutElderixUpdaterToolStripMenuItem.Text = "About Elderix Updater";
            this.aboutElderixUpdaterToolStripMenuItem.Click += new System.EventHandler(this.aboutElderixUpdaterToolStripMenuItem_Click);
            // 
            // mainMenuStatusText
            // 
            this.mainMenuStatusText.ForeColor = System.Drawing.Color.White;
            this.mainMenuStatusText.Name = "mainMenuStatusText";
            this.mainMenuStatusText.Size = new System.Drawing.Size(39, 17);
            this.mainMenuStatusText.Text = "Ready";
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.Transparent;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainMenuStatusText});
            this.statusStrip1.Location = new System.Drawing.Point(0, 384);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(526, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 4;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox1.Location = new System.Drawing.Point(0, 27);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(526, 83);
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // labelAppVersion
            // 
            this.labelAppVersion.BackColor = System.Drawing.Color.Transparent;
            this.labelAppVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAppVersion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.labelAppVersion.Location = new System.Drawing.Point(464, 383);
            this.labelAppVersion.Name = "labelAppVersion";
            this.labelAppVersion.Size = new System.Drawing.Size(62, 23);
            this.labelAppVersion.TabIndex = 7;
            this.labelAppVersion.Text = "VERSION";
            this.labelAppVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelAppVersion.Click += new System.EventHandler(this.labelAppVersion_Click);
            // 
            // buttonTriggerConfiguration
            // 
            this.buttonTriggerConfiguration.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(169)))), ((int)(((byte)(60)))));
            this.buttonTriggerConfiguration.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonTriggerConfiguration.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonTriggerConfiguration.ForeColor = System.Drawing.Color.White;
            this.buttonTriggerConfiguration.Location = new System.Drawing.Point(130, 157);
            this.buttonTriggerConfiguration.Name = "buttonTriggerConfiguration";
            this.buttonTriggerConfiguration.Size = new System.Drawing.Size(260, 35);
            this.buttonTriggerConfiguration.TabIndex = 8;
            this.buttonTriggerConfiguration.Text = "AXOG Configuration";
            this.buttonTriggerConfiguration.UseVisualStyleBackColor = false;
            this.buttonTriggerConfiguration.Click += new System.EventHandler(this.buttonTriggerConfiguration_Click);
            // 
            // buttonAddCamConfiguration
            // 
            this.buttonAddCamConfiguration.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(169)))), ((int)(((byte)(60)))));
            this.buttonAddCamConfiguration.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAddCamConfiguration.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAddCamConfiguration.ForeColor = System.Drawing.Color.White;
            this.buttonAddCamConfiguration.Location = new System.Drawing.Point(130, 198);
            this.buttonAddCamConfiguration.Name = "buttonAddCamConfiguration";
            this.buttonAddCamConfiguration.Size = new System.Drawing.Size(260, 35);
            this.buttonAddCamConfiguration.TabIndex = 9;
            this.buttonAddCamConfiguration.Text = "Add-Cam Configuration";
            this.buttonAddCamConfiguration.UseVisualStyleBackColor = false;
            this.buttonAddCamConfiguration.Click += new System.EventHandler(this.buttonAddCamConfiguration_Click);
            // 
            // buttonGenericVehicleSelector
            // 
            this.buttonGenericVehicleSelector.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(169)))), ((int)(((byte)(60)))));
            this.buttonGenericVehicleSelector.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonGenericVehicleSelector.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonGenericVehicleSelector.ForeColor = System.Drawing.Color.White;
            this.buttonGenericVehicleSelector.Location = new System.Drawing.Point(130, 239);
            this.buttonGenericVehicleSelector.Name = "buttonGenericVehicleSelector";
            this.buttonGenericVehicleSelector.Size = new System.Drawing.Size(260, 35);
            this.buttonGenericVehicleSelector.TabIndex = 10;
            this.buttonGenericVehicleSelector.Text = "Other Interfaces";
            this.buttonGenericVehicleSelector.UseVisualStyleBackColor = false;
            this.buttonGenericVehicleSelector.Click += new System.EventHandler(this.buttonGenericVehicleSelector_Click);
            // 
            // ElderixUpdaterMainMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(526, 406);
            this.Controls.Add(this.buttonGenericVehicleSelector);
            this.Controls.Add(this.buttonAddCamConfiguration);
            this.Controls.Add(this.buttonTriggerConfiguration);
            this.Controls.Add(this.labelAppVersion);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.buttonUpdateFirmwareConnectScreen);
            this.Controls.Add(this.buttonSWCConfigConnectScreen);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "ElderixUpdaterMainMenu";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Elderix Updater";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ElderixUpdaterMainMenu_FormClosing);
            this.Load += new System.EventHandler(this.ElderixUpdaterMainMenu_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


        private void buttonUpdateFirmwareConnectScreen_Click(object sender, EventArgs e)
        {
            if( Keyboard.IsKeyDown(Key.LeftCtrl) && Keyboard.IsKeyDown(Key.LeftAlt) )
            {
                BootloadState.IgnoreFTDI = true;
            }
            new FirmwareUpdateForm(this, false).Show();
            this.Hide();
        }

        private void buttonSWCConfigConnectScreen_Click(object sender, EventArgs e)
        {
            new ASWCConfigurationForm(this).Show();
            this.Hide();
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            Module1.ShowFAQDialog();
        }

        private void ElderixUpdaterMainMenu_Load(object sender, EventArgs e)
        {
            if (!GlobalState.enableTriggerConfigMenu)
            {
                ClientSize = new Size(526, ClientSize.Height - 41);
                buttonHelp.Location = new Point(130, buttonHelp.Location.Y - 41);
                buttonUpdateFirmwareConnectScreen.Location = new Point(130, buttonUpdateFirmwareConnectScreen.Location.Y - 41);

                buttonAddCamConfiguration.Location = new Point(130, buttonAddCamConfiguration.Location.Y - 41);
                buttonGenericVehicleSelector.Location = new Point(130, buttonGenericVehicleSelector.Location.Y - 41);
                buttonTriggerConfiguration.Visible = false;
                labelAppVersion.Location = new Point(464, labelAppVersion.Location.Y - 41);
            }

            if (!GlobalState.enable384ConfigMenu)
            {
                ClientSize = new Size(526, ClientSize.Height - 41);
                buttonHelp.Location = new Point(130, buttonHelp.Location.Y - 41);
                buttonUpdateFirmwareConnectScreen.Location = new Point(130, buttonUpdateFirmwareConnectScreen.Location.Y - 41);
                buttonGenericVehicleSelector.Location = new Point(130, buttonGenericVehicleSelector.Location.Y - 41);
                buttonAddCamConfiguration.Visible = false;
                labelAppVersion.Location = new Point(464, labelAppVersion.Location.Y - 41);
            }
            if (!GlobalState.enableVehicleSelectorMenu)
            {
                ClientSize = new Size(526, ClientSize.Height - 41);
                buttonHelp.Location = new Point(130, buttonHelp.Location.Y - 41);
                buttonUpdateFirmwareConnectScreen.Location = new Point(130, buttonUpdateFirmwareConnectScreen.Location.Y - 41);
                buttonGenericVehicleSelector.Visible = false;
                labelAppVersion.Location = new Point(464, labelAppVersion.Location.Y - 41);
            }

            doLocalization();

            labelAppVersion.Text = Module1.getVersionString();

        }
        private void timerUpdateStatusElements_Tick(object sender, EventArgs e)
        {
            if (GlobalState.spawnDebugWindow)
            {
                GlobalState.spawnDebugWindow = false;
                new DebugWindow().Show();
            }
            System.Threading.Monitor.Enter(DownloadState.mutex);

            switch (DownloadState.state)
            {
                case webDownloadThreadState_t.STARTING:
                    mainMenuStatusText.Text = I18n.getString("MAINMENU_STATUS_CONNECTING");
                    buttonTriggerConfiguration.Enabled = false;
                    buttonAddCamConfiguration.Enabled = false;
                    buttonSWCConfigConnectScreen.Enabled = false;
                    buttonGenericVehicleSelector.Enabled = false;
                    buttonUpdateFirmwareConnectScreen.Enabled = false;
                    break;
                case webDownloadThreadState_t.GATHERING_CONNECTION_TYPES:
                    mainMenuStatusText.Text = I18n.getString("MAINMENU_STATUS_GET_CONNECTION_TYPES");
                    buttonTriggerConfiguration.Enabled = false;
                    buttonAddCamConfiguration.Enabled = false;
                    buttonSWCConfigConnectScreen.Enabled = false;
                    buttonGenericVehicleSelector.Enabled = false;
                    buttonUpdateFirmwareConnectScreen.Enabled = false;
                    break;
                case webDownloadThreadState_t.GATHERING_MANIFEST:
                    mainMenuStatusText.Text = I18n.getString("MAINMENU_STATUS_GET_MANIFEST");
                    buttonTriggerConfiguration.Enabled = false;
                    buttonAddCamConfiguration.Enabled = false;
                    buttonSWCConfigConnectScreen.Enabled = false;
                    buttonGenericVehicleSelector.Enabled = false;
                    buttonUpdateFirmwareConnectScreen.Enabled = false;
                    break;
                case webDownloadThreadState_t.GATHERING_ADDITIONAL_DATA:
                    mainMenuStatusText.Text = I18n.getString("MAINMENU_STATUS_GET_ADDITIONAL_DATA");
                    buttonTriggerConfiguration.Enabled = false;
                    buttonAddCamConfiguration.Enabled = false;
                    buttonSWCConfigConnectScreen.Enabled = false;
                    buttonGenericVehicleSelector.Enabled = false;
                    buttonUpdateFirmwareConnectScreen.Enabled = false;
                    break;
                case webDownloadThreadState_t.DOWNLOADING_FIRMWARE:
                    mainMenuStatusText.Text = String.Format(I18n.getString("MAINMENU_STATUS_GET_FIRMWARE"), DownloadState.currentFile, DownloadState.totalFiles);
                    buttonTriggerConfiguration.Enabled = true;
                    buttonAddCamConfiguration.Enabled = true;
                    buttonSWCConfigConnectScreen.Enabled = true;
                    buttonGenericVehicleSelector.Enabled = true;
                    buttonUpdateFirmwareConnectScreen.Enabled = true;
                    break;
                case webDownloadThreadState_t.DONE:
                    mainMenuStatusText.Text = I18n.getString("MAINMENU_STATUS_DONE");
                    if (DownloadState.appUpdateNotify == appUpdateNotify_t.ELDERIX_UPDATER_APP_UPDATE_CHECK)
                    {
                        DownloadState.appUpdateNotify = appUpdateNotify_t.ELDERIX_UPDATER_APP_UPDATE_CHECK_DONE;
                        String title = I18n.getString("NEW_APP_VERSION_POPUP_TITLE");
                        String msg = I18n.getString("NEW_APP_VERSION_POPUP_TEXT");

                        if (DialogResult.Yes == ElderixPopupDialog.doPopup(title, msg, true, elderixPopupType_t.elderixPopupType_Question))
                        {
                            System.Diagnostics.Process.Start("https://downloads.example/windows.php");
                        }
                    }
                    buttonTriggerConfiguration.Enabled = true;
                    buttonAddCamConfiguration.Enabled = true;
                    buttonSWCConfigConnectScreen.Enabled = true;
                    buttonGenericVehicleSelector.Enabled = true;
                    buttonUpdateFirmwareConnectScreen.Enabled = true;
                    break;

                case webDownloadThreadState_t.FAILED:
                    mainMenuStatusText.Text = I18n.getString("MAINMENU_STATUS_FAILED");
                    if (DownloadState.errorPending)
                    {
                        DownloadState.errorPending = false;
                        String title = I18n.getString("WEB_DOWNLOAD_FAILED_POPUP_TITLE");
                        String msg = I18n.getString("WEB_DOWNLOAD_FAILED_POPUP_TEXT");

                        ElderixPopupDialog.doPopup(title, msg, false, elderixPopupType_t.elderixPopupType_Error);
                    }
                    buttonTriggerConfiguration.Enabled = true;
                    buttonAddCamConfiguration.Enabled = true;
                    buttonSWCConfigConnectScreen.Enabled = true;
                    buttonGenericVehicleSelector.Enabled = true;
                    buttonUpdateFirmwareConnectScreen.Enabled = true;
                    break;
            }

            if (DownloadState.refreshLocalizations)
            {
                doLocalization();
                DownloadState.refreshLocalizations = false;
            }
            
            System.Threading.Monitor.Exit(DownloadState.mutex);
        }

        private void ElderixUpdaterMainMenu_FormClosing(object sender, FormClosingEventArgs e)
        {
            DownloadState.downloadThread?.Abort();
        }

        private void aboutElderixUpdaterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Module1.ShowAbout();
        }

        private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Module1.StartWebDownload();
        }

        private void aSWCInstallationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Module1.OpenASWCInstructions();
        }

        private void frequentlyAskedQuestiondsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Module1.ShowFAQDialog();
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {

        }

        private void frequentlyAskedQuestionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Module1.ShowFAQDialog();
        }

        private void buttonTriggerConfiguration_Click(object sender, EventArgs e)
        {
            new Trigger527Form(this).Show();
            this.Hide();
        }

        private void buttonAddCamConfiguration_Click(object sender, EventArgs e)
        {
            new AddCam384ConfigForm(this).Show();
            this.Hide();
        }

        private void labelAppVersion_Click(object sender, EventArgs e)
        {
            if (Keyboard.IsKeyDown(Key.LeftCtrl) && Keyboard.IsKeyDown(Key.LeftAlt))
            {
                new DBViewer().ShowDialog();
            }
        }

        private void buttonGenericVehicleSelector_Click(object sender, EventArgs e)
        {
          new GenericVehicleSelector( this).Show();
          this.Hide();
        }

        private void languageSelector_Click(object sender, EventArgs e)
        {
            try
            {
                String locale = (String)(((ToolStripMenuItem)sender).Tag);

                Logging.Log((int)loggingLevel_t.DEBUG, String.Format("Trying to set locale to \"{0}\"", locale));
                I18n.setLanguage(locale);

                unsafe
                {
                    var db = ElderixDB.getDatabase(false);
                    String safeLocale = (locale ?? String.Empty).Replace("\"", "\"\"");
                    ElderixDBResults.ExecuteSQLStatement(db, String.Format("REPLACE INTO Settings (Key, Value) VALUES (\"{0}\", \"{1}\");", "Lang", safeLocale), null);
                    Module1.sqlite3_close(db);
                }

                doLocalization();
            }
            catch (Exception exception)
            {
                Logging.Log((int)loggingLevel_t.ERROR, "Main menu language select error: " + exception.ToString());
            }
        }

        private void helpToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            new HelpWindow(0).ShowDialog();
        }
    }
}
