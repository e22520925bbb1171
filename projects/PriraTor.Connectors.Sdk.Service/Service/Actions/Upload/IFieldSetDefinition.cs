using System.Collections.Generic;

namespace PriraTor.Connectors.Sdk.Service.Actions.Upload;

/// <summary>Definition of a set of upload fields, which may hold nested field sets.</summary>
public interface IFieldSetDefinition : IFieldDefinitionObject
{
    string TemplateName { get; }

    IEnumerable<string> AvailableFieldTypes { get; set; }

    bool AllowArbitraryFieldNameEntry { get; set; }

    IFieldTemplates Templates { get; }

    /// <summary>Adds a field: value is its static default (used when enumerated), value_type the selected type, value_length the system maximum length, decimal_places the user maximum length.</summary>
    ITargetFieldDefinition AddField(string name, string value, bool enumerated, IEnumerable<string> applicable_types, string value_type = null, int value_length = 0, int decimal_places = 0, ValueRequiredTypes value_required = ValueRequiredTypes.UserOptional);

    IFieldSetDefinition AddFieldSet(string name, IEnumerable<string> field_types, bool allow_arbitrary_field_name_entry, ValueRequiredTypes value_required_default = ValueRequiredTypes.UserOptional);
}
