using System.ComponentModel.DataAnnotations;
using System.Windows;
using System.Windows.Input;

using PriraTor.Connectors.Sdk.UI.Shared;
using PriraTor.Connectors.Sdk.UI.Shared.Common.ViewModels;

namespace PriraTor.Connectors.Sdk.UI.TextInputWindow.ViewModels
{
	/// <summary>
	/// This view model only holds the title, hint and entered text. Its commands set the window's
	/// DialogResult, so the window must be shown with ShowDialog.
	/// </summary>
	public class TextInputWindowViewModel : ObservableObject
	{
		private string _windowTitle;
		private string _inputTerm;
		private string _inputHint;

		/// <summary>
		/// Gets or sets the window title.
		/// </summary>
		/// <value>The window title.</value>
		public string WindowTitle
		{
			get => _windowTitle;
			set
			{
				// Setting the same value again raises no change notification.
				if (value != _windowTitle)
				{
					_windowTitle = value;
					NotifyPropertyChanged("WindowTitle");
				}
			}
		}

		/// <summary>
		/// Gets or sets the input term.
		/// </summary>
		/// <value>The input term.</value>
		public string InputTerm
		{
			get => _inputTerm;
			set
			{
				if (value != _inputTerm)
				{
					_inputTerm = value;
					NotifyPropertyChanged("InputTerm");
				}
			}
		}

		/// <summary>
		/// Gets or sets the input hint.
		/// </summary>
		/// <value>The input hint.</value>
		public string InputHint
		{
			get => _inputHint;
			set
			{
				if (value != _inputHint)
				{
					_inputHint = value;
					NotifyPropertyChanged("InputHint");
				}
			}
		}

		/// <summary>
		/// Gets or sets the view.
		/// </summary>
		/// <value>The view.</value>
		public Window View { get; set; }

		/// <summary>
		/// Gets or sets the ok command.
		/// </summary>
		/// <value>The ok command.</value>
		public ICommand OkCommand { get; set; }

		/// <summary>
		/// Gets or sets the cancel command.
		/// </summary>
		/// <value>The cancel command.</value>
		public ICommand CancelCommand { get; set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="TextInputWindowViewModel"/> class.
		/// </summary>
		/// <param name="view">The view.</param>
		/// <param name="window_title">The window title.</param>
		/// <param name="input_hint">The input hint.</param>
		public TextInputWindowViewModel(Window view, string window_title, string input_hint)
		{
			OkCommand = new RelayCommand(OkCommandDelegate);
			CancelCommand = new RelayCommand(CancelCommandDelegate);
			View = view;

			WindowTitle = window_title;
			InputHint = input_hint;
		}

		/// <summary>
		/// The OK command delegate.
		/// </summary>
		/// <param name="p">The parameter.</param>
		public void OkCommandDelegate(object p)
		{
			// In WPF, setting DialogResult on a dialog closes it, so the window never has to close
			// itself.
			View.DialogResult = true;
		}

		/// <summary>
		/// The cancel command delegate.
		/// </summary>
		/// <param name="p">The parameter.</param>
		public void CancelCommandDelegate(object p)
		{
			View.DialogResult = false;
		}
	}
}
