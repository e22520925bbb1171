/*
 * Searches the site's users and groups through a people searcher that the connection creates for
 * the site URL, passing the parent id on to it. Only the first filter on the Name field supplies
 * the search text; other filters and the query's operator play no part. Each result becomes a
 * search node whose id is the member key and whose FieldValue property is what the searcher
 * resolves for that login, the value a person column stores.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Search;
using PriraTor.Connectors.Sdk.Service.Authorisation;

namespace PriraTor.Connectors.SharePoint2013.Service.Actions
{
    /// <summary>
    /// Searches the site's users and groups by name, login or e-mail; each found member's id is its login (or group
    /// name) and its FieldValue the value a person column stores.
    /// </summary>
    internal class UserAndGroupSearchProvider : ISearch
    {
        private const string SEARCH_TYPE = "UserAndGroup";
        private const string NAME_FIELD = "Name";

        private readonly Connector _connector;

        public UserAndGroupSearchProvider(Connector connector)
        {
            _connector = connector;
        }

        public bool SettingDefinitions(IContext context, ISettings search_settings) => false;

        /// <summary>
        /// A single search type whose one Name field offers only Contains.
        /// </summary>
        public Task<GetSearchTypesResult> GetSearchTypesAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings search_settings, CancellationToken cancellation_token)
            => Task.FromResult(GetSearchTypesResult.Create(StatusCodes.Success, new[]
            {
                new SearchType(SEARCH_TYPE, "Users and Groups", new[] { new SearchField(NAME_FIELD, "Name", new[] { FilterOperators.Contains }) }) { Default = true }
            }));

        public Task<SearchNodesResult> SearchNodesAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings search_settings, SearchQuery search_query, string parent_id, CancellationToken cancellation_token)
        {
            try
            {
                var (status, connection, error_message) = _connector.CreateConnection(context, connection_settings, client_authorisation);
                if (status != StatusCodes.Success)
                    return Task.FromResult(new SearchNodesResult(status, error_message));
                using (connection)
                using (var searcher = connection.CreatePeopleSearcher(connection.SiteUrl, true, true, parent_id))
                {
                    // Null when no filter targets the Name field; the value is passed to Search
                    // unchanged.
                    var text = search_query.Filters.FirstOrDefault(f => f.FieldId == NAME_FIELD)?.Value;
                    var nodes = searcher.Search(text).Select(member => (ISearchNode)new SearchNode
                    {
                        Id = member.Key,
                        Name = member.DisplayText,
                        Properties = new Dictionary<string, string>
                        {
                            ["Type"] = member.IsGroup ? "Group" : "User",
                            ["FieldValue"] = searcher.GetFieldValueForLoginName(member.Key)
                        }
                    }).ToArray();
                    return Task.FromResult(new SearchNodesResult(StatusCodes.Success, nodes));
                }
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex);
                return Task.FromResult(new SearchNodesResult(StatusCodes.Error, ex.Message));
            }
        }
    }
}
