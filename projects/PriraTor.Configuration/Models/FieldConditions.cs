/*
 * Enumeration type in the configuration models; defaults to zero when unset.
 */
namespace PriraTor.Configuration.Models;

public enum FieldConditions
{
}
