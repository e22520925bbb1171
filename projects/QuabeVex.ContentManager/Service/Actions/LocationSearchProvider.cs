/*
 * Searches Content Manager locations with filters chosen by the user and maps each hit to a search
 * node. GetSearchTypesAsync publishes a single "Location" search type with five fields.
 * SearchNodesAsync joins the filters that have values into one semicolon-separated filter string
 * through ConvertFilterToSearchString, caps the result count with the MaxResults setting and calls
 * the service through a client built by the connector. A 401 from the service becomes
 * AccessDenied, and any other exception becomes RemoteServiceError.
 */
using PriraTor.Connectors.QuabeVex.ContentManager.Library;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Search;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using ServiceStack;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.Connectors.QuabeVex.ContentManager.Service.Actions
{
    [ActionDescriptor("SearchLocations", "Search for Location",
        Description = "Search for a location.")]
    internal class LocationSearchProvider : ISearch
    {
        /// <summary>
        /// Key of the result-limit setting. It is written by SettingDefinitions with a default of
        /// "200" and read back in SearchLocationsAsync, also with 200 as the fallback.
        /// </summary>
        private const string MAX_RESULTS = "MaxResults";

        /// <summary>
        /// Used only to build a service client for each search.
        /// </summary>
        private readonly Connector _connector;

        public LocationSearchProvider(Connector connector)
        {
            _connector = connector ?? throw new ArgumentNullException(nameof(connector));
        }

        /// <summary>
        /// Called to configure the search action within a task.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings search_settings)
        {
            // add all settings to configure this action:
            search_settings.AddTextSetting(MAX_RESULTS, "Max Results", "Specify the maximum number of results that search can return", TextBoxValidations.Integer, "200");

            // Adds only the MaxResults setting.
            return true;
        }

        /// <summary>
        /// Builds a fixed list without contacting the service, so the settings and authorisation
        /// passed in play no part.
        /// </summary>
        public Task<GetSearchTypesResult> GetSearchTypesAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings search_settings, CancellationToken cancellation_token)
        {
            var user_type = new SearchType("Location", "Location");
            user_type.Fields.Add(new SearchField("name", "Name", new[] { FilterOperators.Contains }));
            user_type.Fields.Add(new SearchField("login", "LoginName", new[] { FilterOperators.Contains }));
            user_type.Fields.Add(new SearchField("email", "EmailAddress", new[] { FilterOperators.Contains }));
            user_type.Fields.Add(new SearchField("id", "IdNumber", new[] { FilterOperators.Contains }));
            // The uri field offers only Equal, and every other field offers only Contains.
            user_type.Fields.Add(new SearchField("uri", "URI", new[] { FilterOperators.Equal }));

            var list = new List<SearchType>();
            list.Add(user_type);

            return Task.FromResult(new GetSearchTypesResult(StatusCodes.OK, list));
        }

        public async Task<SearchNodesResult> SearchNodesAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings search_settings, SearchQuery search_query, string parent_id, CancellationToken cancellation_token)
        {
            try
            {
                // Awaited inside the try so that exceptions from the service call reach the
                // catches below.
                return await SearchLocationsAsync(context, connection_settings, search_settings, search_query);
            }
            catch (WebServiceException wex) when (wex.StatusCode == (int)HttpStatusCode.Unauthorized)
            {
                // This filtered catch comes first, so only a 401 becomes AccessDenied and
                // everything else falls through to the general catch.
                context.LogException(LogLevel.Error, wex);

                return new SearchNodesResult(StatusCodes.AccessDenied, wex.Message);
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex);

                // The prefix marks the message as coming from this search path.
                return new SearchNodesResult(StatusCodes.RemoteServiceError, "SearchNodesAsync Ex: " + ex.Message);
            }
        }

        private async Task<SearchNodesResult> SearchLocationsAsync(IContext context, ISettings connection_settings, ISettings search_settings, SearchQuery search_query)
        {
            TrimClientHelper client = _connector.CreateServiceClient(context, connection_settings);

            // The setting value is read as an integer, with 200 passed as the default.
            int max_results = search_settings[MAX_RESULTS].GetValueAsInteger(200);

            context.LogDebug($"Searching Locations with max_results={max_results}");

            // Create the search filter query based on the search parameters:

            string filter_term = String.Join(";", search_query.SearchFilters
                .Where(f => !String.IsNullOrEmpty(f.Value))
                .Select(f => ConvertFilterToSearchString(f))
            );

            // Example: name Contains "smith" and uri Equal "5" give "name:*smith*;uri:5". Filters
            // with empty values are dropped first, so a query with no filled-in filters sends an
            // empty filter string.
            context.LogDebug($"Searching Locations with filter '{filter_term}'");

            // Take limits the number of locations the service returns to max_results.
            var objects = await client.GetLocationsAsync(new GetLocations { Filter = filter_term, Take = max_results });
           
            context.LogDebug($"Search returned {objects.Results.Count} locations.");

            // map the records in a search node to display:
            var nodes = objects.Results.Select(record =>
            {
                // Select is lazy, so these nodes are built only when the result is enumerated, not
                // at this point.
                var node = new SearchNode();

                // The location Uri becomes the node id.
                node.Id = record.Uri.ToString();
                node.Name = record.FullFormattedName;
                // Locations are returned as leaves, so nothing can be browsed beneath them.
                node.IsContainer = false;

                // store additional custom fields:
                node.Properties = new Dictionary<string, string>();
                // Dictionary.Add throws on a duplicate key; the four keys here are distinct.
                node.Properties.Add("Name", record.FullFormattedName);
                node.Properties.Add("EmailAddress", record.EmailAddress);
                node.Properties.Add("IdNumber", record.IdNumber);
                node.Properties.Add("Uri", record.Uri.ToString());
                return node;
            });

            return new SearchNodesResult(StatusCodes.OK, nodes);
        }

        /// <summary>
        /// Produces "fieldId:value" for Equal and "fieldId:*value*" for Contains. Any other
        /// operator leaves just "fieldId:" with no value. The "*" branch for an empty value is
        /// never reached from SearchLocationsAsync, because that method drops empty values before
        /// calling here.
        /// </summary>
        private static string ConvertFilterToSearchString(SearchFilter search_filter)
        {
            string tr = search_filter.FieldId + ":";

            switch (search_filter.Operator)
            {
                case FilterOperators.Equal:
                    tr += search_filter.Value;
                    break;
                case FilterOperators.Contains:
                    tr += String.IsNullOrEmpty(search_filter.Value) ? "*" : "*" + search_filter.Value + "*";
                    break;
            }

            return tr;
        }
    }
}
