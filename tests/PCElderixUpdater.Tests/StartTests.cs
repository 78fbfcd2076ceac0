/*
 * Checks start-up behaviour that needs no device: creating the database and loading strings,
 * saving and reapplying a language choice, the database viewer, fallbacks in string lookup, and
 * how SQL results keep each column's type. Each test first points the program at a new temporary
 * database.
 */
using System;
using System.IO;
using System.Windows.Forms;
using PCElderixUpdater;
using Xunit;
using static TestSupport;

/// <summary>
/// In the same xUnit collection as the other test classes, so these tests run one at a time; they
/// all change static program state.
/// </summary>
[Collection("Program state")]
public class StartTests
{
    [Fact]
    public void StartCreatesTheDatabaseAndLoadsBothLanguages()
    {
        string dir = UseFreshDatabase();
        I18n.loadAll();
        Assert.True(File.Exists(Path.Combine(dir, "elderix.sqlite3")));
        // loadAll loads both English and Spanish; the second argument of getString picks the
        // locale.
        Assert.Equal("Yes", I18n.getString("POPUP_YES"));
        Assert.Equal("Sí", I18n.getString("POPUP_YES", "es"));
    }

    [Fact]
    public void ALanguageSwitchIsSavedAndReappliedAtTheNextStart()
    {
        UseFreshDatabase();
        I18n.loadAll();
        using (ElderixUpdaterMainMenu menu = new ElderixUpdaterMainMenu())
        {
            // The selector takes the locale from the menu item's Tag, and the screen's text
            // switches at once.
            Call(menu, "languageSelector_Click", new ToolStripMenuItem("es") { Tag = "es" }, EventArgs.Empty);
            Assert.Equal("Ayuda", Field<Button>(menu, "buttonHelp").Text);
        }
        // Reloading the strings resets the language to English, so only applySavedLanguage can
        // bring Spanish back; this shows the choice was stored in the database.
        I18n.loadAll();
        Assert.Equal("Yes", I18n.getString("POPUP_YES"));
        Module1.applySavedLanguage();
        Assert.Equal("Sí", I18n.getString("POPUP_YES"));
    }

    [Fact]
    public void TheDBViewerShowsAQuerysRowsOrItsError()
    {
        UseFreshDatabase();
        I18n.loadAll();
        using (DBViewer viewer = new DBViewer())
        {
            DataGridView grid = Field<DataGridView>(viewer, "dataGridDBView");
            Label error = Field<Label>(viewer, "labelSQLError");
            // A successful query clears the error label and fills the grid with one column per
            // selected column.
            Call(viewer, "doQuery", "SELECT Locale, Key FROM Lang UNION ALL SELECT 'es', 'X'");
            Assert.Equal("", error.Text);
            Assert.Equal(2, grid.Columns.Count);
            Assert.Equal("X", grid.Rows[0].Cells[1].Value);
            Call(viewer, "doQuery", "SELEC nonsense");
            // A failing query puts SQLite's error text into the label instead.
            Assert.Contains("syntax error", error.Text);
        }
    }

    [Fact]
    public void GetStringFallsBackToEnglishThenToTheKey()
    {
        UseFreshDatabase();
        I18n.loadAll();
        I18n.setString("en-us", "ONLY_ENGLISH", "English");
        I18n.setLanguage("es");
        // A Spanish key uses Spanish, an English-only key falls back to English, a missing key
        // returns the key itself, and an unknown locale also falls back to English.
        Assert.Equal("Sí", I18n.getString("POPUP_YES"));
        Assert.Equal("English", I18n.getString("ONLY_ENGLISH"));
        Assert.Equal("NO_SUCH_KEY", I18n.getString("NO_SUCH_KEY"));
        Assert.Equal("English", I18n.getString("ONLY_ENGLISH", "xx"));
    }

    [Fact]
    public unsafe void ExecuteSQLStatementKeepsEachColumnsTypeAndBindsParameters()
    {
        UseFreshDatabase();
        int rc = -1;
        // ?1 is bound to "it's", so the quote needs no escaping; rc receives SQLite's result code,
        // 0 on success.
        ElderixDBResults results = ElderixDBResults.ExecuteSQLStatement("SELECT 7 AS i, 2.5 AS r, ?1 AS t, x'0102' AS b, NULL AS n", &rc, false, "it's");
        Assert.Equal(0, rc);
        Assert.Equal(1, results.getRows());
        // Integers come back as long, reals as double, blobs as byte arrays and NULL as null.
        Assert.Equal(7L, results.getResult(0, "i"));
        Assert.Equal(2.5, results.getResult(0, "r"));
        Assert.Equal("it's", results.getResult(0, "t"));
        Assert.Equal(new byte[] { 1, 2 }, results.getResult(0, "b"));
        Assert.Null(results.getResult(0, "n"));
    }
}
