using System;
using System.Collections.Generic;
using System.Linq;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels;
using PriraTor.UI.Wpf.Framework;

namespace PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters
{
    /// <summary>
    /// Shows one button per root and keeps exactly the buttons that match the current browse mode
    /// marked active.
    /// </summary>
    public class ModeSelectorPresenter : Presenter
    {
        public ModeSelectorPresenter(PresenterEvents event_manager, List<ViewerItem> modes) : base(event_manager)
        {
            VM = new ModeSelectorViewModel
            {
                Buttons = modes.Select(x => new ModeSelectorButton(x)
                {
                    BrowseModeSetCommand = new DelegateCommand(() =>
                    {
                        // Assigning the property raises PropertyChanged, which refreshes the
                        // buttons and publishes ModeChanged.
                        VM.BrowseMode = x;
                    })
                }).ToList()
            };

            VM.PropertyChanged += VM_PropertyChanged;

            // Subscribe to viewer nav deep event
            PresenterEvents.ViewerNavigateDeep.Subscribe(ViewerNavigateDeepHandler);
        }

        private void VM_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "BrowseMode":
                    // Update button UI to represent new active status
                    UpdateModeButtons();
                    // Published only when the user picks a mode, not when navigation changes it.
                    PresenterEvents.ModeChanged.PublishAsync(VM.BrowseMode);
                    break;
            }
        }

        public void ViewerNavigateDeepHandler(List<IViewerItem> items)
        {
            // An empty path leaves the browse mode as it is.
            if (!items.Any())
                return;

            // Writes the backing field so PropertyChanged does not fire, which would publish
            // ModeChanged again after a navigation.
            VM._browseMode = items.First();

            // Cause all buttons to update state
            UpdateModeButtons();
        }

        private void UpdateModeButtons()
        {
            foreach (ModeSelectorButton button in VM.Buttons)
            {
                // A mode matches on both container type and id, since an id alone may repeat
                // across container types.
                button.Active = (VM.BrowseMode.ContainerType == button.BrowseMode.ContainerType &&
                                 VM.BrowseMode.Id == button.BrowseMode.Id);
            }
        }

        public ModeSelectorViewModel VM { get; }
    }
}
