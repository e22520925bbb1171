/*
 * Two processing modes; Interactive, the first member, is the default value.
 */
namespace PriraTor.Configuration.Models;

public enum KfiProcessingModes
{
    Interactive,
    ListLayout
}
