/*
 * The contract for importing one found document from its object info, with an integer progress
 * sink and a cancellation token.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.ObjectiveWebTalk.Library.DataTypes;

namespace PriraTor.Connectors.ObjectiveWebTalk.Import
{
    /// <summary>Imports one found document.</summary>
    internal interface IDocumentImportHandler
    {
        Task ExecuteAsync(ObjectInfo document_info, IProgress<int> progress, CancellationToken cancellation_token);
    }
}
