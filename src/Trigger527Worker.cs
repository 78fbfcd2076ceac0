using System;
using System.Collections.Generic;
using System.Threading;

// The AXOG (Trigger 527) worker Trigger527ConfigureThreadBody, started by
// CWTrigger527ConfigureThreadGo for Trigger527Form, and the AXOG vehicle data step of the download
// worker. The config commands are listed in USBDevice.cs; the config's layout is in the comment of
// Trigger527Form.buttonWriteConfig_Click.
internal partial class Module1
{
	/// <summary>
	/// The AXOG worker: configWorker on Trigger527ConfigState, for a board whose ID starts with AXOG.
	/// </summary>
	internal static void Trigger527ConfigureThreadBody()
	{
		configWorker("AXOG", "AXOG", Trigger527ConfigState.mutex, ref Trigger527ConfigState.state, ref Trigger527ConfigState.mode, Trigger527ConfigState.config, ref Trigger527ConfigState.configSize, ref Trigger527ConfigState.lastVersionString);
	}

	/// <summary>
	/// The AXOG and Add-Cam workers: reads the device's config into config/configSize or (mode
	/// OPERATION_WRITE) writes configSize bytes of it, unlocked just before, and reads them back to
	/// compare. The device's firmware version is left in lastVersionString.
	/// </summary>
	private unsafe static void configWorker(string name, string boardPrefix, object mutex, ref addCamThreadState_t state, ref addCamOperation_t mode, byte[] stateConfig, ref int configSize, ref string lastVersionString)
	{
		IUSBDriver* d = null;
		byte[] packet = new byte[64];
		string board;
		string version;
		try
		{
			Monitor.Enter(mutex);
			bool write = mode == addCamOperation_t.OPERATION_WRITE;
			byte[] config = new byte[write ? configSize : 0];
			Array.Copy(stateConfig, config, config.Length);
			state = addCamThreadState_t.STATE_SEARCHING;
			Monitor.Exit(mutex);
			d = OpenHIDDevice();
			if (d == null)
			{
				setState(mutex, ref state, addCamThreadState_t.STATE_FAILED_NO_DEVICE);
				return;
			}
			setState(mutex, ref state, addCamThreadState_t.STATE_SEARCHING_FOUND_AWAITING_BOOT);
			if (GetDeviceInfo(d, out board, out version) != 0)
			{
				setState(mutex, ref state, addCamThreadState_t.STATE_FAILED_IO_ERROR);
				return;
			}
			if (!board.StartsWith(boardPrefix))
			{
				setState(mutex, ref state, addCamThreadState_t.STATE_FAILED_WRONG_DEVICE);
				return;
			}
			int rc = 0;
			if (write)
			{
				setState(mutex, ref state, addCamThreadState_t.STATE_UNLOCKING_FOR_WRITE);
				packet[0] = CommandConfigUnlock;
				rc = SendCommand(d, packet);
				if (rc == 0)
				{
					setState(mutex, ref state, addCamThreadState_t.STATE_WRITING);
					packet[0] = CommandConfigWrite;
					packet[1] = (byte)config.Length;
					config.CopyTo(packet, 2);
					rc = SendCommand(d, packet);
				}
			}
			else
			{
				setState(mutex, ref state, addCamThreadState_t.STATE_READING);
			}
			if (rc == 0)
			{
				packet[0] = CommandConfigRead;
				rc = SendCommand(d, packet);
			}
			addCamThreadState_t result = rc > 0 ? addCamThreadState_t.STATE_FAILED_REJECTED : addCamThreadState_t.STATE_FAILED_IO_ERROR;
			if (rc == 0 && write)
			{
				result = packet[1] == config.Length ? addCamThreadState_t.STATE_SUCCESS_WRITE : addCamThreadState_t.STATE_FAILED_VERIFY;
				for (int i = 0; i < config.Length; i++)
				{
					if (packet[2 + i] != config[i])
					{
						result = addCamThreadState_t.STATE_FAILED_VERIFY;
					}
				}
			}
			Monitor.Enter(mutex);
			if (rc == 0 && !write)
			{
				Array.Copy(packet, 2, stateConfig, 0, packet[1]);
				configSize = packet[1];
				result = addCamThreadState_t.STATE_SUCCESS_READ;
			}
			lastVersionString = version;
			state = result;
			Monitor.Exit(mutex);
			Logging.Log((int)loggingLevel_t.INFO, string.Concat(name, " configuration ", result));
		}
		catch (ThreadAbortException)
		{
			Logging.Log((int)loggingLevel_t.WARNING, string.Concat("The ", name, " worker was stopped"));
		}
		catch (Exception ex)
		{
			Logging.Log((int)loggingLevel_t.ERROR, string.Concat("The ", name, " worker failed: ", ex));
			setState(mutex, ref state, addCamThreadState_t.STATE_FAILED_IO_ERROR);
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
	/// The download worker's AXOG step: the vehicles of trigger527-CHANNEL.txt replace the
	/// Vehicles527 table, one row a year; skipped when GlobalState.useLocalTrigger527Data.
	/// </summary>
	internal unsafe static void downloadTrigger527Data(sqlite3* db)
	{
		if (GlobalState.useLocalTrigger527Data)
		{
			return;
		}
		List<string[]> vehicles = downloadLines("trigger527-" + DownloadState.trigger527Channel + ".txt");
		ElderixDBResults.ExecuteSQLStatement(db, "BEGIN", null);
		ElderixDBResults.ExecuteSQLStatement(db, "DELETE FROM Vehicles527", null);
		foreach (string[] f in vehicles)
		{
			string[] years = f[0].Split('-');
			string[] makeModel = string.Join(" ", f, 3, f.Length - 3).Split('|');
			for (int year = int.Parse(years[0]); year <= int.Parse(years[years.Length - 1]); year++)
			{
				ElderixDBResults.ExecuteSQLStatement(db, "INSERT INTO Vehicles527 (Year, Make, Model, VehicleID, AppModeID) VALUES (?1, ?2, ?3, ?4, ?5)", null, year.ToString(), makeModel[0].Trim(), makeModel[1].Trim(), f[1], f[2]);
			}
		}
		ElderixDBResults.ExecuteSQLStatement(db, "COMMIT", null);
	}
}
