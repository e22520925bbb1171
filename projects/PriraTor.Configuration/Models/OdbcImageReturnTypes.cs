/*
 * No return types are named; a field of this type starts at 0.
 */
namespace PriraTor.Configuration.Models;

public enum OdbcImageReturnTypes
{
}
