/*
 * Models the breadcrumb trail of the browse window, plus the window's busy flag, title and
 * commands. Each crumb is a button for one browse location (root, folder or search results) built
 * from the matching viewer item, whose TypeId and Name it copies at construction. The generic
 * crumb keeps a typed reference to its viewer item and overrides IViewerItem, so callers holding
 * the base type still reach that item. BreadCrumbsViewModel tracks the crumb list, the current
 * crumb, and whether back and forward navigation are allowed.
 */
using System.Collections.Generic;
using PriraTor.Connectors.Sdk.Api;
using PriraTor.Connectors.Sdk.UI.Shared.Common;
using PriraTor.Connectors.Sdk.UI.Shared.Common.ViewModels;

namespace PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels
{
    /// <summary>
    /// A crumb is itself a browse object, so it carries the Type and TypeId of the location it
    /// stands for, along with a label and an active flag.
    /// </summary>
    public interface IBreadCrumbsButton : IBrowseObjectBase
    {
        bool Active { get; set; }
	    string Name { get; set; }
    }

    internal class BreadCrumbsButton : ObservableObject, IBreadCrumbsButton
    {
	    /// <summary>
	    /// Only the two-argument constructor sets this field. The generic subclass calls the
	    /// one-argument constructor and keeps its own typed field, so this one stays null there.
	    /// </summary>
	    private IBrowseObjectBase _viewer_item;

        /// <summary>
        /// Virtual so that subclasses holding a typed viewer item can return that item here.
        /// </summary>
        public virtual IBrowseObjectBase IViewerItem => _viewer_item;

        public string TypeId { get; set; }

        private bool _active;
        public bool Active
        {
            get => _active;
            set
            {
                if(value == _active) return;
                _active = value;
                NotifyPropertyChanged();
            }
        }

        private string _name;
        public string Name {
            get => _name;
            set
            {
                if (value == _name) return;
                _name = value;
                NotifyPropertyChanged();
            }
        }

        public BrowseObjectTypes Type { get; set; }
	    
        public System.Windows.Input.ICommand BrowsePathSetCommand { get; set; }

        public BreadCrumbsButton(BrowseObjectTypes type)
        {
	        Type = type;
        }

        public BreadCrumbsButton(BrowseObjectTypes type, IBrowseObjectBase viewer_item) : this(type)
        {
	        _viewer_item = viewer_item;
        }
    }
    
    internal class BreadCrumbsButton<TObject> : BreadCrumbsButton
    {
        private ViewerItemBaseViewModel<TObject> _viewer_item;
        public ViewerItemBaseViewModel<TObject> ViewerItem => _viewer_item;
        
        /// <summary>
        /// Returns the typed item, since the base field is never set for this subclass.
        /// </summary>
        public override IBrowseObjectBase IViewerItem => _viewer_item;
        
	    public BreadCrumbsButton(BrowseObjectTypes type, ViewerItemBaseViewModel<TObject> viewer_item) : base(type)
        {
	        _viewer_item = viewer_item;
        }
    }

	internal class BreadCrumbsButtonRoot<SelectEnum> : BreadCrumbsButton
		where SelectEnum : System.Enum
	{
		/// <summary>
		/// Copies TypeId and Name once. They are not kept in step with the viewer item afterwards.
		/// </summary>
		public BreadCrumbsButtonRoot(ViewerItemRoot<SelectEnum> viewer_item) : base(BrowseObjectTypes.Root, viewer_item)
		{
			TypeId = viewer_item.TypeId;
			Name = viewer_item.Name;
		}
	}

    internal class BreadCrumbsButtonFolder<SelectEnum> : BreadCrumbsButton<object>
	    where SelectEnum : System.Enum
	{
		/// <summary>
		/// ViewerItemFolder derives from ViewerItemBaseViewModel&lt;object&gt;, which is why it can
		/// be passed to the BreadCrumbsButton&lt;object&gt; base.
		/// </summary>
		public BreadCrumbsButtonFolder(ViewerItemFolder<SelectEnum> viewer_item) : base(BrowseObjectTypes.Folder, viewer_item)
		{
			TypeId = viewer_item.TypeId;
			Name   = viewer_item.Name;
		}
	}

	internal class BreadCrumbsButtonSearchResults<SelectEnum> : BreadCrumbsButton<Search<SelectEnum>>
		where SelectEnum : System.Enum
	{
		public BreadCrumbsButtonSearchResults(ViewerItemSearch<SelectEnum> search_item)
			: base(BrowseObjectTypes.SearchResults, search_item)
		{
		    // TypeId becomes the display name of the search context, the same value
		    // ViewerItemSearch stores as its own TypeId. For a context shown as Files and the term
		    // report, the label reads "Search Results - Files (report)".
		    var context     = ViewerItem.BaseObject.Context.GetDisplayName();
		    var search_term = ViewerItem.BaseObject.SearchTerm;

		    TypeId = context;
		    Name   = $"Search Results - {context} ({search_term})";
		}

		/// <summary>
		/// Rewrites only the label. TypeId keeps the context display name set in the constructor.
		/// </summary>
		public void SetName(string nice_name, string search_term)
		{
		    Name = $"Search Results - {nice_name} ({search_term})";
		}
	}

    internal class BreadCrumbsViewModel : ObservableObject
    {
        private IBreadCrumbsButton _currentCrumb;
        public IBreadCrumbsButton CurrentCrumb
        {
            get => _currentCrumb;
            set
            {
                if(value == _currentCrumb) return;
                _currentCrumb = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Adding or removing crumbs in the list raises nothing here; only assigning a different
        /// list notifies. A bound view therefore sees in-place changes only if the assigned list
        /// raises collection notifications itself.
        /// </summary>
        private IList<IBreadCrumbsButton> _crumbs;
        public IList<IBreadCrumbsButton> Crumbs
        {
            get => _crumbs;
            set
            {
                if(value == _crumbs) return;
                _crumbs = value;
                NotifyPropertyChanged();
            }
        }

        private bool _navigateBackPermitted;
        public bool NavigateBackPermitted
        {
            get => _navigateBackPermitted;
            set
            {
                if(value == _navigateBackPermitted) return;
                _navigateBackPermitted = value;
                NotifyPropertyChanged();
            }
        }

        private bool _navigateForwardPermitted;
        public bool NavigateForwardPermitted
        {
            get => _navigateForwardPermitted;
            set
            {
                if(value == _navigateForwardPermitted) return;
                _navigateForwardPermitted = value;
                NotifyPropertyChanged();
            }
        }

        public BreadCrumbsViewModel()
        {
            // Starts with an empty list, so Crumbs is not null after construction unless a caller
            // later assigns null.
            Crumbs = new List<IBreadCrumbsButton>();
        }
    }

    /// <summary>
    /// Window-level state. IsBusy and WindowTitle notify on change, while the commands are plain
    /// properties that raise no notification when replaced.
    /// </summary>
    internal class BrowseWindowViewModel  : ObservableObject
    {
        private bool _isBusy;
        public bool IsBusy
        {
            get => _isBusy;
            set
            {
                if(value == _isBusy) return;
                _isBusy = value;
                NotifyPropertyChanged();
            }
        }

        private string _windowTitle;
        public string WindowTitle
        {
            get => _windowTitle;
            set
            {
                if(value == _windowTitle) return;
                _windowTitle = value;
                NotifyPropertyChanged();
            }
        }


        public System.Windows.Input.ICommand BackCommand { get; set; }
	    public System.Windows.Input.ICommand ForwardCommand { get; set; }
	    public System.Windows.Input.ICommand RefreshCommand { get; set; }
	    public System.Windows.Input.ICommand CancelCommand { get; set; }
    }
}
