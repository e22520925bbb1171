namespace PriraTor.Connectors.Sdk.Client.Actions;

/// <summary>
/// Imports documents for a job. The older providers implement ImportDocuments(..., out string returned_document_path,
/// IDocumentReferenceCollection), the newer ImportDocumentsAsync(..., CancellationToken): neither is common to all.
/// </summary>
public interface IJobImportDocuments : IActionProvider
{
}
