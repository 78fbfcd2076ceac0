/*
 * Runs a device firmware update from a window and keeps the window in step with two worker threads
 * whose state lives in the shared BootloadState and DownloadState objects. The start button, the
 * custom download menu item and file drag-and-drop each write request fields into BootloadState
 * under its mutex and then call Module1.CWBootloadThreadGo. A WinForms timer copies both shared
 * states under their locks on every tick and turns them into status text, progress bar value and
 * style, button label and enabled flags, and at most one result popup per started update. The
 * updateInProgress flag decides whether the start button starts or stops, and closing the window
 * aborts any bootload thread before showing the form passed to the constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using System.Diagnostics;
using System.IO;
using System.Threading;

namespace PCElderixUpdater
{
    /// <summary>
    /// Represents the firmware updating portion of the program.
    /// </summary>
    public partial class FirmwareUpdateForm : Form
    {
        /// <summary>
        /// Form passed to the constructor; it is shown again when this window closes without being
        /// cancelled.
        /// </summary>
        private Form otherform;
        /// <summary>
        /// Armed when an update is started from this window and cleared by the first tick that
        /// reaches a finished or failed state, or by a stop click, so each start produces at most
        /// one result popup even though the finished state stays set for many ticks.
        /// </summary>
        private bool pendingMessagePopup = false;
        /// <summary>
        /// Chooses which branch of the start button handler runs; both the click handler and many
        /// timer states write it, so the button's meaning follows the worker's state.
        /// </summary>
        private bool updateInProgress = false;
        /// <summary>
        /// When true, the first tick that ends with the start button enabled clicks it once and
        /// clears this flag.
        /// </summary>
        private bool autoStart;

        /// <summary>
        /// Controls built in InitializeComponent; the texts given there are replaced by localized
        /// strings in the Load handler.
        /// </summary>
        private System.Windows.Forms.Button buttonStartFirmwareUpdate;
        private System.Windows.Forms.ProgressBar progressBarBootload;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem actionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem customDownloadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutElderixUpdaterToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel statusLabelFirmwareUpdate;
        private System.Windows.Forms.CheckBox checkboxForceUpdate;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Enabled in InitializeComponent with no interval set, so it ticks at the WinForms default
        /// of 100 ms and drives all status updates.
        /// </summary>
        private System.Windows.Forms.Timer timerUpdateStatusElements;
        private System.Windows.Forms.ToolStripMenuItem checkForUpdatesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem aSWCInstallationToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.Button buttonMainMenu;
        /// <summary>
        /// Its visibility is copied from BootloadState.IgnoreFTDI on every tick.
        /// </summary>
        private System.Windows.Forms.Label labelFTDIDisabled;
        private System.Windows.Forms.ToolStripMenuItem thisScreenToolStripMenuItem;
        /// <summary>
        /// Owns the timer, so disposing this container in Dispose also stops and frees the timer.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Both fields are stored before InitializeComponent enables the timer, so autoStart is
        /// already set when ticks begin.
        /// </summary>
        public FirmwareUpdateForm(Form frm1, bool autoStart)
        {
            this.autoStart = autoStart;
            this.otherform = frm1;
            InitializeComponent();
        }

        /// <summary>
        /// Disposes the component container only on an explicit dispose, then lets the base Form
        /// free its controls and handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires every event handler; the progress bar Maximum of 1000 makes
        /// its value count tenths of a percent, matching the timer's progress arithmetic, and
        /// AllowDrop on the form enables the drag handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FirmwareUpdateForm));
            this.buttonStartFirmwareUpdate = new System.Windows.Forms.Button();
            this.progressBarBootload = new System.Windows.Forms.ProgressBar();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.actionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customDownloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.thisScreenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aSWCInstallationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutElderixUpdaterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusLabelFirmwareUpdate = new System.Windows.Forms.ToolStripStatusLabel();
            this.checkboxForceUpdate = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.timerUpdateStatusElements = new System.Windows.Forms.Timer(this.components);
            this.buttonMainMenu = new System.Windows.Forms.Button();
            this.labelFTDIDisabled = new System.Windows.Forms.Label();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonStartFirmwareUpdate
            // 
            this.buttonStartFirmwareUpdate.BackColor = System.Drawing.Color.FromArgb(123, 169, 60);
            this.buttonStartFirmwareUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonStartFirmwareUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonStartFirmwareUpdate.ForeColor = System.Drawing.Color.White;
            this.buttonStartFirmwareUpdate.Location = new System.Drawing.Point(138, 229);
            this.buttonStartFirmwareUpdate.Name = "buttonStartFirmwareUpdate";
            this.buttonStartFirmwareUpdate.Size = new System.Drawing.Size(164, 48);
            this.buttonStartFirmwareUpdate.TabIndex = 0;
            this.buttonStartFirmwareUpdate.Text = "Update Firmware";
            this.buttonStartFirmwareUpdate.UseVisualStyleBackColor = false;
            this.buttonStartFirmwareUpdate.Click += new System.EventHandler(this.buttonStartFirmwareUpdate_Click);
            // 
            // progressBarBootload
            // 
            this.progressBarBootload.BackColor = System.Drawing.Color.Black;
            this.progressBarBootload.Location = new System.Drawing.Point(12, 162);
            this.progressBarBootload.MarqueeAnimationSpeed = 10;
            this.progressBarBootload.Maximum = 1000;
            this.progressBarBootload.Name = "progressBarBootload";
            this.progressBarBootload.Size = new System.Drawing.Size(610, 46);
            this.progressBarBootload.Step = 1;
            this.progressBarBootload.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBarBootload.TabIndex = 1;
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.Transparent;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.actionToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(634, 24);
            this.menuStrip1.TabIndex = 2;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // actionToolStripMenuItem
            // 
            this.actionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.customDownloadToolStripMenuItem});
            this.actionToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.actionToolStripMenuItem.Name = "actionToolStripMenuItem";
            this.actionToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
            this.actionToolStripMenuItem.Text = "Action";
            // 
            // customDownloadToolStripMenuItem
            // 
            this.customDownloadToolStripMenuItem.Name = "customDownloadToolStripMenuItem";
            this.customDownloadToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.customDownloadToolStripMenuItem.Text = "Custom Download...";
            this.customDownloadToolStripMenuItem.Click += new System.EventHandler(this.customDownloadToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.checkForUpdatesToolStripMenuItem,
            this.toolStripSeparator2,
            this.thisScreenToolStripMenuItem,
            this.aSWCInstallationToolStripMenuItem,
            this.toolStripSeparator1,
            this.aboutElderixUpdaterToolStripMenuItem});
            this.helpToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // checkForUpdatesToolStripMenuItem
            // 
            this.checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
            this.checkForUpdatesToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.checkForUpdatesToolStripMenuItem.Text = "Check For Updates";
            this.checkForUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkForUpdatesToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(176, 6);
            // 
            // thisScreenToolStripMenuItem
            // 
            this.thisScreenToolStripMenuItem.Name = "thisScreenToolStripMenuItem";
            this.thisScreenToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.thisScreenToolStripMenuItem.Text = "HELP_THIS_SCREEN";
            this.thisScreenToolStripMenuItem.Click += new System.EventHandler(this.thisScreenToolStripMenuItem_Click);
            // 
            // aSWCInstallationToolStripMenuItem
            // 
            this.aSWCInstallationToolStripMenuItem.Name = "aSWCInstallationToolStripMenuItem";
            this.aSWCInstallationToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.aSWCInstallationToolStripMenuItem.Text = "HELP_VFG";
            this.aSWCInstallationToolStripMenuItem.Click += new System.EventHandler(this.aSWCInstallationToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(176, 6);
            // 
            // aboutElderixUpdaterToolStripMenuItem
            // 
            this.aboutElderixUpdaterToolStripMenuItem.Name = "aboutElderixUpdaterToolStripMenuItem";
            this.aboutElderixUpdaterToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.aboutElderixUpdaterToolStripMenuItem.Text = "HELP_ABOUT";
            this.aboutElderixUpdaterToolStripMenuItem.Click += new System.EventHandler(this.aboutElderixUpdaterToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.Transparent;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabelFirmwareUpdate});
            this.statusStrip1.Location = new System.Drawing.Point(0, 289);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(634, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 5;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusLabelFirmwareUpdate
            // 
            this.statusLabelFirmwareUpdate.ForeColor = System.Drawing.Color.White;
            this.statusLabelFirmwareUpdate.Name = "statusLabelFirmwareUpdate";
            this.statusLabelFirmwareUpdate.Size = new System.Drawing.Size(39, 17);
            this.statusLabelFirmwareUpdate.Text = "Ready";
            // 
            // checkboxForceUpdate
            // 
            this.checkboxForceUpdate.BackColor = System.Drawing.Color.Transparent;
            this.checkboxForceUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkboxForceUpdate.ForeColor = System.Drawing.Color.White;
            this.checkboxForceUpdate.Location = new System.Drawing.Point(500, 229);
            this.checkboxForceUpdate.Name = "checkboxForceUpdate";
            this.checkboxForceUpdate.Size = new System.Drawing.Size(122, 48);
            this.checkboxForceUpdate.TabIndex = 6;
            this.checkboxForceUpdate.Text = "Force Update";
            this.checkboxForceUpdate.UseVisualStyleBackColor = false;
            this.checkboxForceUpdate.CheckedChanged += new System.EventHandler(this.checkboxForceUpdate_CheckedChanged);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(0, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(634, 34);
            this.label1.TabIndex = 7;
            this.label1.Text = "Update Firmware";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // timerUpdateStatusElements
            // 
            this.timerUpdateStatusElements.Enabled = true;
            this.timerUpdateStatusElements.Tick += new System.EventHandler(this.timerUpdateStatusElements_Tick);
            // 
            // buttonMainMenu
            // 
            this.buttonMainMenu.BackColor = System.Drawing.Color.FromArgb(123, 169, 60);
            this.buttonMainMenu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonMainMenu.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonMainMenu.ForeColor = System.Drawing.Color.White;
            this.buttonMainMenu.Location = new System.Drawing.Point(308, 229);
            this.buttonMainMenu.Name = "buttonMainMenu";
            this.buttonMainMenu.Size = new System.Drawing.Size(164, 48);
            this.buttonMainMenu.TabIndex = 9;
            this.buttonMainMenu.Text = "Main Menu";
            this.buttonMainMenu.UseVisualStyleBackColor = false;
            this.buttonMainMenu.Click += new System.EventHandler(this.buttonMainMenu_Click);
            // 
            // labelFTDIDisabled
            // 
            this.labelFTDIDisabled.BackColor = System.Drawing.Color.Transparent;
            this.labelFTDIDisabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFTDIDisabled.ForeColor = System.Drawing.Color.Red;
            this.labelFTDIDisabled.Location = new System.Drawing.Point(308, 0);
            this.labelFTDIDisabled.Name = "labelFTDIDisabled";
            this.labelFTDIDisabled.Size = new System.Drawing.Size(326, 23);
            this.labelFTDIDisabled.TabIndex = 10;
            this.labelFTDIDisabled.Text = "FTDI Disabled";
            this.labelFTDIDisabled.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelFTDIDisabled.Visible = false;
            this.labelFTDIDisabled.Click += new System.EventHandler(this.labelFTDIDisabled_Click);
            this.labelFTDIDisabled.DoubleClick += new System.EventHandler(this.labelFTDIDisabled_DoubleClick);
            // 
            // FirmwareUpdateForm
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(634, 311);
            this.Controls.Add(this.labelFTDIDisabled);
            this.Controls.Add(this.buttonMainMenu);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.checkboxForceUpdate);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.progressBarBootload);
            this.Controls.Add(this.buttonStartFirmwareUpdate);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "FirmwareUpdateForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Update Firmware - Elderix Updater";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FirmwareUpdateForm_FormClosing);
            this.Load += new System.EventHandler(this.FirmwareUpdateForm_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.FirmwareUpdateForm_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.FirmwareUpdateForm_DragEnter);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Event that occurs when the form is closed.
        /// </summary>
        private void FirmwareUpdateForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The state is read under the mutex into a local so the lock is released before a
            // possibly long confirmation popup.
            Monitor.Enter(BootloadState.mutex);
            // Only the two transfer states ask for confirmation; closing while searching, idle or
            // finished goes straight to cleanup.
            bool abort = (BootloadState.state == bootloadThreadState_t.DEVICE_WAITING_ENUMERATION || BootloadState.state == bootloadThreadState_t.DEVICE_WAITING_ACK);
            Monitor.Exit(BootloadState.mutex);

            // Abort if in the middle of an update.
            if (abort && ElderixPopupDialog.doPopup(I18n.getString("UPDATER_POPUP_ABORT_WARNING_TITLE"), I18n.getString("UPDATER_POPUP_ABORT_WARNING_TEXT"), true, elderixPopupType_t.elderixPopupType_Question) == DialogResult.No)
            {
                // Cancelling the close leaves both the window open and the bootload thread
                // running.
                e.Cancel = true;
            }
            else
            {
                // Abort thread if running.
                Monitor.Enter(BootloadState.mutex);
                // Any state other than NONE aborts the thread and resets the state, so the main
                // menu form and any later start see the worker as idle.
                if (BootloadState.state != bootloadThreadState_t.NONE)
                {
                    BootloadState.bootloadThread.Abort();
                    BootloadState.state = bootloadThreadState_t.NONE;
                }
                Monitor.Exit(BootloadState.mutex);

                // Switch to the main menu.
                this.otherform.Show();
            }
        }

        /// <summary>
        /// Also invoked by the timer with null arguments for autoStart; neither argument is read.
        /// The first branch starts an update, the second stops whatever the worker is doing.
        /// </summary>
        private void buttonStartFirmwareUpdate_Click(object sender, EventArgs e)
        {
            // If update was not in progress, start.
            if (updateInProgress == false)
            {
                // Start the update.
                Monitor.Enter(BootloadState.mutex);
                // The force flag is sampled from the checkbox only at this moment, and
                // customUpdate is cleared so the timer formats version numbers instead of a custom
                // file name.
                BootloadState.forceUpdate = checkboxForceUpdate.Checked;
                BootloadState.customUpdate = false;
                Monitor.Exit(BootloadState.mutex);
                // When the worker refuses to start, a hardcoded popup is shown, yet the local
                // flags below are still set as if the start worked.
                if (Module1.CWBootloadThreadGo() == false) ElderixPopupDialog.doPopup("BUG", "An update seems to already be in progress? BUG", false, elderixPopupType_t.elderixPopupType_Error);
                updateInProgress = true;
                // The label switches to the stop text at once, before the timer has seen the
                // worker reach a searching state.
                buttonStartFirmwareUpdate.Text = I18n.getString("UPDATER_BUTTON_STOP_SEARCH");
                customDownloadToolStripMenuItem.Enabled = false;
                // Arms the single result popup for this run.
                pendingMessagePopup = true;
            }
            // If update was in progress.
            else
            {
                // Attempt to stop the update.
                Monitor.Enter(BootloadState.mutex);
                // Computed before the state is reset to NONE, because after the reset it could no
                // longer tell whether a transfer was interrupted.
                bool abort = BootloadState.state == bootloadThreadState_t.DEVICE_WAITING_ENUMERATION || BootloadState.state == bootloadThreadState_t.DEVICE_WAITING_ACK;
                if (BootloadState.state != bootloadThreadState_t.NONE)
                {
                    // Same abort and reset as on close, so the next tick takes the idle branch.
                    BootloadState.bootloadThread.Abort();
                    BootloadState.state = bootloadThreadState_t.NONE;
                }
                Monitor.Exit(BootloadState.mutex);
                updateInProgress = false;
                // Value is cleared and the style restored to Continuous because the searching and
                // erasing states leave the bar in Marquee.
                this.progressBarBootload.Value = 0;
                this.progressBarBootload.Style = ProgressBarStyle.Continuous;
                this.buttonStartFirmwareUpdate.Text = I18n.getString("UPDATER_BUTTON_UPDATE");
                customDownloadToolStripMenuItem.Enabled = true;
                // Disarms the result popup so nothing is reported for the stopped run.
                pendingMessagePopup = false;

                // The aborted popup appears only when a transfer state was interrupted; stopping
                // during a search closes quietly.
                if (abort) ElderixPopupDialog.doPopup(I18n.getString("UPDATER_POPUP_ABORTED_TITLE"), I18n.getString("UPDATER_POPUP_ABORTED_TEXT"), false, elderixPopupType_t.elderixPopupType_Information);
            }
        }

        /// <summary>
        /// Update elements that are showing the firmware update status.
        /// </summary>
        private void timerUpdateStatusElements_Tick(object sender, EventArgs e)
        {
            // Getting current thread state.
            Monitor.Enter(DownloadState.mutex);
            // Download state is copied and its lock released before the bootload lock is taken, so
            // this method never holds both locks at once.
            webDownloadThreadState_t downloadStateCopy = DownloadState.state;
            int currentFileCopy = DownloadState.currentFile;
            int totalFilesCopy = DownloadState.totalFiles;
            Monitor.Exit(DownloadState.mutex);

            // Getting current update state.
            Monitor.Enter(BootloadState.mutex);
            // Set while the bootload lock is held so it matches the snapshot taken below.
            labelFTDIDisabled.Visible = BootloadState.IgnoreFTDI;

            bootloadThreadState_t stateCopy = BootloadState.state;
            string oldVersionCopy;
            // Spaces are removed and a dot is placed after the first character: an old version of
            // "1 23" becomes "1.23". A null or empty value yields null.
            if (BootloadState.oldVersion == null || BootloadState.oldVersion.Length <= 0) oldVersionCopy = null;
            else oldVersionCopy = (BootloadState.oldVersion == null) ? null : BootloadState.oldVersion.Replace(" ", "").Insert(1, ".");
            string newVersionCopy;
            if (BootloadState.newVersion == null || BootloadState.newVersion.Length <= 0) newVersionCopy = null;
            else newVersionCopy = (BootloadState.newVersion == null) ? null : BootloadState.newVersion.Insert(1, ".");
            // All further fields are copied here so the UI below is built from one consistent
            // snapshot after the lock is released.
            string customFileNameCopy = BootloadState.customFileName;
            int sentBytesCopy = BootloadState.sentBytes;
            int totalBytesCopy = BootloadState.totalBytes;
            bool customUpdateCopy = BootloadState.customUpdate;
            Monitor.Exit(BootloadState.mutex);

            // A bootload state other than NONE decides the display; only when the worker is idle
            // does the web download state take over.
            if (stateCopy != bootloadThreadState_t.NONE)
            {
                // Setting progress bar value.
                // Progress bar style is changed based on update status.
                int progressPercent;
                // The ratio uses the copies taken under the lock above; the result is in tenths of a
                // percent to match the bar's Maximum of 1000. Example: 512 of 2048 bytes sent
                // gives 512 * 1000 / 2048 = 250, shown as 25 percent after the later divide by 10.
                if (totalBytesCopy > 0)
                {
                    // Compute as float, multiply up, then divide to avoid truncation.
                    double progressPercentFloat = ((float)sentBytesCopy) * 1000;
                    // The cast truncates: 1 of 3 bytes gives 1000 / 3 = 333.33, stored as 333.
                    progressPercent = (int)(progressPercentFloat / totalBytesCopy);
                }
                else
                {
                    // A total of zero or less keeps the bar at 0 and avoids dividing by it.
                    progressPercent = 0;
                }

                // Handling special values (like firmware count).
                switch (stateCopy)
                {
                    // Both searching states use a marquee bar, offer the stop label, lock the
                    // custom download item and mark an update as running.
                    case bootloadThreadState_t.SEARCHING_NO_FTDI:
                        statusLabelFirmwareUpdate.Text = I18n.getString("UPDATER_STATUS_SEARCHING");
                        this.progressBarBootload.Value = 0;
                        this.buttonStartFirmwareUpdate.Text = I18n.getString("UPDATER_BUTTON_STOP_SEARCH");
                        customDownloadToolStripMenuItem.Enabled = false;
                        this.progressBarBootload.Style = ProgressBarStyle.Marquee;
                        updateInProgress = true;
                        break;

                    // Same handling as the previous case, differing only in the status text.
                    case bootloadThreadState_t.SEARCHING_FTDI:
                        statusLabelFirmwareUpdate.Text = I18n.getString("UPDATER_STATUS_SEARCHING_FTDI");
                        this.progressBarBootload.Value = 0;
                        this.buttonStartFirmwareUpdate.Text = I18n.getString("UPDATER_BUTTON_STOP_SEARCH");
                        customDownloadToolStripMenuItem.Enabled = false;
                        this.progressBarBootload.Style = ProgressBarStyle.Marquee;
                        updateInProgress = true;
                        break;

                    // The state persists over many ticks, so showAlternates is read and cleared
                    // under the lock as one step; the choice dialog opens only on the tick that
                    // finds it true, and the status text is left as it was.
                    case bootloadThreadState_t.PICK_ALTERNATE:
                        Monitor.Enter(BootloadState.mutex);
                        bool localShowAlternates = BootloadState.showAlternates;
                        BootloadState.showAlternates = false;
                        Monitor.Exit(BootloadState.mutex);
                        if (localShowAlternates)
                        {
                            FirmwareUpdateChoiceDialog.doPopup();
                        }
                        updateInProgress = true;
                        break;

                    // Erasing changes only the status text and bar; the button label and
                    // updateInProgress keep their earlier values.
                    case bootloadThreadState_t.ERASING:
                        statusLabelFirmwareUpdate.Text = I18n.getString("UPDATER_STATUS_ERASING");
                        this.progressBarBootload.Value = 0;
                        this.progressBarBootload.Style = ProgressBarStyle.Marquee;
                        break;

                    // During the transfer the label, bar and button show progress; integer
                    // division turns 250 tenths into 25 percent in the text.
                    case bootloadThreadState_t.DEVICE_WAITING_ACK:
                        if (customUpdateCopy == true)
                        {
                            statusLabelFirmwareUpdate.Text = String.Format(I18n.getString("UPDATER_STATUS_DOWNLOADING_CUSTOM"), progressPercent / 10, customFileNameCopy);
                        }
                        else
                        {
                            string oldVersionString;
                            // The first character of the formatted old version is compared with
                            // code 0xff; on a match the localized "none" text is shown in place of
                            // the version string.
                            if (oldVersionCopy[0] == 0xff)
                            {
                                oldVersionString = I18n.getString("UPDATER_VERSION_NONE");
                            }
                            else
                            {
                                oldVersionString = oldVersionCopy;
                            }
                            statusLabelFirmwareUpdate.Text = String.Format(I18n.getString("UPDATER_STATUS_DOWNLOADING"), progressPercent / 10, oldVersionString, newVersionCopy);
                        }
                        // The bar takes the value in tenths of a percent directly, since its
                        // Maximum is 1000.
                        this.progressBarBootload.Value = progressPercent;
                        // With updateInProgress true, clicking the button now runs the stop
                        // branch.
                        this.buttonStartFirmwareUpdate.Text = I18n.getString("UPDATER_BUTTON_ABORT");
                        customDownloadToolStripMenuItem.Enabled = false;
                        this.progressBarBootload.Style = ProgressBarStyle.Continuous;
                        updateInProgress = true;
                        break;

                    // The braces give the copied counters their own scope inside the switch.
                    case bootloadThreadState_t.DEVICE_WAITING_ENUMERATION:
                        {
                            Monitor.Enter(BootloadState.mutex);
                            // These counters come from a second, later lock, so they may reflect a
                            // slightly newer moment than stateCopy.
                            int currentAdditionalCopy = BootloadState.currentAdditional;
                            int totalAdditionalsCopy = BootloadState.totalAdditionals;
                            Monitor.Exit(BootloadState.mutex);

                            // Only when both counters are positive is a percentage shown, for
                            // example 25 percent of item 1 of 3; otherwise the bar turns to a
                            // marquee and a waiting message is shown.
                            if (currentAdditionalCopy > 0 && totalAdditionalsCopy > 0)
                            {
                                statusLabelFirmwareUpdate.Text = String.Format(I18n.getString("UPDATER_STATUS_DOWNLOADING_ADDITIONAL"), progressPercent / 10, currentAdditionalCopy, totalAdditionalsCopy);
                                this.progressBarBootload.Value = progressPercent;
                                this.progressBarBootload.Style = ProgressBarStyle.Continuous;
                            }
                            else
                            {
                                statusLabelFirmwareUpdate.Text = I18n.getString("UPDATER_STATUS_WAITING_FOR_ADDITIONAL");
                                this.progressBarBootload.Value = 0;
                                this.progressBarBootload.Style = ProgressBarStyle.Marquee;
                            }
                            this.buttonStartFirmwareUpdate.Text = I18n.getString("UPDATER_BUTTON_ABORT");
                            customDownloadToolStripMenuItem.Enabled = false;
                            updateInProgress = true;
                        }
                        break;

                    // Success fills the bar, returns the button to its start label and re-enables
                    // custom download; the version text uses the same "none" substitution as
                    // during the transfer.
                    case bootloadThreadState_t.BOOTLOAD_SUCCESS:
                        if (customUpdateCopy == true)
                        {
                            statusLabelFirmwareUpdate.Text = String.Format(I18n.getString("UPDATER_STATUS_SUCCESS_CUSTOM"), customFileNameCopy);
                        }
                        else
                        {
                            string oldVersionString;
                            if (oldVersionCopy[0] == 0xff)
                            {
                                oldVersionString = I18n.getString("UPDATER_VERSION_NONE");
                            }
                            else
                            {
                                oldVersionString = oldVersionCopy;
                            }
                            statusLabelFirmwareUpdate.Text = String.Format(I18n.getString("UPDATER_STATUS_SUCCESS"), oldVersionString, newVersionCopy);
                        }
                        this.progressBarBootload.Value = 1000;
                        this.buttonStartFirmwareUpdate.Text = I18n.getString("UPDATER_BUTTON_UPDATE");
                        customDownloadToolStripMenuItem.Enabled = true;
                        this.progressBarBootload.Style = ProgressBarStyle.Continuous;
                        updateInProgress = false;

                        // Cleared before the popup call so the flag is already off for every tick
                        // that follows.
                        if (pendingMessagePopup)
                        {
                            pendingMessagePopup = false;
                            if (customUpdateCopy == true)
                            {
                                ElderixPopupDialog.doPopup(I18n.getString("UPDATER_POPUP_SUCCESS_CUSTOM_TITLE"), String.Format(I18n.getString("UPDATER_POPUP_SUCCESS_CUSTOM_TEXT"), customFileNameCopy), false, elderixPopupType_t.elderixPopupType_Information);
                            }
                            else
                            {
                                string oldVersionString;
                                if (oldVersionCopy[0] == 0xff)
                                {
                                    oldVersionString = I18n.getString("UPDATER_VERSION_NONE");
                                }
                                else
                                {
                                    oldVersionString = oldVersionCopy;
                                }
                                ElderixPopupDialog.doPopup(I18n.getString("UPDATER_POPUP_SUCCESS_TITLE"), String.Format(I18n.getString("UPDATER_POPUP_SUCCESS_TEXT"), oldVersionString, newVersionCopy), false, elderixPopupType_t.elderixPopupType_Information);
                            }
                        }
                        break;

                    // Same completion handling as plain success, but the texts carry no version
                    // numbers.
                    case bootloadThreadState_t.BOOTLOAD_SUCCESS_ADDITIONAL:
                        statusLabelFirmwareUpdate.Text = I18n.getString("UPDATER_STATUS_SUCCESS_ADDITIONAL");
                        this.progressBarBootload.Value = 1000;
                        this.buttonStartFirmwareUpdate.Text = I18n.getString("UPDATER_BUTTON_UPDATE");
                        customDownloadToolStripMenuItem.Enabled = true;
                        this.progressBarBootload.Style = ProgressBarStyle.Continuous;
                        updateInProgress = false;

                        if (pendingMessagePopup)
                        {
                            pendingMessagePopup = false;
                            ElderixPopupDialog.doPopup(I18n.getString("UPDATER_POPUP_SUCCESS_ADDITIONAL_TITLE"), I18n.getString("UPDATER_POPUP_SUCCESS_ADDITIONAL_TEXT"), false, elderixPopupType_t.elderixPopupType_Information);
                        }
                        break;
                    // The old version is passed as is, with no "none" substitution; a null copy
                    // formats as an empty string.
                    case bootloadThreadState_t.BOOTLOAD_NOT_UPDATED:
                        statusLabelFirmwareUpdate.Text = String.Format(I18n.getString("UPDATER_STATUS_NOT_UPDATED"), oldVersionCopy);
                        this.progressBarBootload.Value = 1000;
                        this.buttonStartFirmwareUpdate.Text = I18n.getString("UPDATER_BUTTON_UPDATE");
                        customDownloadToolStripMenuItem.Enabled = true;
                        this.progressBarBootload.Style = ProgressBarStyle.Continuous;
                        updateInProgress = false;

                        if (pendingMessagePopup)
                        {
                            pendingMessagePopup = false;
                            ElderixPopupDialog.doPopup(I18n.getString("UPDATER_POPUP_NOT_UPDATED_TITLE"), String.Format(I18n.getString("UPDATER_POPUP_NOT_UPDATED_TEXT"), oldVersionCopy), false, elderixPopupType_t.elderixPopupType_Information);
                        }
                        break;

                    // Each failure below clears the bar, restores the start label, re-enables
                    // custom download and ends the running flag, then shows its error popup once.
                    case bootloadThreadState_t.FAILED_NO_DEVICE:
                        statusLabelFirmwareUpdate.Text = I18n.getString("UPDATER_STATUS_FAILED_NO_DEVICE");
                        this.progressBarBootload.Value = 0;
                        this.buttonStartFirmwareUpdate.Text = I18n.getString("UPDATER_BUTTON_UPDATE");
                        customDownloadToolStripMenuItem.Enabled = true;
                        this.progressBarBootload.Style = ProgressBarStyle.Continuous;
                        updateInProgress = false;

                        if (pendingMessagePopup)
                        {
                            pendingMessagePopup = false;
                            ElderixPopupDialog.doPopup(I18n.getString("UPDATER_POPUP_FAILED_NO_DEVICE_TITLE"), I18n.getString("UPDATER_POPUP_FAILED_NO_DEVICE_TEXT"), false, elderixPopupType_t.elderixPopupType_Error);
                        }
                        break;

                    case bootloadThreadState_t.FAILED_NO_ALTERNATE_PICKED:
                        statusLabelFirmwareUpdate.Text = I18n.getString("UPDATER_STATUS_FAILED_NO_ALTERNATE_PICKED");
                        this.progressBarBootload.Value = 0;
                        this.buttonStartFirmwareUpdate.Text = I18n.getString("UPDATER_BUTTON_UPDATE");
                        // This is the only failure case that also sets the start button enabled
                        // again.
                        this.buttonStartFirmwareUpdate.Enabled = true;
                        customDownloadToolStripMenuItem.Enabled = true;
                        this.progressBarBootload.Style = ProgressBarStyle.Continuous;
                        updateInProgress = false;

                        if (pendingMessagePopup)
                        {
                            pendingMessagePopup = false;
                            ElderixPopupDialog.doPopup(I18n.getString("UPDATER_POPUP_FAILED_NO_ALTERNATE_PICKED_TITLE"), I18n.getString("UPDATER_POPUP_FAILED_NO_ALTERNATE_PICKED_TEXT"), false, elderixPopupType_t.elderixPopupType_Information);
                        }
                        break;

                    case bootloadThreadState_t.FAILED_NO_FIRMWARE:
                        statusLabelFirmwareUpdate.Text = I18n.getString("UPDATER_STATUS_FAILED_NO_FIRMWARE");
                        this.progressBarBootload.Value = 0;
                        this.buttonStartFirmwareUpdate.Text = I18n.getString("UPDATER_BUTTON_UPDATE");
                        customDownloadToolStripMenuItem.Enabled = true;
                        this.progressBarBootload.Style = ProgressBarStyle.Continuous;
                        updateInProgress = false;

                        if (pendingMessagePopup)
                        {
                            pendingMessagePopup = false;
                            ElderixPopupDialog.doPopup(I18n.getString("UPDATER_POPUP_FAILED_NO_FIRMWARE_TITLE"), I18n.getString("UPDATER_POPUP_FAILED_NO_FIRMWARE_TEXT"), false, elderixPopupType_t.elderixPopupType_Error);
                        }
                        break;

                    case bootloadThreadState_t.FAILED_IO_ERROR:
                        statusLabelFirmwareUpdate.Text = I18n.getString("UPDATER_STATUS_FAILED_IO_ERROR");
                        this.progressBarBootload.Value = 0;
                        this.buttonStartFirmwareUpdate.Text = I18n.getString("UPDATER_BUTTON_UPDATE");
                        customDownloadToolStripMenuItem.Enabled = true;
                        this.progressBarBootload.Style = ProgressBarStyle.Continuous;
                        updateInProgress = false;

                        if (pendingMessagePopup)
                        {
                            pendingMessagePopup = false;

                            // The error message is a localization key stored in BootloadState.errorMessage.
                            Monitor.Enter(BootloadState.mutex);
                            String message;
                            if (BootloadState.errorMessage == null)
                                message = "";
                            else
                                message = I18n.getString(BootloadState.errorMessage);

                            ElderixPopupDialog.doPopup(I18n.getString("UPDATER_POPUP_FAILED_IO_ERROR_TITLE"), String.Format(I18n.getString("UPDATER_POPUP_FAILED_IO_ERROR_TEXT"), message), false, elderixPopupType_t.elderixPopupType_Error);
                            Monitor.Exit(BootloadState.mutex);
                        }
                        break;

                    case bootloadThreadState_t.FAILED_NOT_SUPPORTED:
                        statusLabelFirmwareUpdate.Text = I18n.getString("UPDATER_STATUS_FAILED_NOT_SUPPORTED");
                        this.progressBarBootload.Value = 0;
                        this.buttonStartFirmwareUpdate.Text = I18n.getString("UPDATER_BUTTON_UPDATE");
                        customDownloadToolStripMenuItem.Enabled = true;
                        this.progressBarBootload.Style = ProgressBarStyle.Continuous;
                        updateInProgress = false;

                        if (pendingMessagePopup)
                        {
                            pendingMessagePopup = false;
                            ElderixPopupDialog.doPopup(I18n.getString("UPDATER_POPUP_FAILED_NOT_SUPPORTED_TITLE"), I18n.getString("UPDATER_POPUP_FAILED_NOT_SUPPORTED_TEXT"), false, elderixPopupType_t.elderixPopupType_Error);
                        }
                        break;

                    // Unlike the other failures, this one disables both the start button and
                    // custom download; the start button stays off until a tick enables it again,
                    // which only FAILED_NO_ALTERNATE_PICKED above and the DONE and FAILED download
                    // states below do.
                    case bootloadThreadState_t.FAILED_EXCEPTION:
                        statusLabelFirmwareUpdate.Text = I18n.getString("UPDATER_STATUS_FAILED_EXCEPTION");
                        this.progressBarBootload.Value = 0;
                        this.buttonStartFirmwareUpdate.Enabled = false;
                        this.buttonStartFirmwareUpdate.Text = I18n.getString("UPDATER_BUTTON_UPDATE");
                        customDownloadToolStripMenuItem.Enabled = false;
                        this.progressBarBootload.Style = ProgressBarStyle.Continuous;
                        updateInProgress = false;

                        if (pendingMessagePopup)
                        {
                            pendingMessagePopup = false;
                            ElderixPopupDialog.doPopup(I18n.getString("UPDATER_POPUP_FAILED_EXCEPTION_TITLE"), I18n.getString("UPDATER_POPUP_FAILED_EXCEPTION_TEXT"), false, elderixPopupType_t.elderixPopupType_Error);
                        }
                        break;

                    // STARTING and any state not listed blank the status text and lock custom
                    // download, but leave the bar and updateInProgress untouched.
                    case bootloadThreadState_t.STARTING:
                    default:
                        statusLabelFirmwareUpdate.Text = "";
                        this.buttonStartFirmwareUpdate.Text = I18n.getString("UPDATER_BUTTON_UPDATE");
                        customDownloadToolStripMenuItem.Enabled = false;
                        break;
                }
            }
            else
            {
                // No update running, clear the progress.
                this.progressBarBootload.Value = 0;

                // If attempted download.
                switch (downloadStateCopy)
                {
                    // Written first but matched only when no other label fits; an unknown download
                    // state blanks the text and disables both actions.
                    default:
                        statusLabelFirmwareUpdate.Text = "";
                        this.buttonStartFirmwareUpdate.Enabled = false;
                        this.customDownloadToolStripMenuItem.Enabled = false;
                        break;

                    // While the download is connecting or fetching data, both the start button and
                    // custom download stay disabled.
                    case webDownloadThreadState_t.STARTING:
                        statusLabelFirmwareUpdate.Text = I18n.getString("MAINMENU_STATUS_CONNECTING");
                        this.buttonStartFirmwareUpdate.Enabled = false;
                        this.customDownloadToolStripMenuItem.Enabled = false;
                        break;

                    case webDownloadThreadState_t.GATHERING_MANIFEST:
                        statusLabelFirmwareUpdate.Text = I18n.getString("MAINMENU_STATUS_GET_MANIFEST");
                        this.buttonStartFirmwareUpdate.Enabled = false;
                        this.customDownloadToolStripMenuItem.Enabled = false;
                        break;

                    case webDownloadThreadState_t.GATHERING_CONNECTION_TYPES:
                        statusLabelFirmwareUpdate.Text = I18n.getString("MAINMENU_STATUS_GET_CONNECTION_TYPES");
                        this.buttonStartFirmwareUpdate.Enabled = false;
                        this.customDownloadToolStripMenuItem.Enabled = false;
                        break;

                    case webDownloadThreadState_t.GATHERING_ADDITIONAL_DATA:
                        statusLabelFirmwareUpdate.Text = I18n.getString("MAINMENU_STATUS_GET_ADDITIONAL_DATA");
                        this.buttonStartFirmwareUpdate.Enabled = false;
                        this.customDownloadToolStripMenuItem.Enabled = false;
                        break;

                    case webDownloadThreadState_t.DOWNLOADING_FIRMWARE:
                        // Shows the file counters, for example file 2 of 5.
                        statusLabelFirmwareUpdate.Text = String.Format(I18n.getString("MAINMENU_STATUS_GET_FIRMWARE"), currentFileCopy, totalFilesCopy);
                        this.buttonStartFirmwareUpdate.Enabled = false;
                        this.customDownloadToolStripMenuItem.Enabled = false;
                        break;

                    // Unlike FAILED further down, this failure keeps both actions disabled.
                    case webDownloadThreadState_t.FAILED_DOWNLOADING:
                        statusLabelFirmwareUpdate.Text = I18n.getString("MAINMENU_STATUS_FAILED");
                        this.buttonStartFirmwareUpdate.Enabled = false;
                        this.customDownloadToolStripMenuItem.Enabled = false;
                        break;

                    // DONE and FAILED are the only download states that enable the start button,
                    // which is what allows autoStart to fire.
                    case webDownloadThreadState_t.DONE:
                        statusLabelFirmwareUpdate.Text = I18n.getString("MAINMENU_STATUS_DONE");
                        this.buttonStartFirmwareUpdate.Enabled = true;
                        this.customDownloadToolStripMenuItem.Enabled = true;
                        break;

                    case webDownloadThreadState_t.FAILED:
                        statusLabelFirmwareUpdate.Text = I18n.getString("MAINMENU_STATUS_FAILED");
                        this.buttonStartFirmwareUpdate.Enabled = true;
                        this.customDownloadToolStripMenuItem.Enabled = true;
                        break;
                }
            }

            // Check if we just became Enabled and need to autostart.
            // This is only true once, to start the update once the firmware is downloaded.
            if (this.buttonStartFirmwareUpdate.Enabled == true && autoStart == true)
            {
                // The flag is cleared before the click so the start happens only once; the check
                // runs after both switches, so in the idle branch it sees the Enabled value just
                // set from the download state.
                autoStart = false;
                buttonStartFirmwareUpdate_Click(null, null);
            }
        }

        /// <summary>
        /// Nothing happens on toggle; the checkbox is read only when the start button is clicked.
        /// </summary>
        private void checkboxForceUpdate_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Downloads a custom firmware file to the base station.
        /// </summary>
        /// <param name="filePath">Path to the file to load for firmware.</param>
        private void downloadCustom(String filePath)
        {
            // Reads the whole file into BootloadState.customFirmwareData under the mutex, marks
            // the request as custom, then starts the worker; any failure on this path is logged
            // and reported in a popup.
            Stream fileStream = null;
            try
            {
                // FileShare.Read lets other programs keep reading the file while it is open here.
                fileStream = File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.Read);
                if (fileStream != null)
                {
                    // Allocate.
                    int fileSize = (int)fileStream.Length;

                    // Assign globals.
                    Monitor.Enter(BootloadState.mutex);
                    // The finally releases the mutex even when the read throws, and the exception
                    // then reaches the catch below.
                    try
                    {
                        BootloadState.customUpdate = true;
                        BootloadState.customFileName = Path.GetFileName(filePath);
                        BootloadState.customFirmwareData = new byte[fileSize];
                        fileStream.Read(BootloadState.customFirmwareData, 0, fileSize);
                    }
                    finally
                    {
                        Monitor.Exit(BootloadState.mutex);
                    }

                    // Do the update now.
                    if (Module1.CWBootloadThreadGo() == false) ElderixPopupDialog.doPopup("BUG", "An update seems to already be in progress? BUG", false, elderixPopupType_t.elderixPopupType_Error);
                    // BootloadState.forceUpdate is not assigned on this path, so it keeps the
                    // value stored by the last start click; the button label is left for the timer
                    // to update once the worker reports a state.
                    updateInProgress = true;
                    customDownloadToolStripMenuItem.Enabled = false;
                    pendingMessagePopup = true;
                }
            }
            catch (Exception e)
            {
                // Catches failures from opening, reading and starting the worker alike, since all
                // of them sit inside the try.
                Logging.Log((int)loggingLevel_t.ERROR, "Failed to open custom file: " + e);
                ElderixPopupDialog.doPopup(I18n.getString("UPDATER_POPUP_FAILED_LOAD_CUSTOM_TITLE"), I18n.getString("UPDATER_POPUP_FAILED_LOAD_CUSTOM_TEXT"), false, elderixPopupType_t.elderixPopupType_Error);
            }
            finally
            {
                if (fileStream != null)
                {
                    // Closing is safe here because the file contents were already copied into the
                    // shared buffer.
                    fileStream.Close(); // We read the entire file already.
                }
            }
        }

        private void customDownloadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            // Three filter entries of description and pattern pairs separated by bars: hex files,
            // bin files, all files.
            openFileDialog.Filter = I18n.getString("UPDATER_CUSTOM_HEX_FILES") + " (*.hex)|*.hex|" + I18n.getString("UPDATER_CUSTOM_BIN_FILES") + " (*.bin)|*.bin|" + I18n.getString("UPDATER_CUSTOM_ALL_FILES") + " (*.*)|*.*";
            // FilterIndex counts from 1, so 3 preselects the all-files entry.
            openFileDialog.FilterIndex = 3;
            // RestoreDirectory puts the process working directory back after the dialog closes.
            openFileDialog.RestoreDirectory = true;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // A cancelled dialog does nothing.
                downloadCustom(openFileDialog.FileName);
            }
        }

        private void aboutElderixUpdaterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Module1.ShowAbout();
        }

        private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Starts the web download; its progress then appears through the idle branch of the
            // timer.
            Module1.StartWebDownload();
        }

        private void frequentlyAskedQuestionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Module1.ShowFAQDialog();
        }

        private void aSWCInstallationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Module1.OpenASWCInstructions();
        }
        private void buttonMainMenu_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosing, which performs the abort check and shows the main menu
            // form.
            this.Close();
        }

        private void usersGuideToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Module1.ShowHelp();
        }

        private void labelFTDIDisabled_DoubleClick(object sender, EventArgs e)
        {
            // Only logs the double click; the label has no other action.
            Logging.Log((int)loggingLevel_t.INFO, "FTDI disable dblclicked!");
        }
        private void labelFTDIDisabled_Click(object sender, EventArgs e)
        {

        }

        private void FirmwareUpdateForm_DragDrop(object sender, DragEventArgs e)
        {
            // Re-checks the same conditions as DragEnter; CanFocus is false while the form is
            // disabled or hidden, such as when a modal dialog from it is open.
            if (e.Data.GetDataPresent(DataFormats.FileDrop) && customDownloadToolStripMenuItem.Enabled == true && this.CanFocus == true)
            {
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                // Only the first dropped file is used; any others are ignored.
                downloadCustom(files[0]);
            }
        }

        private void FirmwareUpdateForm_DragEnter(object sender, DragEventArgs e)
        {
            // Accept only custom firmware drag-drops, not config data drag-drops.
            // Also, make sure it's ok to drop right now.
            if (e.Data.GetDataPresent(DataFormats.FileDrop) && customDownloadToolStripMenuItem.Enabled == true && this.CanFocus == true)
            {
                // Copy shows the drop cursor; None refuses the drop, so DragDrop is not raised for
                // it.
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void thisScreenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks this window until the help window closes.
            new HelpWindow(4).ShowDialog();
        }
        private void FirmwareUpdateForm_Load(object sender, EventArgs e)
        {
            // Replaces every designer text with its localized string when the form first loads,
            // before it is shown.
            Text = I18n.getString("UPDATER_TITLE");
            label1.Text = I18n.getString("MAINMENU_BUTTON_UPDATE");
            buttonStartFirmwareUpdate.Text = I18n.getString("UPDATER_BUTTON_UPDATE");
            buttonMainMenu.Text = I18n.getString("UPDATER_BUTTON_MAIN_MENU");
            checkboxForceUpdate.Text = I18n.getString("UPDATER_FORCE_UPDATE");
            labelFTDIDisabled.Text = I18n.getString("UPDATER_FTDI_DISABLED");
            // The status label uses the key "Ready" itself.
            statusLabelFirmwareUpdate.Text = I18n.getString("Ready");
            actionToolStripMenuItem.Text = I18n.getString("UPDATER_ACTION_TOOLBAR");
            customDownloadToolStripMenuItem.Text = I18n.getString("UPDATER_ACTION_CUSTOM_DOWNLOAD");
            helpToolStripMenuItem.Text = I18n.getString("HELP_TOOLBAR");
            checkForUpdatesToolStripMenuItem.Text = I18n.getString("MAINMENU_CHECK_UPDATES");
            thisScreenToolStripMenuItem.Text = I18n.getString("HELP_THIS_SCREEN");
            aSWCInstallationToolStripMenuItem.Text = I18n.getString("HELP_VFG");
            aboutElderixUpdaterToolStripMenuItem.Text = I18n.getString("HELP_ABOUT");
        }
    }
}
