/*
 * Feature set marked Flags, so several values combine with bitwise OR.
 */
namespace PriraTor.Configuration.Models;

[Flags]
public enum DisableFeatures_Enum
{
}
