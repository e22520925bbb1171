/*
 * Declares no removal modes, so values default to 0.
 */
namespace PriraTor.Configuration.Models;

public enum PunchHoleRemovalModes
{
}
