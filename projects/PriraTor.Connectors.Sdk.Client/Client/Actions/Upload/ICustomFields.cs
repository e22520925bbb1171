/*
 * Lets a provider add custom upload fields and field sets for the current field set, and look its
 * fields up by name through IFieldsView.
 */
using System.Collections.Generic;

namespace PriraTor.Connectors.Sdk.Client.Actions.Upload;

/// <summary>The custom fields a provider adds for the current field set.</summary>
public interface ICustomFields : IFieldsView<IFieldDefinitionObject>
{
    IFieldTemplates Templates { get; }

    /// <summary>
    /// Omits the layout and occurrence parameters that IFieldSetDefinition.AddField offers.
    /// </summary>
    void AddField(string fieldName, string defaultValue = "", bool ignored = false, IEnumerable<string> fieldTypes = null, string defaultType = null, int minLength = 0, int maxLength = 0, ValueRequiredTypes value_required = ValueRequiredTypes.None, bool browse_value = false);

    IFieldSetDefinition AddFieldSet(string name, IEnumerable<string> field_types, bool repeating = false, ValueRequiredTypes value_required_type = ValueRequiredTypes.None);

    /// <summary>
    /// derivedFrom is a template, such as one from Templates.FieldSets, that the new set is
    /// instantiated from.
    /// </summary>
    IFieldSetDefinition AddFieldSet(string name, IFieldSetDefinition derivedFrom, ValueRequiredTypes value_required_type = ValueRequiredTypes.None);
}
