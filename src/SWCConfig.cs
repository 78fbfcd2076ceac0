using System;
using System.Linq;
using System.Threading;

// The SWC worker (ni, started by CWSWCConfigThreadGo for the ASWC screen) and the trigger worker
// (nk, started by CWTriggerConfigureThreadGo). Their packets are listed in stubs/hidapi.c; the
// settings layout is in the comment of ASWCConfigurationForm.prepareWriteSettings.
internal partial class Module1
{
	internal const byte CommandAswcRead = 0x20;
	internal const byte CommandAswcWrite = 0x21;

	private static void setSWCState(swcThreadState_t state)
	{
		Monitor.Enter(SWCConfigState.mutex);
		SWCConfigState.state = state;
		Monitor.Exit(SWCConfigState.mutex);
	}

	/// <summary>
	/// Reads the device's settings into SWCConfigState.rawSWCData, or (SWCConfigState.write) writes
	/// them from it and reads them back to compare bytes 6..62.
	/// </summary>
	internal unsafe static void ni()
	{
		IUSBDriver* d = null;
		byte[] packet = new byte[64];
		byte[] check = new byte[64];
		try
		{
			setSWCState(swcThreadState_t.STATE_SEARCHING);
			d = OpenHIDDevice();
			if (d == null)
			{
				setSWCState(swcThreadState_t.STATE_SEARCHING_FTDI);
				d = OpenFTDIDevice();
			}
			if (d == null)
			{
				setSWCState(swcThreadState_t.FINISHED_FAIL_NODEV);
				return;
			}
			setSWCState(SWCConfigState.write ? swcThreadState_t.STATE_WRITING : swcThreadState_t.STATE_READING);
			int rc = 0;
			fixed (byte* p = packet, c = check)
			{
				if (SWCConfigState.write)
				{
					Array.Copy(SWCConfigState.rawSWCData, packet, 64);
					rc = IUSBDriver.WriteAswc(d, p);
				}
				// The header the device gives: its answer's code, then "AXSWC".
				if (rc == 0 && (IUSBDriver.ReadAswc(d, c) != 0 || !SWCConfigState.IgnoreMissingHeader && new string((sbyte*)c, 1, 5) != "AXSWC"))
				{
					rc = -1;
				}
			}
			if (rc != 0)
			{
				setSWCState(rc > 0 ? swcThreadState_t.FINISHED_FAIL_REJECTED : swcThreadState_t.FINISHED_FAIL_READ_WRITE);
			}
			else if (SWCConfigState.write)
			{
				setSWCState(packet.Skip(6).Take(57).SequenceEqual(check.Skip(6).Take(57)) ? swcThreadState_t.FINISHED_SUCCESS_WRITE : swcThreadState_t.FINISHED_FAIL_VERIFY);
			}
			else
			{
				Monitor.Enter(SWCConfigState.mutex);
				Array.Copy(check, SWCConfigState.rawSWCData, 64);
				SWCConfigState.state = swcThreadState_t.FINISHED_SUCCESS_READ;
				Monitor.Exit(SWCConfigState.mutex);
			}
		}
		catch (ThreadAbortException)
		{
			Logging.Log(2, "The SWC worker was stopped");
		}
		catch (Exception ex)
		{
			Logging.Log(1, string.Concat("The SWC worker failed: ", ex));
			setSWCState(swcThreadState_t.FINISHED_FAIL_EXCEPTION);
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
	/// Sends the packet after TriggerConfigState.triggerParamStruct's report-ID byte to the device;
	/// successful when the device answers with its command code.
	/// </summary>
	internal unsafe static void nk()
	{
		IUSBDriver* d = null;
		byte* answer = stackalloc byte[64];
		triggerThreadState_t result = triggerThreadState_t.triggerThreadState_failed;
		try
		{
			d = OpenHIDDevice();
			fixed (byte* p = TriggerConfigState.triggerParamStruct)
			{
				if (d != null && IUSBDriver.WritePacket(d, p + 1) == 0 && IUSBDriver.ReadPacket(d, answer) == 0 && answer[0] == p[1])
				{
					result = triggerThreadState_t.triggerThreadState_successful;
				}
			}
		}
		catch (ThreadAbortException)
		{
			Logging.Log(2, "The trigger worker was stopped");
			return;
		}
		catch (Exception ex)
		{
			Logging.Log(1, string.Concat("The trigger worker failed: ", ex));
		}
		finally
		{
			if (d != null)
			{
				IUSBDriver.Close(d);
			}
		}
		Logging.Log(3, string.Concat("Trigger configuration ", result));
		Monitor.Enter(TriggerConfigState.mutex);
		TriggerConfigState.state = result;
		Monitor.Exit(TriggerConfigState.mutex);
	}
}
