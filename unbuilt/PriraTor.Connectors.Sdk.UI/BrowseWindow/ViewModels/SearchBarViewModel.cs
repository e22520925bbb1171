using System;
using System.Collections.Generic;
using PriraTor.Connectors.Sdk.UI.Shared.Common.ViewModels;

namespace PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels
{
    /// <summary>
    /// One search request; SearchParameters is keyed by context, so a context holds at most one
    /// parameter.
    /// </summary>
    public class Search<SelectEnum>
	    where SelectEnum : System.Enum
    {
		public Dictionary<SelectEnum, SearchParameter> SearchParameters { get; }
		public SelectEnum Context { get; set; }
		public string SearchTerm { get; set; }

	    public Search()
	    {
		    SearchParameters = new Dictionary<SelectEnum, SearchParameter>();
	    }

	    /// <summary>
	    /// Copies into a new dictionary so later edits to either search do not touch the other,
	    /// though SearchParameter entries are still shared.
	    /// </summary>
	    public Search(Search<SelectEnum> old_search)
	    {
		    SearchParameters = new Dictionary<SelectEnum, SearchParameter>(old_search.SearchParameters);
		    Context          = old_search.Context;
		    SearchTerm       = old_search.SearchTerm;
	    }
    }

	public class SearchParameter
	{
		/// <summary>
		/// Search context, for Drive connectors this is typically an EnumType
		/// </summary>
		public Enum Context { get; set; }
		/// <summary>
		/// Search context identifier, for Drive connectors this is typically the FolderId
		/// </summary>
		public string ContextId { get; set; }
		/// <summary>
		/// Search Term, for Drive connectors this is a typically a string used to query the API
		/// </summary>
		public string SearchTerm { get; set; }
	}

	internal class SearchBarViewModel<SelectEnum> : ObservableObject
	    where SelectEnum : System.Enum
    {
        
        private string _searchTerm;
	    public string SearchTerm
	    {
		    get => _searchTerm;
		    set
			{
				if (value == _searchTerm) return;
				_searchTerm = value;
				NotifyPropertyChanged();
			}
	    }

	    private string _searchHint;
        public string SearchHint {
            get => _searchHint;
            set
            {
                if (value == _searchHint) return;
                _searchHint = value;
                NotifyPropertyChanged();
            }
        }

	    /// <summary>
	    /// Read-only, so the bar always keeps the one Search made in its constructor and only its
	    /// fields change.
	    /// </summary>
	    public Search<SelectEnum> Search { get; }
		public System.Windows.Input.ICommand SearchCommand { get; set; }

	    public SearchBarViewModel()
	    {
		    Search = new Search<SelectEnum>();
            // The hint is set here; SearchTerm starts null.
            SearchHint = "Enter Search Here";
	    }
    }
}
