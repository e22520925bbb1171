/*
 * Discovery search area choice; None, value 0, is the default.
 */
namespace PriraTor.Configuration.Models;

public enum DiscoveryAreas
{
    None
}
