/*
 * Runs the connector's search actions. Derived providers supply a type name, default field lists,
 * an id property and a fetch method, and this class does the rest. SettingDefinitions declares the
 * per-search settings, and GetSearchTypesAsync advertises a single search type. SearchNodesAsync
 * reads the settings, calls SearchItemsAsync, and maps each returned entity to a SearchNode by
 * reflecting over property paths. Field types come from TEntity's declared property types and
 * values from each result object; both resolve paths with '/' as the nested separator. Failures
 * are returned as status-coded results instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Search;
using PriraTor.Connectors.Sdk.Service.Authorisation;

using PriraTor.Connectors.Sdk.Extensions;
using PriraTor.Connectors.Sdk.Common;

namespace PriraTor.Connectors.FinancialEdgeNxt.Service.Actions
{
    internal abstract class SearchProviderBase<TEntity> : ISearch
    {
        private const string DISPLAY_FIELDS = "DisplayFields";
        private const string OUTPUT_FIELDS = "OutputFields";
        private const string MAX_RESULTS = "MaxResults";

        /// <summary>
        /// Derived providers use this to create their API clients inside SearchItemsAsync.
        /// </summary>
        protected Connector Connector { get; }

        protected abstract string SearchTypeName { get; }

        protected abstract string[] DefaultDisplayFields { get; }
        protected abstract string[] DefaultOutputFields { get; }

        protected abstract string EntityIdPropertyName { get; }

        public SearchProviderBase(Connector connector)
        {
            Connector = connector;
        }

        public bool SettingDefinitions(IContext context, ISettings search_settings)
        {
            // The defaults are joined with commas, so Account stores "AccountNumber,Description".
            // SearchNodesAsync splits the value on commas again, so a field path must not contain
            // a comma.
            search_settings.AddTextSetting(DISPLAY_FIELDS, "Display Fields",
                "Specify the fields to return for display",
                TextBoxValidations.None, string.Join(",", DefaultDisplayFields));

            search_settings.AddTextSetting(OUTPUT_FIELDS, "Output Fields",
                "Specify the fields to return for output (not shown)",
                TextBoxValidations.None, string.Join(",", DefaultOutputFields));

            // The setting is validated as an integer, and SearchNodesAsync also passes 200 as the
            // fallback to ValueAsInt32.
            search_settings.AddTextSetting(MAX_RESULTS, "Max Results",
                "Specify the maximum number of results that search can return",
                TextBoxValidations.Integer, "200");

            return true;
        }

        public async Task<GetSearchTypesResult> GetSearchTypesAsync(IContext context,
            ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings search_settings,
            CancellationToken cancellation_token)
        {
            try
            {
                // Declares one search type whose id and label are both SearchTypeName. Its single
                // Name field permits only StartsWith, while SearchNodesAsync reads just the value
                // of the first filter.
                var search_types = new[] {
                    new SearchType(SearchTypeName, SearchTypeName, null)
                };

                search_types[0].Fields.Add(new SearchField("Name", "Name", new[] {
                    FilterOperators.StartsWith
                }));

                return new GetSearchTypesResult(StatusCodes.Success, search_types);
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex, false);
                return new GetSearchTypesResult(StatusCodes.Fail, $"GetSearchTypesAsync Ex: {ex.Message}");
            }
        }

        public async Task<SearchNodesResult> SearchNodesAsync(IContext context, ISettings connection_settings,
            ClientAuthorisation client_authorisation, ISettings search_settings, SearchQuery search_query,
            string parent_id, CancellationToken cancellation_token)
        {
            try
            {
                // With no filters, search_text is null and reaches the provider as null.
                var search_text = search_query.Filters.FirstOrDefault()?.Value;
                var max_results = search_settings[MAX_RESULTS].ValueAsInt32(200);

                context.LogDebugMessage(LogLevel.Trace,
                    $"Searching for {SearchTypeName}s: SearchText={search_text}");

                var search_results =
                    await SearchItemsAsync(context, connection_settings, client_authorisation, search_text, max_results).ConfigureAwait(false);

                // The id property is resolved separately, so nodes still get an Id when
                // EntityIdPropertyName is left out of the output fields.
                var id_property = NodePropertyFromPropertyName(EntityIdPropertyName);

                // Split always yields at least one element, so the combined list is never empty.
                // This guarantees node_properties.First() in SearchNodeFromSearchResult always has
                // an element to take.
                var display_properties = search_settings[DISPLAY_FIELDS].Value.NonNull().Split(',').Select(
                    property_name => NodePropertyFromPropertyName(property_name));

                var output_properties = search_settings[OUTPUT_FIELDS].Value.NonNull().Split(',').Select(
                    property_name => NodePropertyFromPropertyName(property_name));

                // Merges display and output fields and removes duplicates by Id, keeping the first
                // occurrence. GroupBy keeps first-seen order, so display fields stay in front.
                // Example: "AccountNumber,Description" plus "AccountId" gives [AccountNumber,
                // Description, AccountId]. Removing duplicates also keeps the dictionary Add in
                // SearchNodeFromSearchResult from meeting a repeated key.
                var combined_properties = (from node_property in display_properties.Concat(output_properties)
                    group node_property by node_property.Id
                    into property_group
                    select property_group.First()).ToList();
                    
                context.LogDebugMessage(LogLevel.Trace, $"Search returned {search_results.NonNull().Count()} result(s)");

                // Each node's Name is the formatted first combined field, so nodes are ordered by
                // that text and not by the provider's order. Nodes whose Name formatted to null
                // sort first.
                var result = search_results.NonNull().Select(search_result => SearchNodeFromSearchResult(context, 
                    search_result, id_property, combined_properties)).OrderBy(search_result => search_result.Name).ToList();

                // Only the display properties are reported as columns, while output fields still
                // travel in each node's Properties.
                return new SearchNodesResult(StatusCodes.Success, display_properties, result);
            }
            catch (SkyApi.HttpClientException ex) when (ex.StatusCode == "401")
            {
                context.LogException(LogLevel.Error, ex, true);
                return new SearchNodesResult(StatusCodes.AuthorisationFailed, $"SearchNodesAsync Ex: {ex.Message}");
            }
            catch (SkyApi.HttpClientException ex) when (ex.StatusCode == "403")
            {
                context.LogException(LogLevel.Error, ex, true);
                return new SearchNodesResult(StatusCodes.AccessDenied, $"SearchNodesAsync Ex: {ex.Message}");
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex, true);
                return new SearchNodesResult(StatusCodes.Fail, $"SearchNodesAsync Ex: {ex.Message}");
            }
        }

        /// <summary>
        /// Implementations receive the search text, which may be null, and the MaxResults value.
        /// The base does the mapping, sorting and error handling.
        /// </summary>
        protected abstract Task<IEnumerable<TEntity>> SearchItemsAsync(IContext context, ISettings connection_settings,
            ClientAuthorisation client_authorisation, string search_text, int max_results);

        /// <summary>
        /// Builds a leaf node with no children. Its Id comes from id_property and its Name from the
        /// first of node_properties. Every node property's formatted value is copied into
        /// Properties, keyed by the property path.
        /// </summary>
        private static SearchNode SearchNodeFromSearchResult(IContext context, object search_result,
            NodeProperty id_property, IEnumerable<NodeProperty> node_properties)
        {
            var result_item = new SearchNode
            {
                Id = GetFormattedObjectPropertyValue(context, search_result, id_property),
                Name = GetFormattedObjectPropertyValue(context, search_result, node_properties.First()),
                IsContainer = false,
                HasChildren = false,
                Properties = new Dictionary<string, string>()
            };

            foreach (var property in node_properties)
            {
                var property_value = GetFormattedObjectPropertyValue(context, search_result, property);

                result_item.Properties.Add(property.Id, property_value);
            }

            return result_item;
        }

        /// <summary>
        /// Reads a value that may be nested, using a '/'-separated path, and formats it by the
        /// property's declared type. Booleans become "true" or "false", dates use "yyyy-MM-dd" or
        /// "yyyy-MM-ddTHH:mm:ss", and numbers and text go through Convert.ToString. Returns null
        /// when the value is null or when reading or converting throws; a thrown exception is
        /// logged first.
        /// </summary>
        private static string GetFormattedObjectPropertyValue(IContext context, object input_object, NodeProperty property)
        {
            try
            {
                var obj_value = CommonFunctions.GetPropertyValue(input_object, property.Id, new[] { '/' });

                if (obj_value != null)
                {
                    switch (property.Type)
                    {
                        case NodePropertyTypes.Boolean:
                            return Convert.ToBoolean(obj_value) ? "true" : "false";

                        case NodePropertyTypes.Date:
                            return Convert.ToDateTime(obj_value).ToString("yyyy-MM-dd");

                        case NodePropertyTypes.DateTime:
                            return Convert.ToDateTime(obj_value).ToString("yyyy-MM-ddTHH:mm:ss");

                        case NodePropertyTypes.Decimal:
                        case NodePropertyTypes.Text:
                            return Convert.ToString(obj_value);
                    }
                }
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex, false);
            }

            return null;
        }

        private static NodeProperty NodePropertyFromPropertyName(string property_name)
        {
            // The type is read from TEntity's declaration rather than from a result instance, so
            // it is known before any result arrives.
            var r_type = CommonFunctions.GetPropertyType(typeof(TEntity), property_name, new[] { '/' });

            NodePropertyTypes result_type;

            // Only exact type matches count. bool maps to Boolean, DateTime to DateTime, and
            // decimal, double, int and long to Decimal; every other type maps to Text.
            if (r_type == typeof(bool))
            {
                result_type = NodePropertyTypes.Boolean;
            }
            else if (r_type == typeof(DateTime))
            {
                result_type = NodePropertyTypes.DateTime;
            }
            else if (r_type == typeof(decimal))
            {
                result_type = NodePropertyTypes.Decimal;
            }
            else if (r_type == typeof(double))
            {
                result_type = NodePropertyTypes.Decimal;
            }
            else if (r_type == typeof(int))
            {
                result_type = NodePropertyTypes.Decimal;
            }
            else if (r_type == typeof(long))
            {
                result_type = NodePropertyTypes.Decimal;
            }
            else
            {
                result_type = NodePropertyTypes.Text;
            }

            var result_name = GeneratePropertyDisplayName(property_name);

            return new NodeProperty(property_name, result_name, result_type);
        }

        /// <summary>
        /// Turns a path into a label. '/' becomes " - " and a space is inserted before each run of
        /// capitals that follows a lowercase letter, digit or underscore. Example: "AccountNumber"
        /// gives "Account Number", and "Vendor/ContactName" gives "Vendor - Contact Name".
        /// </summary>
        private static string GeneratePropertyDisplayName(string field_name)
        {
            return Regex.Replace(field_name.Replace("/", " - "), "([a-z0-9_])([A-Z]+)", "$1 $2");
        }
    }
}
