/*
 * Enumeration in the configuration models; a field of it defaults to zero.
 */
namespace PriraTor.Configuration.Models;

public enum GridFileFormats
{
}
