/*
 * No character sets are named; values are numbers, default 0.
 */
namespace PriraTor.Configuration.Models;

public enum OcrCharacterSets
{
}
