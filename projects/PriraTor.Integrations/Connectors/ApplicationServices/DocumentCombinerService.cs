/*
 * Merges a source document into a target using a combiner obtained from the factory, after
 * translating the request's merge action into the SDK enum. Any exception, including one from an
 * unmapped action, is caught and returned through the Result rather than thrown.
 */
using PriraTor.ConnectorHost.Shared.ApplicationServices;
using PriraTor.ConnectorHost.Shared.ApplicationServices.Contracts;
using Microsoft.Extensions.Logging;
using System.Diagnostics;

namespace PriraTor.Integrations.Connectors.ApplicationServices;

public sealed class DocumentCombinerService : IDocumentCombinerService
{

    private readonly IDocumentCombinerFactory _documentCombinerFactory;
    private readonly ILogger _logger;

    public DocumentCombinerService(
        IDocumentCombinerFactory document_combiner_factory,
        ILogger logger)
    {
        _documentCombinerFactory = document_combiner_factory;
        _logger = logger;
    }

    public Result<bool> MergeDocuments(MergeDocumentsRequest request)
    {
        try
        {
            // The action is converted before a combiner is created, so an unknown action fails
            // before any combiner exists.
            var merge_action = ConvertMergeAction(request);
            var document_combiner = _documentCombinerFactory.Create();
            return document_combiner.MergeDocuments(request.SourceFile, request.TargetFile, merge_action);
        }
        catch (Exception ex)
        {
            return ex;
        }
    }

    /// <summary>
    /// Each contract value maps to the SDK value of the same name. Any other value throws
    /// UnreachableException, which MergeDocuments turns into an error result.
    /// </summary>
    private static PriraTor.Connectors.Sdk.MergeActions ConvertMergeAction(MergeDocumentsRequest request) =>
        request.MergeAction switch
        {
            MergeActions.MergeFiles => PriraTor.Connectors.Sdk.MergeActions.MergeFiles,
            MergeActions.ReplaceTargetWithSource => PriraTor.Connectors.Sdk.MergeActions.ReplaceTargetWithSource,
            _ => throw new UnreachableException()
        };
}
