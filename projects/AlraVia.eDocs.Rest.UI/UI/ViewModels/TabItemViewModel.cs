using PriraTor.Connectors.AlraVia.eDocs.Rest.UI.Models;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels;
using PriraTor.Connectors.Sdk.UI.Shared.Common;

namespace PriraTor.Connectors.AlraVia.eDocs.Rest.UI.ViewModels
{
    /// <summary>A tab of the browse window: a root listing the folder of the tab's id.</summary>
    public class TabItemViewModel : ViewerItemViewModel<FolderBrowseTabInfo>
    {
        public TabItemViewModel(FolderBrowseTabInfo tab) : base(tab)
        {
        }

        public override void Initialise()
        {
            Id = BaseObject.Id;
            Name = BaseObject.Name;
            Tag = BrowseTypes.FOLDER;
            ContainerType = ContainerTypes.Root;
        }
    }
}
