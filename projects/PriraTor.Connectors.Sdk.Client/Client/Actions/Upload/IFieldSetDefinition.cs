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

    /// <summary>Adds a field; browse_value gives it a browse button served by BrowseStaticFieldValue.</summary>
    void AddField(string fieldName, string defaultValue = "", bool ignored = false, IEnumerable<string> fieldTypes = null, string defaultType = null, int minLength = 0, int maxLength = 0, ValueRequiredTypes value_required = ValueRequiredTypes.None, bool browse_value = false);

    void AddField(string fieldName, string defaultValue, bool ignored, IEnumerable<string> fieldTypes, string defaultType, ValueSelectTypes value_select_type, ValueStaticListTypes static_list_type, ValueRequiredTypes value_required, bool browse_value);

    IFieldSetDefinition AddFieldSet(string name, IEnumerable<string> field_types, bool repeating = false, ValueRequiredTypes value_required_type = ValueRequiredTypes.None);

    /// <summary>Adds an instance of a template.</summary>
    IFieldSetDefinition AddFieldSet(string name, IFieldSetDefinition derivedFrom, ValueRequiredTypes value_required_type = ValueRequiredTypes.None);
}
