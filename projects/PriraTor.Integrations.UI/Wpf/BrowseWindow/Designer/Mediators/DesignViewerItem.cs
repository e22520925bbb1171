using PriraTor.Integrations.UI.BrowseWindow;
using PriraTor.Integrations.UI.BrowseWindow.ViewModels;
using PriraTor.Integrations.UI.Wpf.BrowseWindow.ViewModels;

namespace PriraTor.Integrations.UI.Wpf.BrowseWindow.Designer.Mediators
{
    /// <summary>
    /// A sample entry for the designer, named after its kind and number.
    /// </summary>
    internal class DesignViewerItem : ViewerItemViewModel
    {
        public DesignViewerItem(IBrowseObjectDefinition kind, ContainerTypes container_type, int number) : base(number)
        {
            Tag = kind;
            ContainerType = container_type;
            Id = $"{kind.Description} {number}";
            Name = Id;
        }
    }
}
