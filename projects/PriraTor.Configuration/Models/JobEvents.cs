/*
 * Two values, Off (0) and BatchStart (1), used by KfiConfiguration.ClearReuseValues.
 */
namespace PriraTor.Configuration.Models;

public enum JobEvents
{
    Off,
    BatchStart
}
