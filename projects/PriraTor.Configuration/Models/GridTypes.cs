/*
 * Export is the only member, value 0, hence every default.
 */
namespace PriraTor.Configuration.Models;

public enum GridTypes
{
    Export
}
