/*
 * Enumeration in the configuration models; an unset field of it holds zero.
 */
namespace PriraTor.Configuration.Models;

public enum FieldEnhancements
{
}
