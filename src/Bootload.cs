/*
 * Flashes a device through the bootloader commands. BootloadThreadBody copies the request out of
 * BootloadState, opens a HID device or else an FTDI one, reads its board and version, and picks
 * the image from the database, a custom file or a chosen alternate. flashSection erases one
 * section and streams an image into it in packets built by bootloadPacket, closing with a FINISH
 * packet that carries a running XOR. Every BootloadState write holds BootloadState.mutex, so a
 * polling UI sees consistent progress.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;

// The bootload worker: flashes the board's firmware (or a custom file) and its additional files
// with the bootloader commands of the packet protocol (USBDevice.cs).
internal partial class Module1
{
	/// <summary>
	/// A packet of the command with a number after it (bytes 1..4, little-endian).
	/// </summary>
	private static byte[] bootloadPacket(byte command, int number)
	{
		// Packets are 64 bytes and zero beyond what callers write; a number of 0x1234 fills bytes
		// 1..4 with 34 12 00 00.
		byte[] packet = new byte[64];
		packet[0] = command;
		BitConverter.GetBytes(number).CopyTo(packet, 1);
		return packet;
	}

	/// <summary>
	/// Erases a section, enters state and writes image into the section block by block, counting
	/// sentBytes of totalBytes; then FINISH with its length, XOR and version. SendCommand's result.
	/// </summary>
	private unsafe static int flashSection(IUSBDriver* d, int section, byte[] image, string version, bootloadThreadState_t state)
	{
		// If the erase fails, the block loop below never runs and the erase's code is returned.
		int rc = SendCommand(d, bootloadPacket(CommandErase, section));
		Monitor.Enter(BootloadState.mutex);
		BootloadState.state = state;
		BootloadState.totalBytes = image.Length;
		BootloadState.sentBytes = 0;
		Monitor.Exit(BootloadState.mutex);
		byte xor = 0;
		byte[] packet;
		// Each block carries its offset in bytes 1..4, its count in byte 5 and its data from byte
		// 6; the last block holds only what remains of the image.
		for (int offset = 0; rc == 0 && offset < image.Length; offset += BootloadBlockSize)
		{
			int count = Math.Min(BootloadBlockSize, image.Length - offset);
			packet = bootloadPacket(CommandWriteBlock, offset);
			packet[5] = (byte)count;
			Array.Copy(image, offset, packet, 6, count);
			for (int i = 0; i < count; i++)
			{
				// The XOR covers every data byte sent; blocks holding 01 02 04 give 07.
				xor ^= packet[6 + i];
			}
			rc = SendCommand(d, packet);
			Monitor.Enter(BootloadState.mutex);
			BootloadState.sentBytes = offset + count;
			Monitor.Exit(BootloadState.mutex);
		}
		if (rc != 0)
		{
			return rc;
		}
		// FINISH carries the total length in bytes 1..4, the XOR in byte 5 and at most 30 ASCII
		// characters of the version from byte 6; a null version sends none.
		packet = bootloadPacket(CommandFinish, image.Length);
		packet[5] = xor;
		Encoding.ASCII.GetBytes(version ?? "", 0, Math.Min((version ?? "").Length, 30), packet, 6);
		return SendCommand(d, packet);
	}

	/// <summary>
	/// Intel HEX into the image it describes, from its lowest address to its highest (gaps 0xFF):
	/// data records, the end record and extended segment/linear addresses. Null when not valid.
	/// </summary>
	internal static byte[] HexToImage(byte[] hex)
	{
		List<KeyValuePair<int, byte[]>> data = new List<KeyValuePair<int, byte[]>>();
		int upper = 0;
		int low = int.MaxValue;
		int high = 0;
		foreach (string text in Encoding.ASCII.GetString(hex).Split('\n'))
		{
			string line = text.Trim().ToUpperInvariant();
			if (line.Length == 0)
			{
				continue;
			}
			// A record is ':' plus an even number of hex digits, so its length is odd; 11 is the
			// shortest: count, address, type and checksum with no data.
			if (line[0] != ':' || line.Length < 11 || line.Length % 2 == 0)
			{
				return null;
			}
			byte[] r = new byte[line.Length / 2];
			int sum = 0;
			for (int i = 0; i < r.Length; i++)
			{
				if (!IsHexDigit((sbyte)line[1 + 2 * i]) || !IsHexDigit((sbyte)line[2 + 2 * i]))
				{
					return null;
				}
				r[i] = Convert.ToByte(line.Substring(1 + 2 * i, 2), 16);
				sum += r[i];
			}
			// The count byte must equal the record length minus 5, and all bytes including the
			// checksum must sum to a multiple of 256.
			if (r[0] != r.Length - 5 || sum % 256 != 0)
			{
				return null;
			}
			if (r[3] == 0)
			{
				// After a type 4 record holding 0x0800, a record address of 0x0010 lands at
				// 0x08000010.
				int address = upper + (r[1] << 8 | r[2]);
				byte[] bytes = new byte[r[0]];
				Array.Copy(r, 4, bytes, 0, bytes.Length);
				data.Add(new KeyValuePair<int, byte[]>(address, bytes));
				low = Math.Min(low, address);
				high = Math.Max(high, address + bytes.Length);
			}
			else if (r[3] == 1)
			{
				break;
			}
			else if (r[3] == 2 || r[3] == 4)
			{
				// Type 2 is a segment, shifted 4 bits; type 4 gives the top 16 bits. Other types
				// are ignored.
				upper = (r[4] << 8 | r[5]) << (r[3] == 2 ? 4 : 16);
			}
		}
		if (data.Count == 0)
		{
			return null;
		}
		// The image spans low..high only: 16 bytes at 0x100 and 16 at 0x200 give 0x110 bytes, with
		// 0x110..0x1FF left at 0xFF; where records overlap, the later one wins.
		byte[] image = new byte[high - low];
		for (int i = 0; i < image.Length; i++)
		{
			image[i] = 0xFF;
		}
		foreach (KeyValuePair<int, byte[]> k in data)
		{
			k.Value.CopyTo(image, k.Key - low);
		}
		return image;
	}

	internal unsafe static void BootloadThreadBody()
	{
		IUSBDriver* d = null;
		sqlite3* db = null;
		try
		{
			Monitor.Enter(BootloadState.mutex);
			// Results are reset and the request is copied under one lock, so later changes to the
			// request do not affect this run.
			BootloadState.state = bootloadThreadState_t.SEARCHING_NO_FTDI;
			BootloadState.errorMessage = BootloadState.oldVersion = BootloadState.newVersion = null;
			BootloadState.totalBytes = BootloadState.sentBytes = -1;
			BootloadState.currentAdditional = BootloadState.totalAdditionals = -1;
			BootloadState.numAlternates = 0;
			BootloadState.showAlternates = false;
			BootloadState.alternateChosen = -1;
			bool custom = BootloadState.customUpdate;
			bool force = BootloadState.forceUpdate;
			bool ignoreFTDI = BootloadState.IgnoreFTDI;
			string customFileName = BootloadState.customFileName;
			byte[] image = BootloadState.customFirmwareData;
			Monitor.Exit(BootloadState.mutex);

			d = OpenHIDDevice();
			if (d == null && !ignoreFTDI)
			{
				setState(BootloadState.mutex, ref BootloadState.state, bootloadThreadState_t.SEARCHING_FTDI);
				d = OpenFTDIDevice();
			}
			// Drivers of a kind past HIDNoChecksum are refused as not supported.
			if (d == null || d->kind > USBDriverKind.HIDNoChecksum)
			{
				setState(BootloadState.mutex, ref BootloadState.state, d == null ? bootloadThreadState_t.FAILED_NO_DEVICE : bootloadThreadState_t.FAILED_NOT_SUPPORTED);
				return;
			}
			string board;
			string version;
			string newVersion = null;
			if (GetDeviceInfo(d, out board, out version) != 0)
			{
				Monitor.Enter(BootloadState.mutex);
				BootloadState.errorMessage = "UPDATER_ERROR_NO_ANSWER";
				BootloadState.state = bootloadThreadState_t.FAILED_IO_ERROR;
				Monitor.Exit(BootloadState.mutex);
				return;
			}

			db = ElderixDB.getDatabase(false);
			// A custom update looks up additional files and alternates under an empty BoardID.
			ElderixDBResults additionals = ElderixDBResults.ExecuteSQLStatement(db, "SELECT SectionID, SectionNumber FROM AdditionalFiles WHERE BoardID = ?1 ORDER BY SectionNumber", null, custom ? "" : board);
			ElderixDBResults alternates = ElderixDBResults.ExecuteSQLStatement(db, "SELECT AltID, Description FROM FirmwareAlternates WHERE BoardID = ?1 ORDER BY rowid", null, custom ? "" : board);
			if (custom && customFileName.EndsWith(".hex", StringComparison.OrdinalIgnoreCase))
			{
				image = HexToImage(image);
			}
			else if (!custom)
			{
				image = ElderixDB.loadFirmware(db, board);
				newVersion = ElderixDBResults.ExecuteSQLStatement(db, "SELECT CurrentVersion FROM Firmware WHERE BoardID = ?1", null, board).getResult(0, 0) as string;
			}
			byte[][] files = new byte[additionals.getRows()][];
			// One missing image, firmware or additional, stops the run before anything is erased.
			bool noFirmware = image == null;
			for (int i = 0; i < files.Length; i++)
			{
				files[i] = ElderixDB.loadFirmware(db, additionals.getResult(i, 0) as string);
				noFirmware |= files[i] == null;
			}
			// The device's version is compared without spaces, so "1. 2" matches a stored "1.2".
			// Custom and forced updates always go on.
			bool notUpdated = !custom && !force && version.Replace(" ", "") == newVersion;
			Monitor.Enter(BootloadState.mutex);
			BootloadState.oldVersion = version;
			BootloadState.newVersion = newVersion;
			BootloadState.state = noFirmware ? bootloadThreadState_t.FAILED_NO_FIRMWARE : notUpdated ? bootloadThreadState_t.BOOTLOAD_NOT_UPDATED : BootloadState.state;
			Monitor.Exit(BootloadState.mutex);
			if (noFirmware || notUpdated)
			{
				return;
			}

			if (alternates.getRows() > 0)
			{
				Monitor.Enter(BootloadState.mutex);
				BootloadState.numAlternates = Math.Min(alternates.getRows(), 10);
				for (int i = 0; i < BootloadState.numAlternates; i++)
				{
					BootloadState.alternatesText[i] = alternates.getResult(i, 1) as string;
				}
				BootloadState.alternateTicksRemaining = 300;
				BootloadState.showAlternates = true;
				BootloadState.state = bootloadThreadState_t.PICK_ALTERNATE;
				Monitor.Exit(BootloadState.mutex);
				int chosen = -1;
				bool timedOut = false;
				// This loop polls every 100 ms and never changes the choice or the ticks itself;
				// it ends when a choice is set or the ticks reach zero.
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
					setState(BootloadState.mutex, ref BootloadState.state, bootloadThreadState_t.FAILED_NO_ALTERNATE_PICKED);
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
				{
					return;
				}
			}

			// Each later step runs only if every step before it returned 0: enter the bootloader,
			// write section 0 with the firmware and its version, write each additional file into
			// its SectionNumber, then run the application.
			setState(BootloadState.mutex, ref BootloadState.state, bootloadThreadState_t.ERASING);
			int rc = SendCommand(d, bootloadPacket(CommandEnterBootloader, 0));
			if (rc == 0)
			{
				rc = flashSection(d, 0, image, newVersion, bootloadThreadState_t.DEVICE_WAITING_ACK);
			}
			for (int i = 0; rc == 0 && i < files.Length; i++)
			{
				Monitor.Enter(BootloadState.mutex);
				BootloadState.currentAdditional = i + 1;
				BootloadState.totalAdditionals = files.Length;
				Monitor.Exit(BootloadState.mutex);
				rc = flashSection(d, Convert.ToInt32(additionals.getResult(i, 1)), files[i], "", bootloadThreadState_t.DEVICE_WAITING_ENUMERATION);
			}
			if (rc == 0)
			{
				rc = SendCommand(d, bootloadPacket(CommandRunApplication, 0));
			}
			// A positive code means the device refused, a negative one that it did not answer.
			string error = rc == 0 ? null : rc > 0 ? "UPDATER_ERROR_REFUSED" : "UPDATER_ERROR_NO_ANSWER";
			Monitor.Enter(BootloadState.mutex);
			BootloadState.errorMessage = error;
			BootloadState.state = error != null ? bootloadThreadState_t.FAILED_IO_ERROR : files.Length > 0 ? bootloadThreadState_t.BOOTLOAD_SUCCESS_ADDITIONAL : bootloadThreadState_t.BOOTLOAD_SUCCESS;
			Monitor.Exit(BootloadState.mutex);
			Logging.Log((int)(error == null ? loggingLevel_t.INFO : loggingLevel_t.ERROR), string.Concat("Bootload of ", board, " ended: ", error ?? "success"));
		}
		catch (Exception ex) when (!(ex is ThreadAbortException))
		{
			// Thread aborts skip this handler, so stopping the worker is not logged as a failure;
			// finally still closes the device and the database.
			Logging.Log((int)loggingLevel_t.ERROR, "Bootload failed: " + ex);
			setState(BootloadState.mutex, ref BootloadState.state, bootloadThreadState_t.FAILED_EXCEPTION);
		}
		finally
		{
			if (d != null)
			{
				IUSBDriver.Close(d);
			}
			if (db != null)
			{
				sqlite3_close(db);
			}
		}
	}
}
