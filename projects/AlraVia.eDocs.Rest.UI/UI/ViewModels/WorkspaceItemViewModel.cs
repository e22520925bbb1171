using System;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels;
using PriraTor.Connectors.Sdk.UI.Shared.Common;

namespace PriraTor.Connectors.AlraVia.eDocs.Rest.UI.ViewModels
{
    /// <summary>A workspace: listed by its id as a folder is. Its name is its DOCNAME.</summary>
    public class WorkspaceItemViewModel : ViewerItemViewModel<Item>
    {
        public WorkspaceItemViewModel(Item item) : base(item)
        {
        }

        public override void Initialise()
        {
            BaseObject.AdditionalProperties.TryGetValue("DOCNAME", out var name);
            Id = BaseObject.Id;
            Name = Convert.ToString(name);
            Tag = BrowseTypes.FOLDER;
            ContainerType = ContainerTypes.Folder;
            CanSelect = true;
        }
    }
}
