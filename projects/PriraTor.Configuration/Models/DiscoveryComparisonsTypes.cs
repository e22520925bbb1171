/*
 * Type of DiscoveryProfileConfiguration.ComparisonType; a new profile holds value 0.
 */
namespace PriraTor.Configuration.Models;

public enum DiscoveryComparisonsTypes
{
}
