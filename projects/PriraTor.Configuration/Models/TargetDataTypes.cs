/*
 * Declares no named values; any value held here is an unnamed integer.
 */
namespace PriraTor.Configuration.Models;

public enum TargetDataTypes
{
}
