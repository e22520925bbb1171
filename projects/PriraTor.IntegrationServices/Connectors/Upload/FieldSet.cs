/*
 * Builds the live tree of upload fields from a read-only field set definition. FromDefinition
 * turns each target field definition into a TargetField and each nested definition into a child
 * FieldSet whose Parent points back to it. The set holds both kinds together, and Fields,
 * BuiltinFields, CustomFields and FieldSets filter them by type or by the definition's
 * IsUserCustom. DeepClone copies the whole subtree.
 */
using PriraTor.Connectors.Sdk.Service.Actions.Upload;

namespace PriraTor.IntegrationServices.Connectors.Upload;

/// <summary>
/// The fields and nested field sets of an upload, made from a field set definition; names are
/// found ignoring case.
/// </summary>
internal class FieldSet : FieldsView<IFieldObject>, ICoreFieldObject, IFieldSet
{
    /// <summary>
    /// The set starts empty. The key selector names an ITargetField by its Name and casts anything
    /// else to IFieldSet, so every item must be one of the two.
    /// </summary>
    private FieldSet(ReadOnlyFieldSetDefinition definition, FieldSet parent) : base([], item => item is ITargetField field ? field.Name : ((IFieldSet)item).Name)
    {
        Definition = definition;
        Parent = parent;
    }

    /// <summary>
    /// Each target field and nested field set of the definition becomes a field or field set.
    /// </summary>
    public static FieldSet FromDefinition(ReadOnlyFieldSetDefinition definition, FieldSet parent = null)
    {
        var field_set = new FieldSet(definition, parent);
        foreach (var item in definition.Items)
        {
            // Recursion passes the set being built as the parent, so each nested set can reach its
            // parent and, through Root, the top set.
            field_set.Add(item is ReadOnlyTargetFieldDefinition field ? TargetField.FromDefinition(field) : FromDefinition((ReadOnlyFieldSetDefinition)item, field_set));
        }
        return field_set;
    }

    public ReadOnlyFieldSetDefinition Definition { get; }

    IReadOnlyFieldSetDefinition IFieldSet.Definition => Definition;

    public string Name => Definition.Name;

    public FieldSet Parent { get; }

    IFieldSet IFieldSet.Parent => Parent;

    /// <summary>
    /// Follows Parent links upward; a set with no parent is its own root.
    /// </summary>
    public IFieldSet Root => Parent?.Root ?? this;

    public bool IsIgnored { get; set; }

    /// <summary>
    /// Each access builds a new view over the items present at that moment instead of returning a
    /// stored one.
    /// </summary>
    public IFieldsView<ITargetField> Fields => new FieldsView<ITargetField>(this.OfType<ITargetField>(), item => item.Name);

    public IFieldsView<ITargetField> BuiltinFields => new FieldsView<ITargetField>(this.OfType<ITargetField>().Where(item => !item.Definition.IsUserCustom), item => item.Name);

    public IFieldsView<ITargetField> CustomFields => new FieldsView<ITargetField>(this.OfType<ITargetField>().Where(item => item.Definition.IsUserCustom), item => item.Name);

    public IFieldsView<IFieldSet> FieldSets => new FieldsView<IFieldSet>(this.OfType<IFieldSet>(), item => item.Name);

    public ICoreFieldObject DeepClone()
    {
        // The copy reuses the same Definition and Parent references; only the items and IsIgnored
        // are copied.
        var copy = new FieldSet(Definition, Parent) { IsIgnored = IsIgnored };
        // Each item duplicates itself through its own DeepClone, so nested sets are cloned
        // recursively.
        copy.AddRange(this.Cast<ICoreFieldObject>().Select(item => item.DeepClone()));
        return copy;
    }
}
