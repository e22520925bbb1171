/*
 * One context menu entry, with a label that notifies on change.
 */
using System.Windows.Input;
using PriraTor.Integrations.UI.BrowseWindow.ViewModels;
using PriraTor.UI.Wpf.Framework;

namespace PriraTor.Integrations.UI.Wpf.BrowseWindow.ViewModels
{
    public class ViewerContextMenuViewModel : ObservableObject, IViewerContextMenuViewModel
    {
        public string Name { get { return _name; } set { if (value != _name) { _name = value; NotifyPropertyChanged(nameof(Name)); } } }

        /// <summary>
        /// This is a plain property, so replacing the command raises no notification.
        /// </summary>
        public ICommand ItemCommand { get; set; }

        // Member variables 
        private string _name;
    }
}
