/*
 * Enumeration in the configuration models; a field of this type defaults to zero.
 */
namespace PriraTor.Configuration.Models;

public enum DiscoveryResultFilters
{
}
