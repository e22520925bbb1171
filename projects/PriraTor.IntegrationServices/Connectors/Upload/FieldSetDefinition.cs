/*
 * A connector fills this mutable definition through AddField and AddFieldSet. Each new item
 * inherits this set's IsUserCustom, and AddItem refuses a name that is already present. The copy
 * constructor rebuilds a definition from a ReadOnlyFieldSetDefinition by turning each item and
 * template back into mutable form, while AsReadOnly goes the other way. DeepClone chains the two,
 * so a clone is a full round trip through the read-only form.
 */
using PriraTor.Connectors.Sdk.Service.Actions.Upload;

namespace PriraTor.IntegrationServices.Connectors.Upload;

/// <summary>
/// Mutable field set definition: the fields and nested field sets a connector adds, names unique
/// ignoring case.
/// </summary>
internal class FieldSetDefinition : ICoreFieldDefinitionObject, IFieldSetDefinition
{
    public FieldSetDefinition(string name, bool is_user_custom)
    {
        Name = name;
        IsUserCustom = is_user_custom;
    }

    /// <summary>
    /// Copies the scalar members and materialises AvailableFieldTypes into a new list, so changing
    /// this list leaves the source's sequence alone.
    /// </summary>
    public FieldSetDefinition(ReadOnlyFieldSetDefinition item_to_copy)
    {
        Name = item_to_copy.Name;
        TemplateName = item_to_copy.TemplateName;
        IsUserCustom = item_to_copy.IsUserCustom;
        AvailableFieldTypes = item_to_copy.AvailableFieldTypes.ToList();
        AllowArbitraryFieldNameEntry = item_to_copy.AllowArbitraryFieldNameEntry;
        ValueRequired = item_to_copy.ValueRequired;
        ValueRequiredDefault = item_to_copy.ValueRequiredDefault;
        // ConnectorsUtil turns each read-only item back into its mutable form. Items are added to
        // the list directly rather than through AddItem, so their names are not checked again
        // here.
        Items.AddRange(item_to_copy.Items.Select(ConnectorsUtil.ConvertToCoreFieldDefinitionObject));
        // Only field set templates are copied, and each one is cast to ReadOnlyFieldSetDefinition,
        // so every template must be of that type.
        FieldTemplates.FieldSets.AddRange(item_to_copy.Templates.FieldSets.Select(template => new FieldSetDefinition((ReadOnlyFieldSetDefinition)template)));
    }

    public string Name { get; set; }

    public string TemplateName { get; set; }

    public bool IsUserCustom { get; set; }

    /// <summary>
    /// Starts as an empty collection rather than null; AddFieldSet likewise replaces a null list of
    /// types with an empty one.
    /// </summary>
    public IEnumerable<string> AvailableFieldTypes { get; set; } = [];

    public bool AllowArbitraryFieldNameEntry { get; set; }

    public ValueRequiredTypes ValueRequired { get; set; }

    public ValueRequiredTypes ValueRequiredDefault { get; set; }

    public List<ICoreFieldDefinitionObject> Items { get; } = [];

    public FieldTemplates FieldTemplates { get; } = new();

    public IFieldTemplates Templates => FieldTemplates;

    /// <summary>
    /// value is the static default (used when enumerated), value_type the selected type,
    /// value_length the system maximum length and decimal_places the user maximum length.
    /// </summary>
    public ITargetFieldDefinition AddField(string name, string value, bool enumerated, IEnumerable<string> applicable_types, string value_type = null, int value_length = 0, int decimal_places = 0, ValueRequiredTypes value_required = ValueRequiredTypes.UserOptional)
    {
        // Example: AddField("Title", null, true, null) gives StaticValueDefault "",
        // DefaultToStaticValue true, no field types, an empty DefaultFieldType, both lengths 0,
        // and UserOptional for both ValueRequired and ValueRequiredDefault. The new field inherits
        // this set's IsUserCustom.
        return AddItem(new TargetFieldDefinition(name, IsUserCustom)
        {
            StaticValueDefault = value ?? string.Empty,
            DefaultToStaticValue = enumerated,
            FieldTypes = applicable_types?.ToList() ?? [],
            DefaultFieldType = value_type ?? string.Empty,
            SystemMaxLength = value_length,
            UserMaxLengthDefault = decimal_places,
            ValueRequired = value_required,
            ValueRequiredDefault = value_required
        });
    }

    public IFieldSetDefinition AddFieldSet(string name, IEnumerable<string> field_types, bool allow_arbitrary_field_name_entry, ValueRequiredTypes value_required_default = ValueRequiredTypes.UserOptional)
    {
        // The nested set inherits this set's IsUserCustom. The single value_required_default sets
        // both ValueRequired and ValueRequiredDefault.
        return AddItem(new FieldSetDefinition(name, IsUserCustom)
        {
            AvailableFieldTypes = field_types?.ToList() ?? [],
            AllowArbitraryFieldNameEntry = allow_arbitrary_field_name_entry,
            ValueRequired = value_required_default,
            ValueRequiredDefault = value_required_default
        });
    }

    private T AddItem<T>(T item) where T : ICoreFieldDefinitionObject
    {
        // Fields and field sets share one name space, compared in the current culture while
        // ignoring case. For example, adding "Title" after "title" throws an ArgumentException and
        // leaves Items unchanged. The check scans every existing item.
        if (Items.Any(existing => string.Equals(existing.Name, item.Name, StringComparison.CurrentCultureIgnoreCase)))
        {
            throw new ArgumentException("Item with the same name has already been added", nameof(item));
        }
        Items.Add(item);
        return item;
    }

    /// <summary>
    /// Wraps this definition in a new ReadOnlyFieldSetDefinition built from it.
    /// </summary>
    public ReadOnlyFieldSetDefinition AsReadOnly() => new(this);

    ICoreReadOnlyFieldDefinitionObject ICoreFieldDefinitionObject.AsReadOnly() => AsReadOnly();

    /// <summary>
    /// Clones by going through AsReadOnly and then the copy constructor, so the items and templates
    /// of a clone pass through the same conversion as any read-only definition.
    /// </summary>
    public ICoreFieldDefinitionObject DeepClone() => new FieldSetDefinition(AsReadOnly());
}
