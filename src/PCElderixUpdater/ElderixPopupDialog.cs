/*
 * Modal message box with an icon, one or two buttons and optional support contact labels. doPopup
 * creates the dialog and calls setPopupContents, which picks the button labels, the icon and the
 * contact visibility from the yes/no flag and the popup type. ShowDialog then blocks until a
 * button handler sets DialogResult and closes the form. The icons come from an image list whose
 * indices 0 to 3 hold the success, error, info and question images.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics.Contracts;

namespace PCElderixUpdater
{
    /// <summary>
    /// Summary description for ElderixPopupDialog.
    /// </summary>
    public class ElderixPopupDialog : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button buttonNoOK;
        private System.Windows.Forms.Button buttonYes;
        private System.Windows.Forms.Label messageContents;
        private System.Windows.Forms.PictureBox pictureDialog;
        private System.Windows.Forms.ImageList dialogImages;
        private System.Windows.Forms.Label labelSupportPhone;
        private System.Windows.Forms.LinkLabel linkLabelSupportEmail;
        private System.ComponentModel.IContainer components;


        /// <summary>
        /// Example: a call with isYesNo false and the Error type shows only the OK button, the
        /// error icon and the contact labels, and returns No when OK is clicked. The using block
        /// disposes the form after ShowDialog returns, so the caller gets back only the result.
        /// </summary>
        public static DialogResult doPopup(String title, String text, bool isYesNo, elderixPopupType_t type)
        {
            using (ElderixPopupDialog popup = new ElderixPopupDialog())
            {
                popup.setPopupContents(title, text, isYesNo, type);

                return popup.ShowDialog();
            }
        }
        
        public ElderixPopupDialog()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Needs the controls that the constructor creates, since it writes their properties and
        /// reads dialogImages.Images by index.
        /// </summary>
        public void setPopupContents(String title, String text, bool isYesNo, elderixPopupType_t type)
        {
            Text = title;
            messageContents.Text = text;
            if(isYesNo)
            {
                buttonYes.Visible = true;
                buttonYes.Text = I18n.getString("POPUP_YES");
                buttonNoOK.Text = I18n.getString("POPUP_NO");
            }
            else
            {
                buttonYes.Visible = false;
                buttonNoOK.Text = I18n.getString("POPUP_OK");
                pictureDialog.BackgroundImage = dialogImages.Images[1];
            }

            // Only the Error type shows the support phone label and the email link; every other
            // type hides them.
            switch(type)
            {
                case elderixPopupType_t.elderixPopupType_Error:
                    pictureDialog.BackgroundImage = dialogImages.Images[1]; // error image
                    labelSupportPhone.Visible = true;
                    linkLabelSupportEmail.Visible = true;
                    break;
                case elderixPopupType_t.elderixPopupType_Information:
                    pictureDialog.BackgroundImage = dialogImages.Images[2];
                    labelSupportPhone.Visible = false;
                    linkLabelSupportEmail.Visible = false;
                    break;
                case elderixPopupType_t.elderixPopupType_Question:
                    pictureDialog.BackgroundImage = dialogImages.Images[3];
                    labelSupportPhone.Visible = false;
                    linkLabelSupportEmail.Visible = false;
                    break;
                case elderixPopupType_t.elderixPopupType_Success:
                // Success and any value not listed above share the success icon at index 0.
                default:
                    pictureDialog.BackgroundImage = dialogImages.Images[0];
                    labelSupportPhone.Visible = false;
                    linkLabelSupportEmail.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    // The container owns dialogImages, which was created with it, so disposing the
                    // container also frees the image list.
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ElderixPopupDialog));
            this.buttonNoOK = new System.Windows.Forms.Button();
            this.buttonYes = new System.Windows.Forms.Button();
            this.messageContents = new System.Windows.Forms.Label();
            this.pictureDialog = new System.Windows.Forms.PictureBox();
            this.dialogImages = new System.Windows.Forms.ImageList(this.components);
            this.labelSupportPhone = new System.Windows.Forms.Label();
            this.linkLabelSupportEmail = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureDialog)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonNoOK
            // 
            this.buttonNoOK.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(123)), ((System.Byte)(169)), ((System.Byte)(60)));
            this.buttonNoOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonNoOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.buttonNoOK.ForeColor = System.Drawing.Color.White;
            this.buttonNoOK.Location = new System.Drawing.Point(259, 79);
            this.buttonNoOK.Name = "buttonNoOK";
            this.buttonNoOK.Size = new System.Drawing.Size(116, 30);
            this.buttonNoOK.TabIndex = 0;
            this.buttonNoOK.Text = "NO/OK";
            this.buttonNoOK.UseVisualStyleBackColor = false;
            this.buttonNoOK.Click += new System.EventHandler(this.buttonNoOK_Click);
            // 
            // buttonYes
            // 
            this.buttonYes.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(123)), ((System.Byte)(169)), ((System.Byte)(60)));
            this.buttonYes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonYes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.buttonYes.ForeColor = System.Drawing.Color.White;
            this.buttonYes.Location = new System.Drawing.Point(147, 79);
            this.buttonYes.Name = "buttonYes";
            this.buttonYes.Size = new System.Drawing.Size(106, 30);
            this.buttonYes.TabIndex = 1;
            this.buttonYes.Text = "Yes";
            this.buttonYes.UseVisualStyleBackColor = false;
            this.buttonYes.Click += new System.EventHandler(this.buttonYes_Click);
            // 
            // messageContents
            // 
            this.messageContents.BackColor = System.Drawing.Color.Transparent;
            this.messageContents.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.messageContents.ForeColor = System.Drawing.Color.White;
            this.messageContents.Location = new System.Drawing.Point(82, 9);
            this.messageContents.Name = "messageContents";
            this.messageContents.Size = new System.Drawing.Size(293, 67);
            this.messageContents.TabIndex = 2;
            this.messageContents.Text = resources.GetString("messageContents.Text");
            this.messageContents.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureDialog
            // 
            this.pictureDialog.BackColor = System.Drawing.Color.Transparent;
            this.pictureDialog.Location = new System.Drawing.Point(12, 12);
            this.pictureDialog.Name = "pictureDialog";
            this.pictureDialog.Size = new System.Drawing.Size(64, 64);
            this.pictureDialog.TabIndex = 3;
            this.pictureDialog.TabStop = false;
            // 
            // dialogImages
            // 
            this.dialogImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("dialogImages.ImageStream")));
            this.dialogImages.TransparentColor = System.Drawing.Color.Transparent;
            this.dialogImages.Images.SetKeyName(0, "Popup_Success.png");
            this.dialogImages.Images.SetKeyName(1, "Popup_Error.png");
            this.dialogImages.Images.SetKeyName(2, "Popup_Info.png");
            this.dialogImages.Images.SetKeyName(3, "Popup_Question.png");
            // 
            // labelSupportPhone
            // 
            this.labelSupportPhone.AutoSize = true;
            this.labelSupportPhone.BackColor = System.Drawing.Color.Transparent;
            this.labelSupportPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.labelSupportPhone.ForeColor = System.Drawing.Color.White;
            this.labelSupportPhone.Location = new System.Drawing.Point(9, 93);
            this.labelSupportPhone.Name = "labelSupportPhone";
            this.labelSupportPhone.Size = new System.Drawing.Size(105, 16);
            this.labelSupportPhone.TabIndex = 4;
            this.labelSupportPhone.Text = "800.555.0100";
            // 
            // linkLabelSupportEmail
            // 
            this.linkLabelSupportEmail.AutoSize = true;
            this.linkLabelSupportEmail.BackColor = System.Drawing.Color.Transparent;
            this.linkLabelSupportEmail.LinkColor = System.Drawing.Color.Lime;
            this.linkLabelSupportEmail.Location = new System.Drawing.Point(9, 79);
            this.linkLabelSupportEmail.Name = "linkLabelSupportEmail";
            this.linkLabelSupportEmail.Size = new System.Drawing.Size(176, 13);
            this.linkLabelSupportEmail.TabIndex = 5;
            this.linkLabelSupportEmail.TabStop = true;
            this.linkLabelSupportEmail.Text = "techsupport@vendor.example";
            this.linkLabelSupportEmail.VisitedLinkColor = System.Drawing.Color.Lime;
            this.linkLabelSupportEmail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelSupportEmail_LinkClicked);
            // 
            // ElderixPopupDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(387, 116);
            this.Controls.Add(this.linkLabelSupportEmail);
            this.Controls.Add(this.labelSupportPhone);
            this.Controls.Add(this.pictureDialog);
            this.Controls.Add(this.messageContents);
            this.Controls.Add(this.buttonYes);
            this.Controls.Add(this.buttonNoOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ElderixPopupDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "TITLE";
            ((System.ComponentModel.ISupportInitialize)(this.pictureDialog)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void buttonYes_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Yes;
            Close();
        }

        private void buttonNoOK_Click(Object sender, System.EventArgs e)
        {
            // The same button serves as No and as OK, so a popup shown with isYesNo false returns
            // No when it is dismissed this way; closing the form from the title bar returns Cancel
            // instead.
            DialogResult = DialogResult.No;
            Close();
        }

        private void linkLabelSupportEmail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
           // Uses the same email action as the about window's link.
           Module1.EmailTechSupport();
        }
    }
}
