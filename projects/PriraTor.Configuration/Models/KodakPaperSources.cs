/*
 * Declares no paper sources, so values are bare numbers starting at 0.
 */
namespace PriraTor.Configuration.Models;

public enum KodakPaperSources
{
}
