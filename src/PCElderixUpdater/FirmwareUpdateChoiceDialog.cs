/*
 * Shows a modal dialog that lets the user pick one of up to ten alternate firmware images
 * described in the shared BootloadState. On load, it shows one radio button per alternate and
 * shrinks the form to fit them. Select writes the checked index into
 * BootloadState.alternateChosen; Cancel only closes. A timer counts down
 * BootloadState.alternateTicksRemaining and closes the dialog once BootloadState.state becomes
 * FAILED_NO_ALTERNATE_PICKED. On closing with no index recorded, the countdown is forced to zero,
 * and every read or write of BootloadState is bracketed by Monitor.Enter/Exit on
 * BootloadState.mutex.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

namespace PCElderixUpdater
{
    public class FirmwareUpdateChoiceDialog : Form
    {
        private Label labelChooserSubtitle;
        private RadioButton radioButtonAltOption1;
        private Button buttonSelect;
        private Button buttonCancel;
        private RadioButton radioButtonAltOption2;
        private RadioButton radioButtonAltOption3;
        private RadioButton radioButtonAltOption4;
        private RadioButton radioButtonAltOption5;
        private RadioButton radioButtonAltOption6;
        private RadioButton radioButtonAltOption7;
        private RadioButton radioButtonAltOption8;
        private RadioButton radioButtonAltOption9;
        private RadioButton radioButtonAltOption10;
        /// <summary>
        /// Left at the default WinForms interval of 100 ms, so ten ticks make one second; it runs
        /// on the UI thread, so its handler never overlaps the button handlers.
        /// </summary>
        private System.Windows.Forms.Timer timerUpdateTimeout;
        private Label labelTimeRemaining;
        /// <summary>
        /// Owns the timer, so disposing this container also stops and releases it.
        /// </summary>
        private IContainer components;

        // Static public entry point, to use from a calling block without the overhead of creating a class instance.
        public static DialogResult doPopup()
        {
            // Both buttons only call Close, and closing a modal form that has no DialogResult set
            // yields Cancel, so callers read the choice from BootloadState.alternateChosen rather
            // than from this return value.
            FirmwareUpdateChoiceDialog dialog = new FirmwareUpdateChoiceDialog();
            DialogResult returnValue = dialog.ShowDialog();
            dialog.Close();
            return returnValue;
        }

        public FirmwareUpdateChoiceDialog()
        {
            bool constructionSucceeded = false;
            try
            {
                InitializeComponent();
                constructionSucceeded = true;
            }
            finally
            {
                // If InitializeComponent throws, the partly built form is disposed before the
                // exception propagates, so its window resources are not left behind.
                if (!constructionSucceeded)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // On explicit disposal, the component container is released first, and the finally
            // block still runs base disposal if that release throws.
            if (disposing)
            {
                try
                {
                    cleanUp();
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

        private void cleanUp()
        {
            if (components != null)
            {
                components.Dispose();
            }
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FirmwareUpdateChoiceDialog));
            this.labelChooserSubtitle = new System.Windows.Forms.Label();
            this.radioButtonAltOption1 = new System.Windows.Forms.RadioButton();
            this.buttonSelect = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.radioButtonAltOption2 = new System.Windows.Forms.RadioButton();
            this.radioButtonAltOption3 = new System.Windows.Forms.RadioButton();
            this.radioButtonAltOption4 = new System.Windows.Forms.RadioButton();
            this.radioButtonAltOption5 = new System.Windows.Forms.RadioButton();
            this.radioButtonAltOption6 = new System.Windows.Forms.RadioButton();
            this.radioButtonAltOption7 = new System.Windows.Forms.RadioButton();
            this.radioButtonAltOption8 = new System.Windows.Forms.RadioButton();
            this.radioButtonAltOption9 = new System.Windows.Forms.RadioButton();
            this.radioButtonAltOption10 = new System.Windows.Forms.RadioButton();
            this.timerUpdateTimeout = new System.Windows.Forms.Timer(this.components);
            this.labelTimeRemaining = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelChooserSubtitle
            // 
            this.labelChooserSubtitle.BackColor = System.Drawing.Color.Transparent;
            this.labelChooserSubtitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelChooserSubtitle.ForeColor = System.Drawing.Color.White;
            this.labelChooserSubtitle.Location = new System.Drawing.Point(13, 13);
            this.labelChooserSubtitle.Name = "labelChooserSubtitle";
            this.labelChooserSubtitle.Size = new System.Drawing.Size(259, 41);
            this.labelChooserSubtitle.TabIndex = 0;
            this.labelChooserSubtitle.Text = "Please choose a firmware based on the vehicle your Elderix Interface product will " +
    "be installed in. ";
            this.labelChooserSubtitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // radioButtonAltOption1
            // 
            this.radioButtonAltOption1.AutoSize = true;
            this.radioButtonAltOption1.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonAltOption1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonAltOption1.ForeColor = System.Drawing.Color.White;
            this.radioButtonAltOption1.Location = new System.Drawing.Point(13, 76);
            this.radioButtonAltOption1.Name = "radioButtonAltOption1";
            this.radioButtonAltOption1.Size = new System.Drawing.Size(83, 17);
            this.radioButtonAltOption1.TabIndex = 1;
            this.radioButtonAltOption1.TabStop = true;
            this.radioButtonAltOption1.Text = "OPTION 1";
            this.radioButtonAltOption1.UseVisualStyleBackColor = false;
            // 
            // buttonSelect
            // 
            this.buttonSelect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(169)))), ((int)(((byte)(60))))); // Elderix Green
            this.buttonSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSelect.ForeColor = System.Drawing.Color.White;
            this.buttonSelect.Location = new System.Drawing.Point(12, 306);
            this.buttonSelect.Name = "buttonSelect";
            this.buttonSelect.Size = new System.Drawing.Size(123, 33);
            this.buttonSelect.TabIndex = 11;
            this.buttonSelect.Text = "Select";
            this.buttonSelect.UseVisualStyleBackColor = false;
            this.buttonSelect.Click += new System.EventHandler(this.buttonSelect_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(169)))), ((int)(((byte)(60))))); // Elderix Green
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCancel.ForeColor = System.Drawing.Color.White;
            this.buttonCancel.Location = new System.Drawing.Point(141, 306);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(131, 33);
            this.buttonCancel.TabIndex = 12;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // radioButtonAltOption2
            // 
            this.radioButtonAltOption2.AutoSize = true;
            this.radioButtonAltOption2.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonAltOption2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonAltOption2.ForeColor = System.Drawing.Color.White;
            this.radioButtonAltOption2.Location = new System.Drawing.Point(13, 99);
            this.radioButtonAltOption2.Name = "radioButtonAltOption2";
            this.radioButtonAltOption2.Size = new System.Drawing.Size(83, 17);
            this.radioButtonAltOption2.TabIndex = 13;
            this.radioButtonAltOption2.TabStop = true;
            this.radioButtonAltOption2.Text = "OPTION 2";
            this.radioButtonAltOption2.UseVisualStyleBackColor = false;
            // 
            // radioButtonAltOption3
            // 
            this.radioButtonAltOption3.AutoSize = true;
            this.radioButtonAltOption3.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonAltOption3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonAltOption3.ForeColor = System.Drawing.Color.White;
            this.radioButtonAltOption3.Location = new System.Drawing.Point(13, 122);
            this.radioButtonAltOption3.Name = "radioButtonAltOption3";
            this.radioButtonAltOption3.Size = new System.Drawing.Size(83, 17);
            this.radioButtonAltOption3.TabIndex = 14;
            this.radioButtonAltOption3.TabStop = true;
            this.radioButtonAltOption3.Text = "OPTION 3";
            this.radioButtonAltOption3.UseVisualStyleBackColor = false;
            // 
            // radioButtonAltOption4
            // 
            this.radioButtonAltOption4.AutoSize = true;
            this.radioButtonAltOption4.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonAltOption4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonAltOption4.ForeColor = System.Drawing.Color.White;
            this.radioButtonAltOption4.Location = new System.Drawing.Point(13, 145);
            this.radioButtonAltOption4.Name = "radioButtonAltOption4";
            this.radioButtonAltOption4.Size = new System.Drawing.Size(83, 17);
            this.radioButtonAltOption4.TabIndex = 15;
            this.radioButtonAltOption4.TabStop = true;
            this.radioButtonAltOption4.Text = "OPTION 4";
            this.radioButtonAltOption4.UseVisualStyleBackColor = false;
            // 
            // radioButtonAltOption5
            // 
            this.radioButtonAltOption5.AutoSize = true;
            this.radioButtonAltOption5.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonAltOption5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonAltOption5.ForeColor = System.Drawing.Color.White;
            this.radioButtonAltOption5.Location = new System.Drawing.Point(13, 168);
            this.radioButtonAltOption5.Name = "radioButtonAltOption5";
            this.radioButtonAltOption5.Size = new System.Drawing.Size(83, 17);
            this.radioButtonAltOption5.TabIndex = 16;
            this.radioButtonAltOption5.TabStop = true;
            this.radioButtonAltOption5.Text = "OPTION 5";
            this.radioButtonAltOption5.UseVisualStyleBackColor = false;
            // 
            // radioButtonAltOption6
            // 
            this.radioButtonAltOption6.AutoSize = true;
            this.radioButtonAltOption6.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonAltOption6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonAltOption6.ForeColor = System.Drawing.Color.White;
            this.radioButtonAltOption6.Location = new System.Drawing.Point(13, 191);
            this.radioButtonAltOption6.Name = "radioButtonAltOption6";
            this.radioButtonAltOption6.Size = new System.Drawing.Size(83, 17);
            this.radioButtonAltOption6.TabIndex = 17;
            this.radioButtonAltOption6.TabStop = true;
            this.radioButtonAltOption6.Text = "OPTION 6";
            this.radioButtonAltOption6.UseVisualStyleBackColor = false;
            // 
            // radioButtonAltOption7
            // 
            this.radioButtonAltOption7.AutoSize = true;
            this.radioButtonAltOption7.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonAltOption7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonAltOption7.ForeColor = System.Drawing.Color.White;
            this.radioButtonAltOption7.Location = new System.Drawing.Point(13, 214);
            this.radioButtonAltOption7.Name = "radioButtonAltOption7";
            this.radioButtonAltOption7.Size = new System.Drawing.Size(83, 17);
            this.radioButtonAltOption7.TabIndex = 18;
            this.radioButtonAltOption7.TabStop = true;
            this.radioButtonAltOption7.Text = "OPTION 7";
            this.radioButtonAltOption7.UseVisualStyleBackColor = false;
            // 
            // radioButtonAltOption8
            // 
            this.radioButtonAltOption8.AutoSize = true;
            this.radioButtonAltOption8.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonAltOption8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonAltOption8.ForeColor = System.Drawing.Color.White;
            this.radioButtonAltOption8.Location = new System.Drawing.Point(13, 237);
            this.radioButtonAltOption8.Name = "radioButtonAltOption8";
            this.radioButtonAltOption8.Size = new System.Drawing.Size(83, 17);
            this.radioButtonAltOption8.TabIndex = 19;
            this.radioButtonAltOption8.TabStop = true;
            this.radioButtonAltOption8.Text = "OPTION 8";
            this.radioButtonAltOption8.UseVisualStyleBackColor = false;
            // 
            // radioButtonAltOption9
            // 
            this.radioButtonAltOption9.AutoSize = true;
            this.radioButtonAltOption9.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonAltOption9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonAltOption9.ForeColor = System.Drawing.Color.White;
            this.radioButtonAltOption9.Location = new System.Drawing.Point(13, 260);
            this.radioButtonAltOption9.Name = "radioButtonAltOption9";
            this.radioButtonAltOption9.Size = new System.Drawing.Size(83, 17);
            this.radioButtonAltOption9.TabIndex = 20;
            this.radioButtonAltOption9.TabStop = true;
            this.radioButtonAltOption9.Text = "OPTION 9";
            this.radioButtonAltOption9.UseVisualStyleBackColor = false;
            // 
            // radioButtonAltOption10
            // 
            this.radioButtonAltOption10.AutoSize = true;
            this.radioButtonAltOption10.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonAltOption10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonAltOption10.ForeColor = System.Drawing.Color.White;
            this.radioButtonAltOption10.Location = new System.Drawing.Point(13, 283);
            this.radioButtonAltOption10.Name = "radioButtonAltOption10";
            this.radioButtonAltOption10.Size = new System.Drawing.Size(90, 17);
            this.radioButtonAltOption10.TabIndex = 21;
            this.radioButtonAltOption10.TabStop = true;
            this.radioButtonAltOption10.Text = "OPTION 10";
            this.radioButtonAltOption10.UseVisualStyleBackColor = false;
            // 
            // timerUpdateTimeout
            // 
            this.timerUpdateTimeout.Enabled = true;
            this.timerUpdateTimeout.Tick += new System.EventHandler(this.timerUpdateTimeout_Tick);
            // 
            // labelTimeRemaining
            // 
            this.labelTimeRemaining.BackColor = System.Drawing.Color.Transparent;
            this.labelTimeRemaining.ForeColor = System.Drawing.Color.White;
            this.labelTimeRemaining.Location = new System.Drawing.Point(12, 54);
            this.labelTimeRemaining.Name = "labelTimeRemaining";
            this.labelTimeRemaining.Size = new System.Drawing.Size(260, 19);
            this.labelTimeRemaining.TabIndex = 22;
            this.labelTimeRemaining.Text = "0 seconds remaining...";
            this.labelTimeRemaining.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // FirmwareUpdateChoiceDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(284, 351);
            this.Controls.Add(this.labelTimeRemaining);
            this.Controls.Add(this.radioButtonAltOption10);
            this.Controls.Add(this.radioButtonAltOption9);
            this.Controls.Add(this.radioButtonAltOption8);
            this.Controls.Add(this.radioButtonAltOption7);
            this.Controls.Add(this.radioButtonAltOption6);
            this.Controls.Add(this.radioButtonAltOption5);
            this.Controls.Add(this.radioButtonAltOption4);
            this.Controls.Add(this.radioButtonAltOption3);
            this.Controls.Add(this.radioButtonAltOption2);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonSelect);
            this.Controls.Add(this.radioButtonAltOption1);
            this.Controls.Add(this.labelChooserSubtitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FirmwareUpdateChoiceDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Upgrade Options";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FirmwareUpdateChoiceDialog_FormClosing);
            this.Load += new System.EventHandler(this.FirmwareUpdateChoiceDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void FirmwareUpdateChoiceDialog_Load(object sender, EventArgs e)
        {
            this.Text = I18n.getString("UPDATER_CHOOSER_TITLE");
            labelChooserSubtitle.Text = I18n.getString("UPDATER_CHOOSER_SUBTITLE");
            buttonSelect.Text = I18n.getString("UPDATER_CHOOSER_SELECT");
            buttonCancel.Text = I18n.getString("UPDATER_CHOOSER_CANCEL");
            Monitor.Enter(BootloadState.mutex);
            // Text is read for all ten slots whatever numAlternates is, so alternatesText must
            // hold at least ten entries even when fewer are shown.
            radioButtonAltOption1.Visible = BootloadState.numAlternates > 0;
            radioButtonAltOption1.Text = (BootloadState.alternatesText)[0];
            radioButtonAltOption2.Visible = BootloadState.numAlternates > 1;
            radioButtonAltOption2.Text = (BootloadState.alternatesText)[1];
            radioButtonAltOption3.Visible = BootloadState.numAlternates > 2;
            radioButtonAltOption3.Text = (BootloadState.alternatesText)[2];
            radioButtonAltOption4.Visible = BootloadState.numAlternates > 3;
            radioButtonAltOption4.Text = (BootloadState.alternatesText)[3];
            radioButtonAltOption5.Visible = BootloadState.numAlternates > 4;
            radioButtonAltOption5.Text = (BootloadState.alternatesText)[4];
            radioButtonAltOption6.Visible = BootloadState.numAlternates > 5;
            radioButtonAltOption6.Text = (BootloadState.alternatesText)[5];
            radioButtonAltOption7.Visible = BootloadState.numAlternates > 6;
            radioButtonAltOption7.Text = (BootloadState.alternatesText)[6];
            radioButtonAltOption8.Visible = BootloadState.numAlternates > 7;
            radioButtonAltOption8.Text = (BootloadState.alternatesText)[7];
            radioButtonAltOption9.Visible = BootloadState.numAlternates > 8;
            radioButtonAltOption9.Text = (BootloadState.alternatesText)[8];
            radioButtonAltOption10.Visible = BootloadState.numAlternates > 9;
            radioButtonAltOption10.Text = (BootloadState.alternatesText)[9];
            // Preselecting the first option means Select always records some index.
            radioButtonAltOption1.Checked = true;
            // Rows are 23 px apart starting at y=76, so the buttons sit just below the last
            // visible option; for 3 alternates, the buttons go to y=145 and the client height
            // becomes (3+5)*23 = 184.
            buttonSelect.Location = new Point(12, BootloadState.numAlternates * 23 + 76);
            buttonCancel.Location = new Point(141, BootloadState.numAlternates * 23 + 76);
            ClientSize = new Size(284, (BootloadState.numAlternates + 5) * 23);
            Monitor.Exit(BootloadState.mutex);
        }

        private void buttonSelect_Click(object sender, EventArgs e)
        {
            Monitor.Enter(BootloadState.mutex);
            // Radio buttons in the same container are mutually exclusive, so at most one branch
            // matches.
            if (radioButtonAltOption1.Checked)
            {
                BootloadState.alternateChosen = 0;
            }
            else if (radioButtonAltOption2.Checked)
            {
                BootloadState.alternateChosen = 1;
            }
            else if (radioButtonAltOption3.Checked)
            {
                BootloadState.alternateChosen = 2;
            }
            else if (radioButtonAltOption4.Checked)
            {
                BootloadState.alternateChosen = 3;
            }
            else if (radioButtonAltOption5.Checked)
            {
                BootloadState.alternateChosen = 4;
            }
            else if (radioButtonAltOption6.Checked)
            {
                BootloadState.alternateChosen = 5;
            }
            else if (radioButtonAltOption7.Checked)
            {
                BootloadState.alternateChosen = 6;
            }
            else if (radioButtonAltOption8.Checked)
            {
                BootloadState.alternateChosen = 7;
            }
            else if (radioButtonAltOption9.Checked)
            {
                BootloadState.alternateChosen = 8;
            }
            else if (radioButtonAltOption10.Checked)
            {
                BootloadState.alternateChosen = 9;
            }
            Monitor.Exit(BootloadState.mutex);
            // Closing raises FormClosing, which sees alternateChosen >= 0 and leaves the countdown
            // untouched.
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Leaves alternateChosen as it was, so FormClosing treats this as no choice if none
            // was recorded earlier.
            Close();
        }

        private void timerUpdateTimeout_Tick(object sender, EventArgs e)
        {
            Monitor.Enter(BootloadState.mutex);
            // Decrements only while positive, so the counter never goes below zero.
            if (BootloadState.alternateTicksRemaining > 0)
            {
                --BootloadState.alternateTicksRemaining;
            }
            // Integer division turns ticks into whole seconds: 157 ticks shows 15, and 9 ticks
            // already shows 0.
            labelTimeRemaining.Text = String.Format(I18n.getString("UPDATER_CHOOSER_COUNTDOWN"), BootloadState.alternateTicksRemaining / 10);
            if (BootloadState.state == bootloadThreadState_t.FAILED_NO_ALTERNATE_PICKED)
            {
                // Close runs FormClosing on this same thread while the mutex is held; Monitor is
                // reentrant, so that handler's Enter does not block.
                Close();
            }
            Monitor.Exit(BootloadState.mutex);
        }

        private void FirmwareUpdateChoiceDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            Monitor.Enter(BootloadState.mutex);
            // A negative index means nothing was selected, and zeroing the remaining ticks ends
            // the countdown at once for any code polling it.
            if (BootloadState.alternateChosen < 0)
            {
                BootloadState.alternateTicksRemaining = 0;
            }
            Monitor.Exit(BootloadState.mutex);
        }

    }
}
