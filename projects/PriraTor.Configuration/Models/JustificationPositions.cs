/*
 * Declares no members, so KfiFieldConfiguration.MarkupJustification starts at an unnamed zero.
 */
namespace PriraTor.Configuration.Models;

public enum JustificationPositions
{
}
