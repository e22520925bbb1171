using PriraTor.Connectors.Sdk.Service.Actions.Upload;

namespace PriraTor.IntegrationServices.Connectors.Upload;

/// <summary>
/// The field set templates a connector defines, from which repeated field sets are copied.
/// </summary>
internal class FieldTemplates : IFieldTemplates
{
    public List<FieldSetDefinition> FieldSets { get; } = [];

    public IFieldSetDefinition AddFieldSet(string name, IEnumerable<string> field_types)
    {
        var field_set = new FieldSetDefinition(name, false) { AvailableFieldTypes = field_types?.ToList() ?? [] };
        FieldSets.Add(field_set);
        return field_set;
    }
}
