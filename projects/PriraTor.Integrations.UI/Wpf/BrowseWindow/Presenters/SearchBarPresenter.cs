using PriraTor.Integrations.UI.BrowseWindow;
using PriraTor.Integrations.UI.BrowseWindow.ViewModels;
using PriraTor.Integrations.UI.Wpf.BrowseWindow.ViewModels;
using PriraTor.UI.Wpf.Framework;

namespace PriraTor.Integrations.UI.Wpf.BrowseWindow.Presenters
{
    /// <summary>
    /// The search box: it keeps one context per kind on the current path and the scope the mediator gives for
    /// them, and asks for a search with the term typed.
    /// </summary>
    internal class SearchBarPresenter : Presenter
    {
        public SearchBarPresenter(PresenterEvents event_manager) : base(event_manager)
        {
            VM = new SearchBarViewModel
            {
                SearchCommand = new DelegateCommand(SearchCommand)
            };

            PresenterEvents.SearchBarAddContext.Subscribe(SearchBarAddContextHandler);
            PresenterEvents.SearchBarOverwriteContexts.Subscribe(SearchBarOverwriteContextsHandler);
            PresenterEvents.SearchBarSetScope.Subscribe(SearchBarSetScopeHandler);
        }

        public SearchBarViewModel VM { get; }

        public void SearchCommand()
        {
            VM.Search.SearchTerm = VM.SearchTerm;
            PresenterEvents.SearchBarSearchRequest.PublishAsync(VM.Search);
        }

        /// <summary>
        /// A context replaces the one of its kind, so going down a path keeps the deepest folder of each kind.
        /// </summary>
        public void SearchBarAddContextHandler(ISearchContext context)
        {
            VM.Search.SearchContexts[context.Context] = context;
        }

        public void SearchBarOverwriteContextsHandler(ISearchContext context)
        {
            VM.Search.SearchContexts.Clear();
            if (context?.Context != null)
                VM.Search.SearchContexts[context.Context] = context;
        }

        public void SearchBarSetScopeHandler(IBrowseObjectDefinitions scope)
        {
            VM.Search.Scope = scope;
            VM.Search.Description = scope.GetCollectiveDescription();
            VM.SearchHint = $"Search for a {VM.Search.Description}";
        }
    }
}
