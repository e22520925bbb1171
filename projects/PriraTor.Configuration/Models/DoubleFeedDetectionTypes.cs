/*
 * None is 0 and the default; the member named Default is 1, Ultrasonic 2.
 */
namespace PriraTor.Configuration.Models;

public enum DoubleFeedDetectionTypes
{
    None,
    Default,
    Ultrasonic
}
