/*
 * Profiling start choice; the default 0 is AutoStartProfiling, not DontAutoStartProfiling.
 */
namespace PriraTor.Configuration.Models;

public enum AutoStartProfilingTypes
{
    AutoStartProfiling,
    DontAutoStartProfiling
}
