using System.Collections.Generic;
using ProtoBuf;

namespace PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;

/// <summary>The custom fields and field sets of an upload.</summary>
[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class CustomFields
{
    public List<FieldDefinition> Fields { get; set; }

    public List<FieldSetDefinition> FieldSets { get; set; }
}
