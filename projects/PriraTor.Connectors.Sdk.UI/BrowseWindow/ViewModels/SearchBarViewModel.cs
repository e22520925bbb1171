using System.Windows.Input;
using PriraTor.UI.Wpf.Framework;

namespace PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels
{
    /// <summary>
    /// Backs the search box; the presenter copies SearchTerm into Search when a search is asked for.
    /// </summary>
    public class SearchBarViewModel : ObservableObject
    {
        private string _searchTerm;
        private string _searchHint = "Enter Search Here";

        public string SearchTerm { get { return _searchTerm; } set { if (value != _searchTerm) { _searchTerm = value; NotifyPropertyChanged(nameof(SearchTerm)); } } }
        public string SearchHint { get { return _searchHint; } set { if (value != _searchHint) { _searchHint = value; NotifyPropertyChanged(nameof(SearchHint)); } } }

        public Search Search { get; } = new Search();

        public ICommand SearchCommand { get; set; }
    }
}
