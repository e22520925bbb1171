/*
 * Enum type behind JobButtonConfiguration.JobAction; a fresh button holds value zero.
 */
namespace PriraTor.Configuration.Models;

public enum DocumentSources
{
}
