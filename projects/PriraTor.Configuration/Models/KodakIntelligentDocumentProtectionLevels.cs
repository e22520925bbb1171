/*
 * No levels are named here; a field of this type starts at 0.
 */
namespace PriraTor.Configuration.Models;

public enum KodakIntelligentDocumentProtectionLevels
{
}
