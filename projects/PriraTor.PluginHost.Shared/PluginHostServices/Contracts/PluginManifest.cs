/*
 * The wire form of the manifest that IPluginService.GenerateManifest returns. PluginManifestMapper
 * copies each property into PriraTor.Plugins.Manifest.PluginManifest and assigns the Plugin info
 * across directly.
 */
using PriraTor.Plugins.Manifest;
using ProtoBuf;

namespace PriraTor.PluginHost.Shared.PluginHostServices.Contracts;

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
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
