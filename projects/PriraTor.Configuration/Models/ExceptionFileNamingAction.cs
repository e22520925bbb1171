/*
 * Enumeration in the configuration models; fields of it start at zero.
 */
namespace PriraTor.Configuration.Models;

public enum ExceptionFileNamingAction
{
}
