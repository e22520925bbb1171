using System.Collections.Generic;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels;
using PriraTor.UI.Wpf.Framework;

namespace PriraTor.Connectors.iManageWork.UI;

public partial class iManageBrowseWindowMediator
{
    /// <summary>
    /// 040's form. This mediator's lists are the connection user's: it takes the context and the workspace (user)
    /// id of the newer callers and browses with the client alone.
    /// </summary>
    internal iManageBrowseWindowMediator(IContext context, IRestClient client, string workspace_id, params BrowseObjectDefinition[] args) : this(client, args)
    {
    }

    /// <summary>
    /// The viewer's navigation menu: Back and Forward when permitted, then Refresh.
    /// </summary>
    private List<ViewerContextMenuViewModel> MakeViewerContextMenu(bool with_back, bool with_forward)
    {
        var items = new List<ViewerContextMenuViewModel>();
        if (with_back)
            items.Add(new ViewerContextMenuViewModel { Name = "Back", ItemCommand = new DelegateCommand(() => Parent.NavigateBack()) });
        if (with_forward)
            items.Add(new ViewerContextMenuViewModel { Name = "Forward", ItemCommand = new DelegateCommand(() => Parent.NavigateForward()) });
        items.Add(new ViewerContextMenuViewModel { Name = "Refresh", ItemCommand = new DelegateCommand(() => Parent.NavigateRefresh()) });
        return items;
    }
}
