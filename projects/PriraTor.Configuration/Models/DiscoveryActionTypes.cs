/*
 * Type of DiscoveryProfileConfiguration.ActionType, which a new profile holds at 0.
 */
namespace PriraTor.Configuration.Models;

public enum DiscoveryActionTypes
{
}
