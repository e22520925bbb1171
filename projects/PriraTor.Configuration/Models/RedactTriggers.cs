/*
 * Only None is named, so it is also the default.
 */
namespace PriraTor.Configuration.Models;

public enum RedactTriggers
{
    None
}
