/*
 * Offers a user search to the connector SDK. It declares two search settings, a user-type list and
 * a numeric result limit, and advertises one search type "User" whose only field is Name with a
 * Contains filter. Each search opens a connection through the connector, looks up the configured
 * database, and runs a user search with the first filter value, the chosen user type and the
 * limit. The users come back as search nodes sorted by full name. A failure at any step is
 * returned as an error result, and exceptions are logged as warnings before being turned into
 * error results.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.Sdk.Extensions;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Search;
using Search = PriraTor.Connectors.Sdk.Service.Actions.Search;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using PriraTor.Connectors.WorkSite.Library;

namespace PriraTor.Connectors.WorkSite.Service.Actions
{
    internal class UserSearchProvider : ISearch
    {
        /// <summary>
        /// USER_TYPES and MAX_RESULTS are setting keys. The three option strings below are both the
        /// list values shown to users and the case labels the search switches on, so renaming one
        /// changes both.
        /// </summary>
        private const string USER_TYPES = "UserType";
        private const string MAX_RESULTS = "MaxResults";
        private const string ALL_USERS = "All";
        private const string INTERNAL_ONLY = "Internal Only";
        private const string EXTERNAL_ONLY = "External Only";
        private readonly Connector _connector;

        private readonly string[] USER_TYPE_OPTIONS = { ALL_USERS, INTERNAL_ONLY, EXTERNAL_ONLY };

        public UserSearchProvider(Connector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// Registers the settings read later by SearchNodesAsync. The Max Results default "200"
        /// matches the fallback passed to ValueAsInt32, so an unset limit and a default limit
        /// behave alike.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings search_settings)
        {
            search_settings.AddListSetting(USER_TYPES, "User Types", "User types to return.", ALL_USERS, USER_TYPE_OPTIONS);
            search_settings.AddTextSetting(MAX_RESULTS, "Max Results", "Specify the maximum number of results that search can return", TextBoxValidations.NumericValue, "200");

            return true;
        }

        public async Task<Search.GetSearchTypesResult> GetSearchTypesAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings search_settings, CancellationToken cancellation_token)
        {
            try
            {
                // A single field with only the Contains operator is advertised, which is why
                // SearchNodesAsync reads just the first filter it receives.
                var searchType = new SearchType("User", "User");

                searchType.Fields.Add(new SearchField("Name", "Name", new[] { FilterOperators.Contains }));
                
                return new Search.GetSearchTypesResult(StatusCodes.Success, new[] { searchType });
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
                return new Search.GetSearchTypesResult(StatusCodes.Error, ex.Message);
            }
        }

        public async Task<Search.SearchNodesResult> SearchNodesAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings search_settings, Search.SearchQuery search_query, string parent_id, CancellationToken cancellation_token)
        {
            try
            {
                // When the connection cannot be made, the connector's own status and message are
                // passed back unchanged rather than mapped to Error.
                var status = _connector.CreateConnection(context, connection_settings, out var conn, out var result);
                if (status != StatusCodes.Success)
                {
                    return new Search.SearchNodesResult(status, result);
                }

                // The using block disposes the connection on every exit, including the early
                // return when the database lookup fails and the return of the finished result.
                using (conn)
                {
                    if (!conn.Instance.GetDatabaseByName(conn.Parameters.Database, out var database, out result))
                    {
                        return new Search.SearchNodesResult(StatusCodes.Error, result);
                    }

                    var max_results = search_settings[MAX_RESULTS].ValueAsInt32(200);
                    // Only the first filter is used, and a query with no filters passes a null
                    // name filter on to SearchUsers.
                    var name_filter = search_query.Filters.FirstOrDefault()?.Value;
                    UserTypes user_types;
                    // Any value other than the two restricting options falls to All, including a
                    // null or unrecognised setting value, because a switch on a null string takes
                    // the default branch.
                    switch (search_settings[USER_TYPES].Value)
                    {
                        case INTERNAL_ONLY:
                            user_types = UserTypes.Internal; break;
                        case EXTERNAL_ONLY:
                            user_types = UserTypes.External;break;
                        case ALL_USERS:
                        default:
                            user_types = UserTypes.All; break;
                    }
                    // The client's failure text is prefixed so the caller can tell that the search
                    // step failed rather than the connection step.
                    if (!conn.Instance.SearchUsers(database, name_filter, user_types, max_results, out var users, out result))
                    {
                        return new Search.SearchNodesResult(StatusCodes.Error, "Search users failed: " + result);
                    }

                    // These property definitions describe the columns, and their keys "Name" and
                    // "FullName" must match the keys of each node's Properties dictionary.
                    var properties = new List<NodeProperty>();
                    properties.Add(new NodeProperty("Name", "Name", NodePropertyTypes.Text));
                    properties.Add(new NodeProperty("FullName", "Full Name", NodePropertyTypes.Text));

                    // A null user list becomes an empty node array. Each user's Name becomes the
                    // node Id and its FullName the displayed name, so two users with the same full
                    // name stay distinct by Id. Users are ordered by FullName with the default
                    // string comparer.
                    var nodes = users?.OrderBy(user => user.FullName).Select(user => new Search.SearchNode()
                    {
                        Id = user.Name,
                        IsContainer = false,
                        Name = user.FullName,
                        HasChildren = false,
                        Properties = new Dictionary<string, string>()
                        {
                            { "Name", user.Name },
                            { "FullName", user.FullName }
                        },
                    }) ?? Array.Empty<Search.SearchNode>();

                    return new Search.SearchNodesResult(StatusCodes.Success, properties, nodes);
                }
            }
            catch (Exception ex)
            {
                // The full exception is logged, but only its message goes back in the result.
                context.Logger.LogWarning(ex, ex.ToString());
                return new Search.SearchNodesResult(StatusCodes.Error, ex.Message);
            }
        }
    }
}
