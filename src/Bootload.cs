using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;

// The bootload worker: flashes the board's firmware (or a custom file) and its additional files
// with the bootloader commands of the packet protocol (header comment of stubs/hidapi.c).
internal partial class Module1
{
	internal const byte CommandEnterBootloader = 0x10;
	internal const byte CommandErase = 0x11;
	internal const byte CommandWriteBlock = 0x12;
	internal const byte CommandFinish = 0x13;
	internal const byte CommandRunApplication = 0x14;
	internal const int BootloadBlockSize = 56;

	private static void setBootloadState(bootloadThreadState_t state)
	{
		Monitor.Enter(BootloadState.mutex);
		BootloadState.state = state;
		Monitor.Exit(BootloadState.mutex);
	}

	/// <summary>
	/// A packet of the command with a number after it (bytes 1..4, little-endian).
	/// </summary>
	private static byte[] bootloadPacket(byte command, int number)
	{
		byte[] packet = new byte[64];
		packet[0] = command;
		BitConverter.GetBytes(number).CopyTo(packet, 1);
		return packet;
	}

	/// <summary>
	/// Sends one packet and reads the answer into it; null, or the localization key of the error.
	/// </summary>
	private unsafe static string bootloadCommand(IUSBDriver* d, byte[] packet)
	{
		byte command = packet[0];
		fixed (byte* p = packet)
		{
			if (IUSBDriver.WritePacket(d, p) != 0 || IUSBDriver.ReadPacket(d, p) != 0)
				return "UPDATER_ERROR_NO_ANSWER";
		}
		return packet[0] == command ? null : "UPDATER_ERROR_REFUSED";
	}

	/// <summary>
	/// Erases a section, enters state and writes image into the section block by block, counting
	/// sentBytes of totalBytes; then FINISH with its length, XOR and version. Null, or the error's key.
	/// </summary>
	private unsafe static string flashSection(IUSBDriver* d, int section, byte[] image, string version, bootloadThreadState_t state)
	{
		string error = bootloadCommand(d, bootloadPacket(CommandErase, section));
		Monitor.Enter(BootloadState.mutex);
		BootloadState.state = state;
		BootloadState.totalBytes = image.Length;
		BootloadState.sentBytes = 0;
		Monitor.Exit(BootloadState.mutex);
		byte xor = 0;
		byte[] packet;
		for (int offset = 0; error == null && offset < image.Length; offset += BootloadBlockSize)
		{
			int count = Math.Min(BootloadBlockSize, image.Length - offset);
			packet = bootloadPacket(CommandWriteBlock, offset);
			packet[5] = (byte)count;
			Array.Copy(image, offset, packet, 6, count);
			for (int i = 0; i < count; i++)
				xor ^= packet[6 + i];
			error = bootloadCommand(d, packet);
			Monitor.Enter(BootloadState.mutex);
			BootloadState.sentBytes = offset + count;
			Monitor.Exit(BootloadState.mutex);
		}
		if (error != null)
			return error;
		packet = bootloadPacket(CommandFinish, image.Length);
		packet[5] = xor;
		Encoding.ASCII.GetBytes(version ?? "", 0, Math.Min((version ?? "").Length, 30), packet, 6);
		return bootloadCommand(d, packet);
	}

	/// <summary>
	/// Intel HEX into the image it describes, from its lowest address to its highest (gaps 0xFF):
	/// data records, the end record and extended segment/linear addresses. Null when not valid.
	/// </summary>
	internal static byte[] HexToImage(byte[] hex)
	{
		List<KeyValuePair<int, byte[]>> data = new List<KeyValuePair<int, byte[]>>();
		int upper = 0;
		foreach (string text in Encoding.ASCII.GetString(hex).Split('\n'))
		{
			string line = text.Trim().ToUpperInvariant();
			if (line.Length == 0)
				continue;
			if (line[0] != ':' || line.Length < 11 || line.Length % 2 == 0 || !line.Skip(1).All(c => IsHexDigit((sbyte)c)))
				return null;
			byte[] r = new byte[line.Length / 2];
			for (int i = 0; i < r.Length; i++)
				r[i] = Convert.ToByte(line.Substring(1 + 2 * i, 2), 16);
			if (r[0] != r.Length - 5 || r.Aggregate(0, (sum, b) => sum + b) % 256 != 0)
				return null;
			if (r[3] == 0)
				data.Add(new KeyValuePair<int, byte[]>(upper + (r[1] << 8 | r[2]), r.Skip(4).Take(r[0]).ToArray()));
			else if (r[3] == 1)
				break;
			else if (r[3] == 2 || r[3] == 4)
				upper = (r[4] << 8 | r[5]) << (r[3] == 2 ? 4 : 16);
		}
		if (data.Count == 0)
			return null;
		int low = data.Min(k => k.Key);
		byte[] image = Enumerable.Repeat((byte)0xFF, data.Max(k => k.Key + k.Value.Length) - low).ToArray();
		foreach (KeyValuePair<int, byte[]> k in data)
			k.Value.CopyTo(image, k.Key - low);
		return image;
	}

	internal unsafe static void ng()
	{
		IUSBDriver* d = null;
		sqlite3* db = null;
		try
		{
			Monitor.Enter(BootloadState.mutex);
			BootloadState.state = bootloadThreadState_t.SEARCHING_NO_FTDI;
			BootloadState.errorMessage = BootloadState.oldVersion = BootloadState.newVersion = null;
			BootloadState.totalBytes = BootloadState.sentBytes = -1;
			BootloadState.currentAdditional = BootloadState.totalAdditionals = -1;
			BootloadState.numAlternates = 0;
			BootloadState.showAlternates = false;
			BootloadState.alternateChosen = -1;
			bool custom = BootloadState.customUpdate, force = BootloadState.forceUpdate, ignoreFTDI = BootloadState.IgnoreFTDI;
			string customFileName = BootloadState.customFileName;
			byte[] image = BootloadState.customFirmwareData;
			Monitor.Exit(BootloadState.mutex);

			d = OpenHIDDevice();
			if (d == null && !ignoreFTDI)
			{
				setBootloadState(bootloadThreadState_t.SEARCHING_FTDI);
				d = OpenFTDIDevice();
			}
			if (d == null || d->kind > USBDriverKind.HIDNoChecksum)
			{
				setBootloadState(d == null ? bootloadThreadState_t.FAILED_NO_DEVICE : bootloadThreadState_t.FAILED_NOT_SUPPORTED);
				return;
			}
			string board, version, newVersion = null;
			if (GetDeviceInfo(d, out board, out version) != 0)
			{
				Monitor.Enter(BootloadState.mutex);
				BootloadState.errorMessage = "UPDATER_ERROR_NO_ANSWER";
				BootloadState.state = bootloadThreadState_t.FAILED_IO_ERROR;
				Monitor.Exit(BootloadState.mutex);
				return;
			}

			db = ElderixDB.getDatabase(false);
			ElderixDBResults additionals = ElderixDBResults.ExecuteSQLStatement(db, "SELECT SectionID, SectionNumber FROM AdditionalFiles WHERE BoardID = ?1 ORDER BY SectionNumber", null, custom ? "" : board);
			ElderixDBResults alternates = ElderixDBResults.ExecuteSQLStatement(db, "SELECT AltID, Description FROM FirmwareAlternates WHERE BoardID = ?1 ORDER BY rowid", null, custom ? "" : board);
			if (custom && customFileName.EndsWith(".hex", StringComparison.OrdinalIgnoreCase))
				image = HexToImage(image);
			else if (!custom)
			{
				image = ElderixDB.loadFirmware(db, board);
				newVersion = ElderixDBResults.ExecuteSQLStatement(db, "SELECT CurrentVersion FROM Firmware WHERE BoardID = ?1", null, board).getResult(0, 0) as string;
			}
			byte[][] files = Enumerable.Range(0, additionals.getRows()).Select(i => ElderixDB.loadFirmware(db, additionals.getResult(i, 0) as string)).ToArray();
			bool noFirmware = image == null || files.Contains(null), notUpdated = !custom && !force && version.Replace(" ", "") == newVersion;
			Monitor.Enter(BootloadState.mutex);
			BootloadState.oldVersion = version;
			BootloadState.newVersion = newVersion;
			BootloadState.state = noFirmware ? bootloadThreadState_t.FAILED_NO_FIRMWARE : notUpdated ? bootloadThreadState_t.BOOTLOAD_NOT_UPDATED : BootloadState.state;
			Monitor.Exit(BootloadState.mutex);
			if (noFirmware || notUpdated)
				return;

			if (alternates.getRows() > 0)
			{
				Monitor.Enter(BootloadState.mutex);
				BootloadState.numAlternates = Math.Min(alternates.getRows(), 10);
				for (int i = 0; i < BootloadState.numAlternates; i++)
					BootloadState.alternatesText[i] = alternates.getResult(i, 1) as string;
				BootloadState.alternateTicksRemaining = 300;
				BootloadState.showAlternates = true;
				BootloadState.state = bootloadThreadState_t.PICK_ALTERNATE;
				Monitor.Exit(BootloadState.mutex);
				int chosen = -1;
				bool timedOut = false;
				while (chosen < 0 && !timedOut)
				{
					Thread.Sleep(100);
					Monitor.Enter(BootloadState.mutex);
					chosen = BootloadState.alternateChosen;
					timedOut = BootloadState.alternateTicksRemaining <= 0;
					Monitor.Exit(BootloadState.mutex);
				}
				if (chosen < 0)
				{
					setBootloadState(bootloadThreadState_t.FAILED_NO_ALTERNATE_PICKED);
					return;
				}
				string altID = alternates.getResult(chosen, 0) as string;
				image = ElderixDB.loadFirmware(db, altID);
				newVersion = ElderixDBResults.ExecuteSQLStatement(db, "SELECT CurrentVersion FROM Firmware WHERE BoardID = ?1", null, altID).getResult(0, 0) as string;
				Monitor.Enter(BootloadState.mutex);
				BootloadState.newVersion = newVersion;
				BootloadState.state = image == null ? bootloadThreadState_t.FAILED_NO_FIRMWARE : BootloadState.state;
				Monitor.Exit(BootloadState.mutex);
				if (image == null)
					return;
			}

			setBootloadState(bootloadThreadState_t.ERASING);
			string error = bootloadCommand(d, bootloadPacket(CommandEnterBootloader, 0))
				?? flashSection(d, 0, image, newVersion, bootloadThreadState_t.DEVICE_WAITING_ACK);
			for (int i = 0; error == null && i < files.Length; i++)
			{
				Monitor.Enter(BootloadState.mutex);
				BootloadState.currentAdditional = i + 1;
				BootloadState.totalAdditionals = files.Length;
				Monitor.Exit(BootloadState.mutex);
				error = flashSection(d, Convert.ToInt32(additionals.getResult(i, 1)), files[i], "", bootloadThreadState_t.DEVICE_WAITING_ENUMERATION);
			}
			error = error ?? bootloadCommand(d, bootloadPacket(CommandRunApplication, 0));
			Monitor.Enter(BootloadState.mutex);
			BootloadState.errorMessage = error;
			BootloadState.state = error != null ? bootloadThreadState_t.FAILED_IO_ERROR : files.Length > 0 ? bootloadThreadState_t.BOOTLOAD_SUCCESS_ADDITIONAL : bootloadThreadState_t.BOOTLOAD_SUCCESS;
			Monitor.Exit(BootloadState.mutex);
			Logging.Log(error == null ? 3 : 1, string.Concat("Bootload of ", board, " ended: ", error ?? "success"));
		}
		catch (Exception ex) when (!(ex is ThreadAbortException))
		{
			Logging.Log(1, "Bootload failed: " + ex);
			setBootloadState(bootloadThreadState_t.FAILED_EXCEPTION);
		}
		finally
		{
			if (d != null)
				IUSBDriver.Close(d);
			if (db != null)
				sqlite3_close(db);
		}
	}
}
