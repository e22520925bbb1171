/*
 * Holds the custom fields and field sets defined for an upload, keyed by name with case ignored
 * under the current culture. It also holds the read-only templates that new field sets can be
 * copied from. Items can be reached by position, by name, or through typed views that split them
 * into target fields and field sets. The Add methods create new target fields and field sets and
 * refuse any name already present, whatever its kind. The explicit interface members forward to
 * the public ones, so the collection also works as a read-only list of field definitions.
 */
using System.Collections;
using PriraTor.Connectors.Sdk.Service.Actions.Upload;

namespace PriraTor.IntegrationServices.Connectors.Upload;

internal class CustomFields : ICustomFields
{
    private readonly Dictionary<string, ICoreFieldDefinitionObject> _items;

    public CustomFields(IEnumerable<ICoreFieldDefinitionObject> items, ReadOnlyFieldTemplates templates)
    {
        // Building the dictionary throws ArgumentException when two incoming items share a name,
        // compared without regard to case.
        _items = items.ToDictionary(item => item.Name, StringComparer.CurrentCultureIgnoreCase);
        Templates = templates;
    }

    public ICoreFieldDefinitionObject this[int index] 
        => _items.Values.ElementAt(index);

    IFieldDefinitionObject IReadOnlyList<IFieldDefinitionObject>.this[int index]
        => this[index];


    public ICoreFieldDefinitionObject this[string name]
        => _items[name]; 


    IFieldDefinitionObject IFieldsView<IFieldDefinitionObject>.this[string name] => this[name];

    public bool Contains(string name) 
        => _items.ContainsKey(name);

    /// <summary>
    /// Each access builds a new view from the items that implement ITargetFieldDefinition, with
    /// each item named by its Name.
    /// </summary>
    public IFieldsView<ITargetFieldDefinition> Fields
        => new FieldsView<ITargetFieldDefinition>(_items.Values.OfType<ITargetFieldDefinition>(), item => item.Name);

    public IFieldsView<IFieldSetDefinition> FieldSets
        => new FieldsView<IFieldSetDefinition>(_items.Values.OfType<IFieldSetDefinition>(), item => item.Name);

    public int Count 
        => _items.Count;

    private TargetFieldDefinition AddFieldInternal(string name, string static_value_default, bool default_to_static_value, string value, IEnumerable<string> field_types, string selected_type, int system_max_length, int user_max_length_default, ValueRequiredTypes value_required, ValueRequiredTypes value_required_default, bool is_ignored)
    {
        // A name already used by a field set also blocks the field, because both kinds share one
        // dictionary.
        if (Contains(name))
        {
            throw new ArgumentException("Item with the same name has already been added", nameof(name));
        }

        var def = new TargetFieldDefinition(name,true)
        {
            DefaultToStaticValue = default_to_static_value,
            FieldTypes = field_types != null ? field_types.ToList() : [],
            DefaultFieldType = selected_type, 
            StaticValueDefault = static_value_default, 
            SystemMaxLength = system_max_length,            
            UserMaxLengthDefault = user_max_length_default,            
            ValueRequiredDefault = value_required_default,
            ValueRequired = value_required
        };
        _items.Add(name, def);
        return def;
    }

    public ITargetFieldDefinition AddField(string field_name, string static_value_default, bool default_to_static_value, IEnumerable<string> field_types, string selected_type, int system_max_length, int user_max_length_default, ValueRequiredTypes value_required_default)
    {
        // The single value_required_default is passed as both the current and the default
        // requirement, so a new field starts at its default.
        return AddFieldInternal(field_name, static_value_default, default_to_static_value, default_to_static_value ? static_value_default : string.Empty, field_types, selected_type, system_max_length, user_max_length_default, value_required_default, value_required_default, !default_to_static_value);
    }

    public IFieldSetDefinition AddFieldSet(string name, IEnumerable<string> field_types, bool allow_arbitrary_field_name_entry, ValueRequiredTypes value_required_default)
    {
        // A null field_types becomes an empty list, and TemplateName stays null because this set
        // is not built from a template.
        var field_set = new FieldSetDefinition(name, true)
        {
            Name = name,
            TemplateName = null,
            IsUserCustom = true,
            AvailableFieldTypes = field_types?.ToList() ?? [],
            AllowArbitraryFieldNameEntry = allow_arbitrary_field_name_entry,
            ValueRequired = value_required_default,
            ValueRequiredDefault = value_required_default
        };
        AddFieldSetInternal(field_set);
        return field_set;
    }

    public IFieldSetDefinition AddFieldSet(string name, IReadOnlyFieldSetDefinition copy_from_template, ValueRequiredTypes value_required_default)
    {
        // The template is found by name in this view's Templates. The set is copied from the
        // stored template, not from the object passed in, and the new Name then replaces the
        // template's.
        if (!Templates.Contains(copy_from_template.Name))
        {
            throw new ArgumentException("Could not find template '" + copy_from_template.Name + "' in current view");
        }

        var field_set = new FieldSetDefinition((ReadOnlyFieldSetDefinition)Templates.FieldSets[copy_from_template.Name])
        {
            Name = name,
            TemplateName = copy_from_template.Name,
            IsUserCustom = true,
            ValueRequired = value_required_default,
            ValueRequiredDefault = value_required_default
        };
        AddFieldSetInternal(field_set);
        return field_set;
    }

    private void AddFieldSetInternal(FieldSetDefinition field_set)
    {
        // For example, when a field named "Amount" is already present, adding a field set named
        // "amount" throws.
        if (Contains(field_set.Name))
        {
            throw new ArgumentException("Item with the same name has already been added", nameof(field_set));
        }
        _items.Add(field_set.Name,field_set);
    }

    public IReadOnlyFieldTemplates Templates
    {
        get;
    }

    public IEnumerator<ICoreFieldDefinitionObject> GetEnumerator()
    {
        return (IEnumerator<ICoreFieldDefinitionObject>)_items.Values.GetEnumerator();
    }

    IEnumerator<IFieldDefinitionObject> IEnumerable<IFieldDefinitionObject>.GetEnumerator()
    {
        return GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }
}
