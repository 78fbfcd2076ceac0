/*
 * Shows a fixed-size about window centered on the screen. InitializeComponent builds the logo,
 * labels and an email link from designer values and embedded resources. The Load handler then
 * replaces the version and texts with the runtime version string and localized strings, and
 * clicking the link hands off to Module1.EmailTechSupport.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
namespace PCElderixUpdater
{
	public class AboutForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox pictureBoxElderixLogo;
		private System.Windows.Forms.Label labelElderixUpdaterMain;
		private System.Windows.Forms.Label labelVersion;
		private System.Windows.Forms.Label labelContactInfo;
        private System.Windows.Forms.LinkLabel linkLabelSupportEmail;
        private System.ComponentModel.Container components;

		public AboutForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, not on the finalizer
			// path.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
			this.pictureBoxElderixLogo = new System.Windows.Forms.PictureBox();
			this.labelElderixUpdaterMain = new System.Windows.Forms.Label();
			this.labelVersion = new System.Windows.Forms.Label();
			this.labelContactInfo = new System.Windows.Forms.Label();
            this.linkLabelSupportEmail = new System.Windows.Forms.LinkLabel();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxElderixLogo)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBoxElderixLogo
			// 
			this.pictureBoxElderixLogo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxElderixLogo.BackgroundImage")));
			this.pictureBoxElderixLogo.ImageLocation = "";
			this.pictureBoxElderixLogo.Location = new System.Drawing.Point(10, 10);
			this.pictureBoxElderixLogo.Name = "pictureBoxElderixLogo";
			this.pictureBoxElderixLogo.Size = new System.Drawing.Size(76, 76);
			this.pictureBoxElderixLogo.TabIndex = 0;
			this.pictureBoxElderixLogo.TabStop = false;
			// 
			// labelElderixUpdaterMain
			// 
			this.labelElderixUpdaterMain.AutoSize = true;
			this.labelElderixUpdaterMain.BackColor = System.Drawing.Color.Transparent;
			this.labelElderixUpdaterMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelElderixUpdaterMain.ForeColor = System.Drawing.Color.White;
			this.labelElderixUpdaterMain.Location = new System.Drawing.Point(106, 13);
			this.labelElderixUpdaterMain.Name = "labelElderixUpdaterMain";
			this.labelElderixUpdaterMain.Size = new System.Drawing.Size(125, 18);
			this.labelElderixUpdaterMain.TabIndex = 1;
			this.labelElderixUpdaterMain.Text = "Elderix Updater";
			// 
			// labelVersion
			// 
			this.labelVersion.AutoSize = true;
			this.labelVersion.BackColor = System.Drawing.Color.Transparent;
			this.labelVersion.ForeColor = System.Drawing.Color.White;
			this.labelVersion.Location = new System.Drawing.Point(106, 31);
			this.labelVersion.Name = "labelVersion";
			this.labelVersion.Size = new System.Drawing.Size(55, 13);
			this.labelVersion.TabIndex = 2;
			this.labelVersion.Text = "VERSION";
			// 
			// labelContactInfo
			// 
			this.labelContactInfo.AutoSize = true;
			this.labelContactInfo.BackColor = System.Drawing.Color.Transparent;
			this.labelContactInfo.ForeColor = System.Drawing.Color.White;
			this.labelContactInfo.Location = new System.Drawing.Point(106, 58);
			this.labelContactInfo.Name = "labelContactInfo";
			this.labelContactInfo.Size = new System.Drawing.Size(146, 13);
			this.labelContactInfo.TabIndex = 4;
			this.labelContactInfo.Text = "Contact Us: 1-800-555-0100\r\n";
			// 
			// linkLabelSupportEmail
			// 
            this.linkLabelSupportEmail.AutoSize = true;
            this.linkLabelSupportEmail.BackColor = System.Drawing.Color.Transparent;
            this.linkLabelSupportEmail.LinkColor = System.Drawing.Color.Lime;
            this.linkLabelSupportEmail.Location = new System.Drawing.Point(106, 71);
            this.linkLabelSupportEmail.Name = "linkLabelSupportEmail";
            this.linkLabelSupportEmail.Size = new System.Drawing.Size(176, 13);
            this.linkLabelSupportEmail.TabIndex = 6;
            this.linkLabelSupportEmail.TabStop = true;
            this.linkLabelSupportEmail.Text = "techsupport@vendor.example";
            this.linkLabelSupportEmail.VisitedLinkColor = System.Drawing.Color.Lime;
            this.linkLabelSupportEmail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelSupportEmail_LinkClicked);
			// 
			// AboutForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.ClientSize = new System.Drawing.Size(287, 97);
			this.Controls.Add(this.linkLabelSupportEmail);
			this.Controls.Add(this.labelContactInfo);
			this.Controls.Add(this.labelVersion);
			this.Controls.Add(this.labelElderixUpdaterMain);
			this.Controls.Add(this.pictureBoxElderixLogo);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "About Elderix Updater";
			this.Load += new System.EventHandler(this.AboutForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxElderixLogo)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// Runs before the form is first shown, so designer placeholders such as VERSION are
		/// replaced before the user can see them.
		/// </summary>
		private void AboutForm_Load(object sender, System.EventArgs e)
		{
			labelVersion.Text = Module1.getVersionString();
			Text = I18n.getString("ABOUT_TITLE");
			labelElderixUpdaterMain.Text = I18n.getString("ABOUT_SUBTITLE");
			labelContactInfo.Text = I18n.getString("ABOUT_CONTACT");
		}

		private void linkLabelSupportEmail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
		    Module1.EmailTechSupport();
		}
	}
}
