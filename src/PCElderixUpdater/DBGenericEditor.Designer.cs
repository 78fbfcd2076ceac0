using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace PCElderixUpdater
{
	/// <summary>
	/// Summary description for DBGenericEditor.
	/// </summary>
	public partial class DBGenericEditor : Form {
        private static string uploadURI = null;
        private static int lastVehicleRowID = -1;

        private System.Windows.Forms.GroupBox groupBoxProductEditor;
        private System.Windows.Forms.Label labelProductLocalizedName;
        private System.Windows.Forms.TextBox textBoxProductLocalizedName;
        private System.Windows.Forms.Button buttonProductSave;
        private System.Windows.Forms.Label labelProductSelect;
        private System.Windows.Forms.Label labelProductName;
        private System.Windows.Forms.TextBox textBoxProductName;
        private System.Windows.Forms.ComboBox comboBoxProductSelect;
        private System.Windows.Forms.Button buttonProductAdd;
        private System.Windows.Forms.Button buttonProductRemove;
        private System.Windows.Forms.Label labelProductMethod;
        private System.Windows.Forms.TextBox textBoxProductMethod;
        private System.Windows.Forms.CheckBox checkBoxProductHidden;
        private System.Windows.Forms.GroupBox groupBoxVehicleEditor;
        private System.Windows.Forms.TextBox textBoxVehicleAppModeID;
        private System.Windows.Forms.Button buttonVehicleSave;
        private System.Windows.Forms.Label labelVehicleSelect;
        private System.Windows.Forms.Label labelVehicleAppModeID;
        private System.Windows.Forms.CheckBox checkBoxVehicleHidden;
        private System.Windows.Forms.TextBox textBoxVehicleModel;
        private System.Windows.Forms.Label labelVehicleModel;
        private System.Windows.Forms.TextBox textBoxVehicleMake;
        private System.Windows.Forms.Label labelVehicleMake;
        private System.Windows.Forms.TextBox textBoxVehicleYearMax;
        private System.Windows.Forms.Label labelVehicleYearMax;
        private System.Windows.Forms.Label labelVehicleYearMin;
        private System.Windows.Forms.TextBox textBoxVehicleYearMin;
        private System.Windows.Forms.ComboBox comboBoxVehicleSelect;
        private System.Windows.Forms.Button buttonVehicleAdd;
        private System.Windows.Forms.Button buttonVehicleRemove;
        private System.Windows.Forms.Label labelVehicleMinFW;
        private System.Windows.Forms.TextBox textBoxVehicleMinFW;
        private System.Windows.Forms.Button buttonExportGenericDB;
        private System.Windows.Forms.Label labelProductBoardID;
        private System.Windows.Forms.TextBox textBoxProductBoardID;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public DBGenericEditor() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.groupBoxProductEditor = new System.Windows.Forms.GroupBox();
			this.labelProductBoardID = new System.Windows.Forms.Label();
			this.textBoxProductBoardID = new System.Windows.Forms.TextBox();
			this.groupBoxVehicleEditor = new System.Windows.Forms.GroupBox();
			this.labelVehicleMinFW = new System.Windows.Forms.Label();
			this.textBoxVehicleMinFW = new System.Windows.Forms.TextBox();
			this.textBoxVehicleAppModeID = new System.Windows.Forms.TextBox();
			this.buttonVehicleSave = new System.Windows.Forms.Button();
			this.labelVehicleSelect = new System.Windows.Forms.Label();
			this.labelVehicleAppModeID = new System.Windows.Forms.Label();
			this.checkBoxVehicleHidden = new System.Windows.Forms.CheckBox();
			this.textBoxVehicleModel = new System.Windows.Forms.TextBox();
			this.labelVehicleModel = new System.Windows.Forms.Label();
			this.textBoxVehicleMake = new System.Windows.Forms.TextBox();
			this.labelVehicleMake = new System.Windows.Forms.Label();
			this.textBoxVehicleYearMax = new System.Windows.Forms.TextBox();
			this.labelVehicleYearMax = new System.Windows.Forms.Label();
			this.labelVehicleYearMin = new System.Windows.Forms.Label();
			this.textBoxVehicleYearMin = new System.Windows.Forms.TextBox();
			this.comboBoxVehicleSelect = new System.Windows.Forms.ComboBox();
			this.buttonVehicleAdd = new System.Windows.Forms.Button();
			this.buttonVehicleRemove = new System.Windows.Forms.Button();
			this.checkBoxProductHidden = new System.Windows.Forms.CheckBox();
			this.labelProductMethod = new System.Windows.Forms.Label();
			this.textBoxProductMethod = new System.Windows.Forms.TextBox();
			this.labelProductLocalizedName = new System.Windows.Forms.Label();
			this.textBoxProductLocalizedName = new System.Windows.Forms.TextBox();
			this.buttonProductSave = new System.Windows.Forms.Button();
			this.labelProductSelect = new System.Windows.Forms.Label();
			this.labelProductName = new System.Windows.Forms.Label();
			this.textBoxProductName = new System.Windows.Forms.TextBox();
			this.comboBoxProductSelect = new System.Windows.Forms.ComboBox();
			this.buttonProductAdd = new System.Windows.Forms.Button();
			this.buttonProductRemove = new System.Windows.Forms.Button();
			this.buttonExportGenericDB = new System.Windows.Forms.Button();
			this.groupBoxProductEditor.SuspendLayout();
			this.groupBoxVehicleEditor.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxProductEditor
			// 
			this.groupBoxProductEditor.Controls.Add(this.labelProductBoardID);
			this.groupBoxProductEditor.Controls.Add(this.textBoxProductBoardID);
			this.groupBoxProductEditor.Controls.Add(this.groupBoxVehicleEditor);
			this.groupBoxProductEditor.Controls.Add(this.checkBoxProductHidden);
			this.groupBoxProductEditor.Controls.Add(this.labelProductMethod);
			this.groupBoxProductEditor.Controls.Add(this.textBoxProductMethod);
			this.groupBoxProductEditor.Controls.Add(this.labelProductLocalizedName);
			this.groupBoxProductEditor.Controls.Add(this.textBoxProductLocalizedName);
			this.groupBoxProductEditor.Controls.Add(this.buttonProductSave);
			this.groupBoxProductEditor.Controls.Add(this.labelProductSelect);
			this.groupBoxProductEditor.Controls.Add(this.labelProductName);
			this.groupBoxProductEditor.Controls.Add(this.textBoxProductName);
			this.groupBoxProductEditor.Controls.Add(this.comboBoxProductSelect);
			this.groupBoxProductEditor.Controls.Add(this.buttonProductAdd);
			this.groupBoxProductEditor.Controls.Add(this.buttonProductRemove);
			this.groupBoxProductEditor.Location = new System.Drawing.Point(12, 12);
			this.groupBoxProductEditor.Name = "groupBoxProductEditor";
			this.groupBoxProductEditor.Size = new System.Drawing.Size(561, 250);
			this.groupBoxProductEditor.TabIndex = 12;
			this.groupBoxProductEditor.TabStop = false;
			this.groupBoxProductEditor.Text = "Product Editor";
			// 
			// labelProductBoardID
			// 
			this.labelProductBoardID.AutoSize = true;
			this.labelProductBoardID.Location = new System.Drawing.Point(6, 78);
			this.labelProductBoardID.Name = "labelProductBoardID";
			this.labelProductBoardID.Size = new System.Drawing.Size(46, 13);
			this.labelProductBoardID.TabIndex = 44;
			this.labelProductBoardID.Text = "BoardID";
			// 
			// textBoxProductBoardID
			// 
			this.textBoxProductBoardID.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxProductBoardID.Location = new System.Drawing.Point(58, 74);
			this.textBoxProductBoardID.Name = "textBoxProductBoardID";
			this.textBoxProductBoardID.Size = new System.Drawing.Size(77, 20);
			this.textBoxProductBoardID.TabIndex = 43;
			// 
			// groupBoxVehicleEditor
			// 
			this.groupBoxVehicleEditor.Controls.Add(this.labelVehicleMinFW);
			this.groupBoxVehicleEditor.Controls.Add(this.textBoxVehicleMinFW);
			this.groupBoxVehicleEditor.Controls.Add(this.textBoxVehicleAppModeID);
			this.groupBoxVehicleEditor.Controls.Add(this.buttonVehicleSave);
			this.groupBoxVehicleEditor.Controls.Add(this.labelVehicleSelect);
			this.groupBoxVehicleEditor.Controls.Add(this.labelVehicleAppModeID);
			this.groupBoxVehicleEditor.Controls.Add(this.checkBoxVehicleHidden);
			this.groupBoxVehicleEditor.Controls.Add(this.textBoxVehicleModel);
			this.groupBoxVehicleEditor.Controls.Add(this.labelVehicleModel);
			this.groupBoxVehicleEditor.Controls.Add(this.textBoxVehicleMake);
			this.groupBoxVehicleEditor.Controls.Add(this.labelVehicleMake);
			this.groupBoxVehicleEditor.Controls.Add(this.textBoxVehicleYearMax);
			this.groupBoxVehicleEditor.Controls.Add(this.labelVehicleYearMax);
			this.groupBoxVehicleEditor.Controls.Add(this.labelVehicleYearMin);
			this.groupBoxVehicleEditor.Controls.Add(this.textBoxVehicleYearMin);
			this.groupBoxVehicleEditor.Controls.Add(this.comboBoxVehicleSelect);
			this.groupBoxVehicleEditor.Controls.Add(this.buttonVehicleAdd);
			this.groupBoxVehicleEditor.Controls.Add(this.buttonVehicleRemove);
			this.groupBoxVehicleEditor.Location = new System.Drawing.Point(13, 115);
			this.groupBoxVehicleEditor.Name = "groupBoxVehicleEditor";
			this.groupBoxVehicleEditor.Size = new System.Drawing.Size(529, 105);
			this.groupBoxVehicleEditor.TabIndex = 42;
			this.groupBoxVehicleEditor.TabStop = false;
			this.groupBoxVehicleEditor.Text = "Vehicle Editor";
			// 
			// labelVehicleMinFW
			// 
			this.labelVehicleMinFW.AutoSize = true;
			this.labelVehicleMinFW.Location = new System.Drawing.Point(109, 77);
			this.labelVehicleMinFW.Name = "labelVehicleMinFW";
			this.labelVehicleMinFW.Size = new System.Drawing.Size(47, 13);
			this.labelVehicleMinFW.TabIndex = 35;
			this.labelVehicleMinFW.Text = "Min. FW";
			// 
			// textBoxVehicleMinFW
			// 
			this.textBoxVehicleMinFW.Location = new System.Drawing.Point(162, 74);
			this.textBoxVehicleMinFW.MaxLength = 3;
			this.textBoxVehicleMinFW.Name = "textBoxVehicleMinFW";
			this.textBoxVehicleMinFW.Size = new System.Drawing.Size(36, 20);
			this.textBoxVehicleMinFW.TabIndex = 34;
			// 
			// textBoxVehicleAppModeID
			// 
			this.textBoxVehicleAppModeID.Location = new System.Drawing.Point(65, 74);
			this.textBoxVehicleAppModeID.Name = "textBoxVehicleAppModeID";
			this.textBoxVehicleAppModeID.Size = new System.Drawing.Size(36, 20);
			this.textBoxVehicleAppModeID.TabIndex = 19;
			// 
			// buttonVehicleSave
			// 
			this.buttonVehicleSave.Enabled = false;
			this.buttonVehicleSave.Location = new System.Drawing.Point(478, 19);
			this.buttonVehicleSave.Name = "buttonVehicleSave";
			this.buttonVehicleSave.Size = new System.Drawing.Size(45, 23);
			this.buttonVehicleSave.TabIndex = 17;
			this.buttonVehicleSave.Text = "Save";
			this.buttonVehicleSave.UseVisualStyleBackColor = true;
			this.buttonVehicleSave.Click += new System.EventHandler(this.buttonVehicleSave_Click);
			// 
			// labelVehicleSelect
			// 
			this.labelVehicleSelect.AutoSize = true;
			this.labelVehicleSelect.Location = new System.Drawing.Point(16, 24);
			this.labelVehicleSelect.Name = "labelVehicleSelect";
			this.labelVehicleSelect.Size = new System.Drawing.Size(37, 13);
			this.labelVehicleSelect.TabIndex = 16;
			this.labelVehicleSelect.Text = "Select";
			// 
			// labelVehicleAppModeID
			// 
			this.labelVehicleAppModeID.AutoSize = true;
			this.labelVehicleAppModeID.Location = new System.Drawing.Point(6, 77);
			this.labelVehicleAppModeID.Name = "labelVehicleAppModeID";
			this.labelVehicleAppModeID.Size = new System.Drawing.Size(53, 13);
			this.labelVehicleAppModeID.TabIndex = 14;
			this.labelVehicleAppModeID.Text = "AppMode";
			// 
			// checkBoxVehicleHidden
			// 
			this.checkBoxVehicleHidden.AutoSize = true;
			this.checkBoxVehicleHidden.Location = new System.Drawing.Point(463, 76);
			this.checkBoxVehicleHidden.Name = "checkBoxVehicleHidden";
			this.checkBoxVehicleHidden.Size = new System.Drawing.Size(60, 17);
			this.checkBoxVehicleHidden.TabIndex = 13;
			this.checkBoxVehicleHidden.Text = "Hidden";
			this.checkBoxVehicleHidden.UseVisualStyleBackColor = true;
			// 
			// textBoxVehicleModel
			// 
			this.textBoxVehicleModel.Location = new System.Drawing.Point(374, 48);
			this.textBoxVehicleModel.Name = "textBoxVehicleModel";
			this.textBoxVehicleModel.Size = new System.Drawing.Size(149, 20);
			this.textBoxVehicleModel.TabIndex = 10;
			// 
			// labelVehicleModel
			// 
			this.labelVehicleModel.AutoSize = true;
			this.labelVehicleModel.Location = new System.Drawing.Point(332, 51);
			this.labelVehicleModel.Name = "labelVehicleModel";
			this.labelVehicleModel.Size = new System.Drawing.Size(36, 13);
			this.labelVehicleModel.TabIndex = 9;
			this.labelVehicleModel.Text = "Model";
			// 
			// textBoxVehicleMake
			// 
			this.textBoxVehicleMake.Location = new System.Drawing.Point(244, 48);
			this.textBoxVehicleMake.Name = "textBoxVehicleMake";
			this.textBoxVehicleMake.Size = new System.Drawing.Size(82, 20);
			this.textBoxVehicleMake.TabIndex = 8;
			// 
			// labelVehicleMake
			// 
			this.labelVehicleMake.AutoSize = true;
			this.labelVehicleMake.Location = new System.Drawing.Point(204, 51);
			this.labelVehicleMake.Name = "labelVehicleMake";
			this.labelVehicleMake.Size = new System.Drawing.Size(34, 13);
			this.labelVehicleMake.TabIndex = 7;
			this.labelVehicleMake.Text = "Make";
			// 
			// textBoxVehicleYearMax
			// 
			this.textBoxVehicleYearMax.Location = new System.Drawing.Point(162, 48);
			this.textBoxVehicleYearMax.Name = "textBoxVehicleYearMax";
			this.textBoxVehicleYearMax.Size = new System.Drawing.Size(36, 20);
			this.textBoxVehicleYearMax.TabIndex = 6;
			// 
			// labelVehicleYearMax
			// 
			this.labelVehicleYearMax.AutoSize = true;
			this.labelVehicleYearMax.Location = new System.Drawing.Point(107, 51);
			this.labelVehicleYearMax.Name = "labelVehicleYearMax";
			this.labelVehicleYearMax.Size = new System.Drawing.Size(49, 13);
			this.labelVehicleYearMax.TabIndex = 5;
			this.labelVehicleYearMax.Text = "YearMax";
			// 
			// labelVehicleYearMin
			// 
			this.labelVehicleYearMin.AutoSize = true;
			this.labelVehicleYearMin.Location = new System.Drawing.Point(13, 51);
			this.labelVehicleYearMin.Name = "labelVehicleYearMin";
			this.labelVehicleYearMin.Size = new System.Drawing.Size(46, 13);
			this.labelVehicleYearMin.TabIndex = 4;
			this.labelVehicleYearMin.Text = "YearMin";
			// 
			// textBoxVehicleYearMin
			// 
			this.textBoxVehicleYearMin.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxVehicleYearMin.Location = new System.Drawing.Point(65, 48);
			this.textBoxVehicleYearMin.Name = "textBoxVehicleYearMin";
			this.textBoxVehicleYearMin.Size = new System.Drawing.Size(36, 20);
			this.textBoxVehicleYearMin.TabIndex = 3;
			// 
			// comboBoxVehicleSelect
			// 
			this.comboBoxVehicleSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxVehicleSelect.FormattingEnabled = true;
			this.comboBoxVehicleSelect.Location = new System.Drawing.Point(58, 21);
			this.comboBoxVehicleSelect.Name = "comboBoxVehicleSelect";
			this.comboBoxVehicleSelect.Size = new System.Drawing.Size(359, 21);
			this.comboBoxVehicleSelect.TabIndex = 2;
			this.comboBoxVehicleSelect.SelectedIndexChanged += new System.EventHandler(this.comboBoxVehicleSelect_SelectedIndexChanged);
			// 
			// buttonVehicleAdd
			// 
			this.buttonVehicleAdd.Location = new System.Drawing.Point(422, 19);
			this.buttonVehicleAdd.Name = "buttonVehicleAdd";
			this.buttonVehicleAdd.Size = new System.Drawing.Size(23, 23);
			this.buttonVehicleAdd.TabIndex = 1;
			this.buttonVehicleAdd.Text = "+";
			this.buttonVehicleAdd.UseVisualStyleBackColor = true;
			this.buttonVehicleAdd.Click += new System.EventHandler(this.buttonVehicleAdd_Click);
			// 
			// buttonVehicleRemove
			// 
			this.buttonVehicleRemove.Enabled = false;
			this.buttonVehicleRemove.Location = new System.Drawing.Point(451, 19);
			this.buttonVehicleRemove.Name = "buttonVehicleRemove";
			this.buttonVehicleRemove.Size = new System.Drawing.Size(23, 23);
			this.buttonVehicleRemove.TabIndex = 0;
			this.buttonVehicleRemove.Text = "-";
			this.buttonVehicleRemove.UseVisualStyleBackColor = true;
			this.buttonVehicleRemove.Click += new System.EventHandler(this.buttonVehicleRemove_Click);
			// 
			// checkBoxProductHidden
			// 
			this.checkBoxProductHidden.AutoSize = true;
			this.checkBoxProductHidden.Location = new System.Drawing.Point(482, 77);
			this.checkBoxProductHidden.Name = "checkBoxProductHidden";
			this.checkBoxProductHidden.Size = new System.Drawing.Size(60, 17);
			this.checkBoxProductHidden.TabIndex = 41;
			this.checkBoxProductHidden.Text = "Hidden";
			this.checkBoxProductHidden.UseVisualStyleBackColor = true;
			// 
			// labelProductMethod
			// 
			this.labelProductMethod.AutoSize = true;
			this.labelProductMethod.Location = new System.Drawing.Point(141, 77);
			this.labelProductMethod.Name = "labelProductMethod";
			this.labelProductMethod.Size = new System.Drawing.Size(43, 13);
			this.labelProductMethod.TabIndex = 37;
			this.labelProductMethod.Text = "Method";
			// 
			// textBoxProductMethod
			// 
			this.textBoxProductMethod.Location = new System.Drawing.Point(189, 74);
			this.textBoxProductMethod.MaxLength = 3;
			this.textBoxProductMethod.Name = "textBoxProductMethod";
			this.textBoxProductMethod.Size = new System.Drawing.Size(36, 20);
			this.textBoxProductMethod.TabIndex = 36;
			// 
			// labelProductLocalizedName
			// 
			this.labelProductLocalizedName.AutoSize = true;
			this.labelProductLocalizedName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelProductLocalizedName.Location = new System.Drawing.Point(280, 51);
			this.labelProductLocalizedName.Name = "labelProductLocalizedName";
			this.labelProductLocalizedName.Size = new System.Drawing.Size(52, 13);
			this.labelProductLocalizedName.TabIndex = 19;
			this.labelProductLocalizedName.Text = "Localized";
			// 
			// textBoxProductLocalizedName
			// 
			this.textBoxProductLocalizedName.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxProductLocalizedName.Location = new System.Drawing.Point(338, 48);
			this.textBoxProductLocalizedName.Name = "textBoxProductLocalizedName";
			this.textBoxProductLocalizedName.ReadOnly = true;
			this.textBoxProductLocalizedName.Size = new System.Drawing.Size(217, 20);
			this.textBoxProductLocalizedName.TabIndex = 18;
			// 
			// buttonProductSave
			// 
			this.buttonProductSave.Enabled = false;
			this.buttonProductSave.Location = new System.Drawing.Point(510, 19);
			this.buttonProductSave.Name = "buttonProductSave";
			this.buttonProductSave.Size = new System.Drawing.Size(45, 23);
			this.buttonProductSave.TabIndex = 17;
			this.buttonProductSave.Text = "Save";
			this.buttonProductSave.UseVisualStyleBackColor = true;
			this.buttonProductSave.Click += new System.EventHandler(this.buttonProductSave_Click);
			// 
			// labelProductSelect
			// 
			this.labelProductSelect.AutoSize = true;
			this.labelProductSelect.Location = new System.Drawing.Point(16, 24);
			this.labelProductSelect.Name = "labelProductSelect";
			this.labelProductSelect.Size = new System.Drawing.Size(37, 13);
			this.labelProductSelect.TabIndex = 16;
			this.labelProductSelect.Text = "Select";
			// 
			// labelProductName
			// 
			this.labelProductName.AutoSize = true;
			this.labelProductName.Location = new System.Drawing.Point(16, 51);
			this.labelProductName.Name = "labelProductName";
			this.labelProductName.Size = new System.Drawing.Size(35, 13);
			this.labelProductName.TabIndex = 4;
			this.labelProductName.Text = "Name";
			// 
			// textBoxProductName
			// 
			this.textBoxProductName.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxProductName.Location = new System.Drawing.Point(58, 48);
			this.textBoxProductName.Name = "textBoxProductName";
			this.textBoxProductName.Size = new System.Drawing.Size(216, 20);
			this.textBoxProductName.TabIndex = 3;
			this.textBoxProductName.TextChanged += new System.EventHandler(this.textBoxProductName_TextChanged);
			// 
			// comboBoxProductSelect
			// 
			this.comboBoxProductSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxProductSelect.FormattingEnabled = true;
			this.comboBoxProductSelect.Location = new System.Drawing.Point(58, 21);
			this.comboBoxProductSelect.Name = "comboBoxProductSelect";
			this.comboBoxProductSelect.Size = new System.Drawing.Size(390, 21);
			this.comboBoxProductSelect.TabIndex = 2;
			this.comboBoxProductSelect.SelectedIndexChanged += new System.EventHandler(this.comboBoxProductSelect_SelectedIndexChanged);
			// 
			// buttonProductAdd
			// 
			this.buttonProductAdd.Location = new System.Drawing.Point(454, 19);
			this.buttonProductAdd.Name = "buttonProductAdd";
			this.buttonProductAdd.Size = new System.Drawing.Size(23, 23);
			this.buttonProductAdd.TabIndex = 1;
			this.buttonProductAdd.Text = "+";
			this.buttonProductAdd.UseVisualStyleBackColor = true;
			this.buttonProductAdd.Click += new System.EventHandler(this.buttonProductAdd_Click);
			// 
			// buttonProductRemove
			// 
			this.buttonProductRemove.Enabled = false;
			this.buttonProductRemove.Location = new System.Drawing.Point(483, 19);
			this.buttonProductRemove.Name = "buttonProductRemove";
			this.buttonProductRemove.Size = new System.Drawing.Size(23, 23);
			this.buttonProductRemove.TabIndex = 0;
			this.buttonProductRemove.Text = "-";
			this.buttonProductRemove.UseVisualStyleBackColor = true;
			this.buttonProductRemove.Click += new System.EventHandler(this.buttonProductRemove_Click);
			// 
			// buttonExportGenericDB
			// 
			this.buttonExportGenericDB.Location = new System.Drawing.Point(12, 268);
			this.buttonExportGenericDB.Name = "buttonExportGenericDB";
			this.buttonExportGenericDB.Size = new System.Drawing.Size(75, 23);
			this.buttonExportGenericDB.TabIndex = 22;
			this.buttonExportGenericDB.Text = "Export...";
			this.buttonExportGenericDB.UseVisualStyleBackColor = true;
			this.buttonExportGenericDB.Click += new System.EventHandler(this.buttonExportGenericDB_Click);
			// 
			// DBGenericEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(584, 302);
			this.Controls.Add(this.buttonExportGenericDB);
			this.Controls.Add(this.groupBoxProductEditor);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "DBGenericEditor";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "DBGenericEditor";
			this.Load += new System.EventHandler(this.DBGenericEditor_Load);
			this.groupBoxProductEditor.ResumeLayout(false);
			this.groupBoxProductEditor.PerformLayout();
			this.groupBoxVehicleEditor.ResumeLayout(false);
			this.groupBoxVehicleEditor.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

        private void ClearVehicle()
        {
            this.textBoxVehicleYearMin.Text = "";
            this.textBoxVehicleYearMax.Text = "";
            this.textBoxVehicleMake.Text = "";
            this.textBoxVehicleModel.Text = "";
            this.textBoxVehicleAppModeID.Text = "";
            this.textBoxVehicleMinFW.Text = "";

            this.textBoxVehicleYearMin.Enabled = false;
            this.textBoxVehicleYearMax.Enabled = false;
            this.textBoxVehicleMake.Enabled = false;
            this.textBoxVehicleModel.Enabled = false;
            this.textBoxVehicleAppModeID.Enabled = false;
            this.textBoxVehicleMinFW.Enabled = false;

            this.checkBoxVehicleHidden.Checked = false;
            this.checkBoxVehicleHidden.Enabled = false;

            this.buttonVehicleRemove.Enabled = false;
            this.buttonVehicleSave.Enabled = false;
        }

        private void ClearProduct()
        {
            this.textBoxProductName.Text = "";
            this.textBoxProductBoardID.Text = "";
            this.textBoxProductMethod.Text = "";
            this.textBoxProductName.Enabled = false;
            this.textBoxProductBoardID.Enabled = false;
            this.textBoxProductMethod.Enabled = false;
            this.checkBoxProductHidden.Checked = false;
            this.checkBoxProductHidden.Enabled = false;
            this.buttonProductRemove.Enabled = false;
            this.buttonProductSave.Enabled = false;
            ClearVehicle();
        }

        private void textBoxProductName_TextChanged(object sender, EventArgs e)
        {
            this.textBoxProductLocalizedName.Text = I18n.getString(this.textBoxProductName.Text, "en-us");
        }
	}
}
