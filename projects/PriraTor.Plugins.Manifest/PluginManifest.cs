namespace PriraTor.Plugins.Manifest;

/// <summary>A plugin assembly's file details and the plugin it holds (saved as JSON beside the assembly).</summary>
public class PluginManifest
{
    public string CompanyName { get; set; }

    public string ProductName { get; set; }

    public string LegalCopyright { get; set; }

    public string AssemblyVersion { get; set; }

    public string FileVersion { get; set; }

    public long FileSize { get; set; }

    public string TargetFramework { get; set; }

    public PluginInfo Plugin { get; set; }
}
