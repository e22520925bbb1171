using System.Linq;
using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;

namespace PriraTor.ConnectorHost.Shared.ConnectorHostServices.Mappers;

public static class FieldSetDefinitionMapper
{
    /// <summary>Adds the sent fields and child field sets to the target definition (nothing for no definition).</summary>
    public static void MapTo(FieldSetDefinition definition, IFieldSetDefinition target)
    {
        if (definition == null)
            return;
        if (definition.AvailableFieldTypes != null)
            target.AvailableFieldTypes = definition.AvailableFieldTypes;
        target.AllowArbitraryFieldNameEntry = definition.AllowArbitraryFieldNameEntry;
        foreach (var field in definition.Fields ?? Enumerable.Empty<FieldDefinition>())
        {
            target.AddField(field.Name, field.DefaultValue ?? string.Empty, field.Ignored, field.FieldTypes, field.DefaultType, field.MinLength, field.MaxLength, field.ValueRequired, field.BrowseValue);
        }
        foreach (var field_set in definition.FieldSets ?? Enumerable.Empty<FieldSetDefinition>())
        {
            MapTo(field_set, target.AddFieldSet(field_set.Name, field_set.AvailableFieldTypes, field_set.Repeating, field_set.ValueRequired));
        }
    }
}
