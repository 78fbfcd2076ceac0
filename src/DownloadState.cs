/*
 * Process-wide static state for a download thread: its status, file progress, thread handle, error
 * and update-notification flags, and channel names, plus a shared object for locking.
 */
using System.Threading;

class DownloadState
{
    public static object mutex = new object();
    public static webDownloadThreadState_t state = webDownloadThreadState_t.UNINITIALIZED;
    /// <summary>
    /// Both counters start at -1, below any real count or index.
    /// </summary>
    public static int totalFiles = -1;
    public static int currentFile = -1;
    public static Thread downloadThread = null;
    public static bool errorPending = false;
    public static appUpdateNotify_t appUpdateNotify = appUpdateNotify_t.DEFAULT;
    public static bool refreshLocalizations = false;
    public static string addCamChannel = "release-unlocalized";
    public static string trigger527Channel = "release-unlocalized";
    public static string genericChannel = "release";
}
