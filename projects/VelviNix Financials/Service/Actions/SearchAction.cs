using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Search;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using PriraTor.Connectors.VelviNix.Financials.Actions;
using PriraTor.Connectors.VelviNix.Financials.Localisation;

namespace PriraTor.Connectors.VelviNix.Financials.Service.Actions
{
    /// <summary>
    /// Service search over one search handler: its search type, and the first page of records a query finds as nodes
    /// with the Display Fields columns.
    /// </summary>
    internal class SearchAction<TFields, TModel> : ISearch
    {
        /// <summary>
        /// This key is both defined and read here, so a rename changes both places.
        /// </summary>
        private const string DISPLAY_FIELDS = "DisplayFields";

        private readonly Connector _connector;
        private readonly ISearchHandler<TFields, TModel> _searchHandler;

        public SearchAction(Connector connector, ISearchHandler<TFields, TModel> search_handler)
        {
            _connector = connector;
            _searchHandler = search_handler;
        }

        public bool SettingDefinitions(IContext context, ISettings settings)
        {
            _searchHandler.AddSettingsDefinitions(settings);
            settings.AddTextSetting(DISPLAY_FIELDS, "Display Fields", "The record's fields each node shows, separated by commas; blank shows all");
            return true;
        }

        /// <summary>
        /// Search types come from the handler alone. The connection, authorisation and search
        /// settings are not used.
        /// </summary>
        public Task<GetSearchTypesResult> GetSearchTypesAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings search_settings, CancellationToken cancellation_token)
            => _searchHandler.GetSearchTypesAsync(context, new LocalisationHelper(), cancellation_token);

        public async Task<SearchNodesResult> SearchNodesAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings search_settings, SearchQuery search_query, string parent_id, CancellationToken cancellation_token)
        {
            try
            {
                var status = _connector.CreateClient(context, connection_settings, client_authorisation, out var client, out var error_message);
                if (status != StatusCodes.Success)
                    return new SearchNodesResult(status, error_message);
                using (client as IDisposable)
                {
                    var localisation = new LocalisationHelper();
                    var search = _searchHandler.LoadSearchParams(search_settings, localisation, search_query);
                    // The results are declared inside the client's using block, so they are
                    // disposed before the client, both on return and on an exception.
                    await using var results = _searchHandler.ExecuteSearchAsync(context, client, search, _searchHandler.LoadRequestOptions(search_settings));
                    // Only the first page is fetched, so records on later pages never become
                    // nodes.
                    await results.GetFirstPageAsync().ConfigureAwait(false);
                    // Empty entries are dropped and names are trimmed: "A, ,B," gives A and B. A
                    // blank setting gives an empty sequence.
                    var display_fields = search_settings[DISPLAY_FIELDS].Value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim());
                    var properties = _searchHandler.MakeSearchNodeProperties(display_fields, localisation).ToList();
                    // Both lists are built before returning, so the handler's enumerations run
                    // while the results and client are still open.
                    return new SearchNodesResult(StatusCodes.Success, properties, _searchHandler.MakeSearchNodes(results.Items, properties).ToList());
                }
            }
            catch (Exception ex)
            {
                // Any failure in loading settings, the search or node building is logged as a
                // warning and returned as Error with the exception's message, not thrown.
                context.LogException(Sdk.Core.LogLevel.Warning, ex);
                return new SearchNodesResult(StatusCodes.Error, ex.Message);
            }
        }
    }
}
