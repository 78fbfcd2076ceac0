/*
 * Opens the HID device through the program's driver layer and reads its board and version, with
 * the simulated device shaped by ELDERIX_DEVICE_* variables. Each test lists one product id with a
 * driver type in a fresh database, and Dispose clears the variables.
 */
using System;
using Xunit;
using static TestSupport;

// The device stand-in (stubs/hidapi.c) presents the device the ELDERIX_DEVICE_* variables name.
[Collection("Program state")]
public class USBTests : IDisposable
{
    public void Dispose()
    {
        ForgetDevice();
    }

    // Lists 0x1FC9/pid in Connections as connectionType, opens the first matching HID device and asks it for its info.
    private static unsafe int OpenAndReadInfo(int pid, string connectionType, out string board, out string version)
    {
        UseFreshDatabase();
        ListDevice(pid, connectionType);
        board = version = null;
        IUSBDriver* driver = Module1.OpenHIDDevice();
        if (driver == null)
        {
            // 1 stands for no device opened; otherwise the result is GetDeviceInfo's code, 0 on
            // success and -1 for a bad checksum in these tests.
            return 1;
        }
        try
        {
            return Module1.GetDeviceInfo(driver, out board, out version);
        }
        finally
        {
            // Closed in finally so the handle is released even when reading the info throws.
            IUSBDriver.Close(driver);
        }
    }

    [Fact]
    public void NoChecksumDriverReadsBoardAndVersion()
    {
        // The device presents product 0x0131 and sends no checksum, matching the HIDNoChecksum
        // type listed for it.
        Environment.SetEnvironmentVariable("ELDERIX_DEVICE_PID", "0x0131");
        Environment.SetEnvironmentVariable("ELDERIX_DEVICE_CHECKSUM", "0");
        Assert.Equal(0, OpenAndReadInfo(0x0131, "HIDNoChecksum", out string board, out string version));
        Assert.Equal("ASWC2", board);
        Assert.Equal("1.0.0", version);
    }

    [Fact]
    public void BadChecksumFromTheDeviceFails()
    {
        Environment.SetEnvironmentVariable("ELDERIX_DEVICE_CHECKSUM", "bad");
        // With a corrupted checksum, reading the info over the HIDCW1459 type fails with -1.
        Assert.Equal(-1, OpenAndReadInfo(0x0130, "HIDCW1459", out string board, out string version));
    }

    [Fact]
    public void DeviceNotListedInConnectionsIsNoDevice()
    {
        // No PID variable is set, so the device keeps its default id, which is not the listed
        // 0x0131.
        Assert.Equal(1, OpenAndReadInfo(0x0131, "HID293Renesas", out string board, out string version));
    }
}
