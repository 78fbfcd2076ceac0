/*
 * Static shared state for a flashing worker thread: progress counters, old and new version
 * strings, custom firmware input, alternate choices and error text, with an Object named mutex
 * kept alongside them.
 */
using System;

using System.Threading;

//Flasher State Machine
class BootloadState
{
    public static Object mutex = new Object();
    public static bootloadThreadState_t state = bootloadThreadState_t.NONE;
    public static String customFileName = null;
    public static byte[] customFirmwareData = null;
    public static String errorMessage = null; //read after bootloadThread.
    public static Thread bootloadThread = null;
    public static String oldVersion = null;
    public static String newVersion = null;
    public static bool forceUpdate = false;
    public static bool customUpdate = false;
    /// <summary>
    /// Both byte counters start at -1, a value no real byte count takes, instead of 0.
    /// </summary>
    public static int totalBytes = -1;
    public static int sentBytes = -1;

	public static bool showAlternates = false;
	public static int numAlternates = 0;
	public static int alternateChosen = 0;
    /// <summary>
    /// Holds up to 16 alternate texts, and the array length never changes.
    /// </summary>
    public static String[] alternatesText = new String[16];
	public static int alternateTicksRemaining = 0;

    public static int currentAdditional = -1;
    public static int totalAdditionals = -1;
    public static bool IgnoreFTDI = false;
    public static bool ShowIgnoreFTDILabel = false;
}
