/*
 * Runs record searches for the connector SDK by composing a query string. One "Record" search type
 * is advertised, with title, number and uri fields. SearchNodesAsync wraps SearchRecordsAsync and
 * logs any exception: a 401 web service error becomes Unauthorised and any other exception becomes
 * Error. SearchRecordsAsync builds a type clause from the comma-separated filter setting and an
 * and-joined sub-filter from the query's non-empty filters. It sends these, with the free-text
 * term and the result cap, to TrimClientHelper.SearchRecords, then maps each record to a
 * SearchNode.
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

namespace PriraTor.Connectors.QuabeVex.ContentManager.Service.Actions
{
    /// <summary>
    /// Registers the provider under the action id SearchRecords and its display name.
    /// </summary>
    [ActionDescriptor("SearchRecords", "Search for Record", Description = "Search for a record.")]
    internal class RecordSearchProvider : ISearch
    {
        private const string RECORD_TYPE_FILTERS = "RecordTypeFilters";
        private const string MAX_RESULTS = "MaxResults";
        private readonly Connector _connector;

        public RecordSearchProvider(Connector connector)
        {
            _connector = connector ?? throw new ArgumentNullException(nameof(connector));
        }

        public bool SettingDefinitions(IContext context, ISettings search_settings)
        {
            search_settings.AddTextSetting(RECORD_TYPE_FILTERS, "Record Type Filters", "Enter the record type filters for this search (i.e. \"Document,Letter\"), or blank to not filter record types", TextBoxValidations.None, "");
            // The default of "200" here matches the fallback in SearchRecordsAsync that applies
            // when the setting has no values.
            search_settings.AddTextSetting(MAX_RESULTS, "Max Results", "Specify the maximum number of results that search can return", TextBoxValidations.Integer, "200");
            return true;
        }

        public Task<GetSearchTypesResult> GetSearchTypesAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings search_settings, CancellationToken cancellation_token)
        {
            // Field ids are used as query prefixes unchanged, so typedTitle becomes "typedTitle:"
            // in ConvertFilterToSearchString.
            var search_type = new SearchType("Record", "Record");
            // Title allows only Contains, while number and uri allow only Equals, and these are
            // the two operators the converter formats.
            search_type.Fields.Add(new SearchField("typedTitle", "Title", new[]{
                FilterOperators.Contains}));
            search_type.Fields.Add(new SearchField("number", "Number", new []{FilterOperators.Equals}));
            search_type.Fields.Add(new SearchField("uri", "URI", new[] { FilterOperators.Equals }));
            // Nothing here is awaited, so the fixed list is wrapped with Task.FromResult.
            return Task.FromResult(new GetSearchTypesResult(StatusCodes.Success, new List<SearchType> { search_type }));
        }

        public async Task<SearchNodesResult> SearchNodesAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings search_settings, SearchQuery search_query, string parent_id, CancellationToken cancellation_token)
        {
            try
            {
                // The call is awaited inside the try so that exceptions thrown during the
                // asynchronous search reach the catch blocks below.
                return await SearchRecordsAsync(context, connection_settings, search_settings, search_query);
            }
            catch (ServiceStack.WebServiceException ex) when (ex.StatusCode == 401)
            {
                context.LogException(LogLevel.Error, ex, false);
                return new SearchNodesResult(StatusCodes.Unauthorised, ex.Message);
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex, false);
                return new SearchNodesResult(StatusCodes.Error, "SearchNodesAsync Ex: " + ex.Message);
            }
        }

        private async Task<SearchNodesResult> SearchRecordsAsync(IContext context, ISettings connection_settings, ISettings search_settings, SearchQuery search_query)
        {
            TrimClientHelper client_helper = new TrimClientHelper(context, connection_settings);
            // The first value is passed through as a string and is not parsed as a number here,
            // and "200" is used when no values exist.
            var max_hits = search_settings[MAX_RESULTS].Values != null && search_settings[MAX_RESULTS].Values.Count > 0 ? search_settings[MAX_RESULTS].Values[0] : "200";
            // For example, "Document,Letter" gives type:[name:Document or name:Letter], while
            // blank or ",," gives an empty string. A null value would throw on Split, and
            // SearchNodesAsync reports that as an Error.
            string default_filter = ConvertRecordTypesToSearchString(((string)search_settings[RECORD_TYPE_FILTERS].Value).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
            // A null query leaves the search term null.
            string search_term = search_query?.SearchTerm;
            string sub_filter = null;
            if (search_query != null && search_query.Filters != null && search_query.Filters.Count()>0)
            {
                // For example, typedTitle Contains "budget" and number Equals "R1" give
                // (typedTitle:"*budget*" and number:"R1"). When every filter value is empty, the
                // join is empty and sub_filter becomes "()".
                string query_string = string.Join(" and ", search_query.Filters.Where(i => !string.IsNullOrEmpty(i.Value)).Select(i => ConvertFilterToSearchString(i)));
                sub_filter = $"({query_string})";
            }

            var records_response = await client_helper.SearchRecords(default_filter, search_term, sub_filter, max_hits);
            CreateDisplayProperties();
            // Search node ids hold the record number, whereas browse node ids hold the URI.
            var search_nodes = records_response.Results.Select(record =>
            {
                var search_node = new SearchNode
                {
                    Id = record.Number,
                    Name = record.Title,
                    IsContainer = record.IsContainer,
                    Properties = new Dictionary<string, string>()
                };
                search_node.Properties.Add("Title", record.Title);
                search_node.Properties.Add("RecordNumber", record.Number);
                return search_node;
            }).ToList();

            return new SearchNodesResult(StatusCodes.Success, search_nodes);
        }
        /// <summary>
        /// Type names are not trimmed, so " Letter" produces "name: Letter".
        /// </summary>
        private static string ConvertRecordTypesToSearchString(IEnumerable<string> record_types)
        {
            if (record_types.Any())
            {
                var record_type_queries = record_types.Select(name => $"name:{name}");
                return $"type:[{string.Join(" or ", record_type_queries)}]";
            }

            return "";
        }

        /// <summary>
        /// Only Equals and Contains append a value, so any other operator yields just "field:".
        /// </summary>
        private static string ConvertFilterToSearchString(SearchFilter search_filter)
        {
            var field_to_search = string.Format("{0}:", search_filter.FieldId);
            switch (search_filter.Operator)
            {
                case FilterOperators.Equals:
                    // Equals quotes the value for an exact match, for example number:"R1".
                    field_to_search += "\""+search_filter.Value+"\"";
                    break;
                case FilterOperators.Contains:
                    // Contains wraps the value in wildcards and quotes. For example, "budget" becomes
                    // typedTitle:"*budget*".
                    field_to_search += string.IsNullOrEmpty(search_filter.Value) ? "*" : "\"*"+search_filter.Value+"*\"";
                    break;
            }

            return field_to_search;
        }
    }
}
