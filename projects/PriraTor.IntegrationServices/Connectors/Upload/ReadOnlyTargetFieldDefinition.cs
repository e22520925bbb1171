/*
 * Takes a one-time snapshot of a target field definition. Every value is copied into a get-only
 * property and the type list into a new list, so later edits to the source do not reach this copy.
 */
using PriraTor.Connectors.Sdk.Service.Actions.Upload;

namespace PriraTor.IntegrationServices.Connectors.Upload;

/// <summary>
/// Read-only copy of a target field definition.
/// </summary>
internal class ReadOnlyTargetFieldDefinition : ICoreReadOnlyFieldDefinitionObject, ITargetFieldDefinition
{
    public ReadOnlyTargetFieldDefinition(TargetFieldDefinition item_to_copy)
    {
        // The object type comes from the source here, while the field set copy always reports
        // FieldSet.
        ObjectType = item_to_copy.ObjectType;
        Name = item_to_copy.Name;
        IsUserCustom = item_to_copy.IsUserCustom;
        TemplateName = item_to_copy.TemplateName;
        // A null type list stays null here, unlike the field set copy, which turns a null list
        // into an empty one, so readers must allow for null.
        FieldTypes = item_to_copy.FieldTypes?.ToList();
        DefaultFieldType = item_to_copy.DefaultFieldType;
        StaticValueDefault = item_to_copy.StaticValueDefault;
        DefaultToStaticValue = item_to_copy.DefaultToStaticValue;
        // The system limit and the user's default limit are kept separately.
        SystemMaxLength = item_to_copy.SystemMaxLength;
        UserMaxLengthDefault = item_to_copy.UserMaxLengthDefault;
        ValueRequired = item_to_copy.ValueRequired;
        ValueRequiredDefault = item_to_copy.ValueRequiredDefault;
    }

    public FieldDefinitionObjectTypes ObjectType { get; }

    public string Name { get; }

    public bool IsUserCustom { get; }

    public string TemplateName { get; }

    public IEnumerable<string> FieldTypes { get; }

    public string DefaultFieldType { get; }

    public string StaticValueDefault { get; }

    public bool DefaultToStaticValue { get; }

    public int SystemMaxLength { get; }

    public int UserMaxLengthDefault { get; }

    public ValueRequiredTypes ValueRequired { get; }

    public ValueRequiredTypes ValueRequiredDefault { get; }

    /// <summary>
    /// Rebuilds a mutable TargetFieldDefinition from this snapshot and snapshots it again, so the
    /// caller gets a new object rather than this one.
    /// </summary>
    public ICoreReadOnlyFieldDefinitionObject DeepClone() => new TargetFieldDefinition(this).AsReadOnly();
}
