using System.Collections.Generic;
using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.Connectors.Sdk.Client.Actions;

/// <summary>Imports one document for a job into target_folder.</summary>
public interface IJobImportDocument : IActionProvider
{
    /// <summary>returned_document_path is the imported file ("" when none).</summary>
    ActionResult ImportDocument(IContext context, ISettings connection_settings, ISettings import_document_settings, IEnumerable<string> files_to_import, IEnumerable<string> files_to_delete, string target_folder, out string returned_document_path, IDocumentReferenceCollection document_references);
}
