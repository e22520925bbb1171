/*
 * Display option labelled through GetNiceName; for example, DisplayTypes.List gives "List".
 */
using PriraTor.Integrations.UI.BrowseWindow.ViewModels;

namespace PriraTor.Integrations.UI.Wpf.BrowseWindow.ViewModels
{
    public class ViewerOptionDisplay : ViewerOptionSelected<DisplayTypes>
    {
        public ViewerOptionDisplay(DisplayTypes display_type) : base(display_type)
        {
            Name = display_type.GetNiceName();
        }
    }
}
