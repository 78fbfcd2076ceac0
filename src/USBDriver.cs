using System;
using System.Runtime.InteropServices;

// The USB drivers Module1's driver functions take. Each holds its kind at offset 0 and its device
// handle at offset 272; the CDC driver holds its Serial32* at offset 336. The kinds are named as
// the Connections table's ConnectionType names them.

internal enum USBDriverKind
{
	HID293Renesas,
	HIDCW1459,
	HIDNoChecksum,
	FTDI,
	CDC
}

/// <summary>
/// What a job holds: each operation goes to the function of the driver's own kind; a HID kind
/// without a function of its own for it uses the HID293Renesas one.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 344)]
internal unsafe struct IUSBDriver
{
	[FieldOffset(0)] internal USBDriverKind kind;
	[FieldOffset(272)] internal void* handle;

	/// <summary>
	/// Closes the device and frees the driver.
	/// </summary>
	internal static void Close(IUSBDriver* d)
	{
		switch (d->kind)
		{
			case USBDriverKind.HIDCW1459: Module1.HidCW1459Close((USBDriver_HIDCW1459*)d); break;
			case USBDriverKind.HIDNoChecksum: Module1.HidNoChecksumClose((USBDriver_HIDNoChecksum*)d); break;
			case USBDriverKind.FTDI: Module1.FtdiClose((USBDriver_FTDI*)d); break;
			case USBDriverKind.CDC: Module1.CdcClose((USBDriver_CDC*)d); break;
			default: Module1.Hid293RenesasClose((USBDriver_HID293Renesas*)d); break;
		}
		Marshal.FreeHGlobal((IntPtr)d);
	}

	internal static int ReadAswc(IUSBDriver* d, byte* data)
	{
		switch (d->kind)
		{
			case USBDriverKind.HIDCW1459: return Module1.HidCW1459ReadAswc((USBDriver_HIDCW1459*)d, data);
			case USBDriverKind.FTDI: return Module1.FtdiReadAswc((USBDriver_FTDI*)d, data);
			case USBDriverKind.CDC: return Module1.CdcReadAswc((USBDriver_CDC*)d, data);
			default: return Module1.Hid293RenesasReadAswc((USBDriver_HID293Renesas*)d, data);
		}
	}

	internal static int WriteAswc(IUSBDriver* d, byte* data)
	{
		switch (d->kind)
		{
			case USBDriverKind.HIDCW1459: return Module1.HidCW1459WriteAswc((USBDriver_HIDCW1459*)d, data);
			case USBDriverKind.FTDI: return Module1.FtdiWriteAswc((USBDriver_FTDI*)d, data);
			case USBDriverKind.CDC: return Module1.CdcWriteAswc((USBDriver_CDC*)d, data);
			default: return Module1.Hid293RenesasWriteAswc((USBDriver_HID293Renesas*)d, data);
		}
	}

	/// <summary>
	/// FTDI has no ReadPacket: it reads with the default timeout.
	/// </summary>
	internal static int ReadPacket(IUSBDriver* d, byte* packet)
	{
		switch (d->kind)
		{
			case USBDriverKind.HIDCW1459: return Module1.HidCW1459ReadPacket((USBDriver_HIDCW1459*)d, packet);
			case USBDriverKind.HIDNoChecksum: return Module1.HidNoChecksumReadPacket((USBDriver_HIDNoChecksum*)d, packet);
			case USBDriverKind.FTDI: return Module1.FtdiReadPacketTimeout((USBDriver_FTDI*)d, packet, Module1.DefaultReadTimeout);
			case USBDriverKind.CDC: return Module1.CdcReadPacket((USBDriver_CDC*)d, packet);
			default: return Module1.Hid293RenesasReadPacket((USBDriver_HID293Renesas*)d, packet);
		}
	}

	internal static int WritePacket(IUSBDriver* d, byte* packet)
	{
		switch (d->kind)
		{
			case USBDriverKind.HIDCW1459: return Module1.HidCW1459WritePacket((USBDriver_HIDCW1459*)d, packet);
			case USBDriverKind.HIDNoChecksum: return Module1.HidNoChecksumWritePacket((USBDriver_HIDNoChecksum*)d, packet);
			case USBDriverKind.FTDI: return Module1.FtdiWritePacket((USBDriver_FTDI*)d, packet);
			case USBDriverKind.CDC: return Module1.CdcWritePacket((USBDriver_CDC*)d, packet);
			default: return Module1.Hid293RenesasWritePacket((USBDriver_HID293Renesas*)d, packet);
		}
	}
}

// The drivers of each kind, reached only through pointers to an IUSBDriver: Module1 reads them at
// the offsets above.
[StructLayout(LayoutKind.Explicit, Size = 344)]
internal struct USBDriver_HID293Renesas
{
}

[StructLayout(LayoutKind.Explicit, Size = 344)]
internal struct USBDriver_HIDCW1459
{
}

[StructLayout(LayoutKind.Explicit, Size = 344)]
internal struct USBDriver_HIDNoChecksum
{
}

[StructLayout(LayoutKind.Explicit, Size = 344)]
internal struct USBDriver_FTDI
{
}

[StructLayout(LayoutKind.Explicit, Size = 344)]
internal struct USBDriver_CDC
{
}
