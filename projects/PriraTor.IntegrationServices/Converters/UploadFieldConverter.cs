/*
 * Copies upload field properties one to one between the data model and the V1 API contract. The
 * maximum-length properties are spelled MaxLength on the API side and MaximumLength in the data
 * model. IsUserCustom is carried both ways because UploadTaskConverter uses it to split fields
 * into built-in and custom lists.
 */
using PriraTor.IntegrationServices.Contracts.V1.Models;
using DataModels = PriraTor.IntegrationServices.UploadTasks.DataModels;

namespace PriraTor.IntegrationServices.Converters;

internal static class UploadFieldConverter
{
    /// <summary>
    /// There is no null check on input, so callers must pass a field. FieldTypes is passed through
    /// as is, null or not.
    /// </summary>
    public static UploadField ToApiModel(DataModels.UploadField input)
    {
        return new UploadField
        {
            FieldName = input.FieldName,
            StaticValueDefault = input.StaticValueDefault,
            DefaultToStaticValue = input.DefaultToStaticValue,
            FieldTypes = input.FieldTypes,
            SelectedType = input.SelectedType,
            Value = input.Value,
            SystemMandatory = input.SystemMandatory,
            UserMandatoryDefault = input.UserMandatoryDefault,
            Mandatory = input.Mandatory,
            SystemMaxLength = input.SystemMaximumLength,
            UserMaxLengthDefault = input.UserMaximumLengthDefault,
            MaxLength = input.MaximumLength,
            IsUserCustom = input.IsUserCustom,
            IsIgnored = input.IsIgnored
        };
    }
    
    /// <summary>
    /// The one asymmetry with ToApiModel: a null FieldTypes from the API becomes an empty
    /// collection. The data model therefore holds an empty list there rather than null.
    /// </summary>
    public static DataModels.UploadField ToDataModel(UploadField input)
    {
        return new DataModels.UploadField
        {
            FieldName = input.FieldName,
            StaticValueDefault = input.StaticValueDefault,
            DefaultToStaticValue = input.DefaultToStaticValue,
            FieldTypes = input.FieldTypes ?? [],
            SelectedType = input.SelectedType,
            Value = input.Value,
            SystemMandatory = input.SystemMandatory,
            UserMandatoryDefault = input.UserMandatoryDefault,
            Mandatory = input.Mandatory,
            SystemMaximumLength = input.SystemMaxLength,
            UserMaximumLengthDefault = input.UserMaxLengthDefault,
            MaximumLength = input.MaxLength,
            IsUserCustom = input.IsUserCustom,
            IsIgnored = input.IsIgnored
        };
    }
}
