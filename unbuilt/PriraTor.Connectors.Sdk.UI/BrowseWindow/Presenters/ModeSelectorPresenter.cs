/*
 * Turns a list of root items into mode buttons and keeps one browse mode on a view model. Clicking
 * a button sets BrowseMode, and the view model's change notification then re-marks the active
 * button and publishes ModeChanged. A deep-navigation event instead writes _browseMode directly,
 * re-marks the buttons itself and publishes nothing.
 */
using PriraTor.Connectors.Sdk.UI.Shared.Common.ViewModels;
using PriraTor.Connectors.Sdk.UI.Shared.Common;
using PriraTor.Connectors.Sdk.UI.Shared.Common.Presenters;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System;

namespace PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters
{
	internal class ModeSelectorPresenter<SelectEnum> : Presenter where SelectEnum : Enum
	{
		public ModeSelectorViewModel<SelectEnum> VM { get; }

		public ModeSelectorPresenter(PresenterEvents event_manager, List<ViewerItemRoot<SelectEnum>> modes) : base(event_manager)
		{
			VM = new ModeSelectorViewModel<SelectEnum>();
			VM.Buttons = modes.Select(x => new ModeSelectorButton<SelectEnum>(x)
			{
				BrowseModeSetCommand = new RelayCommand(p =>
				{
					VM.BrowseMode = x;
				})
			}).ToList();
			VM.PropertyChanged += VM_PropertyChanged;

			PresenterEvents.ViewerNavigateDeep.Subscribe(ViewerNavigateDeepHandler);
		}

        private void VM_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
			switch (e.PropertyName)
			{
				case "BrowseMode":
					UpdateModeButtons();
					PresenterEvents.ModeChanged.PublishAsync(VM.BrowseMode);
					break;
            }
        }

        public void ViewerNavigateDeepHandler(PubSubEventArgs<List<IBrowseObjectBase>> args)
		{
			// First() throws on an empty list, so every ViewerNavigateDeep payload must hold at
			// least one item, and its first element becomes the mode.
			VM._browseMode = args.Value.First();
			UpdateModeButtons();
		}

		private void UpdateModeButtons()
        {
			foreach (var item in VM.Buttons)
				item.Active = VM.BrowseMode.Type == item.BrowseMode.Type && VM.BrowseMode.TypeId == item.BrowseMode.TypeId;
		}
    }	
}
