/*
 * Offers record search against the service. SettingDefinitions registers a record type filter and
 * a result limit, and GetSearchTypesAsync describes one "Record" search type with three fields.
 * SearchNodesAsync hands the submitted query to SearchRecordsAsync, which joins each non-empty
 * filter, rendered by ConvertFilterToSearchString, with a record type clause from
 * ConvertRecordTypesToSearchString or a default, using " AND ". Results become SearchNodes keyed
 * by record number. Exceptions never escape: a 401 from the service becomes AuthenticationFailed,
 * anything else an Error result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.QuabeVex.ContentManager.Library;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Search;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using IXVEVO.GARROLOR.ServiceModel;
using Microsoft.Extensions.Logging;
using static PriraTor.Connectors.Sdk.Service.Actions.Search.SearchField;
using static PriraTor.Connectors.Sdk.Service.Actions.Search.SearchType;
using static PriraTor.Connectors.Sdk.Service.Actions.ISearch;

namespace PriraTor.Connectors.QuabeVex.ContentManager.Service.Actions
{
    internal class RecordSearchProvider : ISearch
    {
        /// <summary>
        /// Setting keys; SearchRecordsAsync reads the same names through string literals, so a
        /// rename has to change both places.
        /// </summary>
        private const string RECORD_TYPE_FILTERS = "RecordTypeFilters";
        private const string MAX_RESULTS = "MaxResults";

        private readonly Connector _connector;

        /// <summary>
        /// Constructor..
        /// </summary>
        /// <param name="connector">The connector instance.</param>
        public RecordSearchProvider(Connector connector)
        {
            _connector = connector ?? throw new ArgumentNullException("connector");
        }

        /// <inheritdoc/>
        public bool SettingDefinitions(IContext context, ISettings search_settings)
        {
            search_settings.AddTextSetting(
                RECORD_TYPE_FILTERS,
                "Record Type Filters",
                "Enter the record type filters for this search (i.e. \"Document,Letter\"), or blank to not filter record types");
            // The Integer validation and the "200" default keep MaxResults parseable by
            // Int32.Parse in SearchRecordsAsync; a blank value falls back to the default constant
            // there instead.
            search_settings.AddTextSetting(
                MAX_RESULTS,
                "Max Results",
                "Specify the maximum number of results that search can return",
                TextBoxValidations.Integer,
                "200");
            return true;
        }
        
        /// <inheritdoc/>
        public Task<GetSearchTypesResult> GetSearchTypesAsync(
            IContext context,
            ISettings connection_settings,
            ClientAuthorisation client_authorisation,
            ISettings search_settings,
            CancellationToken cancellation_token)
        {
            var search_type = new SearchType("Record", "Record");
            // Each field id is used verbatim as the left side of its search clause, so it must be
            // a name the service's search syntax accepts. Each field offers a single operator, one
            // of the two that ConvertFilterToSearchString handles.
            search_type.Fields.Add(new SearchField("typedTitle", "Title", new[] { FilterOperators.Containing }));
            search_type.Fields.Add(new SearchField("number", "Number", new[] { FilterOperators.Matches }));
            search_type.Fields.Add(new SearchField("uri", "URI", new[] { FilterOperators.Matches }));

            var search_types = new List<SearchType>();
            search_types.Add(search_type);

            return Task.FromResult(new GetSearchTypesResult(StatusCodes.Success, search_types));
        }

        /// <inheritdoc/>
        public async Task<SearchNodesResult> SearchNodesAsync(
            IContext context,
            ISettings connection_settings,
            ClientAuthorisation client_authorisation,
            ISettings search_settings,
            SearchQuery search_query,
            string parent_id,
            CancellationToken cancellation_token)
        {
            try
            {
                return await SearchRecordsAsync(context, connection_settings, search_settings, search_query);
            }
            catch (ServiceStack.WebServiceException ex) when (ex.StatusCode == 401)
            {
                context.Logger.LogWarning(ex, ex.ToString());
                return new SearchNodesResult(StatusCodes.AuthenticationFailed, ex.Message);
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
                return new SearchNodesResult(StatusCodes.Error, "SearchNodesAsync Ex: " + ex.Message);
            }
        }

        private async Task<SearchNodesResult> SearchRecordsAsync(IContext context, ISettings connection_settings, ISettings search_settings, SearchQuery search_query)
        {
            using (var client = _connector.CreateServiceClient(context, connection_settings))
            {
                var record_type_filters = TrimConstants.DEFAULT_RECORD_SEARCH_TYPE_FILTER;
                int max_results = TrimConstants.DEFAULT_MAX_SEARCH_RESULTS;

                // A blank MaxResults keeps the default, while a non-numeric value makes
                // Int32.Parse throw, which SearchNodesAsync reports as an Error result.
                if (!string.IsNullOrEmpty(search_settings["MaxResults"].Value))
                {
                    max_results = Int32.Parse(search_settings["MaxResults"].Value);
                }

                if (!string.IsNullOrEmpty(search_settings["RecordTypeFilters"].Value))
                {
                    // For example "Document,Letter" splits into two names and becomes
                    // type:[name:Document or name:Letter]; entries are not trimmed, so a space
                    // after a comma stays in the name.
                    string[] types = search_settings["RecordTypeFilters"].Value.Split(',');
                    record_type_filters = ConvertRecordTypesToSearchString(types);
                }

                string trim_search_string;
                {
                    // Filters with empty values are dropped before conversion, so a query with no
                    // filled-in fields searches by the record type clause alone. For example Title
                    // containing "plan" plus Number matching "R1" gives typedTitle:"*plan*" AND
                    // number:"R1" AND the type clause.
                    List<string> trim_filters = (from filter in search_query.Filters where !string.IsNullOrEmpty(filter.Value) select ConvertFilterToSearchString(filter)).ToList();
                    trim_filters.Add(record_type_filters);
                    trim_search_string = String.Join(" AND ", trim_filters);
                }

                context.Logger.LogInformation("Sending search request to TRIM: "+ trim_search_string);
                // The parsed limit is passed as the last argument of the request, alongside the
                // joined search string.
                var trim_contents = await client.GetRecordsAsync(new SearchStringProperty(trim_search_string), true, 0, max_results);

                // Each node carries the same Title and RecordNumber properties that the browse
                // provider uses, with the record number as its Id.
                var search_nodes = from record
                                   in trim_contents.Results
                                   select new SearchNode()
                                   {
                                       Id = record.Number,
                                       Name = record.Title,
                                       IsContainer = record.IsContainer,
                                       Properties = new Dictionary<string, string>
                                            {
                                                { "Title", record.Title },
                                                { "RecordNumber", record.Number }
                                            }
                                   };

                return new SearchNodesResult(StatusCodes.Success, search_nodes);
            }
        }

        /// <summary>
        /// String.Split always yields at least one element, so the call from SearchRecordsAsync
        /// always takes the first branch; "" is returned only for an empty sequence.
        /// </summary>
        private static string ConvertRecordTypesToSearchString(IEnumerable<string> record_types)
        {
            if (record_types.Any())
            {
                IEnumerable<string> record_type_filters = from name
                                                          in record_types
                                                          select "name:" + name;
                return "type:[" + String.Join(" or ", record_type_filters) + "]";
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Builds "fieldId:" followed by the value; Matches wraps the value in quotes, for example
        /// number:"R1", and any operator other than the two handled leaves just "fieldId:" with
        /// nothing after it.
        /// </summary>
        private static string ConvertFilterToSearchString(SearchFilter search_filter)
        {
            string trim_filter = search_filter.FieldId + ":";
            switch (search_filter.Operator)
            {
                case FilterOperators.Matches:
                    trim_filter += "\"" + search_filter.Value + "\"";
                    break;

                case FilterOperators.Containing:
                    // For example Title containing "plan" gives typedTitle:"*plan*"; an empty
                    // value becomes a bare wildcard.
                    trim_filter += String.IsNullOrEmpty(search_filter.Value) ? "*" : "\"*" + search_filter.Value + "*\"";
                    break;
            }
            return trim_filter;
        }
    }
}
