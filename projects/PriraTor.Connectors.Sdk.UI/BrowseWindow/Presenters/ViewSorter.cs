using System;
using System.Collections;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels;

namespace PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters
{
    /// <summary>
    /// Orders the viewer's items: by kind (in the order the kinds were defined) then name, by name, or by id; names
    /// and ids ignore case.
    /// </summary>
    internal class ViewSorter : IComparer
    {
        private readonly SortTypes _sortType;

        public ViewSorter(SortTypes sort_type)
        {
            _sortType = sort_type;
        }

        public int Compare(object x, object y) => Compare(x as IViewerItem, y as IViewerItem);

        public int Compare(IViewerItem x, IViewerItem y)
        {
            if (x == null || y == null)
                return 0;

            switch (_sortType)
            {
                case SortTypes.ByType:
                    int by_type = (x.Tag?.Id ?? 0).CompareTo(y.Tag?.Id ?? 0);
                    return by_type != 0 ? by_type : string.Compare(x.Name, y.Name, StringComparison.InvariantCultureIgnoreCase);
                case SortTypes.ByName:
                    return string.Compare(x.Name, y.Name, StringComparison.InvariantCultureIgnoreCase);
                case SortTypes.ById:
                    return string.Compare(x.Id, y.Id, StringComparison.InvariantCultureIgnoreCase);
                default:
                    return 0;
            }
        }
    }
}
