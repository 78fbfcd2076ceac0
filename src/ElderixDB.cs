using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal partial class ElderixDB
{
  // One CREATE TABLE per table that the program reads or writes. The unique keys let a repeated
  // download replace its rows instead of adding them again.
  private const string Schema =
    "CREATE TABLE IF NOT EXISTS Firmware (BoardID TEXT PRIMARY KEY, CurrentVersion TEXT, Data BLOB);" +
    "CREATE TABLE IF NOT EXISTS FirmwareAlternates (BoardID TEXT, AltID TEXT, Description TEXT, UNIQUE (BoardID, AltID) ON CONFLICT REPLACE);" +
    "CREATE TABLE IF NOT EXISTS AdditionalFiles (BoardID TEXT, SectionID TEXT, SectionNumber INTEGER, UNIQUE (BoardID, SectionID) ON CONFLICT REPLACE);" +
    "CREATE TABLE IF NOT EXISTS Connections (USBVID INTEGER, USBPID INTEGER, ConnectionType TEXT, PRIMARY KEY (USBVID, USBPID));" +
    "CREATE TABLE IF NOT EXISTS Settings (Key TEXT PRIMARY KEY, Value TEXT);" +
    "CREATE TABLE IF NOT EXISTS AddCam384Data (Section INTEGER, MinVersion TEXT, Line TEXT);" +
    "CREATE TABLE IF NOT EXISTS Vehicles527 (Year INTEGER, Make TEXT, Model TEXT, VehicleID INTEGER, AppModeID INTEGER);" +
    "CREATE TABLE IF NOT EXISTS GenericProducts (Name TEXT, BoardID TEXT, Method INTEGER, Hidden INTEGER);" +
    "CREATE TABLE IF NOT EXISTS GenericVehicles (ProductID INTEGER, YearMin INTEGER, YearMax INTEGER, Make TEXT, Model TEXT, AppModeID INTEGER, MinFW TEXT, Hidden INTEGER);" +
    "CREATE TABLE IF NOT EXISTS Lang (Locale TEXT, Key TEXT, Value TEXT, UNIQUE (Locale, Key) ON CONFLICT REPLACE);";

  /// <summary>
  /// Opens the database at getPath(), creating it and its tables on first use. There is one
  /// database, whatever WorkingDBOnly says. The caller closes it with sqlite3_close.
  /// </summary>
  public static unsafe sqlite3* getDatabase([MarshalAs(UnmanagedType.U1)] bool WorkingDBOnly)
  {
    sqlite3* db = null;
    int rc = Module1.sqlite3_open(ElderixDB.getPath(), &db);
    if (rc != 0)
    {
      Logging.Log((int)loggingLevel_t.ERROR, "Could not open the database, rc = " + rc);
      return db;
    }
    void* sql = (void*) Marshal.StringToHGlobalAnsi(ElderixDB.Schema);
    rc = Module1.sqlite3_exec(db, (sbyte*) sql, null, null, null);
    Marshal.FreeHGlobal((IntPtr) sql);
    if (rc != 0)
    {
      Logging.Log((int)loggingLevel_t.ERROR, "Could not create the database tables, rc = " + rc);
    }
    return db;
  }

  /// <summary>
  /// The firmware image stored for a board, or null when there is none.
  /// </summary>
  public static unsafe byte[] loadFirmware(sqlite3* db, string boardID)
  {
    ElderixDBResults results = ElderixDBResults.ExecuteSQLStatement(db, "SELECT Data FROM Firmware WHERE BoardID = ?1", null, boardID);
    return results.getResult(0, 0) as byte[];
  }
}

internal partial class ElderixDBResults
{
  /// <summary>
  /// Runs one statement, binding the parameters to ?1, ?2, ... (a byte[] as a blob, else as
  /// text). Rows hold long, double, string, byte[] or null by the column's type. rc (when not
  /// null) gets 0 on success, else the SQLite error code.
  /// </summary>
  public static unsafe ElderixDBResults ExecuteSQLStatement(sqlite3* db, string strQuery, int* rc, params object[] parameters)
  {
    sqlite3_stmt* stmt = null;
    IntPtr sql = Marshal.StringToHGlobalAnsi(strQuery);
    int result = Module1.sqlite3_prepare_v2(db, (sbyte*) sql, -1, &stmt, null);
    Marshal.FreeHGlobal(sql);
    ElderixDBResults results = new ElderixDBResults(stmt == null ? 0 : Module1.sqlite3_column_count(stmt));
    if (result == 0 && stmt != null)
    {
      for (int p = 0; p < parameters.Length; ++p)
      {
        if (parameters[p] is byte[] blob)
        {
          Module1.sqlite3_bind_blob(stmt, p + 1, blob, blob.Length, (IntPtr) (-1));
        }
        else
        {
          Module1.sqlite3_bind_text16(stmt, p + 1, (string) parameters[p], -1, (IntPtr) (-1));
        }
      }
      for (int c = 0; c < results.ColumnNames.Length; ++c)
      {
        results.ColumnNames[c] = new string(Module1.sqlite3_column_name(stmt, c));
      }
      results.numCols = results.ColumnNames.Length;
      while ((result = Module1.sqlite3_step(stmt)) == 100)
      {
        object[] row = new object[results.numCols];
        for (int c = 0; c < results.numCols; ++c)
        {
          switch (Module1.sqlite3_column_type(stmt, c))
          {
            case 1:
              row[c] = Module1.sqlite3_column_int64(stmt, c);
              break;
            case 2:
              row[c] = Module1.sqlite3_column_double(stmt, c);
              break;
            case 3:
              row[c] = new string((char*) Module1.sqlite3_column_text16(stmt, c));
              break;
            case 4:
              byte[] blob = new byte[Module1.sqlite3_column_bytes(stmt, c)];
              if (blob.Length > 0)
              {
                Marshal.Copy((IntPtr) Module1.sqlite3_column_blob(stmt, c), blob, 0, blob.Length);
              }
              row[c] = blob;
              break;
          }
        }
        results.RowResults.Add(row);
      }
      results.numRows = results.RowResults.Count;
      if (result == 101)
      {
        result = 0;
      }
    }
    if (result != 0)
    {
      Logging.Log((int)loggingLevel_t.ERROR, "SQL error " + result + " (" + new string(Module1.sqlite3_errmsg(db)) + ") in: " + strQuery);
    }
    Module1.sqlite3_finalize(stmt);
    if (rc != null)
    {
      *rc = result;
    }
    return results;
  }
}

internal partial class I18n
{
  /// <summary>
  /// The text of a key in lang, else in en-us, else the key itself; never null.
  /// </summary>
  public static String getString(String key, String lang)
  {
    Dictionary<String, String> locale;
    String value;
    if (lang != null && strings.TryGetValue(lang, out locale) && locale.TryGetValue(key, out value))
    {
      return value;
    }
    if (strings.TryGetValue("en-us", out locale) && locale.TryGetValue(key, out value))
    {
      return value;
    }
    return key;
  }

  /// <summary>
  /// The Lang table's rows, over whatever was loaded before.
  /// </summary>
  public static unsafe void loadFromDB()
  {
    ElderixDBResults results = ElderixDBResults.ExecuteSQLStatement("SELECT Locale, Key, Value FROM Lang", null, false);
    for (int row = 0; row < results.getRows(); ++row)
    {
      setString((String) results.getResult(row, 0), (String) results.getResult(row, 1), (String) results.getResult(row, 2));
    }
  }
}
