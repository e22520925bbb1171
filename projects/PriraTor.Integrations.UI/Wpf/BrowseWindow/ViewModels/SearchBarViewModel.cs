/*
 * Search box state: the typed term and the placeholder hint notify on change, while the Search
 * object and the command are plain properties.
 */
using System.Windows.Input;
using PriraTor.UI.Wpf.Framework;

namespace PriraTor.Integrations.UI.Wpf.BrowseWindow.ViewModels
{
    public class SearchBarViewModel : ObservableObject
    {
        public string SearchTerm { get { return _searchTerm; } set { if (value != _searchTerm) { _searchTerm = value; NotifyPropertyChanged(nameof(SearchTerm)); } } }
        public string SearchHint { get { return _searchHint; } set { if (value != _searchHint) { _searchHint = value; NotifyPropertyChanged(nameof(SearchHint)); } } }

        public Search Search { get; set; }

        public ICommand SearchCommand { get; set; } 

        /// <summary>
        /// Starts with an empty Search and the hint text. SearchTerm here is separate from
        /// Search.SearchTerm, and this class never copies one into the other.
        /// </summary>
        public SearchBarViewModel()
        {
            Search = new Search();
            SearchHint = "Enter Search Here";
        }

        // Member variables
        private string _searchTerm;
        private string _searchHint;
    }
}
