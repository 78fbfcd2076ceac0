/*
 * Static shared state for one worker thread: its state, operation mode, last version string,
 * thread handle, and a 16384-byte config buffer whose used length is tracked by configSize.
 */
using System;
using System.Threading;

class AddCamConfigState
{
    public static Object mutex = new Object();
    public static addCamThreadState_t state = addCamThreadState_t.STATE_INACTIVE;
    public static addCamOperation_t mode = addCamOperation_t.SCRATCH;
	public static String lastVersionString = null;
    public static Thread addCamThread = null;
    // Allocate maximum size for config, also default config size
    public static byte[] config = new byte[16 * 1024];
    public static int configSize = 16 * 1024;
}
