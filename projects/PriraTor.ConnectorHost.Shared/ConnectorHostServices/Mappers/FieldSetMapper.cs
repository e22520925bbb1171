using System.Linq;
using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;

namespace PriraTor.ConnectorHost.Shared.ConnectorHostServices.Mappers;

public static class FieldSetMapper
{
    /// <summary>The field set's mapped fields and, in turn, its child field sets.</summary>
    public static FieldSet Map(IFieldSet field_set)
    {
        return new FieldSet
        {
            Name = field_set.Name,
            IsIgnored = field_set.IsIgnored,
            Fields = field_set.Fields.Select(field => new TargetField
            {
                Name = field.Name,
                IsIgnored = field.IsIgnored,
                Value = field.Value,
                SelectedType = field.SelectedType
            }).ToList(),
            FieldSets = field_set.FieldSets.Select(Map).ToList()
        };
    }
}
