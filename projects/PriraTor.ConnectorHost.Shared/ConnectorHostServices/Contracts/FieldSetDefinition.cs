using System.Collections.Generic;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using ProtoBuf;

namespace PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;

/// <summary>The fields and child field sets an upload field set offers.</summary>
[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class FieldSetDefinition
{
    public string Name { get; set; }

    public string[] AvailableFieldTypes { get; set; }

    public bool AllowArbitraryFieldNameEntry { get; set; }

    public bool Repeating { get; set; }

    public ValueRequiredTypes ValueRequired { get; set; }

    public List<FieldDefinition> Fields { get; set; }

    public List<FieldSetDefinition> FieldSets { get; set; }

    /// <summary>The template a field set was made from (AddFieldSet(name, derivedFrom)); null for others.</summary>
    public string TemplateName { get; set; }
}
