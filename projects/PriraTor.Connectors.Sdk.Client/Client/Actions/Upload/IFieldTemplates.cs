using System.Collections.Generic;

namespace PriraTor.Connectors.Sdk.Client.Actions.Upload;

/// <summary>Field set templates, instantiated with AddFieldSet(name, derivedFrom).</summary>
public interface IFieldTemplates
{
    IFieldsView<IFieldSetDefinition> FieldSets { get; }

    void AddField(string template_name, string description, bool entry_required, IEnumerable<string> field_types, string default_value_type, ValueSelectTypes value_select_type, ValueStaticListTypes static_list_type, ValueRequiredTypes required_type, bool is_drag_repeatable);

    /// <summary>Adds a template; entry_required keeps the meaning its callers give it.</summary>
    IFieldSetDefinition AddFieldSet(string name, IEnumerable<string> field_types, bool repeating = false, ValueRequiredTypes value_required_type = ValueRequiredTypes.None, bool entry_required = false);
}
