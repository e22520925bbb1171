/*
 * Options for starting a monitor. -1 has every bit set and means yes, 0 means no, and 1 to 3 pick
 * a cache-check mode.
 */
namespace LUILib
{
    using System.Runtime.InteropServices;

    [Guid("3690ECE8-AADF-4F8B-A5A4-53AB9E9BD9F7")]
    public enum StartMonitorFlags
    {
        StartMonitorNo = 0,
        StartMonitorYes = -1,
        StartMonitorNoCacheCheck = 1,
        StartMonitorSingleCacheCheck = 2,
        StartMonitorContinuousCacheCheck = 3,
    }
}
