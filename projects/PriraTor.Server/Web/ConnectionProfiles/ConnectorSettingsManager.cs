/*
 * Turns a client connector's own setting definitions into the connection settings the web front
 * end edits for one profile. To read settings or OAuth options, it opens an operation context on
 * the loaded connector and lets the connector fill a SettingCollection. It then overlays the
 * supplied values and then the profile's stored ones, and disposes the context afterwards. Saving
 * writes values straight into the profile's connector settings without the connector and does not
 * write the settings file itself.
 */
using PriraTor.Configuration.Models;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Integrations.Authentication.OAuth2;
using PriraTor.Integrations.Connectors.Client;

namespace PriraTor.Server.Web.ConnectionProfiles;

/// <summary>
/// A profile's connection settings as its connector defines them, with the values the profile keeps under
/// "{connector id}.Connection.{setting id}". A connector the integration runtime has not loaded (not in the
/// catalogue, or refused by the licence check) gives no settings.
/// </summary>
public class ConnectorSettingsManager : IConnectionSettingsManager
{
    private readonly IConnectorsManager _connectors;
    private readonly string _connectorId;

    public ConnectorSettingsManager(IConnectorsManager connectors, string connector_id)
    {
        _connectors = connectors;
        _connectorId = connector_id;
    }

    /// <summary>
    /// An unknown target id is shown as it stands instead of failing.
    /// </summary>
    public string GetTargetDisplayName(string target_id) => _connectors.ContainsId(target_id) ? _connectors[target_id].DisplayName : target_id;

    public IList<ConnectionSetting> GetConnectionSettings(ConnectionProfileConfiguration profile, IList<ConnectionSetting> input_settings = null)
    {
        using var operation = GetOperationContext();
        // Only DefinedSetting entries are mapped; any other kind of setting in the collection is
        // dropped.
        return Define(operation, profile, input_settings).OfType<DefinedSetting>().Select(ToConnectionSetting).ToList();
    }

    public OAuth2AuthenticationOptions GetAuthenticationOptions(ConnectionProfileConfiguration profile, IList<ConnectionSetting> settings)
    {
        using var operation = GetOperationContext();
        // The connector builds the OAuth options from the merged settings, so values in settings
        // take precedence over stored ones.
        return operation.GetAuthenticationOptions(NullContext.Instance, Define(operation, profile, settings));
    }

    public bool SaveConnectionSettings(ConnectionProfileConfiguration profile, IList<ConnectionSetting> settings)
    {
        foreach (var setting in settings)
        {
            // Each setting is stored under its prefixed key, its default passed alongside.
            // Example: connector "c" and setting "url" write "c.Connection.url".
            profile.ConnectorSettings.SetValue(Key(setting.Id), setting.DefaultValue, setting.Value);
        }

        // Always true; a failure shows only as an exception from SetValue.
        return true;
    }

    private string Key(string setting_id) => $"{_connectorId}.Connection.{setting_id}";

    private IOperationContext GetOperationContext()
    {
        // An unloaded connector throws here, so both GetConnectionSettings and
        // GetAuthenticationOptions fail for it rather than returning nothing.
        if (!_connectors.ContainsId(_connectorId))
        {
            throw new InvalidOperationException($"Connector '{_connectorId}' is not loaded");
        }

        var connector = _connectors[_connectorId];
        // The connector is made loaded before a context is requested; the callers dispose that
        // context with using.
        connector.EnsureLoaded();
        return connector.GetOperationContext();
    }

    /// <summary>
    /// The connector's settings holding the given values, else the profile's stored ones, else their defaults.
    /// </summary>
    private ISettings Define(IOperationContext operation, ConnectionProfileConfiguration profile, IList<ConnectionSetting> values)
    {
        var settings = new SettingCollection();
        // The connector fills the empty collection with its own setting definitions.
        operation.ConnectionSettings(NullContext.Instance, settings);
        foreach (var setting in settings)
        {
            // Only a null input value falls through to the stored value.
            var value = values?.FirstOrDefault(input => input.Id == setting.Id)?.Value;
            // Precedence runs from the supplied value to the stored one; with neither, the setting
            // keeps what the connector gave it. Example: no input for "url" and a stored
            // "c.Connection.url" of "x" make Value "x".
            if (value is not null || profile.ConnectorSettings.TryGetValue(Key(setting.Id), out value))
            {
                setting.Value = value;
            }
        }

        return settings;
    }

    /// <summary>
    /// ParentId is always empty. Unknown kinds become a text box, unknown validations none, and
    /// unknown browse buttons Custom. SelectOnly and ReadOnly both become GuidedEntry; every other
    /// edit mode becomes FreeFormEntry.
    /// </summary>
    private static ConnectionSetting ToConnectionSetting(DefinedSetting setting)
    {
        return new ConnectionSetting
        {
            Id = setting.Id,
            DisplayName = setting.DisplayName,
            ParentId = string.Empty,
            Category = setting.Category,
            Value = setting.Value,
            DefaultValue = setting.DefaultValue,
            LookupValues = setting.Options,
            Tooltip = setting.Description,
            SettingEditor = setting.Kind switch
            {
                SettingKinds.Password => SettingEditors.Password,
                SettingKinds.CheckBox => SettingEditors.CheckBox,
                SettingKinds.List => SettingEditors.ComboBox,
                SettingKinds.Browse => SettingEditors.TextWithBrowseButton,
                _ => SettingEditors.TextBox
            },
            TextBoxValidation = setting.Validations switch
            {
                ConnectorTextBoxValidations.PositiveInteger => TextBoxValidations.PositiveInteger,
                ConnectorTextBoxValidations.WholeNumber => TextBoxValidations.Integer,
                ConnectorTextBoxValidations.Numeric => TextBoxValidations.Decimal,
                _ => TextBoxValidations.None
            },
            BrowseButtonType = setting.BrowseButtons switch
            {
                ConnectorBrowseButtons.Folder => BrowseButtonTypes.ChooseFolder,
                ConnectorBrowseButtons.File => BrowseButtonTypes.ChooseFile,
                _ => BrowseButtonTypes.Custom
            },
            EditMode = setting.EditMode is ConnectorEditModes.SelectOnly or ConnectorEditModes.ReadOnly ? SettingEditModes.GuidedEntry : SettingEditModes.FreeFormEntry,
            CheckedValue = setting.CheckedValue,
            UncheckedValue = setting.UncheckedValue,
            Enabled = setting.Enabled,
            Visible = setting.Visible
        };
    }
}
