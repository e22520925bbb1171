/*
 * Keeps the template field sets in order in a view that also finds them by name, ignoring case.
 */
using PriraTor.Connectors.Sdk.Service.Actions.Upload;

namespace PriraTor.IntegrationServices.Connectors.Upload;

/// <summary>
/// Read-only copy of the field set templates.
/// </summary>
internal class ReadOnlyFieldTemplates : IReadOnlyFieldTemplates
{
    public ReadOnlyFieldTemplates(IEnumerable<ReadOnlyFieldSetDefinition> field_sets)
    {
        // Each set's Name is what the indexer and Contains compare.
        FieldSets = new FieldsView<IReadOnlyFieldSetDefinition>(field_sets, item => item.Name);
    }

    public IFieldsView<IReadOnlyFieldSetDefinition> FieldSets { get; }

    public bool Contains(string name) => FieldSets.Contains(name);
}
