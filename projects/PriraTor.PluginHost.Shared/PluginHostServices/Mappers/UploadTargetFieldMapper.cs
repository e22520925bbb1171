/*
 * Converts upload field arrays between PriraTor.Interfaces.UploadTargetField and its wire form. It
 * makes one new object per element and keeps the order. Four flag names differ only in the case of
 * their prefix (isIgnored against IsIgnored). The two directions treat a missing FieldTypes
 * differently.
 */
using System.Linq;
using GrpcUploadTargetField = PriraTor.PluginHost.Shared.PluginHostServices.Contracts.UploadTargetField;
using UploadTargetField = PriraTor.Interfaces.UploadTargetField;

namespace PriraTor.PluginHost.Shared.PluginHostServices.Mappers;

public sealed class UploadTargetFieldMapper
{
    /// <summary>
    /// FieldTypes is copied as it stands, so an empty array goes out and arrives as null. A null
    /// fields array throws ArgumentNullException from Select.
    /// </summary>
    public GrpcUploadTargetField[] ToGrpc(UploadTargetField[] fields)
    {
        return fields.Select(field => new GrpcUploadTargetField
        {
            FieldName = field.FieldName,
            Value = field.Value,
            StaticValueDefault = field.StaticValueDefault,
            DefaultToStaticValue = field.DefaultToStaticValue,
            IsIgnored = field.isIgnored,
            FieldTypes = field.FieldTypes,
            SelectedType = field.SelectedType,
            SystemMaxLength = field.SystemMaxLength,
            UserMaxLengthDefault = field.UserMaxLengthDefault,
            IsSystemMandatory = field.isSystemMandatory,
            UserMandatoryDefault = field.UserMandatoryDefault,
            IsCustomLookup = field.isCustomLookup,
            IsUserCustom = field.isUserCustom
        }).ToArray();
    }

    /// <summary>
    /// A FieldTypes that the wire left out comes back as an empty array, so the interfaces side
    /// never sees null there. A field with zero types makes the round trip as an empty array. A
    /// null fields array throws ArgumentNullException.
    /// </summary>
    public UploadTargetField[] FromGrpc(GrpcUploadTargetField[] fields)
    {
        return fields.Select(field => new UploadTargetField
        {
            FieldName = field.FieldName,
            Value = field.Value,
            StaticValueDefault = field.StaticValueDefault,
            DefaultToStaticValue = field.DefaultToStaticValue,
            isIgnored = field.IsIgnored,
            FieldTypes = field.FieldTypes ?? new string[0],
            SelectedType = field.SelectedType,
            SystemMaxLength = field.SystemMaxLength,
            UserMaxLengthDefault = field.UserMaxLengthDefault,
            isSystemMandatory = field.IsSystemMandatory,
            UserMandatoryDefault = field.UserMandatoryDefault,
            isCustomLookup = field.IsCustomLookup,
            isUserCustom = field.IsUserCustom
        }).ToArray();
    }
}
