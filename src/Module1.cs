/*
 * Gathers the native entry points the program calls and the glue around them. It declares P/Invoke
 * imports for SQLite, hidapi, the FTDI D2XX driver, Win32 file and serial calls, and C runtime
 * string helpers. Row callbacks copy SQLite query results into caller-owned buffers at fixed
 * offsets. Launchers start each worker thread only when its shared state object, read under that
 * object's mutex, shows no run in progress. USB driver operations take raw struct pointers and
 * reach the device handle at fixed byte offsets, with the HID ones moving 64-byte packets through
 * the shared HidReadPacket, HidWritePacket and SendCommand.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using PCElderixUpdater;

internal partial class Module1
{
	internal static a.cg nativeGlobal1;

	internal static a.cg nativeGlobal2;

	internal static a.cg nativeGlobal3;

	internal static a.cg nativeGlobal4;

	internal static a.cg nativeGlobal5;

	internal static a.cg nativeGlobal6;

	/// <summary>
	/// Every import in this class sets SetLastError, so Marshal.GetLastWin32Error can read the
	/// Win32 error after a failing call. Each also has SuppressUnmanagedCodeSecurity, which skips
	/// the per-call stack walk for unmanaged-code permission. The sqlite3 imports use Cdecl, and
	/// text arguments are null-terminated byte strings passed as sbyte pointers.
	/// </summary>
	[DllImport("sqlite3.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int sqlite3_close(sqlite3* db);

	[DllImport("sqlite3.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* sqlite3_column_blob(sqlite3_stmt* stmt, int column);

	[DllImport("sqlite3.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int sqlite3_column_bytes(sqlite3_stmt* stmt, int column);

	[DllImport("sqlite3.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* sqlite3_column_text16(sqlite3_stmt* stmt, int column);

	[DllImport("sqlite3.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe double sqlite3_column_double(sqlite3_stmt* stmt, int column);

	[DllImport("sqlite3.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int sqlite3_column_int(sqlite3_stmt* stmt, int column);

	[DllImport("sqlite3.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int sqlite3_column_type(sqlite3_stmt* stmt, int column);

	[DllImport("sqlite3.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* sqlite3_column_name(sqlite3_stmt* stmt, int column);

	[DllImport("sqlite3.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int sqlite3_column_count(sqlite3_stmt* stmt);

	[DllImport("sqlite3.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* sqlite3_errmsg(sqlite3* db);

	/// <summary>
	/// Reads count bytes, starting at offset within an open blob handle, into buffer; the handle
	/// comes from sqlite3_blob_open and is released with sqlite3_blob_close.
	/// </summary>
	[DllImport("sqlite3.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int sqlite3_blob_read(sqlite3_blob* blob, void* buffer, int count, int offset);

	/// <summary>
	/// The msvcr100 imports are C runtime functions using Cdecl; atoi returns 0 for text with no
	/// leading number.
	/// </summary>
	[DllImport("msvcr100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int atoi(sbyte* text);

	[DllImport("sqlite3.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int sqlite3_blob_close(sqlite3_blob* blob);

	[DllImport("sqlite3.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int sqlite3_blob_write(sqlite3_blob* blob, void* data, int count, int offset);

	/// <summary>
	/// A flags value of 0 opens the blob read-only and a nonzero value opens it read-write; row is
	/// the rowid, and the new handle comes back through the last argument.
	/// </summary>
	[DllImport("sqlite3.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int sqlite3_blob_open(sqlite3* db, sbyte* dbName, sbyte* table, sbyte* column, long row, int flags, sqlite3_blob** blob);

	[DllImport("sqlite3.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int sqlite3_finalize(sqlite3_stmt* stmt);

	[DllImport("sqlite3.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int sqlite3_step(sqlite3_stmt* stmt);

	/// <summary>
	/// Binds a blob of size zero bytes at a 1-based parameter index, which reserves space that
	/// sqlite3_blob_write can later fill in place.
	/// </summary>
	[DllImport("sqlite3.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int sqlite3_bind_zeroblob(sqlite3_stmt* stmt, int index, int size);

	/// <summary>
	/// A negative byteCount lets SQLite read the statement up to its null terminator; tail receives
	/// the point where the first statement ends.
	/// </summary>
	[DllImport("sqlite3.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int sqlite3_prepare_v2(sqlite3* db, sbyte* sql, int byteCount, sqlite3_stmt** stmt, sbyte** tail);

	/// <summary>
	/// strcpy_s copies source, including its terminator, into destination, where size counts the
	/// bytes destination can hold.
	/// </summary>
	[DllImport("msvcr100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int strcpy_s(sbyte* destination, uint size, sbyte* source);

	[DllImport("sqlite3.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int sqlite3_open_v2(sbyte* fileName, sqlite3** db, int flags, sbyte* vfs);

	[DllImport("sqlite3.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int sqlite3_open(sbyte* fileName, sqlite3** db);

	/// <summary>
	/// Frees the linked list that hid_enumerate returns, once the caller has walked it.
	/// </summary>
	[DllImport("hidapi.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void hid_free_enumeration(hid_device_info* devices);

	/// <summary>
	/// Opens the first device matching the vendor and product IDs, or the one with the given serial
	/// when serialNumber is not null; returns null when no device opens.
	/// </summary>
	[DllImport("hidapi.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe hid_device_* hid_open(ushort vendorId, ushort productId, char* serialNumber);

	[DllImport("hidapi.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe hid_device_info* hid_enumerate(ushort vendorId, ushort productId);

	[DllImport("msvcr100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int isalnum(int character);

	[DllImport("hidapi.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int hid_init();

	/// <summary>
	/// The kernel32 imports use StdCall; GetTickCount counts milliseconds since system start and
	/// wraps to 0 after about 49.7 days.
	/// </summary>
	[DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint GetTickCount();

	/// <summary>
	/// WriteFile and ReadFile return nonzero on success; with a null overlapped pointer they block
	/// until done, and the count of bytes moved is stored through written or read.
	/// </summary>
	[DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int WriteFile(void* file, void* buffer, uint count, uint* written, _OVERLAPPED* overlapped);

	[DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int ReadFile(void* file, void* buffer, uint count, uint* read, _OVERLAPPED* overlapped);

	[DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int CloseHandle(void* handle);

	[DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SetCommTimeouts(void* file, _COMMTIMEOUTS* timeouts);

	[DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SetCommState(void* file, _DCB* dcb);

	/// <summary>
	/// Opens a file or device, such as a COM port, by a UTF-16 name; on failure it returns
	/// INVALID_HANDLE_VALUE, not null.
	/// </summary>
	[DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* CreateFileW(char* fileName, uint access, uint shareMode, _SECURITY_ATTRIBUTES* security, uint creation, uint flags, void* template);

	/// <summary>
	/// Fills a DCB from a mode string such as "baud=9600 parity=N data=8 stop=1", ready for
	/// SetCommState to apply.
	/// </summary>
	[DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int BuildCommDCBW(char* definition, _DCB* dcb);

	/// <summary>
	/// Converts a multibyte string to UTF-16; size is the destination capacity in characters, and
	/// converted receives the count written, including the terminator.
	/// </summary>
	[DllImport("msvcr100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int mbstowcs_s(uint* converted, char* destination, uint size, sbyte* source, uint count);

	[DllImport("msvcr100.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int isdigit(int character);

	/// <summary>
	/// The D2XX imports use StdCall and return an FT_STATUS in which 0 means FT_OK; device handles
	/// come from FT_Open.
	/// </summary>
	[DllImport("ftd2xx.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe uint FT_Read(void* handle, void* buffer, uint count, uint* read);

	[DllImport("ftd2xx.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe uint FT_SetTimeouts(void* handle, uint readTimeout, uint writeTimeout);

	[DllImport("ftd2xx.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe uint FT_Write(void* handle, void* buffer, uint count, uint* written);

	[DllImport("ftd2xx.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe uint FT_SetBaudRate(void* handle, uint baudRate);

	[DllImport("ftd2xx.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe uint FT_GetComPortNumber(void* handle, int* portNumber);

	[DllImport("ftd2xx.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe uint FT_SetLatencyTimer(void* handle, byte timer);

	[DllImport("ftd2xx.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe uint FT_SetFlowControl(void* handle, ushort flowControl, byte xon, byte xoff);

	[DllImport("ftd2xx.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe uint FT_SetDataCharacteristics(void* handle, byte wordLength, byte stopBits, byte parity);

	/// <summary>
	/// device is a 0-based index into the list of attached FTDI devices.
	/// </summary>
	[DllImport("ftd2xx.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe uint FT_Open(int device, void** handle);

	[DllImport("ftd2xx.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint FT_Rescan();

	[DllImport("ftd2xx.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe uint FT_Close(void* handle);

	/// <summary>
	/// Returns a wide-character message describing the last error on the given device.
	/// </summary>
	[DllImport("hidapi.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe char* hid_error(hid_device_* device);

	[DllImport("hidapi.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void hid_close(hid_device_* device);

	/// <summary>
	/// Returns the number of bytes read, 0 when the timeout passes with no report, and -1 on error;
	/// a timeout of -1 milliseconds waits without limit.
	/// </summary>
	[DllImport("hidapi.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int hid_read_timeout(hid_device_* device, byte* data, uint length, int milliseconds);

	/// <summary>
	/// Returns the number of bytes written or -1; the first byte of data is the report ID.
	/// </summary>
	[DllImport("hidapi.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int hid_write(hid_device_* device, byte* data, uint length);

	[DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void Sleep(uint milliseconds);

	/// <summary>
	/// Has the row-callback shape of sqlite3_exec: cbReturn is the caller's pointer and colText
	/// holds the row's values as text. Stores the first column as an int at cbReturn. With several
	/// rows each one overwrites the last, so the final row's value stays; with no rows the caller's
	/// initial value stays.
	/// </summary>
	internal unsafe static int ReadIntCallback(void* cbReturn, int numCols, sbyte** colText, sbyte** colNames)
	{
		*(int*)cbReturn = atoi(colText[0]);
		return 0;
	}

	/// <summary>
	/// Works like ReadIntCallback for two columns, stored as consecutive ints at offsets 0 and 4 of
	/// cbReturn, which must therefore hold at least 8 bytes.
	/// </summary>
	internal unsafe static int ReadTwoIntsCallback(void* cbReturn, int numCols, sbyte** colText, sbyte** colNames)
	{
		*(int*)cbReturn = atoi(colText[0]);
		*(int*)((byte*)cbReturn + 4) = atoi(colText[1]);
		return 0;
	}

	/// <summary>
	/// Copies the first column's text into a 32-byte buffer at cbReturn. A null value returns 1,
	/// which makes sqlite3_exec stop the query and report an abort, leaving the buffer as it was.
	/// </summary>
	internal unsafe static int ReadString32Callback(void* cbReturn, int numCols, sbyte** colText, sbyte** colNames)
	{
		sbyte* text = colText[0];
		if (text == null)
		{
			return 1;
		}
		strcpy_s((sbyte*)cbReturn, 32u, text);
		return 0;
	}

	/// <summary>
	/// Same as ReadString32Callback, but with a 64-byte buffer.
	/// </summary>
	internal unsafe static int ReadString64Callback(void* cbReturn, int numCols, sbyte** colText, sbyte** colNames)
	{
		sbyte* text = colText[0];
		if (text == null)
		{
			return 1;
		}
		strcpy_s((sbyte*)cbReturn, 64u, text);
		return 0;
	}

	/// <summary>
	/// Appends one row to a table in cbReturn laid out as an int row count at offset 0, then
	/// 16-byte name slots from offset 4, then 128-byte slots from offset 260. Since 4 + 16 × 16 =
	/// 260, the first array holds 16 entries before the second begins.
	/// </summary>
	internal unsafe static int AppendStringPairCallback(void* cbReturn, int numCols, sbyte** colText, sbyte** colNames)
	{
		sbyte* text = colText[0];
		if (text == null)
		{
			return 1;
		}
		// The count must be 0 before the query starts. For example, with count 2 the first column
		// goes to offset 4 + 32 = 36 and the second to 260 + 256 = 516, and then count becomes 3.
		int* count = (int*)cbReturn;
		strcpy_s((sbyte*)cbReturn + *count * 16 + 4, 16u, text);
		strcpy_s((sbyte*)cbReturn + *count * 128 + 260, 128u, colText[1]);
		*count = *count + 1;
		return 0;
	}

	/// <summary>
	/// Like AppendStringPairCallback, except that the second column is parsed as a number and
	/// stored as a 16-bit short. The short array starts at 1028 = 4 + 64 × 16, so the 16-byte
	/// string slots have room for 64 rows.
	/// </summary>
	internal unsafe static int AppendStringShortCallback(void* cbReturn, int numCols, sbyte** colText, sbyte** colNames)
	{
		sbyte* text = colText[0];
		if (text == null)
		{
			return 1;
		}
		int* count = (int*)cbReturn;
		// With count 3 the text lands at offset 4 + 48 = 52 and the short at 1028 + 6 = 1034; the
		// cast to short keeps only the low 16 bits of the atoi result.
		strcpy_s((sbyte*)cbReturn + *count * 16 + 4, 16u, text);
		*(short*)((byte*)cbReturn + *count * 2 + 1028) = (short)atoi(colText[1]);
		*count = *count + 1;
		return 0;
	}

	/// <summary>
	/// Returns at once either way; if a download is already running, CWWebDownloadGo only logs the
	/// request.
	/// </summary>
	internal static void StartWebDownload()
	{
		CWWebDownloadGo();
	}

	internal static void OpenASWCInstructions()
	{
		// Process.Start hands the address to the shell, which opens it in the default browser.
		Process.Start("http://www.vendor-updates.example/redirect?ASWCInstructions");
	}

	/// <summary>
	/// ShowFAQ is set in the initializer so it takes effect before ShowDialog, which blocks until
	/// the modal dialog closes.
	/// </summary>
	internal static void ShowFAQDialog()
	{
		ElderixFAQDialog elderixFAQDialog = new ElderixFAQDialog()
		{
			ShowFAQ = true
		};
		elderixFAQDialog.ShowDialog();
	}

	internal static void ShowHelp()
	{
		(new HelpWindow(0)).ShowDialog();
	}

	internal static void ShowAbout()
	{
		(new AboutForm()).ShowDialog();
	}

	internal static void EmailTechSupport()
	{
		// The mailto address opens a new message in the default mail client with the subject
		// already filled in.
		Process.Start("mailto:techsupport@vendor.example?subject=Elderix%20Updater");
	}

	/// <summary>
	/// Starts the Add-Cam config worker unless one is running, and returns true only when a thread
	/// was started. A run counts as busy when its state is neither STATE_INACTIVE nor at or past
	/// STATE_SUCCESS_READ, so this relies on the enum order putting finished states last.
	/// </summary>
	internal static bool CWAddCam384ConfigThreadGo()
	{
		Monitor.Enter(AddCamConfigState.mutex);
		bool busy = (AddCamConfigState.state == addCamThreadState_t.STATE_INACTIVE ? false : AddCamConfigState.state < addCamThreadState_t.STATE_SUCCESS_READ);
		Monitor.Exit(AddCamConfigState.mutex);
		if (busy)
		{
			Logging.Log((int)loggingLevel_t.DEBUG, "Did not start new Add-Cam config thread because one is already running");
			return false;
		}
		else
		{
			// The state becomes STATE_INIT before the thread starts, so a second call made after
			// this point sees a run in progress and is refused.
			Monitor.Enter(AddCamConfigState.mutex);
			AddCamConfigState.state = addCamThreadState_t.STATE_INIT;
			Monitor.Exit(AddCamConfigState.mutex);
			AddCamConfigState.addCamThread = new Thread(new ThreadStart(AddCam384ConfigThreadBody));
			// The counter only numbers the thread names; for example, the third start is named
			// "Add-Cam Config Thread 3".
			Module1.addCam384ThreadCount = Module1.addCam384ThreadCount + 1;
			AddCamConfigState.addCamThread.Name = string.Concat("Add-Cam Config Thread ", Module1.addCam384ThreadCount);
			AddCamConfigState.addCamThread.Start();
			Logging.Log((int)loggingLevel_t.INFO, "Started Add-Cam Config thread");
			Logging.Log((int)loggingLevel_t.DEBUG, "Started Add-Cam config thread");
			return true;
		}
	}

	/// <summary>
	/// Always returns null, so callers get no default text.
	/// </summary>
	internal static string GetDefaultString()
	{
		return null;
	}

	/// <summary>
	/// Allows a start from NONE or from any state at or after BOOTLOAD_SUCCESS, except
	/// FAILED_EXCEPTION. Once a bootload ends in that state, this method refuses every later start
	/// and only logs a warning.
	/// </summary>
	internal static bool CWBootloadThreadGo()
	{
		Monitor.Enter(BootloadState.mutex);
		bool canStart = ((BootloadState.state == bootloadThreadState_t.NONE || BootloadState.state >= bootloadThreadState_t.BOOTLOAD_SUCCESS) && BootloadState.state != bootloadThreadState_t.FAILED_EXCEPTION);
		Monitor.Exit(BootloadState.mutex);
		if (canStart)
		{
			Monitor.Enter(BootloadState.mutex);
			BootloadState.state = bootloadThreadState_t.STARTING;
			// Both byte counts go to -1 before the worker runs, clearing the counts from an
			// earlier run.
			BootloadState.totalBytes = -1;
			BootloadState.sentBytes = -1;
			Monitor.Exit(BootloadState.mutex);
			BootloadState.bootloadThread = new Thread(new ThreadStart(BootloadThreadBody));
			Module1.bootloadThreadCount = Module1.bootloadThreadCount + 1;
			BootloadState.bootloadThread.Name = string.Concat("Bootload Thread ", Module1.bootloadThreadCount);
			BootloadState.bootloadThread.Start();
			Logging.Log((int)loggingLevel_t.INFO, "Started bootload thread");
			return true;
		}
		else
		{
			Logging.Log((int)loggingLevel_t.WARNING, "Did not start new bootload thread because one is already running or we experienced a fatal error");
			return false;
		}
	}

	/// <summary>
	/// Follows the same start pattern as CWAddCam384ConfigThreadGo over GenericVehicleConfigState.
	/// Here the idle state is GENERIC_VEHICLE_THREAD_ZERO, and states at or past
	/// GENERIC_VEHICLE_THREAD_DONE_SUCCESS_READ count as finished.
	/// </summary>
	internal static bool CWGenericVehicleConfigureThreadGo()
	{
		Monitor.Enter(GenericVehicleConfigState.mutex);
		bool busy = (GenericVehicleConfigState.state == genericVehicleThreadState_t.GENERIC_VEHICLE_THREAD_ZERO ? false : GenericVehicleConfigState.state < genericVehicleThreadState_t.GENERIC_VEHICLE_THREAD_DONE_SUCCESS_READ);
		Monitor.Exit(GenericVehicleConfigState.mutex);
		if (busy)
		{
			Logging.Log((int)loggingLevel_t.DEBUG, "Did not start new generic config thread because one is already running");
			return false;
		}
		else
		{
			Monitor.Enter(GenericVehicleConfigState.mutex);
			GenericVehicleConfigState.state = genericVehicleThreadState_t.GENERIC_VEHICLE_THREAD_GOING;
			Monitor.Exit(GenericVehicleConfigState.mutex);
			GenericVehicleConfigState.thread = new Thread(new ThreadStart(GenericVehicleConfigureThreadBody));
			Module1.genericVehicleThreadCount = Module1.genericVehicleThreadCount + 1;
			GenericVehicleConfigState.thread.Name = string.Concat("Generic Vehicle Config Thread ", Module1.genericVehicleThreadCount);
			GenericVehicleConfigState.thread.Start();
			Logging.Log((int)loggingLevel_t.DEBUG, "Started Generic Vehicle config thread");
			return true;
		}
	}

	/// <summary>
	/// Same pattern for the SWC worker: IDLE, or any state from FINISHED_SUCCESS_READ on, allows a
	/// new start.
	/// </summary>
	internal static bool CWSWCConfigThreadGo()
	{
		Monitor.Enter(SWCConfigState.mutex);
		bool busy = (SWCConfigState.state == swcThreadState_t.IDLE ? false : SWCConfigState.state < swcThreadState_t.FINISHED_SUCCESS_READ);
		Monitor.Exit(SWCConfigState.mutex);
		if (busy)
		{
			Logging.Log((int)loggingLevel_t.DEBUG, "Did not start new SWC config thread because one is already running");
			return false;
		}
		else
		{
			Monitor.Enter(SWCConfigState.mutex);
			SWCConfigState.state = swcThreadState_t.THREAD_STARTED;
			Monitor.Exit(SWCConfigState.mutex);
			SWCConfigState.SWCConfigThread = new Thread(new ThreadStart(SWCConfigThreadBody));
			Module1.swcThreadCount = Module1.swcThreadCount + 1;
			SWCConfigState.SWCConfigThread.Name = string.Concat("SWC Config Thread ", Module1.swcThreadCount);
			SWCConfigState.SWCConfigThread.Start();
			Logging.Log((int)loggingLevel_t.INFO, "Started SWC Config thread");
			Logging.Log((int)loggingLevel_t.DEBUG, "Started SWC config thread");
			return true;
		}
	}

	/// <summary>
	/// Trigger 527 uses the addCamThreadState_t enum but keeps its own state and mutex in
	/// Trigger527ConfigState. Its busy check is therefore independent of the Add-Cam worker's.
	/// </summary>
	internal static bool CWTrigger527ConfigureThreadGo()
	{
		Monitor.Enter(Trigger527ConfigState.mutex);
		bool busy = (Trigger527ConfigState.state == addCamThreadState_t.STATE_INACTIVE ? false : Trigger527ConfigState.state < addCamThreadState_t.STATE_SUCCESS_READ);
		Monitor.Exit(Trigger527ConfigState.mutex);
		if (busy)
		{
			Logging.Log((int)loggingLevel_t.DEBUG, "Did not start new Trigger 527 config thread because one is already running");
			return false;
		}
		else
		{
			Monitor.Enter(Trigger527ConfigState.mutex);
			Trigger527ConfigState.state = addCamThreadState_t.STATE_INIT;
			Monitor.Exit(Trigger527ConfigState.mutex);
			Trigger527ConfigState.Trigger527Thread = new Thread(new ThreadStart(Trigger527ConfigureThreadBody));
			Module1.trigger527ThreadCount = Module1.trigger527ThreadCount + 1;
			Trigger527ConfigState.Trigger527Thread.Name = string.Concat("Trigger 527 Config Thread ", Module1.trigger527ThreadCount);
			Trigger527ConfigState.Trigger527Thread.Start();
			Logging.Log((int)loggingLevel_t.INFO, "Started Trigger 527 Config thread");
			Logging.Log((int)loggingLevel_t.DEBUG, "Started Trigger 527 config thread");
			return true;
		}
	}

	/// <summary>
	/// Same pattern for the trigger worker, with triggerThreadState_idle as the idle state and
	/// triggerThreadState_successful as the first finished state.
	/// </summary>
	internal static bool CWTriggerConfigureThreadGo()
	{
		Monitor.Enter(TriggerConfigState.mutex);
		bool busy = (TriggerConfigState.state == triggerThreadState_t.triggerThreadState_idle ? false : TriggerConfigState.state < triggerThreadState_t.triggerThreadState_successful);
		Monitor.Exit(TriggerConfigState.mutex);
		if (busy)
		{
			Logging.Log((int)loggingLevel_t.DEBUG, "Did not start new trigger configuration thread because one is already running");
			return false;
		}
		else
		{
			Monitor.Enter(TriggerConfigState.mutex);
			TriggerConfigState.state = triggerThreadState_t.triggerThreadState_starting;
			Monitor.Exit(TriggerConfigState.mutex);
			TriggerConfigState.triggerThread = new Thread(new ThreadStart(TriggerConfigureThreadBody));
			Module1.triggerThreadCount = Module1.triggerThreadCount + 1;
			TriggerConfigState.triggerThread.Name = string.Concat("Trigger Config Thread ", Module1.triggerThreadCount);
			TriggerConfigState.triggerThread.Start();
			Logging.Log((int)loggingLevel_t.DEBUG, "Started trigger configuration thread");
			return true;
		}
	}

	/// <summary>
	/// Starts the download worker only from UNINITIALIZED, DONE or FAILED; any other state means a
	/// download is in progress, and the call is logged and ignored.
	/// </summary>
	internal static void CWWebDownloadGo()
	{
		Monitor.Enter(DownloadState.mutex);
		bool canStart = (DownloadState.state == webDownloadThreadState_t.UNINITIALIZED || DownloadState.state == webDownloadThreadState_t.DONE || DownloadState.state == webDownloadThreadState_t.FAILED);
		Monitor.Exit(DownloadState.mutex);
		if (canStart)
		{
			// currentFile and totalFiles both become -1 and any pending error is cleared before
			// the worker starts, so nothing from an earlier run remains.
			DownloadState.currentFile = -1;
			DownloadState.totalFiles = DownloadState.currentFile;
			DownloadState.errorPending = false;
			DownloadState.state = webDownloadThreadState_t.STARTING;
			DownloadState.downloadThread = new Thread(new ThreadStart(WebDownloadThreadBody));
			Module1.webDownloadThreadCount = Module1.webDownloadThreadCount + 1;
			DownloadState.downloadThread.Name = string.Concat("Web Download Thread ", Module1.webDownloadThreadCount);
			DownloadState.downloadThread.Start();
			Logging.Log((int)loggingLevel_t.DEBUG, "Started download thread");
			Logging.Log((int)loggingLevel_t.INFO, string.Concat("Started download thread ", Module1.webDownloadThreadCount));
			return;
		}
		else
		{
			Logging.Log((int)loggingLevel_t.DEBUG, "Did not start new download thread because one is already running");
			Logging.Log((int)loggingLevel_t.INFO, "Tried to start download thread while another is running");
			return;
		}
	}

	internal static string getVersionString()
	{
		Version version = Assembly.GetExecutingAssembly().GetName().Version;
		return string.Format("{0}.{1}.{2}", version.Major, version.Minor, version.Build);
	}

	/// <summary>
	/// Compares two firmware versions as numbers, part by part (parts split by '.', spaces left
	/// out), so "10" is newer than "9": above 0 when a is newer than b, 0 when they are the same.
	/// A null version is older than any other.
	/// </summary>
	internal static int CompareVersions(string a, string b)
	{
		// If either side is null, string.Compare orders null first and treats two nulls as equal.
		if (a == null || b == null)
		{
			return string.Compare(a, b);
		}
		// Spaces are removed first, so "1. 2" and "1.2" compare as equal.
		string[] x = a.Replace(" ", "").Split('.');
		string[] y = b.Replace(" ", "").Split('.');
		for (int i = 0; i < Math.Max(x.Length, y.Length); i++)
		{
			// A missing part counts as "0", so "1.2" equals "1.2.0".
			string p = i < x.Length ? x[i] : "0";
			string q = i < y.Length ? y[i] : "0";
			// Left-padding both parts with zeros to the same width makes the ordinal compare
			// numeric for digit strings. For example, "9" against "10" becomes "09" against "10"
			// and gives a negative result, while "02" equals "2". Parts containing letters are
			// compared by character code. The first part that differs decides, and its ordinal
			// difference is returned rather than a fixed ±1.
			int width = Math.Max(p.Length, q.Length);
			int c = string.CompareOrdinal(p.PadLeft(width, '0'), q.PadLeft(width, '0'));
			if (c != 0)
			{
				return c;
			}
		}
		return 0;
	}

	/// <summary>
	/// Serial32 is treated as raw memory: the byte at offset 32 is the open flag and the pointer at
	/// offset 28 is the Win32 handle. Marks the port closed with no handle and returns the same
	/// pointer.
	/// </summary>
	internal unsafe static Serial32* InitSerial(Serial32* port)
	{
		*((byte*)port + 32) = 0;
		*(void**)((byte*)port + 28) = null;
		return port;
	}

	/// <summary>
	/// Does nothing and returns 0 when the port is not open. Otherwise it clears the open flag
	/// first, so the port counts as closed even if CloseHandle fails. It then returns 1 when
	/// CloseHandle succeeds and 0 when it fails.
	/// </summary>
	internal unsafe static int CloseSerial(Serial32* port)
	{
		if (*((byte*)port + 32) != 0)
		{
			*((byte*)port + 32) = 0;
			if (CloseHandle(*(void**)((byte*)port + 28)) != 0)
			{
				return 1;
			}
		}
		return 0;
	}

	/// <summary>
	/// Returns -1 for a null buffer, 1 when WriteFile fails and 0 otherwise. A length of 0 or less
	/// skips WriteFile and returns 0, leaving bytesWritten untouched. The handle at offset 28 is
	/// used without checking the open flag.
	/// </summary>
	internal unsafe static int WriteSerial(Serial32* port, byte* data, int length, int* bytesWritten)
	{
		if (data == null)
		{
			return -1;
		}
		if (length > 0 && WriteFile(*(void**)((byte*)port + 28), data, (uint)length, (uint*)bytesWritten, null) == 0)
		{
			return 1;
		}
		return 0;
	}

	internal unsafe static bool IsSerialOpen(Serial32* port)
	{
		return *((byte*)port + 32) != 0;
	}

	/// <summary>
	/// XORs 63 bytes, packet[0] through packet[62], three per pass over 21 passes. For example,
	/// bytes 01 02 04 followed by zeros give 07. The driver is not read.
	/// </summary>
	internal unsafe static byte ComputeChecksum(IUSBDriver* driver, byte* packet)
	{
		byte* p;
		uint count;
		byte checksum = 0;
		// p starts at packet + 1 so that each pass reads p - 1, p and p + 1; 21 passes of 3 bytes
		// cover offsets 0 to 62, and packet[63] is never read.
		p = (packet + 1);
		count = 21;
		do
		{
			checksum = (byte)(*(p - 1) ^ *(p + 1) ^ *p ^ checksum);
			p = (p + 3);
			count = count - 1;
		}
		while (count > 0);
		return checksum;
	}

	/// <summary>
	/// The CDC driver keeps a pointer to its Serial32 at offset 336; closing goes through
	/// CloseSerial, whose result is discarded.
	/// </summary>
	internal unsafe static void CdcClose(USBDriver_CDC* driver)
	{
		CloseSerial(*(Serial32**)((byte*)driver + 336));
	}

	internal unsafe static int CdcReadAswc(USBDriver_CDC* driver, byte* data)
	{
		return -1;
	}

	internal unsafe static int CdcWriteAswc(USBDriver_CDC* driver, byte* data)
	{
		return -1;
	}

	internal unsafe static int CdcReadPacket(USBDriver_CDC* driver, byte* packet)
	{
		return -1;
	}

	internal unsafe static int CdcReadPacketTimeout(USBDriver_CDC* driver, byte* packet, int timeout)
	{
		return -1;
	}

	internal unsafe static int CdcWritePacketTimeout(USBDriver_CDC* driver, byte* packet, int timeout)
	{
		return -1;
	}

	internal unsafe static int CdcWritePacket(USBDriver_CDC* driver, byte* packet)
	{
		return -1;
	}

	internal unsafe static int CdcSendControl(USBDriver_CDC* driver, int e, int t)
	{
		return -1;
	}

	internal unsafe static int CdcReset(USBDriver_CDC* driver)
	{
		return -1;
	}

	internal unsafe static int CdcFlush(USBDriver_CDC* driver)
	{
		return -1;
	}

	internal unsafe static sbyte* CdcGetStringDescriptor(USBDriver_CDC* driver, int id)
	{
		return null;
	}

	internal unsafe static int CdcGetDescriptor(USBDriver_CDC* driver, int id, byte[] buffer)
	{
		return -1;
	}

	/// <summary>
	/// The D2XX handle sits at offset 272 of the driver. A nonzero FT_Close status is logged as a
	/// warning with its code, and nothing is returned either way.
	/// </summary>
	internal unsafe static void FtdiClose(USBDriver_FTDI* driver)
	{
		uint rc = FT_Close(*(void**)((byte*)driver + 272));
		if (rc != 0)
		{
			Logging.Log((int)loggingLevel_t.WARNING, string.Concat("Error closing FTDI device, rc = ", rc));
			return;
		}
		else
		{
			Logging.Log((int)loggingLevel_t.INFO, "FTDI device closed");
			return;
		}
	}

	internal unsafe static int FtdiReadAswc(USBDriver_FTDI* driver, byte* data)
	{
		Logging.Log((int)loggingLevel_t.ERROR, "ASWC read from FTDI device is not yet supported!");
		return -1;
	}

	internal unsafe static int FtdiWriteAswc(USBDriver_FTDI* driver, byte* data)
	{
		Logging.Log((int)loggingLevel_t.ERROR, "ASWC write to FTDI device is not yet supported!");
		return -1;
	}

	/// <summary>
	/// Accepts 0-9 through isdigit and uppercase A-F only; lowercase a-f return false.
	/// </summary>
	internal static bool IsHexDigit(sbyte c)
	{
		return isdigit(c) != 0 || c >= 'A' && c <= 'F';
	}

	internal unsafe static int FtdiReadPacketTimeout(USBDriver_FTDI* driver, byte* packet, int timeout)
	{
		return -1;
	}

	internal unsafe static int FtdiWritePacketTimeout(USBDriver_FTDI* driver, byte* packet, int timeout)
	{
		return -1;
	}

	internal unsafe static int FtdiWritePacket(USBDriver_FTDI* driver, byte* packet)
	{
		return -1;
	}

	internal unsafe static int FtdiSendControl(USBDriver_FTDI* driver, int e, int t)
	{
		return -1;
	}

	internal unsafe static int FtdiReset(USBDriver_FTDI* driver)
	{
		return -1;
	}

	internal unsafe static int FtdiFlush(USBDriver_FTDI* driver)
	{
		return -1;
	}

	internal unsafe static sbyte* FtdiGetStringDescriptor(USBDriver_FTDI* driver, int id)
	{
		return null;
	}

	internal unsafe static int FtdiGetDescriptor(USBDriver_FTDI* driver, int id, byte[] buffer)
	{
		return -1;
	}

	/// <summary>
	/// The three HID driver types and the FTDI driver all keep their device handle at offset 272.
	/// </summary>
	internal unsafe static void Hid293RenesasClose(USBDriver_HID293Renesas* driver)
	{
		hid_close(*(hid_device_**)((byte*)driver + 272));
	}

	/// <summary>
	/// ASWC_READ: the device's answer into data's 64 bytes; SendCommand's result.
	/// </summary>
	internal unsafe static int Hid293RenesasReadAswc(USBDriver_HID293Renesas* driver, byte* data)
	{
		// The packet starts zeroed with only the command byte set, and SendCommand uses the same
		// array for the reply. All 64 bytes are copied out to data whatever rc holds.
		byte[] packet = new byte[64];
		packet[0] = CommandAswcRead;
		int rc = SendCommand((IUSBDriver*)driver, packet);
		Marshal.Copy(packet, 0, (IntPtr)data, 64);
		return rc;
	}

	/// <summary>
	/// ASWC_WRITE of data's bytes 6..62; SendCommand's result. data is not changed.
	/// </summary>
	internal unsafe static int Hid293RenesasWriteAswc(USBDriver_HID293Renesas* driver, byte* data)
	{
		// Works on a copy, so byte 0 of the caller's buffer keeps its value while the copy's byte
		// 0 becomes the command.
		byte[] packet = new byte[64];
		Marshal.Copy((IntPtr)data, packet, 0, 64);
		packet[0] = CommandAswcWrite;
		return SendCommand((IUSBDriver*)driver, packet);
	}

	/// <summary>
	/// Reads one packet through the shared HidReadPacket with DefaultReadTimeout.
	/// </summary>
	internal unsafe static int Hid293RenesasReadPacket(USBDriver_HID293Renesas* driver, byte* packet)
	{
		return HidReadPacket((IUSBDriver*)driver, packet, DefaultReadTimeout);
	}

	internal unsafe static int Hid293RenesasReadPacketTimeout(USBDriver_HID293Renesas* driver, byte* packet, int timeout)
	{
		return -1;
	}

	internal unsafe static int Hid293RenesasWritePacketTimeout(USBDriver_HID293Renesas* driver, byte* packet, int timeout)
	{
		return -1;
	}

	/// <summary>
	/// Writes one packet through the shared HidWritePacket.
	/// </summary>
	internal unsafe static int Hid293RenesasWritePacket(USBDriver_HID293Renesas* driver, byte* packet)
	{
		return HidWritePacket((IUSBDriver*)driver, packet);
	}

	internal unsafe static int Hid293RenesasSendControl(USBDriver_HID293Renesas* driver, int e, int t)
	{
		return -1;
	}

	internal unsafe static int Hid293RenesasReset(USBDriver_HID293Renesas* driver)
	{
		return -1;
	}

	internal unsafe static int Hid293RenesasFlush(USBDriver_HID293Renesas* driver)
	{
		return -1;
	}

	internal unsafe static sbyte* Hid293RenesasGetStringDescriptor(USBDriver_HID293Renesas* driver, int id)
	{
		return null;
	}

	internal unsafe static int Hid293RenesasGetDescriptor(USBDriver_HID293Renesas* driver, int id, byte[] buffer)
	{
		return -1;
	}

	internal unsafe static void HidCW1459Close(USBDriver_HIDCW1459* driver)
	{
		hid_close(*(hid_device_**)((byte*)driver + 272));
	}

	/// <summary>
	/// Reuses the Renesas ASWC read by casting the driver pointer, so this driver's memory is read
	/// with the Renesas layout.
	/// </summary>
	internal unsafe static int HidCW1459ReadAswc(USBDriver_HIDCW1459* driver, byte* data)
	{
		return Hid293RenesasReadAswc((USBDriver_HID293Renesas*)driver, data);
	}

	internal unsafe static int HidCW1459WriteAswc(USBDriver_HIDCW1459* driver, byte* data)
	{
		return Hid293RenesasWriteAswc((USBDriver_HID293Renesas*)driver, data);
	}

	internal unsafe static int HidCW1459ReadPacket(USBDriver_HIDCW1459* driver, byte* packet)
	{
		return HidReadPacket((IUSBDriver*)driver, packet, DefaultReadTimeout);
	}

	internal unsafe static int HidCW1459WritePacketTimeout(USBDriver_HIDCW1459* driver, byte* packet, int timeout)
	{
		return -1;
	}

	internal unsafe static int HidCW1459WritePacket(USBDriver_HIDCW1459* driver, byte* packet)
	{
		return HidWritePacket((IUSBDriver*)driver, packet);
	}

	internal unsafe static int HidCW1459Reset(USBDriver_HIDCW1459* driver)
	{
		return -1;
	}

	internal unsafe static sbyte* HidCW1459GetStringDescriptor(USBDriver_HIDCW1459* driver, int id)
	{
		return null;
	}

	internal unsafe static int HidCW1459GetDescriptor(USBDriver_HIDCW1459* driver, int id, byte[] buffer)
	{
		return -1;
	}

	/// <summary>
	/// The no-checksum HID driver closes the same way, through hid_close on the handle at offset
	/// 272. It reads and writes packets through the same shared HidReadPacket and HidWritePacket.
	/// </summary>
	internal unsafe static void HidNoChecksumClose(USBDriver_HIDNoChecksum* driver)
	{
		hid_close(*(hid_device_**)((byte*)driver + 272));
	}

	internal unsafe static int HidNoChecksumReadPacket(USBDriver_HIDNoChecksum* driver, byte* packet)
	{
		return HidReadPacket((IUSBDriver*)driver, packet, DefaultReadTimeout);
	}

	internal unsafe static int HidNoChecksumWritePacket(USBDriver_HIDNoChecksum* driver, byte* packet)
	{
		return HidWritePacket((IUSBDriver*)driver, packet);
	}

	internal unsafe static int HidNoChecksumSendControl(USBDriver_HIDNoChecksum* driver, int e, int t)
	{
		return -1;
	}

	internal unsafe static int HidNoChecksumFlush(USBDriver_HIDNoChecksum* driver)
	{
		return -1;
	}
}
