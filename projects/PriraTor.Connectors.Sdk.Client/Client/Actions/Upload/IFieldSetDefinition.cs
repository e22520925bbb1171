using System.Collections.Generic;

namespace PriraTor.Connectors.Sdk.Client.Actions.Upload;

/// <summary>The fields and child field sets an upload offers for mapping.</summary>
public interface IFieldSetDefinition : IFieldDefinitionObject, IFieldsView<IFieldDefinitionObject>
{
    IEnumerable<string> AvailableFieldTypes { get; set; }

    bool AllowArbitraryFieldNameEntry { get; set; }

    /// <summary>The template this set was made from (empty for a set added by name).</summary>
    string TemplateName { get; }

    IFieldTemplates Templates { get; }

    /// <summary>
    /// Adds a field; browse_value gives it a browse button served by BrowseStaticFieldValue; required (isMandatory,
    /// when_empty_required) marks a field that must be mapped. The later parameters keep the meaning their callers give them.
    /// </summary>
    void AddField(string fieldName, string defaultValue = "", bool ignored = false, IEnumerable<string> fieldTypes = null, string defaultType = null, int minLength = 0, int maxLength = 0, ValueRequiredTypes value_required = ValueRequiredTypes.None, bool browse_value = false,
        bool required = false, bool is_read_only = false, int min_occurances = 0, int max_occurances = 0, bool trackAvailability = false, bool allowAnyValue = false, string displayFormat = null, int maxDisplayLength = 0, bool visible = false,
        bool allow_browse_static_value = false, bool allow_arbitrary_field_name_entry = false, bool hidden = false);

    void AddField(string fieldName, string defaultValue, bool ignored, IEnumerable<string> fieldTypes, string defaultType, ValueSelectTypes value_select_type, ValueStaticListTypes static_list_type, ValueRequiredTypes value_required, bool browse_value);

    IFieldSetDefinition AddFieldSet(string name, IEnumerable<string> field_types, bool repeating = false, ValueRequiredTypes value_required_type = ValueRequiredTypes.None);

    /// <summary>Adds an instance of a template.</summary>
    IFieldSetDefinition AddFieldSet(string name, IFieldSetDefinition derivedFrom, ValueRequiredTypes value_required_type = ValueRequiredTypes.None);
}
