/*
 * Declares no members; ComparisonType on an index-file condition starts at an unnamed zero.
 */
namespace PriraTor.Configuration.Models;

public enum KfiIndexFileConditionComparisonTypes
{
}
