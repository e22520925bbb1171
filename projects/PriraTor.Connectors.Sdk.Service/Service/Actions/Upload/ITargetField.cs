namespace PriraTor.Connectors.Sdk.Service.Actions.Upload;

/// <summary>An upload field with the value and field type the user chose.</summary>
public interface ITargetField : IFieldObject
{
    string Name { get; }

    string Value { get; }

    string SelectedType { get; }

    bool IsIgnored { get; }

    ITargetFieldDefinition Definition { get; }
}
