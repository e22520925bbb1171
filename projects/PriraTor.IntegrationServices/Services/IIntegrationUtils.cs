/*
 * Supplies upload plugin details for a given plugin, plus the factories for upload command
 * processes and document combiners.
 */
using PriraTor.Integrations;
using PriraTor.Integrations.Plugins;
using PriraTor.IntegrationServices.Plugins;

namespace PriraTor.IntegrationServices.Services;

public interface IIntegrationUtils
{
    IUploadPluginDetails GetPluginDetails(Plugin plugin);

    IUploadCommandProcessFactory UploadCommandProcessFactory { get; }

    IDocumentCombinerFactory DocumentCombinerFactory { get; }
}
