/*
 * Merges one document into another by translating the request's merge position into the SDK's
 * MergeActions value and passing it to a combiner taken from the factory. Failures come back as a
 * Result rather than an exception, including an unmapped merge action.
 */
using System.Diagnostics;
using PriraTor.PluginHost.Shared.ApplicationServices;
using PriraTor.PluginHost.Shared.ApplicationServices.Contracts;
using Microsoft.Extensions.Logging;

namespace PriraTor.Integrations.Plugins.ApplicationServices;

public sealed class DocumentCombinerService : IDocumentCombinerService
{
    private readonly IDocumentCombinerFactory _documentCombinerFactory;
    private readonly ILogger _logger;

    public DocumentCombinerService(IDocumentCombinerFactory document_combiner_factory, ILogger logger)
    {
        _documentCombinerFactory = document_combiner_factory;
        _logger = logger;
    }

    public Result<bool> MergeDocuments(MergeDocumentsRequest request)
    {
        try
        {
            var action = ConvertMergeAction(request);
            // A combiner is requested from the factory on every merge, and its bool outcome
            // becomes the returned Result.
            return _documentCombinerFactory.Create().MergeDocuments(request.SourceFile, request.TargetFile, action);
        }
        catch (Exception ex)
        {
            return ex;
        }
    }

    private static PriraTor.Connectors.Sdk.MergeActions ConvertMergeAction(MergeDocumentsRequest request)
    {
        // Only BeforeTarget and AfterTarget are mapped; any other value throws, and MergeDocuments
        // catches that and returns it.
        var action = request.MergeAction switch
        {
            MergeActions.BeforeTarget => PriraTor.Connectors.Sdk.MergeActions.BeforeTarget,
            MergeActions.AfterTarget => PriraTor.Connectors.Sdk.MergeActions.AfterTarget,
            _ => throw new UnreachableException()
        };
        return action;
    }
}
