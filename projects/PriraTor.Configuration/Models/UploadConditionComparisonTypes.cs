/*
 * No named values; UploadConditionConfiguration.ComparisonType starts at an unnamed zero.
 */
namespace PriraTor.Configuration.Models;

public enum UploadConditionComparisonTypes
{
}
