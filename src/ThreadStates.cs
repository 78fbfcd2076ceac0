/*
 * Declares the state and option enums that the worker threads share with their screens, and
 * setState, which each worker uses to publish a new state. Member order matters: states are
 * compared by position, so inserting a member shifts which states count as busy or finished. A
 * state is written under the same mutex that readers take, and so is any data published with it.
 */
using System.Threading;

// The states and operations of the worker threads. Each CW...ThreadGo in Module1 treats a state
// as busy when it is not idle and lies below the first finished ("successful") state.

internal partial class Module1
{
    /// <summary>
    /// Sets a worker's state under its state's mutex.
    /// </summary>
    internal static void setState<T>(object mutex, ref T state, T value)
    {
        // Readers that hold the same mutex, such as the worker copying its results, never see the
        // state change in the middle of their work.
        Monitor.Enter(mutex);
        state = value;
        Monitor.Exit(mutex);
    }
}

enum webDownloadThreadState_t
{
    UNINITIALIZED,
    STARTING,
    GATHERING_CONNECTION_TYPES,
    GATHERING_MANIFEST,
    GATHERING_ADDITIONAL_DATA,
    DOWNLOADING_FIRMWARE,
    FAILED_DOWNLOADING,
    DONE,
    FAILED
}

enum appUpdateNotify_t
{
    DEFAULT,
    ELDERIX_UPDATER_APP_UPDATE_CHECK,
    ELDERIX_UPDATER_APP_UPDATE_CHECK_DONE
}

enum bootloadThreadState_t
{
    NONE,
    STARTING,
    SEARCHING_NO_FTDI,
    SEARCHING_FTDI,
    PICK_ALTERNATE,
    ERASING,
    DEVICE_WAITING_ACK,
    DEVICE_WAITING_ENUMERATION,
    BOOTLOAD_SUCCESS,
    BOOTLOAD_SUCCESS_ADDITIONAL,
    BOOTLOAD_NOT_UPDATED,
    FAILED_NO_DEVICE,
    FAILED_NO_ALTERNATE_PICKED,
    FAILED_NO_FIRMWARE,
    FAILED_IO_ERROR,
    FAILED_NOT_SUPPORTED,
    FAILED_EXCEPTION
}

/// <summary>
/// Under the busy rule, THREAD_STARTED through STATE_WRITING (1 to 5) count as busy, while
/// FINISHED_SUCCESS_READ (6) and everything after it count as finished.
/// </summary>
enum swcThreadState_t
{
    IDLE,
    THREAD_STARTED,
    STATE_SEARCHING,
    STATE_SEARCHING_FTDI,
    STATE_READING,
    STATE_WRITING,
    FINISHED_SUCCESS_READ,
    FINISHED_SUCCESS_WRITE,
    FINISHED_FAIL_NODEV,
    FINISHED_FAIL_READ_WRITE,
    FINISHED_FAIL_VERIFY,
    FINISHED_FAIL_REJECTED,
    FINISHED_FAIL_EXCEPTION
}

/// <summary>
/// Only triggerThreadState_starting lies between idle and the first finished state.
/// </summary>
enum triggerThreadState_t
{
    triggerThreadState_idle,
    triggerThreadState_starting,
    triggerThreadState_successful,
    triggerThreadState_failed
}

/// <summary>
/// configWorker moves through SEARCHING, FOUND_AWAITING_BOOT, then UNLOCKING_FOR_WRITE and WRITING,
/// or READING, and ends in a single success or failure state.
/// </summary>
enum addCamThreadState_t
{
    STATE_INACTIVE,
    STATE_INIT,
    STATE_SEARCHING,
    STATE_SEARCHING_FOUND_AWAITING_BOOT,
    STATE_READING,
    STATE_WRITING,
    STATE_UNLOCKING_FOR_WRITE,
    STATE_SUCCESS_READ,
    STATE_SUCCESS_WRITE,
    STATE_FAILED_NO_DEVICE,
    STATE_FAILED_WRONG_DEVICE,
    STATE_FAILED_IO_ERROR,
    STATE_FAILED_VERIFY,
    STATE_FAILED_REJECTED
}

enum addCamOperation_t
{
    /// <summary>
    /// configWorker writes only for OPERATION_WRITE; any other mode, SCRATCH included, reads.
    /// </summary>
    SCRATCH,
    OPERATION_READ,
    OPERATION_WRITE
}

enum genericVehicleThreadState_t
{
    GENERIC_VEHICLE_THREAD_ZERO,
    GENERIC_VEHICLE_THREAD_GOING,
    GENERIC_VEHICLE_THREAD_ENUMERATING,
    GENERIC_VEHICLE_THREAD_ENTERING_PROGRAM,
    GENERIC_VEHICLE_THREAD_READING,
    GENERIC_VEHICLE_THREAD_WRITING,
    GENERIC_VEHICLE_THREAD_DETECTING,
    GENERIC_VEHICLE_THREAD_DONE_SUCCESS_READ,
    GENERIC_VEHICLE_THREAD_DONE_SUCCESS_WRITE,
    GENERIC_VEHICLE_THREAD_DONE_SUCCESS_DETECT,
    GENERIC_VEHICLE_THREAD_DONE_FAILED_NO_DEVICE,
    GENERIC_VEHICLE_THREAD_DONE_FAILED_WRONG_DEVICE,
    GENERIC_VEHICLE_THREAD_DONE_FAILED_IO_ERROR,
    GENERIC_VEHICLE_THREAD_DONE_VERIFY,
    GENERIC_VEHICLE_THREAD_DONE_FATAL
}

enum genericVehicleOperation_t
{
    SCRATCH,
    OPERATION_WRITE
}

// The Add-Cam screen's OEM combo items, in their order.
enum OEMProgrammingOption_t
{
    /// <summary>
    /// The values 0, 1 and 2 follow declaration order and match the combo indexes.
    /// </summary>
    Disable,
    Program,
    Unprogram
}

// The AXOG outputs, in Trigger527Form's order.
enum _OPTION_TYPE
{
    TYPE_ACC,
    TYPE_REVERSE,
    TYPE_PARK_BRAKE,
    TYPE_HIGH_BEAM,
    TYPE_LEFT_SIGNAL,
    TYPE_RIGHT_SIGNAL,
    TYPE_ILLUM
}

// Logging.Log levels.
enum loggingLevel_t
{
    /// <summary>
    /// The workers pass these to Logging.Log as int values, from FATAL 0 to EXTREME 5.
    /// </summary>
    FATAL,
    ERROR,
    WARNING,
    INFO,
    DEBUG,
    EXTREME
}

namespace PCElderixUpdater
{
    // The values are the popup dialog's image indexes.
    public enum elderixPopupType_t
    {
        /// <summary>
        /// Explicit values keep the image indexes fixed even if the members are reordered.
        /// </summary>
        elderixPopupType_Success = 0,
        elderixPopupType_Error = 1,
        elderixPopupType_Information = 2,
        elderixPopupType_Question = 3
    }
}
