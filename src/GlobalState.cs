/// <summary>
/// Static flags for menu visibility, debug window spawning and local data sources; three menus
/// start enabled.
/// </summary>
class GlobalState
{
    public static bool enableTriggerConfigMenu = true;
    public static bool enable384ConfigMenu = true;
    public static bool enableVehicleSelectorMenu = true;
    public static bool spawnDebugWindow;
    public static bool useLocalAddCamData = false;
    public static bool useLocalTrigger527Data = false;
}
