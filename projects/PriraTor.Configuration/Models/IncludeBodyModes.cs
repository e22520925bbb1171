/*
 * Enumeration in the configuration models namespace; a field of it defaults to zero.
 */
namespace PriraTor.Configuration.Models;

public enum IncludeBodyModes
{
}
