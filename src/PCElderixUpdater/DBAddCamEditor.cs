/*
 * Shows AddCam384Data in a grid, one row per table row in rowid order, and on Save writes every
 * grid row back by its rowid before closing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PCElderixUpdater
{
    // The DB viewer's Add-Cam data editor: the AddCam384Data table's rows, whose edits Save stores.
    public class DBAddCamEditor : Form
    {
        private DataGridView grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false };
        private Button buttonSave = new Button { Dock = DockStyle.Bottom };

        public unsafe DBAddCamEditor()
        {
            Text = I18n.getString("ADDCAM_EDITOR_TITLE");
            buttonSave.Text = I18n.getString("ADDCAM_EDITOR_SAVE");
            buttonSave.Click += buttonSave_Click;
            ClientSize = new Size(640, 400);
            // The grid is added before the button because docking runs in reverse order, so the
            // button takes the bottom and the grid fills the rest.
            Controls.Add(grid);
            Controls.Add(buttonSave);
            ElderixDBResults rows = ElderixDBResults.ExecuteSQLStatement("SELECT rowid, Section, MinVersion, Line FROM AddCam384Data ORDER BY rowid", null, false);
            for (int c = 0; c < rows.getColumns(); ++c)
            {
                grid.Columns.Add(rows.getColumnName(c), rows.getColumnName(c));
            }
            // rowid is the UPDATE key and must not be edited; Line, the widest column, fills the
            // spare width.
            grid.Columns[0].ReadOnly = true;
            grid.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            for (int r = 0; r < rows.getRows(); ++r)
            {
                grid.Rows.Add(rows.getResult(r, 0), rows.getResult(r, 1), rows.getResult(r, 2), rows.getResult(r, 3));
            }
        }

        /// <summary>
        /// Stores every row as the grid shows it; an empty MinVersion is none.
        /// </summary>
        private unsafe void buttonSave_Click(object sender, EventArgs e)
        {
            sqlite3* db = ElderixDB.getDatabase(false);
            foreach (DataGridViewRow row in grid.Rows)
            {
                // Convert.ToString turns an empty cell into "", which NULLIF stores as NULL; every
                // value is bound as text.
                ElderixDBResults.ExecuteSQLStatement(db, "UPDATE AddCam384Data SET Section = ?1, MinVersion = NULLIF(?2, ''), Line = ?3 WHERE rowid = ?4", null,
                    Convert.ToString(row.Cells[1].Value), Convert.ToString(row.Cells[2].Value), Convert.ToString(row.Cells[3].Value), Convert.ToString(row.Cells[0].Value));
            }
            // getDatabase leaves closing to the caller.
            Module1.sqlite3_close(db);
            Close();
        }
    }
}
