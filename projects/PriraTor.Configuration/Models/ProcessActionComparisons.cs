/*
 * IsBlank and IsEmpty are distinct members; IsBlank is the default.
 */
namespace PriraTor.Configuration.Models;

public enum ProcessActionComparisons
{
    IsBlank,
    IsEmpty,
    IsNotBlank,
    IsNotEmpty
}
