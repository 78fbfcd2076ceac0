using System;
using System.Runtime.InteropServices;
using System.Text;

// Finding and opening the Elderix interface, and the packet protocol the workers speak to it.
// A packet is 64 bytes: byte 0 the command, the payload after it, byte 63 the XOR of bytes 0..62
// (all HID kinds but HIDNoChecksum). It is written after a report-ID byte 0. The device answers
// each packet with one that starts with the same command, or with 0xFF when it refuses the packet
// (unknown command, bad checksum, a refused value). The commands:
internal partial class Module1
{
	// Answer: bytes 1..31 the board ID, bytes 32..62 the firmware version (ASCII, NUL-ended).
	internal const byte CommandGetInfo = 0x01;
	// The device leaves its application; ERASE, WRITE_BLOCK and FINISH are refused outside it.
	internal const byte CommandEnterBootloader = 0x10;
	// Byte 1 the section: 0 the application, N the additional file of SectionNumber N.
	internal const byte CommandErase = 0x11;
	// Bytes 1..4 the offset (little-endian), byte 5 the count (1..BootloadBlockSize), bytes 6..61
	// the data; refused unless the offset is where the section's written bytes end.
	internal const byte CommandWriteBlock = 0x12;
	// Bytes 1..4 the section's length, byte 5 the XOR of its bytes, bytes 6..36 the new firmware
	// version (NUL-ended; empty keeps it); refused when length or XOR differ. GET_INFO reports that
	// version from then on.
	internal const byte CommandFinish = 0x13;
	// Back to the application.
	internal const byte CommandRunApplication = 0x14;
	// Answer: bytes 1..5 "AXSWC", bytes 6..62 the ASWC settings (their layout: the comment of
	// ASWCConfigurationForm.prepareWriteSettings).
	internal const byte CommandAswcRead = 0x20;
	// Bytes 6..62 the settings; refused when a byte is above its range.
	internal const byte CommandAswcWrite = 0x21;
	// 0x22 TRIGGER: bytes 1..62 the 400 SWC's trigger parameters, sent as the caller of
	// CWTriggerConfigureThreadGo put them into TriggerConfigState.triggerParamStruct.
	// Answer: byte 1 the config length n (0..61), bytes 2.. the config last written.
	internal const byte CommandConfigRead = 0x30;
	// Unlocks the next CONFIG_WRITE.
	internal const byte CommandConfigUnlock = 0x31;
	// Byte 1 the length n (1..61), bytes 2.. the config; refused unless CONFIG_UNLOCK came just
	// before. The device keeps it and locks again.
	internal const byte CommandConfigWrite = 0x32;
	// Byte 1 the product's programming method, byte 2 the vehicle's mode ID; the device keeps both.
	internal const byte CommandGenericWrite = 0x40;
	// Answer: bytes 1, 2 the method and mode ID last written.
	internal const byte CommandGenericRead = 0x41;
	internal const int BootloadBlockSize = 56;
	internal const int DefaultReadTimeout = 1000;

	/// <summary>
	/// Opens the first HID device whose VID/PID a Connections row lists, with the driver of that
	/// row's ConnectionType; null when there is none. Close it with IUSBDriver.Close.
	/// </summary>
	internal unsafe static IUSBDriver* OpenHIDDevice()
	{
		IUSBDriver* driver = null;
		if (hid_init() != 0)
		{
			Logging.Log((int)loggingLevel_t.ERROR, "hid_init failed");
			return null;
		}
		sqlite3* db = ElderixDB.getDatabase(false);
		hid_device_info* devices = hid_enumerate(0, 0);
		for (hid_device_info* info = devices; info != null && driver == null; info = info->next)
		{
			string type = ElderixDBResults.ExecuteSQLStatement(db, "SELECT ConnectionType FROM Connections WHERE USBVID = ?1 AND USBPID = ?2", null, info->vendor_id.ToString(), info->product_id.ToString()).getResult(0, 0) as string;
			USBDriverKind kind;
			if (type == null || !Enum.TryParse(type, out kind) || kind > USBDriverKind.HIDNoChecksum)
			{
				continue;
			}
			hid_device_* device = hid_open(info->vendor_id, info->product_id, null);
			if (device != null)
			{
				driver = NewDriver(kind, device);
				Logging.Log((int)loggingLevel_t.INFO, string.Format("Opened {0} device {1:X4}:{2:X4}", kind, info->vendor_id, info->product_id));
			}
		}
		hid_free_enumeration(devices);
		sqlite3_close(db);
		if (driver == null)
		{
			Logging.Log((int)loggingLevel_t.INFO, "No HID device found");
		}
		return driver;
	}

	/// <summary>
	/// Opens the first FTDI device; null when there is none or BootloadState.IgnoreFTDI is set.
	/// </summary>
	internal unsafe static IUSBDriver* OpenFTDIDevice()
	{
		void* handle = null;
		if (BootloadState.IgnoreFTDI)
		{
			return null;
		}
		FT_Rescan();
		uint rc = FT_Open(0, &handle);
		if (rc != 0)
		{
			Logging.Log((int)loggingLevel_t.INFO, string.Concat("No FTDI device found, rc = ", rc));
			return null;
		}
		Logging.Log((int)loggingLevel_t.INFO, "Opened FTDI device");
		return NewDriver(USBDriverKind.FTDI, handle);
	}

	private unsafe static IUSBDriver* NewDriver(USBDriverKind kind, void* handle)
	{
		IUSBDriver* driver = (IUSBDriver*)Marshal.AllocHGlobal(sizeof(IUSBDriver));
		*driver = default(IUSBDriver);
		driver->kind = kind;
		driver->handle = handle;
		return driver;
	}

	/// <summary>
	/// Writes the packet and reads the device's answer into it: 0 when the answer starts with the
	/// packet's command, 1 when it does not (the device refused it), -1 when there is no answer.
	/// </summary>
	internal unsafe static int SendCommand(IUSBDriver* d, byte[] packet)
	{
		byte command = packet[0];
		fixed (byte* p = packet)
		{
			if (IUSBDriver.WritePacket(d, p) != 0 || IUSBDriver.ReadPacket(d, p) != 0)
			{
				return -1;
			}
		}
		return packet[0] == command ? 0 : 1;
	}

	/// <summary>
	/// The exchange every job starts with (GET_INFO): the device's board ID and firmware version.
	/// Returns 0, or -1 when the device does not answer, answers badly or refuses.
	/// </summary>
	internal unsafe static int GetDeviceInfo(IUSBDriver* d, out string boardID, out string version)
	{
		byte[] packet = new byte[64];
		boardID = null;
		version = null;
		packet[0] = CommandGetInfo;
		if (SendCommand(d, packet) != 0)
		{
			Logging.Log((int)loggingLevel_t.ERROR, "The device did not answer GET_INFO");
			return -1;
		}
		boardID = Encoding.ASCII.GetString(packet, 1, 31).Split('\0')[0];
		version = Encoding.ASCII.GetString(packet, 32, 31).Split('\0')[0];
		Logging.Log((int)loggingLevel_t.INFO, string.Concat("Device board ", boardID, ", firmware ", version));
		return 0;
	}

	/// <summary>
	/// Sends a 64-byte packet as a report after report ID 0. All HID kinds but HIDNoChecksum put
	/// the checksum of bytes 0..62 into byte 63; packet itself is not changed.
	/// </summary>
	internal unsafe static int HidWritePacket(IUSBDriver* driver, byte* packet)
	{
		byte* report = stackalloc byte[65];
		Buffer.MemoryCopy(packet, report + 1, 64, 64);
		if (driver->kind != USBDriverKind.HIDNoChecksum)
		{
			report[64] = ComputeChecksum(driver, report + 1);
		}
		return hid_write((hid_device_*)driver->handle, report, 65) == 65 ? 0 : -1;
	}

	/// <summary>
	/// Reads one 64-byte packet, waiting up to timeout ms; fails on a timeout and, for all HID kinds
	/// but HIDNoChecksum, on a wrong checksum in byte 63.
	/// </summary>
	internal unsafe static int HidReadPacket(IUSBDriver* driver, byte* packet, int timeout)
	{
		if (hid_read_timeout((hid_device_*)driver->handle, packet, 64, timeout) != 64)
		{
			Logging.Log((int)loggingLevel_t.ERROR, "No packet from the device");
			return -1;
		}
		if (driver->kind != USBDriverKind.HIDNoChecksum && packet[63] != ComputeChecksum(driver, packet))
		{
			Logging.Log((int)loggingLevel_t.ERROR, "Bad checksum in a packet from the device");
			return -1;
		}
		return 0;
	}
}
