/*
 * Holds one context-menu entry: a display name that raises change notification only when it
 * actually changes, and the command the entry runs.
 */
using PriraTor.Connectors.Sdk.UI.Shared.Common.ViewModels;
using System.Windows.Input;

namespace PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels
{
	public class ViewerContextMenuViewModel : ObservableObject
	{
		private string _name;
		public string Name
		{
			get { return _name; }
			set
			{
				if (value != _name)
				{
					_name = value;
					NotifyPropertyChanged("Name");
				}
			}
		}

		public ICommand ItemCommand { get; set; }
	}
}
