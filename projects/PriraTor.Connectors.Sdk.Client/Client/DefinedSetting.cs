/*
 * Holds one setting's definition and current value. Identity fields are fixed at construction
 * while display options stay settable. Checked converts the stored string to and from a boolean
 * through CheckedValue and UncheckedValue.
 */
using System;
using System.Collections.Generic;

namespace PriraTor.Connectors.Sdk.Client;

/// <summary>A setting as defined by an Add*Setting call, holding its value.</summary>
public class DefinedSetting : ISetting
{
    public DefinedSetting(string id, string display_name, string description, SettingKinds kind, string default_value)
    {
        Id = id;
        DisplayName = display_name;
        Description = description;
        Kind = kind;
        // A null default becomes empty and Value starts from it, so a new setting's Value is never
        // null.
        DefaultValue = default_value ?? string.Empty;
        Value = DefaultValue;
    }

    public string Id { get; }

    public string DisplayName { get; }

    public string Description { get; }

    public SettingKinds Kind { get; }

    public string DefaultValue { get; }

    public ConnectorTextBoxValidations Validations { get; set; }

    public ConnectorEditModes EditMode { get; set; }

    public ConnectorBrowseButtons BrowseButtons { get; set; }

    public IReadOnlyList<string> Options { get; set; } = Array.Empty<string>();

    public string CheckedValue { get; set; } = "true";

    public string UncheckedValue { get; set; } = "false";

    public string Category { get; set; } = string.Empty;

    public string AssociatedFunction { get; set; } = string.Empty;

    public string Value { get; set; }

    public bool Checked
    {
        // The comparison ignores case: with CheckedValue "true", a Value of "TRUE" reads as
        // checked; any other value reads false.
        get => string.Equals(Value, CheckedValue, StringComparison.OrdinalIgnoreCase);
        set => Value = value ? CheckedValue : UncheckedValue;
    }

    public bool Visible { get; set; } = true;

    public bool Enabled { get; set; } = true;
}
