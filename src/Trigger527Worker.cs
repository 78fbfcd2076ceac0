using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

// The AXOG (Trigger 527) worker nj, started by CWTrigger527ConfigureThreadGo for Trigger527Form,
// and the AXOG vehicle data step of the download worker. The config commands are listed in
// stubs/hidapi.c; the config's layout is in the comment of Trigger527Form.buttonWriteConfig_Click.
internal partial class Module1
{
	internal const byte CommandConfigRead = 0x30;
	internal const byte CommandConfigUnlock = 0x31;
	internal const byte CommandConfigWrite = 0x32;

	private static void setConfigState(object mutex, ref addCamThreadState_t state, addCamThreadState_t value)
	{
		Monitor.Enter(mutex);
		state = value;
		Monitor.Exit(mutex);
	}

	/// <summary>
	/// Sends one packet and reads the answer into it: the state to end in (IO error, rejected), or
	/// STATE_INACTIVE when the device answered with the command.
	/// </summary>
	private unsafe static addCamThreadState_t configCommand(IUSBDriver* d, byte[] packet)
	{
		byte command = packet[0];
		fixed (byte* p = packet)
		{
			if (IUSBDriver.WritePacket(d, p) != 0 || IUSBDriver.ReadPacket(d, p) != 0)
				return addCamThreadState_t.STATE_FAILED_IO_ERROR;
		}
		return packet[0] == command ? addCamThreadState_t.STATE_INACTIVE : packet[0] == CommandRefused ? addCamThreadState_t.STATE_FAILED_REJECTED : addCamThreadState_t.STATE_FAILED_IO_ERROR;
	}

	/// <summary>
	/// The AXOG worker: configWorker on Trigger527ConfigState, for a board whose ID starts with AXOG.
	/// </summary>
	internal static void nj()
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
		string board, version;
		try
		{
			Monitor.Enter(mutex);
			bool write = mode == addCamOperation_t.OPERATION_WRITE;
			byte[] config = stateConfig.Take(write ? configSize : 0).ToArray();
			state = addCamThreadState_t.STATE_SEARCHING;
			Monitor.Exit(mutex);
			d = OpenHIDDevice();
			if (d == null)
			{
				setConfigState(mutex, ref state, addCamThreadState_t.STATE_FAILED_NO_DEVICE);
				return;
			}
			setConfigState(mutex, ref state, addCamThreadState_t.STATE_SEARCHING_FOUND_AWAITING_BOOT);
			if (GetDeviceInfo(d, out board, out version) != 0)
			{
				setConfigState(mutex, ref state, addCamThreadState_t.STATE_FAILED_IO_ERROR);
				return;
			}
			if (!board.StartsWith(boardPrefix))
			{
				setConfigState(mutex, ref state, addCamThreadState_t.STATE_FAILED_WRONG_DEVICE);
				return;
			}
			// STATE_INACTIVE while every command so far was answered.
			addCamThreadState_t result = addCamThreadState_t.STATE_INACTIVE;
			if (write)
			{
				setConfigState(mutex, ref state, addCamThreadState_t.STATE_UNLOCKING_FOR_WRITE);
				packet[0] = CommandConfigUnlock;
				result = configCommand(d, packet);
				if (result == addCamThreadState_t.STATE_INACTIVE)
				{
					setConfigState(mutex, ref state, addCamThreadState_t.STATE_WRITING);
					packet[0] = CommandConfigWrite;
					packet[1] = (byte)config.Length;
					config.CopyTo(packet, 2);
					result = configCommand(d, packet);
				}
			}
			else
			{
				setConfigState(mutex, ref state, addCamThreadState_t.STATE_READING);
			}
			if (result == addCamThreadState_t.STATE_INACTIVE)
			{
				packet[0] = CommandConfigRead;
				result = configCommand(d, packet);
			}
			byte[] read = packet.Skip(2).Take(packet[1]).ToArray();
			if (result == addCamThreadState_t.STATE_INACTIVE && write)
			{
				result = read.SequenceEqual(config) ? addCamThreadState_t.STATE_SUCCESS_WRITE : addCamThreadState_t.STATE_FAILED_VERIFY;
			}
			Monitor.Enter(mutex);
			if (result == addCamThreadState_t.STATE_INACTIVE)
			{
				read.CopyTo(stateConfig, 0);
				configSize = read.Length;
				result = addCamThreadState_t.STATE_SUCCESS_READ;
			}
			lastVersionString = version;
			state = result;
			Monitor.Exit(mutex);
			Logging.Log(3, string.Concat(name, " configuration ", result));
		}
		catch (ThreadAbortException)
		{
			Logging.Log(2, string.Concat("The ", name, " worker was stopped"));
		}
		catch (Exception ex)
		{
			Logging.Log(1, string.Concat("The ", name, " worker failed: ", ex));
			setConfigState(mutex, ref state, addCamThreadState_t.STATE_FAILED_IO_ERROR);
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
			return;
		List<string[]> vehicles = downloadLines("trigger527-" + DownloadState.trigger527Channel + ".txt");
		ElderixDBResults.ExecuteSQLStatement(db, "BEGIN", null);
		ElderixDBResults.ExecuteSQLStatement(db, "DELETE FROM Vehicles527", null);
		foreach (string[] f in vehicles)
		{
			string[] years = f[0].Split('-'), makeModel = string.Join(" ", f, 3, f.Length - 3).Split('|');
			for (int year = int.Parse(years[0]); year <= int.Parse(years[years.Length - 1]); year++)
				ElderixDBResults.ExecuteSQLStatement(db, "INSERT INTO Vehicles527 (Year, Make, Model, VehicleID, AppModeID) VALUES (?1, ?2, ?3, ?4, ?5)", null, year.ToString(), makeModel[0].Trim(), makeModel[1].Trim(), f[1], f[2]);
		}
		ElderixDBResults.ExecuteSQLStatement(db, "COMMIT", null);
	}
}
