using PriraTor.Connectors.Sdk;
using PriraTor.Integrations;
using PriraTor.Integrations.Plugins;
using PriraTor.IntegrationServices.Plugins;
using PriraTor.IntegrationServices.Services;

namespace PriraTor.IntegrationServices;

/// <summary>
/// Upload plugin commands run in a program of their own and documents are merged by the product's
/// imaging; neither is in this tree, so asking for them fails.
/// </summary>
internal sealed class IntegrationUtils : IIntegrationUtils, IDocumentCombinerFactory
{
    public IUploadPluginDetails GetPluginDetails(Plugin plugin) => throw new NotSupportedException("No upload command program is installed");

    public IUploadCommandProcessFactory UploadCommandProcessFactory => throw new NotSupportedException("No upload command program is installed");

    public IDocumentCombinerFactory DocumentCombinerFactory => this;

    public IDocumentCombiner Create() => throw new NotSupportedException("No document combiner is installed");
}
