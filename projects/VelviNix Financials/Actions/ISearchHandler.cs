/*
 * Declares the contract for one search type of the service search, generic over the list's field
 * type and the record model it finds. LoadSearchParams turns a SearchQuery into criteria over
 * TFields and LoadRequestOptions reads RequestOptions from settings, and ExecuteSearchAsync takes
 * both with a client to return an IApiCollection of TModel.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Search;
using PriraTor.Connectors.VelviNix.Financials.Localisation;
using VelviNix.FinancialsApis;
using VelviNix.FinancialsApis.Search;

namespace PriraTor.Connectors.VelviNix.Financials.Actions
{
    /// <summary>
    /// One search type of the service search: its fields, the query as the list's criteria and the nodes found.
    /// </summary>
    internal interface ISearchHandler<TFields, TModel>
    {
        void AddSettingsDefinitions(ISettings setting_definitions);

        Task<GetSearchTypesResult> GetSearchTypesAsync(IContext context, LocalisationHelper localisation, CancellationToken cancellation_token);

        ISearchElement<TFields> LoadSearchParams(ISettings settings, LocalisationHelper localisation, SearchQuery search_query);

        RequestOptions LoadRequestOptions(ISettings settings);

        IApiCollection<TModel> ExecuteSearchAsync(IContext context, IFinancialsClient client, ISearchElement<TFields> search_expression, RequestOptions request_options);

        /// <summary>
        /// Its properties argument has the type MakeSearchNodeProperties returns, so that method's
        /// result can feed this one along with the chosen items.
        /// </summary>
        IEnumerable<ISearchNode> MakeSearchNodes(IEnumerable<TModel> selected_items, IEnumerable<NodeProperty> properties);

        IEnumerable<NodeProperty> MakeSearchNodeProperties(IEnumerable<string> display_fields, LocalisationHelper localisation);
    }
}
