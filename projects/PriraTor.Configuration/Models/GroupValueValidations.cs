/*
 * Enumeration in the configuration models; fields of this type default to zero.
 */
namespace PriraTor.Configuration.Models;

public enum GroupValueValidations
{
}
