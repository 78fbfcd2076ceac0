/*
 * Static shared state for a trigger worker thread: its state, thread handle, selected mode and a
 * 65-byte parameter buffer.
 */
using System;
using System.Threading;


//Trigger State Machine (400 SWC)
class TriggerConfigState
{
    public static Object mutex = new Object();
    public static triggerThreadState_t state = triggerThreadState_t.triggerThreadState_idle;
    public static byte[] triggerParamStruct = new byte[65];
    public static Thread triggerThread;
    public static int modeSelected = 0;
}
