/*
 * No named responses; a new field of this type holds 0.
 */
namespace PriraTor.Configuration.Models;

public enum KodakPaperJamResponseTypes
{
}
