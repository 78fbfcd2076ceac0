/*
 * Shows a fixed-size help dialog whose five tabs each hold a WebBrowser filled from an embedded
 * HTML resource. The constructor runs InitializeComponent and then stores the wanted tab index. On
 * Load, loadAndLocalizeHelp reads each resource, swaps its I18N tags for localized strings and
 * sets the browser's DocumentText. The SWC browser's completion handler, also called directly at
 * the end of Load, reveals that browser and selects the tab held in page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

namespace PCElderixUpdater
{
    public class HelpWindow : Form
    {
        /// <summary>
        /// Tab to select once the SWC page completes. Positions follow the Controls.Add order (0
        /// SWC, 1 AXOG, 2 Add-Cam, 3 Other Interfaces, 4 Firmware Update), not the TabIndex values,
        /// and an out-of-range value falls back to tab 0.
        /// </summary>
        public int page;

        private Button buttonClose;
        private TabControl tabControlHelp;
        private TabPage tabPageASWC;
        private TabPage tabPageTrigger527;
        private TabPage tabPageAddCam;
        private TabPage tabPageUpdate;
        /// <summary>
        /// Starts hidden and is made visible only in webBrowserSWC_DocumentCompleted.
        /// </summary>
        private WebBrowser webBrowserSWC;
        private WebBrowser webBrowserTrigger527;
        private WebBrowser webBrowserAddCam;
        private WebBrowser webBrowserUpdate;
        private TabPage tabPageGeneric;
        private WebBrowser webBrowserGeneric;

        private System.ComponentModel.Container components = null;

        public HelpWindow(int page)
        {
            InitializeComponent();
            this.page = page;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HelpWindow));
            this.buttonClose = new System.Windows.Forms.Button();
            this.tabControlHelp = new System.Windows.Forms.TabControl();
            this.tabPageASWC = new System.Windows.Forms.TabPage();
            this.webBrowserSWC = new System.Windows.Forms.WebBrowser();
            this.tabPageTrigger527 = new System.Windows.Forms.TabPage();
            this.webBrowserTrigger527 = new System.Windows.Forms.WebBrowser();
            this.tabPageAddCam = new System.Windows.Forms.TabPage();
            this.webBrowserAddCam = new System.Windows.Forms.WebBrowser();
            this.tabPageGeneric = new System.Windows.Forms.TabPage();
            this.webBrowserGeneric = new System.Windows.Forms.WebBrowser();
            this.tabPageUpdate = new System.Windows.Forms.TabPage();
            this.webBrowserUpdate = new System.Windows.Forms.WebBrowser();
            this.tabControlHelp.SuspendLayout();
            this.tabPageASWC.SuspendLayout();
            this.tabPageTrigger527.SuspendLayout();
            this.tabPageAddCam.SuspendLayout();
            this.tabPageGeneric.SuspendLayout();
            this.tabPageUpdate.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonClose
            // 
            this.buttonClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(169)))), ((int)(((byte)(60)))));
            this.buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonClose.ForeColor = System.Drawing.Color.White;
            this.buttonClose.Location = new System.Drawing.Point(160, 508);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(160, 41);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "OK";
            this.buttonClose.UseVisualStyleBackColor = false;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // tabControlHelp
            // 
            this.tabControlHelp.Controls.Add(this.tabPageASWC);
            this.tabControlHelp.Controls.Add(this.tabPageTrigger527);
            this.tabControlHelp.Controls.Add(this.tabPageAddCam);
            this.tabControlHelp.Controls.Add(this.tabPageGeneric);
            this.tabControlHelp.Controls.Add(this.tabPageUpdate);
            this.tabControlHelp.Location = new System.Drawing.Point(12, 12);
            this.tabControlHelp.Name = "tabControlHelp";
            this.tabControlHelp.SelectedIndex = 0;
            this.tabControlHelp.Size = new System.Drawing.Size(440, 490);
            this.tabControlHelp.TabIndex = 2;
            // 
            // tabPageASWC
            // 
            this.tabPageASWC.BackColor = System.Drawing.Color.Black;
            this.tabPageASWC.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tabPageASWC.Controls.Add(this.webBrowserSWC);
            this.tabPageASWC.Location = new System.Drawing.Point(4, 22);
            this.tabPageASWC.Name = "tabPageASWC";
            this.tabPageASWC.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageASWC.Size = new System.Drawing.Size(432, 464);
            this.tabPageASWC.TabIndex = 0;
            this.tabPageASWC.Text = "SWC";
            // 
            // webBrowserSWC
            // 
            this.webBrowserSWC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowserSWC.Location = new System.Drawing.Point(3, 3);
            this.webBrowserSWC.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserSWC.Name = "webBrowserSWC";
            this.webBrowserSWC.Size = new System.Drawing.Size(426, 458);
            this.webBrowserSWC.TabIndex = 0;
            this.webBrowserSWC.Visible = false;
            this.webBrowserSWC.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowserSWC_DocumentCompleted);
            // 
            // tabPageTrigger527
            // 
            this.tabPageTrigger527.BackColor = System.Drawing.Color.Black;
            this.tabPageTrigger527.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tabPageTrigger527.Controls.Add(this.webBrowserTrigger527);
            this.tabPageTrigger527.Location = new System.Drawing.Point(4, 22);
            this.tabPageTrigger527.Name = "tabPageTrigger";
            this.tabPageTrigger527.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTrigger527.Size = new System.Drawing.Size(432, 464);
            this.tabPageTrigger527.TabIndex = 1;
            this.tabPageTrigger527.Text = "AXOG";
            // 
            // webBrowserTrigger527
            // 
            this.webBrowserTrigger527.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowserTrigger527.Location = new System.Drawing.Point(3, 3);
            this.webBrowserTrigger527.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserTrigger527.Name = "webBrowserTrigger527";
            this.webBrowserTrigger527.Size = new System.Drawing.Size(426, 458);
            this.webBrowserTrigger527.TabIndex = 0;
            // 
            // tabPageAddCam
            // 
            this.tabPageAddCam.BackColor = System.Drawing.Color.Black;
            this.tabPageAddCam.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tabPageAddCam.Controls.Add(this.webBrowserAddCam);
            this.tabPageAddCam.Location = new System.Drawing.Point(4, 22);
            this.tabPageAddCam.Name = "tabPageAddCam";
            this.tabPageAddCam.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAddCam.Size = new System.Drawing.Size(432, 464);
            this.tabPageAddCam.TabIndex = 2;
            this.tabPageAddCam.Text = "Add-Cam";
            // 
            // webBrowserAddCam
            // 
            this.webBrowserAddCam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowserAddCam.Location = new System.Drawing.Point(3, 3);
            this.webBrowserAddCam.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserAddCam.Name = "webBrowserAddCam";
            this.webBrowserAddCam.Size = new System.Drawing.Size(426, 458);
            this.webBrowserAddCam.TabIndex = 0;
            // 
            // tabPageGeneric
            // 
            this.tabPageGeneric.BackColor = System.Drawing.Color.Black;
            this.tabPageGeneric.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tabPageGeneric.Controls.Add(this.webBrowserGeneric);
            this.tabPageGeneric.Location = new System.Drawing.Point(4, 22);
            this.tabPageGeneric.Name = "tabPageGeneric";
            this.tabPageGeneric.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGeneric.Size = new System.Drawing.Size(432, 464);
            this.tabPageGeneric.TabIndex = 4;
            this.tabPageGeneric.Text = "Other Interfaces";
            // 
            // webBrowserGeneric
            // 
            this.webBrowserGeneric.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowserGeneric.Location = new System.Drawing.Point(3, 3);
            this.webBrowserGeneric.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserGeneric.Name = "webBrowserGeneric";
            this.webBrowserGeneric.Size = new System.Drawing.Size(426, 458);
            this.webBrowserGeneric.TabIndex = 0;
            // 
            // tabPageUpdate
            // 
            this.tabPageUpdate.BackColor = System.Drawing.Color.Black;
            this.tabPageUpdate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tabPageUpdate.Controls.Add(this.webBrowserUpdate);
            this.tabPageUpdate.Location = new System.Drawing.Point(4, 22);
            this.tabPageUpdate.Name = "tabPageUpdate";
            this.tabPageUpdate.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageUpdate.Size = new System.Drawing.Size(432, 464);
            this.tabPageUpdate.TabIndex = 3;
            this.tabPageUpdate.Text = "Firmware Update";
            // 
            // webBrowserUpdate
            // 
            this.webBrowserUpdate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowserUpdate.Location = new System.Drawing.Point(3, 3);
            this.webBrowserUpdate.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserUpdate.Name = "webBrowserUpdate";
            this.webBrowserUpdate.Size = new System.Drawing.Size(426, 458);
            this.webBrowserUpdate.TabIndex = 0;
            // 
            // HelpWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(464, 561);
            this.Controls.Add(this.tabControlHelp);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "HelpWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Help - Elderix Updater";
            this.Load += new System.EventHandler(this.HelpWindow_Load);
            this.tabControlHelp.ResumeLayout(false);
            this.tabPageASWC.ResumeLayout(false);
            this.tabPageTrigger527.ResumeLayout(false);
            this.tabPageAddCam.ResumeLayout(false);
            this.tabPageGeneric.ResumeLayout(false);
            this.tabPageUpdate.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Does nothing for a null pane. A missing resource gives a null stream, so the
        /// StreamReader constructor throws; that is logged and the pane shows an error page
        /// instead.
        /// </summary>
        public static void loadAndLocalizeHelp(WebBrowser pane, String name)
        {
            String text = null;
            if (pane != null)
            {
                try
                {
                    Stream    fileIn = Assembly.GetExecutingAssembly().GetManifestResourceStream(name);
                    using (StreamReader reader = new StreamReader(fileIn))
                    {
                        text = reader.ReadToEnd();
                    }
                }
                catch (Exception ex)
                {
                    Logging.Log((int)loggingLevel_t.ERROR, "failed to load builtin help doc \"" + name + "\": " + ex);
                    pane.DocumentText = "<html><body bgcolor=black text=white>Error loading help!</body></html>";
                    return;
                }

                // found some text! search and replace I18n tags
                for (int idx = 0; idx < text.Length; )
                {
                    // find start of I18n tag
                    idx = text.IndexOf("<I18N ", idx);
                    if (idx == -1 || idx >= text.Length)
                        break; // no I18n tags left!
                    // find end of tag
                    int len = text.IndexOf(">", idx) - idx;
                    // get localized string
                    int startidx = idx + 6; // skip "<I18n "
                    // Example: a tag "<I18N Title>" at idx 10 has its '>' at 21, so len is 11, the
                    // key starts at 16 and is 5 chars long ("Title"). Remove then drops 12 chars
                    // and the localized text goes in at 10.
                    int replacelen = len - 6;
                    String newtext = I18n.getString(text.Substring(startidx, replacelen));
                    // perform replace
                    text = text.Remove(idx, len + 1); // make sure remove the '>' too
                    // idx stays at the start of the inserted text, so the next search scans the
                    // replacement too. The search is case-sensitive, so "<i18n " tags are left as
                    // they are.
                    text = text.Insert(idx, newtext);
                }
                pane.DocumentText = text;
            }
        }

        private void HelpWindow_Load(object sender, EventArgs e)
        {
            loadAndLocalizeHelp(webBrowserSWC, "helpSWC.html");
            loadAndLocalizeHelp(webBrowserTrigger527, "helpTrigger.html");
            loadAndLocalizeHelp(webBrowserAddCam, "helpAddCam.html");
            loadAndLocalizeHelp(webBrowserGeneric, "helpGeneric.html");

            loadAndLocalizeHelp(webBrowserUpdate, "helpUpdating.html");
            // A WebBrowser without a browser engine (Mono) never completes its document, so the
            // page is shown and selected here as well.
            webBrowserSWC_DocumentCompleted(webBrowserSWC, null);
        }

        private void webBrowserSWC_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // this is a horrible workaround to the IE WebBrowser bug of black unclickable tabs fix
            // if you don't do it this way the mouse can't get at the other tabs until you move it around a bit because IE is not being nice and pointing tabs at the wrong areas
            webBrowserSWC.Visible = true; // we're basically forcing it to update it's "visible tabs" property apparently causing that IE bug by creating the tab area at load and expanding it after with IE7
            if (page >= 0 && page < tabControlHelp.TabPages.Count)
                tabControlHelp.SelectedIndex = page;
            else if (tabControlHelp.TabPages.Count > 0)
                tabControlHelp.SelectedIndex = 0;
        }
    }
}
