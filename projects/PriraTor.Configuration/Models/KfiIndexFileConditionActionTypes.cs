/*
 * Declares no members; ActionType on an index-file condition starts at an unnamed zero.
 */
namespace PriraTor.Configuration.Models;

public enum KfiIndexFileConditionActionTypes
{
}
