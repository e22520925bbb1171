/*
 * An immutable description of one editable connection setting: its identity and grouping, current
 * and default value, allowed lookup values, how an editor should present it, and any validation
 * error. Changes are made with non-destructive `with` expressions, which for a record use the
 * protected copy constructor below, so every copy passes through that constructor and gets its own
 * lookup array.
 */
namespace PriraTor.Server.Web.ConnectionProfiles;

public record ConnectionSetting
{
    public ConnectionSetting()
    {
    }

    protected ConnectionSetting(ConnectionSetting setting_to_copy)
    {
        Id = setting_to_copy.Id;
        DisplayName = setting_to_copy.DisplayName;
        ParentId = setting_to_copy.ParentId;
        Category = setting_to_copy.Category;
        Value = setting_to_copy.Value;
        DefaultValue = setting_to_copy.DefaultValue;
        // ToArray gives the copy a new array, so it does not hold the same list object as the
        // source, and a null list becomes an empty array.
        LookupValues = setting_to_copy.LookupValues?.ToArray() ?? [];
        Tooltip = setting_to_copy.Tooltip;
        SettingEditor = setting_to_copy.SettingEditor;
        TextBoxValidation = setting_to_copy.TextBoxValidation;
        BrowseButtonType = setting_to_copy.BrowseButtonType;
        EditMode = setting_to_copy.EditMode;
        CheckedValue = setting_to_copy.CheckedValue;
        UncheckedValue = setting_to_copy.UncheckedValue;
        Enabled = setting_to_copy.Enabled;
        Visible = setting_to_copy.Visible;
        ValidationError = setting_to_copy.ValidationError;
    }

    /// <summary>
    /// These required members must be set in an object initializer whenever the public
    /// parameterless constructor is used.
    /// </summary>
    public required string Id { get; init; }

    public required string DisplayName { get; init; }

    public required string ParentId { get; init; }

    public required string Category { get; init; }

    public required string Value { get; init; }

    public required string DefaultValue { get; init; }

    public required IReadOnlyList<string> LookupValues { get; init; }

    public required string Tooltip { get; init;}
    
    public SettingEditors SettingEditor { get; init; }
    
    public TextBoxValidations TextBoxValidation { get; init; }

    public BrowseButtonTypes BrowseButtonType { get; init; }

    public SettingEditModes EditMode { get; init; }
    
    public required string CheckedValue { get; init; }
    
    public required string UncheckedValue { get; init; }
    
    public bool Enabled { get; init; }

    public bool Visible { get; init; }

    public string? ValidationError { get; init; }
    
    /// <summary>
    /// An empty string counts as no error, just like null.
    /// </summary>
    public bool HasValidationError => !String.IsNullOrEmpty(ValidationError);
}
