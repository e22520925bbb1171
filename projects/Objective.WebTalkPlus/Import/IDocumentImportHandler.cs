/*
 * Contract for importing one ECM document with progress reports and cancellation.
 */
using PriraTor.ObjectiveEcmApi.Models.Responses;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Import
{
    internal interface IDocumentImportHandler
    {
        Task ExecuteAsync(ResponseEDocument document_info, IProgress<int> progress, CancellationToken cancellation_token);
    }
}
