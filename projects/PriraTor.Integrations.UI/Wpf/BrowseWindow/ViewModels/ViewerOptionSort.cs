/*
 * Sort option labelled through GetNiceName; for example, SortTypes.Id gives "Sort by Id".
 */
using PriraTor.Integrations.UI.BrowseWindow.ViewModels;

namespace PriraTor.Integrations.UI.Wpf.BrowseWindow.ViewModels
{
    public class ViewerOptionSort : ViewerOptionSelected<SortTypes>
    {
        public ViewerOptionSort(SortTypes sort_type) : base(sort_type)
        {
            Name = sort_type.GetNiceName();
        }
    }
}
