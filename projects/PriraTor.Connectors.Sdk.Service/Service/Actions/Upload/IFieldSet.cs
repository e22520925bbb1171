namespace PriraTor.Connectors.Sdk.Service.Actions.Upload;

/// <summary>A set of upload fields with their values; its items are target fields and nested field sets.</summary>
public interface IFieldSet : IFieldsView<IFieldObject>
{
    string Name { get; }

    IFieldSet Parent { get; }

    IFieldSet Root { get; }

    bool IsIgnored { get; }

    IReadOnlyFieldSetDefinition Definition { get; }

    IFieldsView<ITargetField> Fields { get; }

    IFieldsView<ITargetField> BuiltinFields { get; }

    IFieldsView<ITargetField> CustomFields { get; }

    IFieldsView<IFieldSet> FieldSets { get; }
}
