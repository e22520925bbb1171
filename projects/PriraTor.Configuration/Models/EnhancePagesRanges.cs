/*
 * All is the only member, value 0, and so every default.
 */
namespace PriraTor.Configuration.Models;

public enum EnhancePagesRanges
{
    All
}
