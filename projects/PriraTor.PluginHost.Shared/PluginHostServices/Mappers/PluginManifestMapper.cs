/*
 * Converts the wire manifest back into PriraTor.Plugins.Manifest.PluginManifest by copying each
 * property one for one, the Plugin info included. A null manifest throws NullReferenceException on
 * its first property read.
 */
using GrpcPluginManifest = PriraTor.PluginHost.Shared.PluginHostServices.Contracts.PluginManifest;
using PluginManifest = PriraTor.Plugins.Manifest.PluginManifest;

namespace PriraTor.PluginHost.Shared.PluginHostServices.Mappers;

public sealed class PluginManifestMapper
{
    public PluginManifest FromGrpc(GrpcPluginManifest manifest)
    {
        return new PluginManifest
        {
            CompanyName = manifest.CompanyName,
            ProductName = manifest.ProductName,
            LegalCopyright = manifest.LegalCopyright,
            AssemblyVersion = manifest.AssemblyVersion,
            FileVersion = manifest.FileVersion,
            FileSize = manifest.FileSize,
            TargetFramework = manifest.TargetFramework,
            Plugin = manifest.Plugin
        };
    }
}
