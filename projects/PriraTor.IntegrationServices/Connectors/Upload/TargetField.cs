using PriraTor.Connectors.Sdk.Service.Actions.Upload;

namespace PriraTor.IntegrationServices.Connectors.Upload;

/// <summary>
/// An upload field of a field set: its definition and the user's type, value and ignored state.
/// </summary>
internal class TargetField : ICoreFieldObject, ITargetField
{
    private TargetField(ReadOnlyTargetFieldDefinition definition)
    {
        Definition = definition;
    }

    /// <summary>
    /// A new field takes the definition's default type, and its static value when it defaults to it.
    /// </summary>
    public static TargetField FromDefinition(ReadOnlyTargetFieldDefinition definition) => new(definition)
    {
        SelectedType = definition.DefaultFieldType,
        Value = definition.DefaultToStaticValue ? definition.StaticValueDefault : string.Empty
    };

    public ReadOnlyTargetFieldDefinition Definition { get; }

    ITargetFieldDefinition ITargetField.Definition => Definition;

    public string Name => Definition.Name;

    public string SelectedType { get; set; }

    public string Value { get; set; }

    public bool IsIgnored { get; set; }

    public ICoreFieldObject DeepClone() => (TargetField)MemberwiseClone();
}
