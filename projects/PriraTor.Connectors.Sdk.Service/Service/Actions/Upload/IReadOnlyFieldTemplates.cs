namespace PriraTor.Connectors.Sdk.Service.Actions.Upload;

/// <summary>The field set templates that repeated field sets are copied from.</summary>
public interface IReadOnlyFieldTemplates
{
    bool Contains(string name);

    IFieldsView<IReadOnlyFieldSetDefinition> FieldSets { get; }
}
