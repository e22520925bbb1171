/*
 * Converts custom upload fields between the connector SDK's ICustomFields and the contract's
 * CustomFields DTO, in both directions. Going to the contract, each plain field keeps only its
 * name, and field sets are copied recursively. Going to the SDK, the DTO is wrapped through
 * FieldSetDefinitionMapper, so whatever a connector adds lands in the DTO's own lists. The
 * AppendTo methods replay contract definitions onto an SDK collection and recurse into field sets
 * through FieldSetDefinitionMapper.MapTo.
 */
using System.Collections.Generic;
using System.Linq;
using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;

namespace PriraTor.ConnectorHost.Shared.ConnectorHostServices.Mappers;

public static class CustomFieldsMapper
{
    /// <summary>The custom fields by name, and the custom field sets with what they define.</summary>
    public static CustomFields Map(ICustomFields custom_fields)
    {
        return new CustomFields
        {
            Fields = custom_fields.Where(field => field is not IFieldSetDefinition).Select(field => new FieldDefinition { Name = field.Name }).ToList(),
            FieldSets = custom_fields.OfType<IFieldSetDefinition>().Select(Map).ToList()
        };
    }

    /// <summary>The custom fields as a connector adds to them (the host side): what it adds goes into the given fields.</summary>
    public static ICustomFields Map(CustomFields custom_fields)
    {
        // Both lists must exist before wrapping. The wrapper is built over a new
        // FieldSetDefinition that shares these list objects. If either list were null, the wrapper
        // would create a fresh list there, and additions would never reach custom_fields.
        custom_fields.Fields ??= new List<FieldDefinition>();
        custom_fields.FieldSets ??= new List<FieldSetDefinition>();
        return (ICustomFields)FieldSetDefinitionMapper.Map(new FieldSetDefinition { Fields = custom_fields.Fields, FieldSets = custom_fields.FieldSets });
    }

    public static void AppendTo(FieldDefinition field, ICustomFields custom_fields)
    {
        custom_fields.AddField(field.Name, field.DefaultValue ?? string.Empty, field.Ignored, field.FieldTypes, field.DefaultType, field.MinLength, field.MaxLength, field.ValueRequired, field.BrowseValue);
    }

    public static void AppendTo(FieldSetDefinition field_set, ICustomFields custom_fields)
    {
        FieldSetDefinitionMapper.MapTo(field_set, custom_fields.AddFieldSet(field_set.Name, field_set.AvailableFieldTypes, field_set.Repeating, field_set.ValueRequired));
    }

    private static FieldSetDefinition Map(IFieldSetDefinition field_set)
    {
        return new FieldSetDefinition
        {
            Name = field_set.Name,
            AvailableFieldTypes = field_set.AvailableFieldTypes?.ToArray(),
            AllowArbitraryFieldNameEntry = field_set.AllowArbitraryFieldNameEntry,
            Fields = field_set.Where(field => field is not IFieldSetDefinition).Select(field => new FieldDefinition { Name = field.Name }).ToList(),
            FieldSets = field_set.OfType<IFieldSetDefinition>().Select(Map).ToList()
        };
    }
}
