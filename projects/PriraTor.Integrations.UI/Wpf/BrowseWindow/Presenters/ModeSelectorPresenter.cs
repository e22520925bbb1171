/*
 * Builds one button per root item and marks the button whose mode has the same container type and
 * id as the view model's BrowseMode. A button click sets BrowseMode, and its change notification
 * refreshes the marks and publishes ModeChanged. A ViewerNavigateDeep path instead assigns
 * _browseMode rather than the BrowseMode property, so this presenter's handler, which reacts only
 * to a BrowseMode notification, publishes nothing, and the marks are refreshed directly.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using PriraTor.Integrations.UI.BrowseWindow.ViewModels;
using PriraTor.Integrations.UI.Wpf.BrowseWindow.ViewModels;
using PriraTor.UI.Wpf.Framework;

namespace PriraTor.Integrations.UI.Wpf.BrowseWindow.Presenters
{
    /// <summary>
    /// One button per root of a multi-root mediator: choosing one announces the mode change, and navigation marks
    /// the button of the path's root without announcing it.
    /// </summary>
    internal class ModeSelectorPresenter : Presenter
    {
        public ModeSelectorPresenter(PresenterEvents event_manager, List<IViewerItem> modes) : base(event_manager)
        {
            // Each button's command captures its own mode, and VM is read only when the command
            // runs, after the constructor has assigned it.
            VM = new ModeSelectorViewModel
            {
                Buttons = modes.Select(x => new ModeSelectorButton(x)
                {
                    BrowseModeSetCommand = new DelegateCommand(() => VM!.BrowseMode = x)
                }).ToList()
            };

            VM.PropertyChanged += VM_PropertyChanged;
            PresenterEvents.ViewerNavigateDeep.Subscribe(ViewerNavigateDeepHandler);
        }

        public ModeSelectorViewModel VM { get; }

        private void VM_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ModeSelectorViewModel.BrowseMode))
            {
                UpdateModeButtons();
                PresenterEvents.ModeChanged.PublishAsync(VM.BrowseMode);
            }
        }

        public void ViewerNavigateDeepHandler(List<IViewerItem> items)
        {
            // An empty path leaves both the mode and the marks as they are.
            if (!items.Any())
                return;

            VM._browseMode = items.First();
            UpdateModeButtons();
        }

        private void UpdateModeButtons()
        {
            // Buttons are matched by container type and id, not by reference, so an item taken
            // from a navigation path marks the button of an equal root.
            foreach (var button in VM.Buttons)
                button.Active = VM.BrowseMode.ContainerType == button.BrowseMode.ContainerType && VM.BrowseMode.Id == button.BrowseMode.Id;
        }
    }
}
