using PriraTor.Integrations;
using PriraTor.Integrations.Plugins;
using PriraTor.IntegrationServices.Plugins;
using PriraTor.IntegrationServices.Services;

namespace PriraTor.IntegrationServices;

/// <summary>
/// Upload plugin details and commands come through the runtime's Plugin and its PluginHost.
/// Documents are merged by the runtime's DocumentCombiner.
/// </summary>
internal sealed class IntegrationUtils : IIntegrationUtils
{
    public IUploadPluginDetails GetPluginDetails(Plugin plugin) => new UploadPluginDetails(plugin);

    public IUploadCommandProcessFactory UploadCommandProcessFactory { get; set; }

    public IDocumentCombinerFactory DocumentCombinerFactory { get; } = new DocumentCombiner();
}
