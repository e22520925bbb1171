/*
 * Held in FieldSet.Fields; it carries the field's name, ignored flag, mapped value and selected
 * type, all sent to the upload action.
 */
using ProtoBuf;

namespace PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;

/// <summary>One mapped upload field.</summary>
[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class TargetField
{
    public string Name { get; set; }

    public bool IsIgnored { get; set; }

    public string Value { get; set; }

    public string SelectedType { get; set; }
}
