/*
 * Empty enum; a field of this type holds the unnamed value 0.
 */
namespace PriraTor.Configuration.Models;

public enum ProcessActionLogicalOperators
{
}
