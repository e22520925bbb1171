/*
 * Takes a one-time snapshot of a mutable field set definition. The constructor copies its plain
 * settings, turns each child item and each template into its read-only form, and exposes the
 * results through get-only properties. The lists are built anew, so items later added to or
 * removed from the source's lists do not show up here.
 */
using PriraTor.Connectors.Sdk.Service.Actions.Upload;

namespace PriraTor.IntegrationServices.Connectors.Upload;

/// <summary>
/// Read-only copy of a field set definition, its items and its templates.
/// </summary>
internal class ReadOnlyFieldSetDefinition : ICoreReadOnlyFieldDefinitionObject, IReadOnlyFieldSetDefinition
{
    public ReadOnlyFieldSetDefinition(FieldSetDefinition item_to_copy)
    {
        Name = item_to_copy.Name;
        TemplateName = item_to_copy.TemplateName;
        IsUserCustom = item_to_copy.IsUserCustom;
        // A null type list becomes an empty list, so readers of the copy never need to check for
        // null.
        AvailableFieldTypes = item_to_copy.AvailableFieldTypes?.ToList() ?? [];
        AllowArbitraryFieldNameEntry = item_to_copy.AllowArbitraryFieldNameEntry;
        ValueRequired = item_to_copy.ValueRequired;
        ValueRequiredDefault = item_to_copy.ValueRequiredDefault;
        // Each child item is replaced by its own read-only form, and the source order is kept.
        Items = item_to_copy.Items.Select(item => item.AsReadOnly()).ToList();
        // The templates come from the source's FieldTemplates.FieldSets. Each one is snapshotted
        // the same way and wrapped so it can be found by name.
        Templates = new ReadOnlyFieldTemplates(item_to_copy.FieldTemplates.FieldSets.Select(template => template.AsReadOnly()));
    }

    /// <summary>
    /// The type is fixed to FieldSet, while the target field copy carries the type of its source.
    /// </summary>
    public FieldDefinitionObjectTypes ObjectType => FieldDefinitionObjectTypes.FieldSet;

    public string Name { get; }

    public string TemplateName { get; }

    public bool IsUserCustom { get; }

    public IEnumerable<string> AvailableFieldTypes { get; }

    public bool AllowArbitraryFieldNameEntry { get; }

    public ValueRequiredTypes ValueRequired { get; }

    public ValueRequiredTypes ValueRequiredDefault { get; }

    public IReadOnlyList<ICoreReadOnlyFieldDefinitionObject> Items { get; }

    public ReadOnlyFieldTemplates Templates { get; }

    /// <summary>
    /// Goes back through a new mutable FieldSetDefinition built from this snapshot and snapshots
    /// that again, so the caller gets a new object rather than this one.
    /// </summary>
    public ICoreReadOnlyFieldDefinitionObject DeepClone() => new FieldSetDefinition(this).AsReadOnly();
}
