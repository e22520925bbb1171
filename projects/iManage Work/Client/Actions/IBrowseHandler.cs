using System.Collections.Generic;
using PriraTor.Connectors.Sdk.Client;

namespace PriraTor.Connectors.iManageWork.Client.Actions;

/// <summary>
/// Shows the browse window of a document or folder browse and gives the picked item's id.
/// </summary>
internal interface IBrowseHandler
{
    (ActionResult ActionResult, string Result) ShowWindow(IContext context, BrowseDocumentOrFolderSettings browse_document_or_folder_settings, IRestClient client, List<string> display_values, List<string> hidden_values);
}
