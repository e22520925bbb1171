using System.Collections.Generic;
using PriraTor.UI.Wpf.Framework;

namespace PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels
{
    /// <summary>
    /// The roots to browse from and the current one; a new mode notifies only when its container type or Id differs.
    /// </summary>
    public class ModeSelectorViewModel : ObservableObject
    {
        // Navigation sets this field directly, so that following a path does not announce a mode change.
        internal IViewerItem _browseMode;

        public IViewerItem BrowseMode
        {
            get { return _browseMode; }
            set
            {
                if (value.ContainerType != _browseMode?.ContainerType || value.Id != _browseMode?.Id)
                {
                    _browseMode = value;
                    NotifyPropertyChanged(nameof(BrowseMode));
                }
            }
        }

        public IList<ModeSelectorButton> Buttons { get; set; }
    }
}
