/*
 * Low is the only member, value 0, so it is also the default.
 */
namespace PriraTor.Configuration.Models;

public enum DoubleFeedDetectionSensitivities
{
    Low
}
