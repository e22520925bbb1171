/*
 * Declares no colours; a field of this type defaults to 0.
 */
namespace PriraTor.Configuration.Models;

public enum MarkupBackColours
{
}
