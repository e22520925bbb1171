/*
 * Declares no named values; any stored version is an unnamed integer.
 */
namespace PriraTor.Configuration.Models;

public enum TwainDsmVersions
{
}
