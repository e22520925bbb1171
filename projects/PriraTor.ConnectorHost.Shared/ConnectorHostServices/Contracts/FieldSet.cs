using System.Collections.Generic;
using ProtoBuf;

namespace PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;

/// <summary>The mapped values of an upload field set, with its child field sets.</summary>
[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class FieldSet
{
    public string Name { get; set; }

    public bool IsIgnored { get; set; }

    public List<TargetField> Fields { get; set; }

    public List<FieldSet> FieldSets { get; set; }

    /// <summary>The template a field set added by the user was made from; null for others.</summary>
    public string TemplateName { get; set; }
}
