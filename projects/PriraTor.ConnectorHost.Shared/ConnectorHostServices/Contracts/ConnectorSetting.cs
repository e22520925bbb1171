/*
 * Full wire form of one setting, definition plus state. ConnectorSettingMapper.Map produces it on
 * the host, and MapTo replays it into an ISettings through the Add*Setting call that Kind selects.
 */
using PriraTor.Connectors.Sdk.Client;
using ProtoBuf;

namespace PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;

/// <summary>A setting definition with its current state.</summary>
[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class ConnectorSetting
{
    public string Id { get; set; }

    public string DisplayName { get; set; }

    public string Description { get; set; }

    /// <summary>
    /// MapTo rebuilds any Kind other than Password, CheckBox, List or Browse as a text setting.
    /// </summary>
    public SettingKinds Kind { get; set; }

    /// <summary>
    /// For a CheckBox, MapTo passes true to AddCheckBoxSetting when this equals CheckedValue
    /// ignoring case; for example, "Yes" matches "yes".
    /// </summary>
    public string DefaultValue { get; set; }

    public ConnectorTextBoxValidations Validations { get; set; }

    public ConnectorEditModes EditMode { get; set; }

    public ConnectorBrowseButtons BrowseButtons { get; set; }

    public string[] Options { get; set; }

    public string CheckedValue { get; set; }

    public string UncheckedValue { get; set; }

    public string Category { get; set; }

    public string AssociatedFunction { get; set; }

    public string Value { get; set; }

    public bool Visible { get; set; }

    public bool Enabled { get; set; }
}
