using System;
using System.Runtime.InteropServices;

// Finding and opening the Elderix interface, and the HID packet exchange. The packet commands are
// defined in the header comment of stubs/hidapi.c, the device stand-in.
internal partial class Module1
{
	internal const byte CommandGetInfo = 0x01;
	internal const byte CommandRefused = 0xFF;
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
			Logging.Log(1, "hid_init failed");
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
				Logging.Log(3, string.Format("Opened {0} device {1:X4}:{2:X4}", kind, info->vendor_id, info->product_id));
			}
		}
		hid_free_enumeration(devices);
		sqlite3_close(db);
		if (driver == null)
		{
			Logging.Log(3, "No HID device found");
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
			Logging.Log(3, string.Concat("No FTDI device found, rc = ", rc));
			return null;
		}
		Logging.Log(3, "Opened FTDI device");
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
	/// The exchange every job starts with (GET_INFO): the device's board ID and firmware version.
	/// Returns 0, or -1 when the device does not answer, answers badly or refuses.
	/// </summary>
	internal unsafe static int GetDeviceInfo(IUSBDriver* d, out string boardID, out string version)
	{
		// One byte more than a packet, always 0, ends the strings.
		byte* packet = stackalloc byte[65];
		boardID = null;
		version = null;
		packet[0] = CommandGetInfo;
		if (IUSBDriver.WritePacket(d, packet) != 0 || IUSBDriver.ReadPacket(d, packet) != 0 || packet[0] != CommandGetInfo)
		{
			Logging.Log(1, "The device did not answer GET_INFO");
			return -1;
		}
		boardID = new string((sbyte*)packet + 1);
		version = new string((sbyte*)packet + 32);
		Logging.Log(3, string.Concat("Device board ", boardID, ", firmware ", version));
		return 0;
	}

	/// <summary>
	/// Sends a 64-byte packet as a report after report ID 0. All HID kinds but HIDNoChecksum put
	/// the checksum of bytes 0..62 into byte 63; e itself is not changed.
	/// </summary>
	internal unsafe static int HidWritePacket(IUSBDriver* c, byte* e)
	{
		byte* report = stackalloc byte[65];
		Buffer.MemoryCopy(e, report + 1, 64, 64);
		if (c->kind != USBDriverKind.HIDNoChecksum)
		{
			report[64] = ComputeChecksum(c, report + 1);
		}
		return hid_write((hid_device_*)c->handle, report, 65) == 65 ? 0 : -1;
	}

	/// <summary>
	/// Reads one 64-byte packet, waiting up to t ms; fails on a timeout and, for all HID kinds but
	/// HIDNoChecksum, on a wrong checksum in byte 63.
	/// </summary>
	internal unsafe static int HidReadPacket(IUSBDriver* c, byte* e, int t)
	{
		if (hid_read_timeout((hid_device_*)c->handle, e, 64, t) != 64)
		{
			Logging.Log(1, "No packet from the device");
			return -1;
		}
		if (c->kind != USBDriverKind.HIDNoChecksum && e[63] != ComputeChecksum(c, e))
		{
			Logging.Log(1, "Bad checksum in a packet from the device");
			return -1;
		}
		return 0;
	}
}
