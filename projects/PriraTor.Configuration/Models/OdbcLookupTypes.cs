/*
 * Has no members, so only numeric values such as 0 exist.
 */
namespace PriraTor.Configuration.Models;

public enum OdbcLookupTypes
{
}
