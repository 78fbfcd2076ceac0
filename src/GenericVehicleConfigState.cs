/*
 * Static shared state for a generic vehicle worker thread: thread state, operation mode, last
 * version string, thread handle, expected board ID and two integer selectors that start at 0.
 */
using System;
using System.Threading;

class GenericVehicleConfigState
{
    public static Object mutex = new Object();
    public static genericVehicleThreadState_t state = genericVehicleThreadState_t.GENERIC_VEHICLE_THREAD_ZERO;
    public static genericVehicleOperation_t mode = genericVehicleOperation_t.SCRATCH;
    public static String lastVersionString = null;
    public static Thread thread = null;
    public static String expectedBoardID = null;
    public static int method = 0;
    public static int modeID = 0;
}
