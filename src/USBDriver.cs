using System.Runtime.InteropServices;

// The USB drivers Module1's driver functions take. Each holds its device handle at offset 272;
// the CDC driver holds its Serial32* at offset 336.

[StructLayout(LayoutKind.Explicit, Size = 344)]
internal struct IUSBDriver
{
}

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
