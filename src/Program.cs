/*
 * Starts the program and declares the SQLite functions it calls in sqlite3.dll. Main opens the log
 * under the common application-data folder, loads the translations, applies the language saved in
 * the Settings table, starts the web download and then runs the main menu. The static counters
 * number the worker threads so that each thread's name in the log is unique.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;
using PCElderixUpdater;

internal partial class Module1
{
	// Counters that make the worker threads' names unique in the log.
	internal static int addCam384ThreadCount;
	internal static int bootloadThreadCount;
	internal static int genericVehicleThreadCount;
	internal static int swcThreadCount;
	internal static int trigger527ThreadCount;
	internal static int triggerThreadCount;
	internal static int webDownloadThreadCount;

	internal unsafe static sbyte* elderixDBPath;

	[DllImport("sqlite3.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int sqlite3_exec(sqlite3* db, sbyte* sql, void* callback, void* callbackArg, sbyte** errmsg);

	/// <summary>
	/// The text is marshalled as a NUL-ended UTF-16 buffer (LPWStr), which matches what the text16
	/// binding expects.
	/// </summary>
	[DllImport("sqlite3.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int sqlite3_bind_text16(sqlite3_stmt* stmt, int index, [MarshalAs(UnmanagedType.LPWStr)] string text, int byteCount, IntPtr destructor);

	[DllImport("sqlite3.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe long sqlite3_column_int64(sqlite3_stmt* stmt, int column);

	[DllImport("sqlite3.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int sqlite3_bind_blob(sqlite3_stmt* stmt, int index, byte[] data, int byteCount, IntPtr destructor);

	/// <summary>
	/// Windows Forms needs the UI thread to be single-threaded apartment.
	/// </summary>
	[STAThread]
	internal static void Main()
	{
		Application.EnableVisualStyles();
		Logging.Open(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Elderix Updater", "elderix.log"), 3);
		// Translations are loaded before applySavedLanguage picks the saved language.
		I18n.loadAll();
		Module1.applySavedLanguage();
		Module1.StartWebDownload();
		Application.Run(new ElderixUpdaterMainMenu());
	}

	/// <summary>
	/// Sets the language saved in Settings (key Lang) by the main menu's language items.
	/// </summary>
	internal unsafe static void applySavedLanguage()
	{
		// The key is fixed in the SQL text, so no parameter is bound.
		ElderixDBResults results = ElderixDBResults.ExecuteSQLStatement("SELECT Value FROM Settings WHERE Key = 'Lang'", null, false);
		I18n.setLanguage(results.getResult(0, 0) as string);
	}
}
