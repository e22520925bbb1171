/*
 * One value, All, which as the first member equals zero.
 */
namespace PriraTor.Configuration.Models;

public enum TrimLookupType
{
    All
}
