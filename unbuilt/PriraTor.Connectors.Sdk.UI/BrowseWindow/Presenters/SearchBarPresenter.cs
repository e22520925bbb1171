using PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels;
using PriraTor.Connectors.Sdk.UI.Shared.Common;
using PriraTor.Connectors.Sdk.UI.Shared.Common.Presenters;
using PriraTor.Connectors.Sdk.UI.Shared.Common.ViewModels;
using System;

namespace PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters
{
    /// <summary>
    /// Search Bar Presenter
    /// </summary>
    /// <typeparam name="SelectEnum"></typeparam>
    internal class SearchBarPresenter<SelectEnum> : Presenter
        where SelectEnum : Enum
    {
        /// <summary>
        /// Search Bar View Model
        /// </summary>
        public SearchBarViewModel<SelectEnum> VM { get; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="event_manager"></param>
        public SearchBarPresenter(PresenterEvents event_manager) : base(event_manager)
        {

            // Create the function model
            VM = new();

            // Bind commands
            VM.SearchCommand = new RelayCommand(SearchCommandDelegate);

            // Subscribe to pubsub
            PresenterEvents.SearchBarGetContext.Subscribe(SearchBarGetContextHandler);
            // Get stores a per-type search parameter; Set switches which type the search targets.
            PresenterEvents.SearchBarSetContext.Subscribe(SearchBarSetContextHandler);

        }

        /// <summary>
        /// Search Command Delegate
        /// </summary>
        /// <param name="p"></param>
        public void SearchCommandDelegate(object p)
        {

            // Update the search term
            VM.Search.SearchTerm = VM.SearchTerm;

            // Publish a search request
            PresenterEvents.SearchBarSearchRequest.PublishAsync(VM.Search);

        }

        /// <summary>
        /// Update the search bar parameter
        /// </summary>
        /// <param name="args"></param>
        public void SearchBarGetContextHandler(PubSubEventArgs<SearchParameter> args)
        {
            SearchParameter param = args.Value;
            // The cast throws if the context is not a SelectEnum value, so publishers must send
            // this presenter's enum type.
            var key = (SelectEnum)param.Context;
            // Indexer assignment, so a repeated key replaces the stored parameter instead of
            // throwing.
            VM.Search.SearchParameters[key] = param;
        }

        /// <summary>
        /// Update the search context
        /// </summary>
        /// <param name="args"></param>
        public void SearchBarSetContextHandler(PubSubEventArgs<System.Enum> args)
        {
            // Throws on a value of another enum type; a null payload also fails to unbox.
            SelectEnum context = (SelectEnum)args.Value;
            VM.Search.Context = context;
            string selection = context.GetDisplayName();
            // The hint follows the display name of the new context, so it changes whenever the
            // context is switched.
            VM.SearchHint = $"Search for a {selection}";
        }

    }
}
