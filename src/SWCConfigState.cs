/*
 * Static shared state for an SWC worker thread: an idle starting state, the thread handle, a write
 * flag and a 64-byte raw data buffer.
 */
using System;
using System.Threading;

class SWCConfigState
{
    public static Object mutex = new Object();
    public static swcThreadState_t state = swcThreadState_t.IDLE;
    public static Thread SWCConfigThread;
    public static bool write = false;
    public static byte[] rawSWCData = new byte[64];
    public static bool IgnoreMissingHeader = true;

}
