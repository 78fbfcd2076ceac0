/*
 * Sets and checks a device's generic vehicle setting. GenericVehicleConfigureThreadBody opens a
 * HID device, checks its board ID against GenericVehicleConfigState.expectedBoardID, writes method
 * and modeID and reads them back, reporting each stage through GenericVehicleConfigState.state.
 * downloadGenericData rebuilds the GenericProducts and GenericVehicles tables from the downloaded
 * lines, tying each vehicle to the product line before it.
 */
using System;
using System.Collections.Generic;
using System.Threading;

// The generic vehicle worker (GenericVehicleConfigureThreadBody, started by
// CWGenericVehicleConfigureThreadGo for the Other Interfaces screen) and the download step of the
// generic data (its format: the top of stubs/update-server/generic-release.txt). The packets are
// listed in USBDevice.cs.
internal partial class Module1
{
	/// <summary>
	/// Writes GenericVehicleConfigState.method and modeID to a device of expectedBoardID and reads
	/// them back; lastVersionString gets the device's firmware version.
	/// </summary>
	internal unsafe static void GenericVehicleConfigureThreadBody()
	{
		IUSBDriver* d = null;
		byte[] packet = new byte[64];
		try
		{
			setState(GenericVehicleConfigState.mutex, ref GenericVehicleConfigState.state, genericVehicleThreadState_t.GENERIC_VEHICLE_THREAD_ENUMERATING);
			// Only HID is tried here, with no FTDI fallback.
			d = OpenHIDDevice();
			if (d == null)
			{
				setState(GenericVehicleConfigState.mutex, ref GenericVehicleConfigState.state, genericVehicleThreadState_t.GENERIC_VEHICLE_THREAD_DONE_FAILED_NO_DEVICE);
				return;
			}
			setState(GenericVehicleConfigState.mutex, ref GenericVehicleConfigState.state, genericVehicleThreadState_t.GENERIC_VEHICLE_THREAD_ENTERING_PROGRAM);
			string board;
			string version;
			if (GetDeviceInfo(d, out board, out version) != 0)
			{
				setState(GenericVehicleConfigState.mutex, ref GenericVehicleConfigState.state, genericVehicleThreadState_t.GENERIC_VEHICLE_THREAD_DONE_FAILED_IO_ERROR);
				return;
			}
			// An exact, case-sensitive match is needed; any other board ends as WRONG_DEVICE
			// before anything is written.
			if (board != GenericVehicleConfigState.expectedBoardID)
			{
				setState(GenericVehicleConfigState.mutex, ref GenericVehicleConfigState.state, genericVehicleThreadState_t.GENERIC_VEHICLE_THREAD_DONE_FAILED_WRONG_DEVICE);
				return;
			}
			setState(GenericVehicleConfigState.mutex, ref GenericVehicleConfigState.state, genericVehicleThreadState_t.GENERIC_VEHICLE_THREAD_WRITING);
			packet[0] = CommandGenericWrite;
			// Both values are cast to byte, so only their low 8 bits are sent.
			packet[1] = (byte)GenericVehicleConfigState.method;
			packet[2] = (byte)GenericVehicleConfigState.modeID;
			int rc = SendCommand(d, packet);
			packet[0] = CommandGenericRead;
			// The same buffer is reused for the read with only byte 0 changed; the read is skipped
			// if the write failed.
			if (rc != 0 || SendCommand(d, packet) != 0)
			{
				setState(GenericVehicleConfigState.mutex, ref GenericVehicleConfigState.state, genericVehicleThreadState_t.GENERIC_VEHICLE_THREAD_DONE_FAILED_IO_ERROR);
				return;
			}
			Monitor.Enter(GenericVehicleConfigState.mutex);
			GenericVehicleConfigState.lastVersionString = version;
			// If bytes 1 and 2 differ after the read, the result is DONE_VERIFY rather than an I/O
			// failure; lastVersionString is set only on these two outcomes.
			GenericVehicleConfigState.state = packet[1] == (byte)GenericVehicleConfigState.method && packet[2] == (byte)GenericVehicleConfigState.modeID
				? genericVehicleThreadState_t.GENERIC_VEHICLE_THREAD_DONE_SUCCESS_WRITE : genericVehicleThreadState_t.GENERIC_VEHICLE_THREAD_DONE_VERIFY;
			Monitor.Exit(GenericVehicleConfigState.mutex);
		}
		catch (ThreadAbortException)
		{
			// An abort leaves the state as it was.
			Logging.Log((int)loggingLevel_t.WARNING, "The generic vehicle worker was stopped");
		}
		catch (Exception ex)
		{
			Logging.Log((int)loggingLevel_t.ERROR, string.Concat("The generic vehicle worker failed: ", ex));
			setState(GenericVehicleConfigState.mutex, ref GenericVehicleConfigState.state, genericVehicleThreadState_t.GENERIC_VEHICLE_THREAD_DONE_FATAL);
		}
		finally
		{
			if (d != null)
			{
				IUSBDriver.Close(d);
			}
		}
	}

	/// <summary>
	/// The download step: the products and vehicles of DownloadState.genericChannel replace the
	/// GenericProducts and GenericVehicles rows.
	/// </summary>
	internal unsafe static void downloadGenericData(sqlite3* db)
	{
		List<string[]> lines = downloadLines("generic-" + DownloadState.genericChannel + ".txt");
		string product = null;
		ElderixDBResults.ExecuteSQLStatement(db, "BEGIN", null);
		ElderixDBResults.ExecuteSQLStatement(db, "DELETE FROM GenericVehicles", null);
		ElderixDBResults.ExecuteSQLStatement(db, "DELETE FROM GenericProducts", null);
		foreach (string[] f in lines)
		{
			if (f[0] == "product")
			{
				ElderixDBResults.ExecuteSQLStatement(db, "INSERT INTO GenericProducts (Name, BoardID, Method, Hidden) VALUES (?1, ?2, ?3, ?4)", null, f[1], f[2], f[3], f[4]);
				// The new product's rowid, read on the same connection, becomes the ProductID of
				// the vehicle lines after it, and a vehicle before any product gets a null
				// ProductID. It is kept as a string because ExecuteSQLStatement binds non-blob
				// parameters as text.
				product = ElderixDBResults.ExecuteSQLStatement(db, "SELECT last_insert_rowid()", null).getResult(0, 0).ToString();
			}
			else
			{
				// The fields after the sixth are joined and split at '|', so "Ford | Focus" gives
				// make "Ford" and model "Focus".
				string[] makeModel = string.Join(" ", f, 6, f.Length - 6).Split('|');
				ElderixDBResults.ExecuteSQLStatement(db, "INSERT INTO GenericVehicles (ProductID, YearMin, YearMax, AppModeID, MinFW, Hidden, Make, Model) VALUES (?1, ?2, ?3, ?4, ?5, ?6, ?7, ?8)", null,
					product, f[1], f[2], f[3], f[4], f[5], makeModel[0].Trim(), makeModel[1].Trim());
			}
		}
		ElderixDBResults.ExecuteSQLStatement(db, "COMMIT", null);
	}
}
