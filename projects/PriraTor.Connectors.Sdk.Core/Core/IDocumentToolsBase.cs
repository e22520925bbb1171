namespace PriraTor.Connectors.Sdk.Core;

/// <summary>Document helpers the host offers through IContext.DocumentTools.</summary>
public interface IDocumentToolsBase
{
    /// <summary>Merges file_path into existing_document_path (the result is written there); false on failure.</summary>
    bool MergeDocuments(string file_path, string existing_document_path, MergeActions action);

    /// <summary>The mime type of an extension such as ".pdf"; empty when unknown.</summary>
    string ExtensionToMimeType(string extension);
}
