/*
 * Wire form of one upload field, held in FieldSetDefinition.Fields and CustomFields.Fields.
 * protobuf-net numbers these members implicitly in alphabetical order, so renaming or adding one
 * shifts the tags that both processes must share.
 */
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using ProtoBuf;

namespace PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;

/// <summary>An upload field as IFieldSetDefinition.AddField defines it.</summary>
[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class FieldDefinition
{
    public string Name { get; set; }

    public string DefaultValue { get; set; }

    public bool Ignored { get; set; }

    public string[] FieldTypes { get; set; }

    public string DefaultType { get; set; }

    public int MinLength { get; set; }

    public int MaxLength { get; set; }

    public ValueRequiredTypes ValueRequired { get; set; }

    public bool BrowseValue { get; set; }

    /// <summary>The field must be mapped (AddField's required).</summary>
    public bool Required { get; set; }
}
