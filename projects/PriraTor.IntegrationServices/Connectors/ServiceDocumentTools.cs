using System;
using PriraTor.Connectors.Sdk;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.IntegrationServices.Connectors
{
    /// <summary>
    /// The document tools a service action's context offers: the scope's document combiner (taken when a merge asks
    /// for it: a server may have none) and the system's mime types.
    /// </summary>
    internal sealed class ServiceDocumentTools : IDocumentToolsBase
    {
        readonly Func<IDocumentCombiner> _documentCombiner;

        public ServiceDocumentTools(Func<IDocumentCombiner> document_combiner)
        {
            _documentCombiner = document_combiner;
        }

        public bool MergeDocuments(string file_path, string existing_document_path, PriraTor.Connectors.Sdk.Core.MergeActions action) =>
            _documentCombiner().MergeDocuments(file_path, existing_document_path, (PriraTor.Connectors.Sdk.MergeActions)action);

        public string ExtensionToMimeType(string extension) => MimeUtil.GetMimeTypeFromExtension(extension);
    }
}
