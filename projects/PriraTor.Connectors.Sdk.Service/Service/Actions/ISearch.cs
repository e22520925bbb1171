/*
 * Defines the search action in two steps: GetSearchTypesAsync lists the kinds of search with their
 * fields and operators, and SearchNodesAsync runs a SearchQuery naming one of those types.
 */
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.Sdk.Service.Actions.Search;
using PriraTor.Connectors.Sdk.Service.Authorisation;

namespace PriraTor.Connectors.Sdk.Service.Actions;

/// <summary>Offers search types and runs a query of one of them.</summary>
public interface ISearch : IActionProvider
{
    Task<GetSearchTypesResult> GetSearchTypesAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings search_settings, CancellationToken cancellation_token);

    /// <summary>
    /// The result returns the nodes found along with the property columns their Properties are
    /// keyed by.
    /// </summary>
    Task<SearchNodesResult> SearchNodesAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings search_settings, SearchQuery search_query, string parent_id, CancellationToken cancellation_token);
}
