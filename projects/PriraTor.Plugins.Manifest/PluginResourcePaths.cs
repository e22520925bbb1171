using System.IO;

namespace PriraTor.Plugins.Manifest;

/// <summary>The files kept beside a plugin assembly: "Foo.dll" has "Foo.manifest.json" and "Foo.config.json".</summary>
public sealed class PluginResourcePaths
{
    private PluginResourcePaths(string assembly_path)
    {
        ManifestFile = Path.ChangeExtension(assembly_path, ".manifest.json");
        ConfigurationFile = Path.ChangeExtension(assembly_path, ".config.json");
    }

    public string ManifestFile { get; }

    public string ConfigurationFile { get; }

    public static PluginResourcePaths FromAssemblyPath(string assembly_path) => new(assembly_path);
}
