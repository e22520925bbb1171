/*
 * UploadTargetFieldMapper copies each property to and from PriraTor.Interfaces.UploadTargetField.
 * There, four of the flags are spelled with a lowercase "is" prefix. The wire leaves out an empty
 * FieldTypes array, so it arrives as null, and FromGrpc turns that back into an empty array.
 */
using ProtoBuf;

namespace PriraTor.PluginHost.Shared.PluginHostServices.Contracts;

/// <summary>An upload field (PriraTor.Interfaces.UploadTargetField) on the wire.</summary>
[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class UploadTargetField
{
    public string FieldName { get; set; }

    public string Value { get; set; }

    public string StaticValueDefault { get; set; }

    public bool DefaultToStaticValue { get; set; }

    public bool IsIgnored { get; set; }

    public string[] FieldTypes { get; set; }

    public string SelectedType { get; set; }

    public int SystemMaxLength { get; set; }

    public int UserMaxLengthDefault { get; set; }

    public bool IsSystemMandatory { get; set; }

    public bool UserMandatoryDefault { get; set; }

    public bool IsCustomLookup { get; set; }

    public bool IsUserCustom { get; set; }
}
