/*
 * Keeps shared program state in static classes. Logging sends leveled messages to the console, the
 * debug output and an appended log file. ElderixDB builds SQL text and runs it through native
 * SQLite calls, and checks stored firmware against an MD5 checksum. ElderixDBResults holds a
 * query's column names and rows. ConfigData384 parses one semicolon-separated text into linked
 * option lists: later sections point into earlier ones by list position, so LoadData must see the
 * sections in order 0 to 5.
 */
#define DEBUG

using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Security.Cryptography;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

/// <summary>
/// Static logger shared by the whole program. Open must run before any write, because every output
/// path calls stream, which starts null.
/// </summary>
internal class Logging
{
  private static StreamWriter stream;
  /// <summary>
  /// Highest level index still written; the int overloads drop anything above it.
  /// </summary>
  private static int verbosity;
  /// <summary>
  /// A level's position is its number, so 0 (FATAL) is the most severe and 5 (TRACE) the most
  /// detailed.
  /// </summary>
  private static string[] logLevels = new string[6] {"FATAL", "ERROR", "WARNING", "INFO", "DEBUG", "TRACE"};

  /// <summary>
  /// Clamps to the table's range, so 9 becomes 5 and -2 becomes 0.
  /// </summary>
  public static void SetVerbosity(int v)
  {
    if (v >= Logging.logLevels.Length)
      v = Logging.logLevels.Length - 1;
    else if (v < 0)
      v = 0;
    Logging.verbosity = v;
  }

  public static int GetVerbosity() => Logging.verbosity;

  /// <summary>
  /// Creates the log's folder, then opens the file in append mode so earlier runs' lines are kept.
  /// </summary>
  public static void Open(string path, int v)
  {
    Directory.CreateDirectory(Path.GetDirectoryName(path));
    Logging.stream = new StreamWriter(path, true);
    Logging.SetVerbosity(v);
  }

  /// <summary>
  /// Clamps the level like SetVerbosity, then filters it: with verbosity 3, a level 4 message is
  /// dropped and a level 2 message is written as "[WARNING] ...".
  /// </summary>
  public static void Log(int verbosity, string toLog)
  {
    if (verbosity >= Logging.logLevels.Length)
      verbosity = Logging.logLevels.Length - 1;
    else if (verbosity < 0)
      verbosity = 0;
    if (verbosity > Logging.verbosity)
      return;
    Logging.Log(Logging.logLevels[verbosity], toLog);
  }

  /// <summary>
  /// Writes unconditionally with the given label text; only the int overloads apply the verbosity
  /// filter.
  /// </summary>
  public static void Log(string verbosity, string toLog)
  {
    Console.WriteLine("[" + verbosity + "] " + toLog);
    System.Diagnostics.Debug.WriteLine("[" + verbosity + "] " + toLog);
    // Flushes after every line so the file stays current if the process stops abruptly.
    Logging.stream.WriteLine("[" + verbosity + "] " + toLog);
    Logging.stream.Flush();
  }

  /// <summary>
  /// Bytes are written in lowercase hex without zero padding, so { 5, 171 } comes out as "( 5 ab
  /// )".
  /// </summary>
  public static void LogWithHex(string verbosity, string toLog, byte[] data)
  {
    string str = "[" + verbosity + "] " + toLog + "(";
    for (int index = 0; index < data.Length; ++index)
      str = str + " " + Convert.ToString(data[index], 16);
    string s = str + " )";
    Console.WriteLine(s);
    System.Diagnostics.Debug.WriteLine(s);
    Logging.stream.WriteLine(s);
    Logging.stream.Flush();
  }

  public static void LogWithHex(int verbosity, string toLog, byte[] data)
  {
    if (verbosity >= Logging.logLevels.Length)
      verbosity = Logging.logLevels.Length - 1;
    else if (verbosity < 0)
      verbosity = 0;
    if (verbosity > Logging.verbosity)
      return;
    Logging.LogWithHex(Logging.logLevels[verbosity], toLog, data);
  }

  /// <summary>
  /// Reads dataLen bytes straight from the pointer, so the caller must keep that much memory valid
  /// for the call.
  /// </summary>
  public static unsafe void LogWithHex(int verbosity, string toLog, byte* data, int dataLen)
  {
    if (verbosity >= Logging.logLevels.Length)
      verbosity = Logging.logLevels.Length - 1;
    else if (verbosity < 0)
      verbosity = 0;
    if (verbosity > Logging.verbosity)
      return;
    Logging.LogWithHex(Logging.logLevels[verbosity], toLog, data, dataLen);
  }

  public static unsafe void LogWithHex(string verbosity, string toLog, byte* data, int dataLen)
  {
    string str = "[" + verbosity + "] " + toLog + "(";
    for (int index = 0; index < dataLen; ++index)
      str = str + " " + Convert.ToString(data[index], 16);
    string s = str + " )";
    Console.WriteLine(s);
    System.Diagnostics.Debug.WriteLine(s);
    Logging.stream.WriteLine(s);
    Logging.stream.Flush();
  }
}
internal partial class ElderixDB
{
  /// <summary>
  /// Builds the database path once under the common application data folder and caches it as a
  /// native ANSI string in Module1, so later calls return the same pointer.
  /// </summary>
  protected static unsafe sbyte* getPath()
  {
    if (Module1.elderixDBPath == null)
    {
      Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Elderix Updater");
      Module1.elderixDBPath = (sbyte*) Marshal.StringToHGlobalAnsi(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Elderix Updater\\" + "elderix.sqlite3");
    }
    return Module1.elderixDBPath;
  }

  /// <summary>
  /// Doubles single quotes so the value can sit inside a quoted SQL literal: O'Neil becomes
  /// O''Neil. A null input stays null.
  /// </summary>
  private static string EscapeSql(string value) => value == null ? null : value.Replace("'", "''");

  /// <summary>
  /// Returns true when the manifest gives no checksum, or when hashing throws a
  /// CryptographicException, after logging a warning. It returns false when the firmware can't be
  /// loaded; otherwise the result is the comparison of the two hex strings.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  public static unsafe bool verifyFirmwareMD5(sqlite3* db, string boardID, string checksumIn)
  {
    if (null == checksumIn)
    {
      Logging.Log((int)loggingLevel_t.WARNING, "No checksum from manifest for boardID '" + boardID + "'; ignoring!");
      return true;
    }
    byte[] hash;
    byte[] firmware = ElderixDB.loadFirmware(db, boardID);
    if (firmware == null)
      return false;
    try
    {
      hash = new MD5Cng().ComputeHash(firmware);
    }
    catch (CryptographicException ex)
    {
      Logging.Log((int)loggingLevel_t.WARNING, "Failed to calculate checksum for ID '" + boardID + "': \"" + ex.ToString());
      return true;
    }
    Logging.LogWithHex((int)loggingLevel_t.EXTREME, "checksum for ID '" + boardID + "' = ", hash);
    string checksum = "";
    // Pads each byte to two hex digits, unlike LogWithHex, so the string matches the usual
    // 32-character MD5 form: byte 5 adds "05" and byte 171 adds "ab".
    for (int index = 0; index < hash.Length; ++index)
    {
      if (hash[index] < 16)
        checksum += "0";
      checksum += Convert.ToString(hash[index], 16);
    }
    Logging.Log((int)loggingLevel_t.EXTREME, "compare \"" + checksumIn + "\" to \"" + checksum + "\"");
    // Lowercasing both sides before the ordinal compare makes "AB12..." and "ab12..." match.
    return 0 == string.Compare(checksumIn.ToLower(), checksum.ToLower(), StringComparison.Ordinal);
  }

  public static unsafe int removeEntry(sqlite3* db, string boardID) => 1;

  /// <summary>
  /// SQLite's REPLACE deletes any row that conflicts on a unique constraint before inserting, so
  /// re-adding a VID/PID pair can overwrite its connection type instead of failing. It returns
  /// sqlite3_exec's code, where 0 means success.
  /// </summary>
  public static unsafe int addConnectionType(
    sqlite3* db,
    int USBVID,
    int USBPID,
    string connectionType)
  {
    string sql = "REPLACE INTO Connections (USBVID, USBPID, ConnectionType) VALUES (" + USBVID + "," + USBPID + ", '" + ElderixDB.EscapeSql(connectionType) + "');";
    Logging.Log((int)loggingLevel_t.EXTREME, "sql: " + sql);
    // sqlite3_exec needs a native ANSI string; the buffer is freed right after the call, whatever
    // the result.
    void* hglobalAnsi = (void*) Marshal.StringToHGlobalAnsi(sql);
    int rc = Module1.sqlite3_exec(db, (sbyte*) hglobalAnsi, null, null, null);
    Marshal.FreeHGlobal((IntPtr) hglobalAnsi);
    return rc;
  }

  /// <summary>
  /// A plain INSERT, so a row that breaks a table constraint makes sqlite3_exec return a nonzero
  /// code, which is logged and returned.
  /// </summary>
  public static unsafe int addAlternate(sqlite3* db, string boardID, string altID, string description)
  {
    string sql = "INSERT INTO FirmwareAlternates (BoardID, AltID, Description) VALUES ('" + ElderixDB.EscapeSql(boardID) + "','" + ElderixDB.EscapeSql(altID) + "','" + ElderixDB.EscapeSql(description) + "');";
    Logging.Log((int)loggingLevel_t.EXTREME, "sql: " + sql);
    void* hglobalAnsi = (void*) Marshal.StringToHGlobalAnsi(sql);
    int rc = Module1.sqlite3_exec(db, (sbyte*) hglobalAnsi, null, null, null);
    if (rc != 0)
      Logging.Log((int)loggingLevel_t.ERROR, "sqlite3_exec call for adding alternate returned code " + rc);
    Marshal.FreeHGlobal((IntPtr) hglobalAnsi);
    return rc;
  }

  public static unsafe int addAdditional(
    sqlite3* db,
    string boardID,
    string addID,
    int SectionNumber)
  {
    // SectionNumber is written as a quoted literal such as '3', so SQLite stores it according to
    // the column's declared type.
    string sql = "INSERT INTO AdditionalFiles (BoardID, SectionID, SectionNumber) VALUES ('" + ElderixDB.EscapeSql(boardID) + "','" + ElderixDB.EscapeSql(addID) + "','" + SectionNumber + "');";
    Logging.Log((int)loggingLevel_t.EXTREME, "sql: " + sql);
    void* hglobalAnsi = (void*) Marshal.StringToHGlobalAnsi(sql);
    int rc = Module1.sqlite3_exec(db, (sbyte*) hglobalAnsi, null, null, null);
    if (rc != 0)
      Logging.Log((int)loggingLevel_t.ERROR, "sqlite3_exec call for adding additional returned code " + rc);
    Marshal.FreeHGlobal((IntPtr) hglobalAnsi);
    return rc;
  }
}
internal partial class ElderixDBResults
{
  /// <summary>
  /// numRows and numCols bound every lookup; ColumnNames and RowResults hold the data, one object
  /// array per row.
  /// </summary>
  protected int numRows;
  protected int numCols;
  protected string[] ColumnNames;
  protected List<object[]> RowResults;

  /// <summary>
  /// Opens the chosen database, runs the query through the overload that takes a handle, and closes
  /// the handle before returning, so the connection lasts only for this call.
  /// </summary>
  public static unsafe ElderixDBResults ExecuteSQLStatement(
    string strQuery,
    int* rc,
    [MarshalAs(UnmanagedType.U1)] bool WorkingDBOnly,
    params object[] parameters)
  {
    sqlite3* database = ElderixDB.getDatabase(WorkingDBOnly);
    ElderixDBResults sqlStatement = ElderixDBResults.ExecuteSQLStatement(database, strQuery, rc, parameters);
    Module1.sqlite3_close(database);
    return sqlStatement;
  }

  /// <summary>
  /// Sizes the name array only; numRows and numCols stay zero until they are set, so until then
  /// every getResult and getColumnName returns null.
  /// </summary>
  public ElderixDBResults(int columnCount)
  {
    this.RowResults = new List<object[]>();
    this.ColumnNames = new string[columnCount];
  }

  public int getRows() => this.numRows;

  public int getColumns() => this.numCols;

  public string getColumnName(int columnNum)
  {
    // Out-of-range numbers give null rather than an exception.
    return columnNum >= 0 && columnNum < this.numCols ? this.ColumnNames[columnNum] : null;
  }

  public int getColumnNumber(string columnName)
  {
    // Returns -1 for an unknown name; if a name appears twice, the first position wins.
    return !this.ColumnNames.Contains(columnName) ? -1 : Array.IndexOf(this.ColumnNames, columnName);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public bool hasColumn(string columnName) => this.ColumnNames.Contains(columnName);

  /// <summary>
  /// An unknown name maps to column -1, which the index overload turns into null.
  /// </summary>
  public object getResult(int row, string columnName)
  {
    int column;
    if (this.ColumnNames.Contains(columnName))
      column = Array.IndexOf(this.ColumnNames, columnName);
    else
      column = -1;
    return this.getResult(row, column);
  }

  public object getResult(int row, int column)
  {
    // Checks against the counters, not the list sizes, so the counters must match the stored rows.
    return row >= 0 && row < this.numRows && column >= 0 && column < this.numCols ? this.RowResults[row][column] : null;
  }
}
/// <summary>
/// Each option class returns its Name from ToString, so anything that formats the object shows the
/// name.
/// </summary>
internal class Switch12VFunction384
{
  public int id;
  public string Name;

  public override string ToString() => this.Name;
}
internal class VSSOutFunction384
{
  public int id;
  public string Name;

  public override string ToString() => this.Name;
}
internal class VSSInFunction384
{
  public int id;
  public string Name;

  public override string ToString() => this.Name;
}
/// <summary>
/// Besides the limit flags, each trigger points to the output-function entries it forces, taken
/// from the lists built before it.
/// </summary>
internal class TriggerSource384
{
  public int id;
  public string Name;
  public bool useSpeedLimit;
  public bool useTimeLimit;
  public Switch12VFunction384 ForceSwitch12VFunction;
  public VSSOutFunction384 ForceVSSOutFunction;
  public VSSInFunction384 ForceVSSInFunction;

  public override string ToString() => this.Name;
}
/// <summary>
/// AllowedTriggerSources holds the trigger entries this mode may use, taken from TriggerSourceList
/// when the mode line is read.
/// </summary>
internal class AppMode384
{
  public int id;
  public string Name;
  public OEMProgrammingOption_t OEMProgrammingOption;
  public List<TriggerSource384> AllowedTriggerSources;

  public override string ToString() => this.Name;
}
/// <summary>
/// Year, Make and Model are kept as the raw text fields from the data line.
/// </summary>
internal class VehicleEntry384
{
  public string Year;
  public string Make;
  public string Model;
  public AppMode384 AppMode;
}
/// <summary>
/// All configuration state is static and shared. Only LoadData takes mutex, so other readers and
/// writers of these fields must arrange their own locking.
/// </summary>
internal class ConfigData384
{
  public static object mutex = new object();
  public static string initString;
  public static VehicleEntry384 SelectedVehicle = null;
  public static List<VehicleEntry384> VehicleEntryList = new List<VehicleEntry384>();
  public static List<AppMode384> AppModeList = new List<AppMode384>();
  public static AppMode384 SelectedAppMode = null;
  public static List<TriggerSource384> TriggerSourceList = new List<TriggerSource384>();
  public static TriggerSource384 SelectedTrigger1 = null;
  public static int TriggerSpeedLimit1 = 0;
  public static int TriggerTimeLimit1 = 0;
  public static TriggerSource384 SelectedTrigger2 = null;
  public static int TriggerSpeedLimit2 = 0;
  public static int TriggerTimeLimit2 = 0;
  public static TriggerSource384 SelectedTrigger3 = null;
  public static int TriggerSpeedLimit3 = 0;
  public static int TriggerTimeLimit3 = 0;
  public static TriggerSource384 SelectedTrigger4 = null;
  public static int TriggerSpeedLimit4 = 0;
  public static int TriggerTimeLimit4 = 0;
  /// <summary>
  /// Four delay slots, one per index 0 to 3.
  /// </summary>
  public static int[] SwitchDelay = new int[4];
  public static List<Switch12VFunction384> Switch12VFunctionList = new List<Switch12VFunction384>();
  public static Switch12VFunction384 SelectedSwitch12VFunction = null;
  public static List<VSSOutFunction384> VSSOutFunctionList = new List<VSSOutFunction384>();
  public static VSSOutFunction384 SelectedVSSOutFunction = null;
  public static List<VSSInFunction384> VSSInFunctionList = new List<VSSInFunction384>();
  public static VSSInFunction384 SelectedVSSInFunction = null;
  public static OEMProgrammingOption_t OEMProgramming;

  // Both round to the nearest, so a speed limit survives the round trip through kph.
  public static int MphToKphInt(int mph) => (mph * 160934 + 50000) / 100000;

  /// <summary>
  /// Rounds to the nearest mile: 60 mph gives (9656040 + 50000) / 100000 = 97 kph, and 97 kph gives
  /// (9700000 + 80467) / 160934 = 60 mph. Integer math overflows past about 21474 kph, or about
  /// 13343 mph in MphToKphInt.
  /// </summary>
  public static int KphToMphInt(int kph) => (kph * 100000 + 80467) / 160934;

  /// <summary>
  /// Loads the built-in default table; section 5 has a header but no entries, so the vehicle list
  /// ends up empty.
  /// </summary>
  public static void LoadDataOld()
  {
    ConfigData384.LoadData("[0;0,Disable;1,Accessory;2,Camera Active;[1;0,Disable;1,VSS Input;2,Trigger Input (High Only);[2;0,Disable;1,VSS Output;2,Camera Active;3,Trigger Input (Low Only);[3;0,Disable,0,0,0,0,0;1,Backup Camera,0,0,0,0,0;2,Left Blinker,0,0,0,0,0;3,Right Blinker,0,0,0,0,0;4,Analog Input 1 High Level,0,0,0,0,0;5,Analog Input 1 Low Level,0,0,0,0,0;6,Analog Input 2 High Level,0,0,0,0,0;7,Analog Input 2 Low Level,0,0,0,0,0;8,VSS In High Level,0,0,0,0,1;9,VSS Out Low Level,0,0,0,1,0;[4;0,None,0,*;1,Chrysler MyGIG LS,0,1,4,5,6,7,8,9;2,Chrysler MyGIG HS,0,*;3,Chrysler Type 1,0,*;4,Chrysler Type 2,0,*;5,Chrysler Type 3,0,*;16,Ford 500K,0,*;[5");
  }

  /// <summary>
  /// Fills the lists from data in LoadDataOld's form: "[N" starts section N, ';' ends each line.
  /// </summary>
  public static void LoadData(string data)
  {
    // Holds the lock for the whole parse, so no other code that takes mutex sees the lists
    // part-way cleared or filled.
    Monitor.Enter(ConfigData384.mutex);
    string[] lines = data.Split(";".ToCharArray());
    int section = -1;
    // Clears every list first, so a new load replaces the old data instead of adding to it.
    ConfigData384.VehicleEntryList.Clear();
    ConfigData384.AppModeList.Clear();
    ConfigData384.TriggerSourceList.Clear();
    ConfigData384.Switch12VFunctionList.Clear();
    ConfigData384.VSSOutFunctionList.Clear();
    ConfigData384.VSSInFunctionList.Clear();
    for (int index = 0; index < lines.Length; ++index)
    {
      string line = lines[index];
      // Any line starting with '[' changes the section: "[3" strips every '[' and parses 3. A
      // header that isn't a number makes int.Parse throw.
      if (line.StartsWith("["))
      {
        section = int.Parse(line.Replace("[", ""));
      }
      else
      {
        // Lines before the first header (section -1) and lines in unknown sections are skipped. A
        // reader that rejects a line returns null, and the null is still added, so later entries
        // keep their list positions.
        switch (section)
        {
          case 0:
            ConfigData384.Switch12VFunctionList.Add(ConfigData384.ReadSwitch12VFunction(line));
            continue;
          case 1:
            ConfigData384.VSSInFunctionList.Add(ConfigData384.ReadVSSInFunction(line));
            continue;
          case 2:
            ConfigData384.VSSOutFunctionList.Add(ConfigData384.ReadVSSOutFunction(line));
            continue;
          case 3:
            ConfigData384.TriggerSourceList.Add(ConfigData384.ReadTriggerSource(line));
            continue;
          case 4:
            ConfigData384.AppModeList.Add(ConfigData384.ReadAppMode(line));
            continue;
          case 5:
            ConfigData384.VehicleEntryList.Add(ConfigData384.ReadVehicleEntry(line));
            continue;
          default:
            continue;
        }
      }
    }
    Monitor.Exit(ConfigData384.mutex);
  }

  /// <summary>
  /// Expects four fields: app mode position, year, make, model. Any other count returns null.
  /// </summary>
  public static VehicleEntry384 ReadVehicleEntry(string DataLine)
  {
    Logging.Log((int)loggingLevel_t.EXTREME, "Reading Vehicle Entry: \"" + DataLine + "\"");
    string[] fields = DataLine.Split(",".ToCharArray());
    if (fields.Length != 4)
      return null;
    // The first field is a position in AppModeList, not a mode id. In the default table, id 16
    // (Ford 500K) sits at position 6, so a vehicle would use 6 to pick it.
    int appMode = int.Parse(fields[0]);
    if (appMode < 0 || appMode >= ConfigData384.AppModeList.Count)
      return null;
    VehicleEntry384 vehicleEntry384 = new VehicleEntry384();
    vehicleEntry384.AppMode = ConfigData384.AppModeList[appMode];
    vehicleEntry384.Year = fields[1];
    vehicleEntry384.Make = fields[2];
    vehicleEntry384.Model = fields[3];
    return vehicleEntry384;
  }

  /// <summary>
  /// Fields are id, name, OEM option (0 to 2) and then trigger positions, or "*" for every trigger
  /// loaded so far.
  /// </summary>
  public static AppMode384 ReadAppMode(string DataLine)
  {
    Logging.Log((int)loggingLevel_t.EXTREME, "Reading AppMode Entry: \"" + DataLine + "\"");
    string[] fields = DataLine.Split(",".ToCharArray());
    if (fields.Length < 4)
      return null;
    int id = int.Parse(fields[0]);
    // int.Parse throws on text that isn't a number; only range failures return null.
    int oemProgrammingOption = int.Parse(fields[2]);
    if (id < 0 || oemProgrammingOption < 0 || oemProgrammingOption > 2)
      return null;
    AppMode384 appMode384 = new AppMode384();
    appMode384.id = id;
    appMode384.Name = fields[1];
    appMode384.OEMProgrammingOption = (OEMProgrammingOption_t) oemProgrammingOption;
    List<TriggerSource384> triggerSource384List = new List<TriggerSource384>();
    appMode384.AllowedTriggerSources = triggerSource384List;
    // "*" copies TriggerSourceList as it stands now, so triggers must be loaded before modes.
    if (fields[3].StartsWith("*"))
    {
      for (int index = 0; index < ConfigData384.TriggerSourceList.Count; ++index)
        triggerSource384List.Add(ConfigData384.TriggerSourceList[index]);
    }
    else
    {
      for (int index = 3; index < fields.Length; ++index)
      {
        int triggerSource = int.Parse(fields[index]);
        // Stops at the first out-of-range position and keeps those read before it: "1,X,0,2,99,3"
        // allows only trigger 2.
        if (triggerSource < 0 || triggerSource >= ConfigData384.TriggerSourceList.Count)
          break;
        triggerSource384List.Add(ConfigData384.TriggerSourceList[triggerSource]);
      }
    }
    return appMode384;
  }

  /// <summary>
  /// Needs exactly seven fields: id, name, speed-limit flag, time-limit flag, then positions in the
  /// Switch12V, VSS out and VSS in lists. In "8,VSS In High Level,0,0,0,0,1", the last field picks
  /// VSSInFunctionList[1].
  /// </summary>
  public static TriggerSource384 ReadTriggerSource(string DataLine)
  {
    Logging.Log((int)loggingLevel_t.EXTREME, "Reading TriggerSource Entry: \"" + DataLine + "\"");
    string[] fields = DataLine.Split(",".ToCharArray());
    if (fields.Length != 7)
      return null;
    int id = int.Parse(fields[0]);
    bool useSpeedLimit = 0 != int.Parse(fields[2]);
    bool useTimeLimit = 0 != int.Parse(fields[3]);
    int switch12VFunction = int.Parse(fields[4]);
    int vssOutFunction = int.Parse(fields[5]);
    int vssInFunction = int.Parse(fields[6]);
    // Each position must fall inside its list, which is why sections 0 to 2 must be loaded before
    // section 3. A bad position rejects the whole line.
    if (id < 0 || switch12VFunction < 0 || switch12VFunction >= ConfigData384.Switch12VFunctionList.Count || vssOutFunction < 0 || vssOutFunction >= ConfigData384.VSSOutFunctionList.Count || vssInFunction < 0 || vssInFunction >= ConfigData384.VSSInFunctionList.Count)
      return null;
    TriggerSource384 triggerSource384 = new TriggerSource384();
    triggerSource384.id = id;
    triggerSource384.Name = fields[1];
    triggerSource384.useSpeedLimit = useSpeedLimit;
    triggerSource384.useTimeLimit = useTimeLimit;
    triggerSource384.ForceSwitch12VFunction = ConfigData384.Switch12VFunctionList[switch12VFunction];
    triggerSource384.ForceVSSOutFunction = ConfigData384.VSSOutFunctionList[vssOutFunction];
    triggerSource384.ForceVSSInFunction = ConfigData384.VSSInFunctionList[vssInFunction];
    return triggerSource384;
  }

  /// <summary>
  /// The VSS in, VSS out and Switch12V readers share one form: exactly "id,name" with a
  /// non-negative id. Anything else returns null.
  /// </summary>
  public static VSSInFunction384 ReadVSSInFunction(string DataLine)
  {
    Logging.Log((int)loggingLevel_t.EXTREME, "Reading VSSInFunction Entry: \"" + DataLine + "\"");
    string[] fields = DataLine.Split(",".ToCharArray());
    if (fields.Length != 2)
      return null;
    int id = int.Parse(fields[0]);
    if (id < 0)
      return null;
    VSSInFunction384 vssInFunction384 = new VSSInFunction384();
    vssInFunction384.id = id;
    vssInFunction384.Name = fields[1];
    return vssInFunction384;
  }

  public static VSSOutFunction384 ReadVSSOutFunction(string DataLine)
  {
    Logging.Log((int)loggingLevel_t.EXTREME, "Reading VSSOutFunction Entry: \"" + DataLine + "\"");
    string[] fields = DataLine.Split(",".ToCharArray());
    if (fields.Length != 2)
      return null;
    int id = int.Parse(fields[0]);
    if (id < 0)
      return null;
    VSSOutFunction384 vssOutFunction384 = new VSSOutFunction384();
    vssOutFunction384.id = id;
    vssOutFunction384.Name = fields[1];
    return vssOutFunction384;
  }

  public static Switch12VFunction384 ReadSwitch12VFunction(string DataLine)
  {
    Logging.Log((int)loggingLevel_t.EXTREME, "Reading Switch12V Entry: \"" + DataLine + "\"");
    string[] fields = DataLine.Split(",".ToCharArray());
    if (fields.Length != 2)
      return null;
    int id = int.Parse(fields[0]);
    if (id < 0)
      return null;
    Switch12VFunction384 switchV12Function384 = new Switch12VFunction384();
    switchV12Function384.id = id;
    switchV12Function384.Name = fields[1];
    return switchV12Function384;
  }
}
