/*
 * Declares no parameter types; fields default to a bare 0.
 */
namespace PriraTor.Configuration.Models;

public enum OdbcParameterTypes
{
}
