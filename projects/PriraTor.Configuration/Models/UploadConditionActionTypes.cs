/*
 * Declares no named values; UploadConditionConfiguration.ActionType therefore defaults to an
 * unnamed zero.
 */
namespace PriraTor.Configuration.Models;

public enum UploadConditionActionTypes
{
}
