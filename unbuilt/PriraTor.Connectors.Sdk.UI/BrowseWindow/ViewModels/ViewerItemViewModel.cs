/*
 * Defines the items shown in the browse view and the comparer that orders them. A viewer item
 * wraps an underlying object as BaseObject and records a Type and TypeId. The root, folder and
 * document variants differ only in the Type they set, while the search variant wraps a Search and
 * takes its TypeId from the search context's display name. At construction an item runs
 * Initialise, then turns its non-empty Id, MimeType, Owner and Size into "Label: value" lines in
 * Props. ViewSorter compares two items under a chosen SortTypes mode.
 */
using System.Collections;
using System.Collections.Generic;
using PriraTor.Connectors.Sdk.UI.Shared.Common;
using PriraTor.Connectors.Sdk.UI.Shared.Common.ViewModels;

namespace PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels
{
    public class ViewerItemBaseViewModel : ObservableObject, IBrowseObjectBase
    {
        public string TypeId { get; set; }
        public BrowseObjectTypes Type { get; set; }
    }

    public class ViewerItemBaseViewModel<TObject> : ViewerItemBaseViewModel
    {
        public TObject BaseObject { get; set; }
    }

    public abstract class ViewerItemViewModel<TObject, SelectEnum> : ViewerItemBaseViewModel<TObject>, IViewerItem<SelectEnum>
		where SelectEnum : System.Enum
    {
		public SelectEnum SelectionTypes { get; set; }
	    public IList<string> Props { get; }

	    public string Id { get; set; }
	    public string Name { get; set; }
	    public string MimeType { get; set; }
	    public string Owner { get; set; }
	    public string Size { get; set; }


        public ViewerItemViewModel(TObject base_object)
        {
            // BaseObject is set before Initialise so that an override can read it when filling Id,
            // Name, MimeType, Owner and Size.
            BaseObject   = base_object;
            // Initialise runs before the derived constructor body, so Type is not yet set while it
            // runs. Anything assigned after this call never reaches Props.
            Initialise();

			Props = new List<string>();
			// Props is fixed at this point. For example, Id "42", an empty MimeType, Owner
			// "owner1" and a null Size give the lines "Id: 42" and "Owner: owner1".
			if(!string.IsNullOrEmpty(Id))
			{
				Props.Add($"Id: {Id}");
			}
			if(!string.IsNullOrEmpty(MimeType))
			{
				Props.Add($"MimeType: {MimeType}");
			}
			if(!string.IsNullOrEmpty(Owner))
				{
				Props.Add($"Owner: {Owner}");
			}
			if(!string.IsNullOrEmpty(Size))
			{
				Props.Add($"Size: {Size}");
			}
        }

	    /// <summary>
	    /// Does nothing here. An override is the place to fill fields before Props is built.
	    /// </summary>
	    public virtual void Initialise()
	    {

	    }
    }

    public class ViewerItemRoot<SelectEnum> : ViewerItemViewModel<object, SelectEnum>
		where SelectEnum : System.Enum
	{
		public ViewerItemRoot(object root_folder) : base(root_folder)
		{
			Type = BrowseObjectTypes.Root;
		}
	}
	
    public class ViewerItemFolder<SelectEnum> : ViewerItemViewModel<object, SelectEnum>
		where SelectEnum : System.Enum
	{
		public ViewerItemFolder(object folder) : base(folder)
	    {
		    Type = BrowseObjectTypes.Folder;
	    }
	}

	public class ViewerItemDocument<SelectEnum> : ViewerItemViewModel<object, SelectEnum>
		where SelectEnum : System.Enum
	{
		
	    public ViewerItemDocument(object document) : base(document)
	    {
		    Type = BrowseObjectTypes.Document;
	    }

	}

	public class ViewerItemSearch<SelectEnum> : ViewerItemBaseViewModel<Search<SelectEnum>>
	    where SelectEnum : System.Enum
    {

        public ViewerItemSearch(Search<SelectEnum> search)
        {
            BaseObject = search;
            Type       = BrowseObjectTypes.SearchResults;
            // Uses the display name of the search context, the same value the search-results crumb
            // uses for its TypeId.
            TypeId     = search.Context.GetDisplayName();
        }
    }

    internal class ViewSorter<SelectEnum> : IComparer
		where SelectEnum : System.Enum
    {
        private readonly SortTypes _sortType;

        public ViewSorter(SortTypes sort_type)
        {
            _sortType = sort_type;
        }

        /// <summary>
        /// Non-generic IComparer entry point. If an argument is not an
        /// IViewerItem&lt;SelectEnum&gt;, the cast throws InvalidCastException.
        /// </summary>
        public int Compare(object x, object y) => Compare((IViewerItem<SelectEnum>)x, (IViewerItem<SelectEnum>)y);

		public int Compare(IViewerItem<SelectEnum> x, IViewerItem<SelectEnum> y)
		{
		    // None and any unlisted mode return 0, treating every pair as equal so no order is
		    // imposed.
		    switch (_sortType)
		    {
                case SortTypes.None:
                    return 0;
				case SortTypes.ByName:
					return string.Compare(x.Name, y.Name, System.StringComparison.InvariantCultureIgnoreCase);
				case SortTypes.ById:
					// A null item or a null Type counts as equal to the other item instead of
					// throwing.
					if (x == null || x.Type == null || y == null || y.Type == null)
						return 0;

					// Groups by type first; the Id then orders items inside one type.
					int id_search = x.Type.CompareTo(y.Type);
					// Within one type, items compare by Id ignoring case, so Ids "b7" and "A3" put
					// "A3" first.
					if (id_search == 0)
						return string.Compare(x.Id, y.Id, System.StringComparison.InvariantCultureIgnoreCase);

					return id_search;
				case SortTypes.ByType:
				{
					if (x == null || x.Type == null || y == null || y.Type == null)
						return 0;

					// Groups items by Type using its CompareTo, then orders them by Name ignoring
					// case within a type. Two folders named "beta" and "Alpha" therefore put
					// "Alpha" first.
					int type_search = x.Type.CompareTo(y.Type);
					if (type_search == 0)
						return string.Compare(x.Name, y.Name, System.StringComparison.InvariantCultureIgnoreCase);

					return type_search;
				}
				default:
					return 0;
            }
        }
    }
}
