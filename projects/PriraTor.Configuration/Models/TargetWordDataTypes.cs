/*
 * Declares no named values, so only zero is its default.
 */
namespace PriraTor.Configuration.Models;

public enum TargetWordDataTypes
{
}
