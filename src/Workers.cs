using System.Threading;

// Worker thread bodies not joined yet: each ends in its failed state.
internal partial class Module1
{
	internal static void nf()
	{
		Logging.Log(1, "The Add-Cam worker is not joined yet");
		Monitor.Enter(AddCamConfigState.mutex);
		AddCamConfigState.state = addCamThreadState_t.STATE_FAILED_IO_ERROR;
		Monitor.Exit(AddCamConfigState.mutex);
	}

	internal static void nh()
	{
		Logging.Log(1, "The generic vehicle worker is not joined yet");
		Monitor.Enter(GenericVehicleConfigState.mutex);
		GenericVehicleConfigState.state = genericVehicleThreadState_t.GENERIC_VEHICLE_THREAD_DONE_FATAL;
		Monitor.Exit(GenericVehicleConfigState.mutex);
	}

	internal static void nj()
	{
		Logging.Log(1, "The Trigger 527 worker is not joined yet");
		Monitor.Enter(Trigger527ConfigState.mutex);
		Trigger527ConfigState.state = addCamThreadState_t.STATE_FAILED_IO_ERROR;
		Monitor.Exit(Trigger527ConfigState.mutex);
	}

}
