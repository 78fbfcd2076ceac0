using System.Runtime.InteropServices;

// Native types that Module1's imports take. The SQLite and hidapi handles are opaque: only
// pointers to them are ever held.

internal struct sqlite3
{
}

internal struct sqlite3_stmt
{
}

internal struct sqlite3_blob
{
}

internal struct hid_device_
{
}

// hidapi's device list entry; the strings are wchar_t* of the native library.
[StructLayout(LayoutKind.Sequential)]
internal unsafe struct hid_device_info
{
	public sbyte* path;
	public ushort vendor_id;
	public ushort product_id;
	public void* serial_number;
	public ushort release_number;
	public void* manufacturer_string;
	public void* product_string;
	public ushort usage_page;
	public ushort usage;
	public int interface_number;
	public hid_device_info* next;
}

[StructLayout(LayoutKind.Sequential)]
internal unsafe struct _OVERLAPPED
{
	public void* Internal;
	public void* InternalHigh;
	public uint Offset;
	public uint OffsetHigh;
	public void* hEvent;
}

[StructLayout(LayoutKind.Sequential)]
internal struct _DCB
{
	public uint DCBlength;
	public uint BaudRate;
	public uint Flags;
	public ushort wReserved;
	public ushort XonLim;
	public ushort XoffLim;
	public byte ByteSize;
	public byte Parity;
	public byte StopBits;
	public sbyte XonChar;
	public sbyte XoffChar;
	public sbyte ErrorChar;
	public sbyte EofChar;
	public sbyte EvtChar;
	public ushort wReserved1;
}

[StructLayout(LayoutKind.Sequential)]
internal struct _COMMTIMEOUTS
{
	public uint ReadIntervalTimeout;
	public uint ReadTotalTimeoutMultiplier;
	public uint ReadTotalTimeoutConstant;
	public uint WriteTotalTimeoutMultiplier;
	public uint WriteTotalTimeoutConstant;
}

[StructLayout(LayoutKind.Sequential)]
internal unsafe struct _SECURITY_ATTRIBUTES
{
	public uint nLength;
	public void* lpSecurityDescriptor;
	public int bInheritHandle;
}

// Module1 reads the port handle at offset 28 and the open flag at offset 32.
[StructLayout(LayoutKind.Explicit, Size = 40)]
internal struct Serial32
{
}

// Module1's six unused nativeGlobal fields; opaque.
internal class a
{
	internal struct cg
	{
	}
}
