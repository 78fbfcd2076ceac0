using System;
using System.Threading;

// The SWC worker (SWCConfigThreadBody, started by CWSWCConfigThreadGo for the ASWC screen) and the
// trigger worker (TriggerConfigureThreadBody, started by CWTriggerConfigureThreadGo). Their packets
// are listed in USBDevice.cs; the settings layout is in the comment of
// ASWCConfigurationForm.prepareWriteSettings.
internal partial class Module1
{
	/// <summary>
	/// Reads the device's settings into SWCConfigState.rawSWCData, or (SWCConfigState.write) writes
	/// them from it and reads them back to compare bytes 6..62.
	/// </summary>
	internal unsafe static void SWCConfigThreadBody()
	{
		IUSBDriver* d = null;
		byte[] packet = new byte[64];
		byte[] check = new byte[64];
		try
		{
			setState(SWCConfigState.mutex, ref SWCConfigState.state, swcThreadState_t.STATE_SEARCHING);
			d = OpenHIDDevice();
			if (d == null)
			{
				setState(SWCConfigState.mutex, ref SWCConfigState.state, swcThreadState_t.STATE_SEARCHING_FTDI);
				d = OpenFTDIDevice();
			}
			if (d == null)
			{
				setState(SWCConfigState.mutex, ref SWCConfigState.state, swcThreadState_t.FINISHED_FAIL_NODEV);
				return;
			}
			setState(SWCConfigState.mutex, ref SWCConfigState.state, SWCConfigState.write ? swcThreadState_t.STATE_WRITING : swcThreadState_t.STATE_READING);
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
				setState(SWCConfigState.mutex, ref SWCConfigState.state, rc > 0 ? swcThreadState_t.FINISHED_FAIL_REJECTED : swcThreadState_t.FINISHED_FAIL_READ_WRITE);
			}
			else if (SWCConfigState.write)
			{
				swcThreadState_t result = swcThreadState_t.FINISHED_SUCCESS_WRITE;
				for (int i = 6; i < 63; i++)
				{
					if (packet[i] != check[i])
					{
						result = swcThreadState_t.FINISHED_FAIL_VERIFY;
					}
				}
				setState(SWCConfigState.mutex, ref SWCConfigState.state, result);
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
			Logging.Log((int)loggingLevel_t.WARNING, "The SWC worker was stopped");
		}
		catch (Exception ex)
		{
			Logging.Log((int)loggingLevel_t.ERROR, string.Concat("The SWC worker failed: ", ex));
			setState(SWCConfigState.mutex, ref SWCConfigState.state, swcThreadState_t.FINISHED_FAIL_EXCEPTION);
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
	internal unsafe static void TriggerConfigureThreadBody()
	{
		IUSBDriver* d = null;
		byte[] packet = new byte[64];
		triggerThreadState_t result = triggerThreadState_t.triggerThreadState_failed;
		Array.Copy(TriggerConfigState.triggerParamStruct, 1, packet, 0, 64);
		try
		{
			d = OpenHIDDevice();
			if (d != null && SendCommand(d, packet) == 0)
			{
				result = triggerThreadState_t.triggerThreadState_successful;
			}
		}
		catch (ThreadAbortException)
		{
			Logging.Log((int)loggingLevel_t.WARNING, "The trigger worker was stopped");
			return;
		}
		catch (Exception ex)
		{
			Logging.Log((int)loggingLevel_t.ERROR, string.Concat("The trigger worker failed: ", ex));
		}
		finally
		{
			if (d != null)
			{
				IUSBDriver.Close(d);
			}
		}
		Logging.Log((int)loggingLevel_t.INFO, string.Concat("Trigger configuration ", result));
		setState(TriggerConfigState.mutex, ref TriggerConfigState.state, result);
	}
}
