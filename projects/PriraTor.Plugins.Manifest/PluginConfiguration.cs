namespace PriraTor.Plugins.Manifest;

/// <summary>A plugin's configuration file: an empty Name keeps the plugin's own display name.</summary>
public class PluginConfiguration
{
    public string Name { get; set; }
}
