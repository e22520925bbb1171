/*
 * Viewer item that stands for a search, so a search can be handled wherever an IViewerItem is
 * expected, such as breadcrumbs and modes. Its base object is the Search itself. Name and Icon are
 * not set here.
 */
using PriraTor.Integrations.UI.BrowseWindow.ViewModels;
using PriraTor.UI.Wpf.Framework;

namespace PriraTor.Integrations.UI.Wpf.BrowseWindow.ViewModels
{
    public class ViewerItemSearchViewModel : ObservableObject, IViewerItem
    {
        /// <summary>
        /// Assigning anything that is not a Search stores null, because of the "as" cast.
        /// </summary>
        public object BaseObject { get { return Search; } set { Search = value as Search; } }

        public Search Search { get; set; }
        public string Id { get; set; }
        public string Name { get; set; }
        public System.Windows.Media.ImageSource Icon { get; set; }
        public System.Collections.Generic.Dictionary<string, object> Properties { get; set; }
        public PriraTor.Integrations.UI.BrowseWindow.IBrowseObjectDefinition Tag { get; set; }
        public ContainerTypes ContainerType { get; set; }
        public bool CanSelect { get; set; }

        public ViewerItemSearchViewModel(Search search)
        {
            Search = search;
            Initialise();
        }

        public void Initialise()
        {
            // Every search item gets type Search and Id "Search", so ModeSelectorViewModel treats
            // any two search items as the same mode.
            ContainerType = ContainerTypes.Search;
            Id = "Search";
        }
    }
}
