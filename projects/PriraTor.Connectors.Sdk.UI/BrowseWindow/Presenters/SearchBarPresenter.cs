/*
 * Presents the search bar. It keeps search contexts keyed by their context definition, receives a
 * scope through SearchBarSetScope and shows a hint built from it. On search, it copies the typed
 * term into the search object and publishes that object.
 */
using PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels;
using PriraTor.Connectors.Sdk.UI.Shared.Common;
using PriraTor.UI.Wpf.Framework;

namespace PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters
{
    public class SearchBarPresenter : Presenter
    {
        public SearchBarPresenter(PresenterEvents event_manager) : base(event_manager)
        {
            VM = new SearchBarViewModel
            {
                SearchCommand = new DelegateCommand(SearchCommand)
            };

            // Subscribe to message bus events
            PresenterEvents.SearchBarAddContext.Subscribe(SearchBarAddContextHandler);
            PresenterEvents.SearchBarOverwriteContexts.Subscribe(SearchBarOverwriteContextsHandler);
            PresenterEvents.SearchBarSetScope.Subscribe(SearchBarSetScopeHandler);
        }

        public void SearchCommand()
        {
            // VM.SearchTerm is copied into VM.Search only here, so the published object carries
            // the term as it stood when the search ran.
            VM.Search.SearchTerm = VM.SearchTerm;
            PresenterEvents.SearchBarSearchRequest.PublishAsync(VM.Search);
        }

        public void SearchBarAddContextHandler(SearchContext new_parameter)
        {
            // Replace any existing search context for this type of context
            BrowseObjectDefinition new_param_context = new_parameter.Context;
            VM.Search.SearchContexts[new_param_context] = new_parameter;
        }

        public void SearchBarOverwriteContextsHandler(SearchContext new_parameter)
        {
            VM.Search.SearchContexts.Clear();

            // A null parameter, or one without a Context, leaves the contexts empty after the
            // Clear.
            if (new_parameter?.Context != null)
            {
                BrowseObjectDefinition new_param_context = new_parameter.Context;
                VM.Search.SearchContexts[new_param_context] = new_parameter;
            }
        }

        public void SearchBarSetScopeHandler(BrowseObjectDefinitions new_scope)
        {
            VM.Search.Scope = new_scope;
            // The hint is rebuilt from the scope's collective description each time a new scope
            // arrives.
            string plural = new_scope.GetCollectiveDescription();
            VM.SearchHint = $"Search for a {plural}";
        }

        public SearchBarViewModel VM { get; }
    }
}
