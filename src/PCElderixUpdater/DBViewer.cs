/*
 * Shows a window where typed SQL runs against the Elderix database and the result rows appear in a
 * grid. On load it fills in and runs a firmware version query; after that, the Run button or
 * pressing Return in the query box reruns whatever text is there. Each run opens the database,
 * executes, records any SQLite error text, closes the connection, then rebuilds the grid's columns
 * and rows from the result. Two buttons open other editor dialogs modally over this one.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace PCElderixUpdater
{
    public partial class DBViewer : Form
    {
        private DataGridView dataGridDBView;
        private TextBox textBoxSQLQuery;
        private Button buttonExecuteSQL;
        private Label labelSQLError;
        private Button buttonAddCamEditor;
        private Button buttonGenericEditor;
        private Container components;

        public DBViewer()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dataGridDBView = new DataGridView();
            this.textBoxSQLQuery = new TextBox();
            this.buttonExecuteSQL = new Button();
            this.labelSQLError = new Label();
            this.buttonAddCamEditor = new Button();
            this.buttonGenericEditor = new Button();
            ((ISupportInitialize)this.dataGridDBView).BeginInit();
            this.SuspendLayout();
            //
            // dataGridDBView
            //
            this.dataGridDBView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridDBView.Location = new Point(12, 12);
            this.dataGridDBView.Name = "dataGridDBView";
            this.dataGridDBView.Size = new Size(626, 326);
            this.dataGridDBView.TabIndex = 0;
            //
            // textBoxSQLQuery
            //
            this.textBoxSQLQuery.Location = new Point(13, 345);
            this.textBoxSQLQuery.Name = "textBoxSQLQuery";
            this.textBoxSQLQuery.Size = new Size(625, 20);
            this.textBoxSQLQuery.TabIndex = 1;
            this.textBoxSQLQuery.KeyDown += new KeyEventHandler(this.textBoxSQLQuery_KeyDown);
            //
            // buttonExecuteSQL
            //
            this.buttonExecuteSQL.Location = new Point(563, 371);
            this.buttonExecuteSQL.Name = "buttonExecuteSQL";
            this.buttonExecuteSQL.Size = new Size(75, 23);
            this.buttonExecuteSQL.TabIndex = 2;
            this.buttonExecuteSQL.Text = "Run";
            this.buttonExecuteSQL.UseVisualStyleBackColor = true;
            this.buttonExecuteSQL.Click += new EventHandler(this.buttonExecuteSQL_Click);
            //
            // labelSQLError
            //
            this.labelSQLError.ForeColor = Color.Red;
            this.labelSQLError.Location = new Point(13, 371);
            this.labelSQLError.Name = "labelSQLError";
            this.labelSQLError.Size = new Size(544, 93);
            this.labelSQLError.TabIndex = 3;
            //
            // buttonAddCamEditor
            //
            this.buttonAddCamEditor.Location = new Point(563, 441);
            this.buttonAddCamEditor.Name = "buttonAddCamEditor";
            this.buttonAddCamEditor.Size = new Size(75, 23);
            this.buttonAddCamEditor.TabIndex = 4;
            this.buttonAddCamEditor.Text = "AddCam...";
            this.buttonAddCamEditor.UseVisualStyleBackColor = true;
            this.buttonAddCamEditor.Click += new EventHandler(this.buttonAddCamEditor_Click);
            //
            // buttonGenericEditor
            //
            this.buttonGenericEditor.Location = new Point(482, 441);
            this.buttonGenericEditor.Name = "buttonGenericEditor";
            this.buttonGenericEditor.Size = new Size(75, 23);
            this.buttonGenericEditor.TabIndex = 5;
            this.buttonGenericEditor.Text = "Generic...";
            this.buttonGenericEditor.UseVisualStyleBackColor = true;
            this.buttonGenericEditor.Click += new EventHandler(this.buttonGenericEditor_Click);
            //
            // DBViewer
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(650, 473);
            this.Controls.Add(this.buttonGenericEditor);
            this.Controls.Add(this.buttonAddCamEditor);
            this.Controls.Add(this.labelSQLError);
            this.Controls.Add(this.buttonExecuteSQL);
            this.Controls.Add(this.textBoxSQLQuery);
            this.Controls.Add(this.dataGridDBView);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "DBViewer";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "DBViewer";
            this.Load += new EventHandler(this.DBViewer_Load);
            ((ISupportInitialize)this.dataGridDBView).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void DBViewer_Load(object sender, EventArgs e)
        {
            textBoxSQLQuery.Text = "SELECT BoardID, CurrentVersion FROM Firmware ORDER BY BoardID ASC";
            doQuery(textBoxSQLQuery.Text);
        }

        private void buttonExecuteSQL_Click(object sender, EventArgs e)
        {
            doQuery(textBoxSQLQuery.Text);
        }
        private void textBoxSQLQuery_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                doQuery(textBoxSQLQuery.Text);
        }

        private void buttonAddCamEditor_Click(object sender, EventArgs e)
        {
            using (DBAddCamEditor addCamEditor = new DBAddCamEditor())
            {
                addCamEditor.ShowDialog(this);
            }
        }

        /// <summary>
        /// Runs the text and shows its rows in the grid, or SQLite's error in labelSQLError.
        /// </summary>
        private unsafe void doQuery(string query)
        {
            int rc = 0;
            // Each query opens its own connection and closes it before the grid is filled, so no
            // connection stays open between runs.
            sqlite3* db = ElderixDB.getDatabase(false);
            ElderixDBResults results = ElderixDBResults.ExecuteSQLStatement(db, query, &rc);
            // The error text must be read before sqlite3_close because it belongs to this
            // connection; rc 0 blanks any earlier message.
            labelSQLError.Text = rc == 0 ? "" : new string(Module1.sqlite3_errmsg(db));
            Module1.sqlite3_close(db);
            // Clearing the columns also drops the old rows, so a query of a different shape starts
            // from an empty grid; each column's name serves as both its key and its header.
            dataGridDBView.Columns.Clear();
            for (int c = 0; c < results.getColumns(); ++c)
            {
                dataGridDBView.Columns.Add(results.getColumnName(c), results.getColumnName(c));
            }
            for (int r = 0; r < results.getRows(); ++r)
            {
                // One object per result column, filled by row and column index, becomes one grid
                // row.
                object[] row = new object[results.getColumns()];
                for (int c = 0; c < row.Length; ++c)
                {
                    row[c] = results.getResult(r, c);
                }
                dataGridDBView.Rows.Add(row);
            }
        }

        private void buttonGenericEditor_Click(object sender, EventArgs e)
        {
            using (DBGenericEditor genericEditor = new DBGenericEditor())
            {
                genericEditor.ShowDialog(this);
            }
        }
    }
}
