/*
 * Empty enum; its default value 0 matches no named value.
 */
namespace PriraTor.Configuration.Models;

public enum KodakColourBalanceModes
{
}
