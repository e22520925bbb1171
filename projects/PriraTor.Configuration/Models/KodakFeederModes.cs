/*
 * Declares no members, so stored values are plain numbers, default 0.
 */
namespace PriraTor.Configuration.Models;

public enum KodakFeederModes
{
}
