/*
 * Integration browse trigger: NotAuto is 0, and StartOfField is 1.
 */
namespace PriraTor.Configuration.Models;

public enum AutoBrowseIntegrationWhen
{
    NotAuto,
    StartOfField
}
