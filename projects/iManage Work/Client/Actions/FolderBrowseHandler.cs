/*
 * Lets the user pick a folder: it opens the browse window limited to folders for the configured
 * user, starting at the configured root folder. It returns the chosen folder's id, or Cancel with
 * a null id when nothing is picked.
 */
using PriraTor.Connectors.iManageWork.UI;
using PriraTor.iManageWork.RestApi;
using PriraTor.Connectors.Sdk.Client;

namespace PriraTor.Connectors.iManageWork.Client.Actions;

internal class FolderBrowseHandler : IBrowseHandler
{
    public (ActionResult ActionResult, string Result) ShowWindow(IContext context,
        BrowseDocumentOrFolderSettings browseDocumentOrFolderSettings, 
        IRestClient client,
        List<string> displayValues, 
        List<string> hiddenValues)
    {
        var mediator = new iManageBrowseWindowMediator(context, client, browseDocumentOrFolderSettings.UserId,
            new[] { BrowseTypes.FOLDER });

        var folder = DialogUtil.ShowBrowseWindow<iManageBrowseWindowMediator, RestApi.Models.IShortcut>(context,
            mediator,
            browseDocumentOrFolderSettings.RootFolder,
            browseDocumentOrFolderSettings.BrowseWindowSettings);
        
        // A null selection means the window closed without a choice.
        if (folder == null)
            return (ActionResult.Cancel, null);

        return (ActionResult.Success, folder.Id);
    }
}
