using System.Collections.Generic;

namespace PriraTor.Connectors.Sdk.Service.Actions.Upload;

/// <summary>Where a connector adds the custom fields and field sets of an upload (names unique, ignoring case).</summary>
public interface ICustomFields : IFieldsView<IFieldDefinitionObject>
{
    IFieldsView<ITargetFieldDefinition> Fields { get; }

    IFieldsView<IFieldSetDefinition> FieldSets { get; }

    IReadOnlyFieldTemplates Templates { get; }

    /// <summary>Adds a field: value is its static default (used when enumerated), value_type the selected type, value_length the system maximum length, decimal_places the user maximum length.</summary>
    ITargetFieldDefinition AddField(string name, string value, bool enumerated, IEnumerable<string> applicable_types, string value_type, int value_length = 0, int decimal_places = 0, ValueRequiredTypes value_required = ValueRequiredTypes.UserOptional);

    IFieldSetDefinition AddFieldSet(string name, IEnumerable<string> field_types, bool allow_arbitrary_field_name_entry, ValueRequiredTypes value_required_default);

    /// <summary>Adds a copy of a template from Templates under a new name.</summary>
    IFieldSetDefinition AddFieldSet(string name, IReadOnlyFieldSetDefinition copy_from_template, ValueRequiredTypes value_required_default);
}
