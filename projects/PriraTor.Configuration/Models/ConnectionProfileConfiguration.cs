/*
 * Models one connection profile: its connector and plugin settings, the target it points to, its
 * role as a ConnectionTypes value, and an optional AliasOf reference to another profile.
 */
namespace PriraTor.Configuration.Models;

/// <summary>
/// A named connection to a connector's target, shared by jobs, KFI forms and uploads.
/// </summary>
public class ConnectionProfileConfiguration : IPrimaryConfigurationObject<ConnectionProfileConfiguration>
{
    public NamedObjectReference<ConnectionProfileConfiguration> AliasOf { get; set; } = new();
    public ConnectorSettings ConnectorSettings { get; set; } = new();
    public PrimaryMetaSettings Meta { get; set; } = new();
    public string Name { get; set; } = string.Empty;
    public PluginSettings PluginSettings { get; set; } = new();
    public bool ResetTokenOnStartup { get; set; }
    public string TargetId { get; set; } = string.Empty;
    public ConnectionTypes Type { get; set; }

    public ConnectionProfileConfiguration()
    {
    }

    /// <summary>
    /// Keeps the given ConnectorSettings object itself, not a copy, so later edits through the
    /// caller's reference reach this profile; the parameterless constructor starts with new empty
    /// settings.
    /// </summary>
    public ConnectionProfileConfiguration(ConnectorSettings connector_settings, PluginSettings plugin_settings)
    {
        ConnectorSettings = connector_settings;
        PluginSettings = plugin_settings;
    }

    public ConnectionProfileConfiguration DeepClone() => ObjectCloner.DeepClone(this);
}
