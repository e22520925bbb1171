/*
 * Maps one upload field each way between the plugin-side UploadTargetField and the API's
 * UploadField, one member at a time. The plugin's lowercase members isSystemMandatory,
 * isUserCustom and isIgnored pair with the capitalised API ones. Only the API side gets the
 * derived Mandatory and MaxLength, and they are not read going back.
 */
using PriraTor.IntegrationServices.Contracts.V1.Models;
using PriraTor.Interfaces;

namespace PriraTor.IntegrationServices.Converters;

/// <summary>
/// Copies upload fields between a classic plugin's form and the caller's form. As for a connector's fields, the
/// user's defaults (mandatory, maximum length) are the field's effective ones.
/// </summary>
internal static class UploadTargetFieldConverter
{
    public static UploadField ToApiModel(UploadTargetField input)
    {
        // Mandatory is true when either the system or the user default demands it: system false
        // and user true gives true. MaxLength is the user default alone, so a user default of 50
        // under a system limit of 255 gives 50.
        return new UploadField
        {
            FieldName = input.FieldName,
            StaticValueDefault = input.StaticValueDefault,
            DefaultToStaticValue = input.DefaultToStaticValue,
            FieldTypes = input.FieldTypes ?? [],
            SelectedType = input.SelectedType,
            Value = input.Value,
            SystemMandatory = input.isSystemMandatory,
            UserMandatoryDefault = input.UserMandatoryDefault,
            Mandatory = input.isSystemMandatory || input.UserMandatoryDefault,
            SystemMaxLength = input.SystemMaxLength,
            UserMaxLengthDefault = input.UserMaxLengthDefault,
            MaxLength = input.UserMaxLengthDefault,
            IsUserCustom = input.isUserCustom,
            IsIgnored = input.isIgnored
        };
    }

    public static UploadTargetField ToPluginModel(UploadField input)
    {
        // A null type list becomes an empty array. Mandatory and MaxLength are not read, so a
        // caller's change to them does not reach the plugin.
        return new UploadTargetField
        {
            FieldName = input.FieldName,
            Value = input.Value,
            StaticValueDefault = input.StaticValueDefault,
            DefaultToStaticValue = input.DefaultToStaticValue,
            isIgnored = input.IsIgnored,
            FieldTypes = input.FieldTypes?.ToArray() ?? [],
            SelectedType = input.SelectedType,
            SystemMaxLength = input.SystemMaxLength,
            UserMaxLengthDefault = input.UserMaxLengthDefault,
            isSystemMandatory = input.SystemMandatory,
            UserMandatoryDefault = input.UserMandatoryDefault,
            isUserCustom = input.IsUserCustom
        };
    }
}
