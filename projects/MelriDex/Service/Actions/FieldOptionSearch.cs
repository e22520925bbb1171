/*
 * Exposes the options of one lookup field in a property set as a search over a connector's
 * external service. SettingDefinitions declares the two settings that SearchNodesAsync later reads
 * by the same keys. GetSearchTypesAsync advertises a single text filter. SearchNodesAsync opens a
 * connection, checks both settings, asks the service for the field's options and maps the returned
 * columns and rows into node properties and search nodes.
 */
using PriraTor.Connectors.MelriDex.Library;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Search;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.Connectors.MelriDex.Service.Actions
{
    internal class FieldOptionSearch : ISearch
    {
        /// <summary>
        /// Keys shared by SettingDefinitions and SearchNodesAsync; renaming one side alone makes
        /// every search fail its empty-value check.
        /// </summary>
        private const string PROPERTY_SET = "PropertySet";
        private const string LOOKUP_FIELD = "LookupField";
        private readonly ConnectorBase _connector;

        public FieldOptionSearch(ConnectorBase connector)
        {
            _connector = connector ?? throw new ArgumentNullException(nameof(connector));
        }

        #region ISearch Members
        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            // Both settings default to an empty string, so a search run before they are filled in
            // returns an error rather than calling the service.
            setting_definitions.AddTextSetting(PROPERTY_SET, "Property Set", "Property Set that the lookup field belongs to", TextBoxValidations.None, "");
            setting_definitions.AddTextSetting(LOOKUP_FIELD, "Lookup Field", "The combo or lookup field to search", TextBoxValidations.None, "");
            return true;
        }

        /// <summary>
        /// Builds its result without opening a connection. The only filter it offers is "Text" with
        /// the contains operator, which is the filter SearchNodesAsync reads.
        /// </summary>
        public Task<GetSearchTypesResult> GetSearchTypesAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings search_settings, CancellationToken cancellation_token)
        {
            List<SearchType> search_types = new List<SearchType>();
            search_types.Add(new SearchType("FieldOptions", "Field Options", new[]
                {
                    new SearchField("Text", "Text", new [] { FilterOperators.contains })
                }));

            return Task.FromResult(
                    new GetSearchTypesResult(StatusCodes.Success, search_types)
                );
        }

        public async Task<SearchNodesResult> SearchNodesAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings search_settings, SearchQuery search_query, string parent_id, CancellationToken cancellation_token)
        {
            // On failure the error is returned before the using block, so there is no connection
            // to dispose.
            var (connectionResult, connection, connectionError) = _connector.GetOrCreateConnection(context.Logger, connection_settings);

            if (connectionResult != StatusCodes.Success)
            {
                return new SearchNodesResult(connectionResult, connectionError);
            }

            // Disposes the connection on every return path below, including the validation errors.
            using (connection)
            {
                var propertySet = search_settings[PROPERTY_SET].Value;
                if (string.IsNullOrEmpty(propertySet))
                {
                    context.Logger.LogWarning("A valid property set is required to search");
                    return new SearchNodesResult(StatusCodes.Error, "A valid property set is required to search.");
                }

                var lookupField = search_settings[LOOKUP_FIELD].Value;

                if (string.IsNullOrEmpty(lookupField))
                {
                    context.Logger.LogWarning("A valid lookup field is required to search");
                    return new SearchNodesResult(StatusCodes.Error, "A valid lookup field is required to search.");
                }

                // Only the first filter's value is used and any others are ignored. A missing or
                // empty value becomes "*", so the service call always receives a pattern.
                var optionFilter = search_query.Filters?.FirstOrDefault()?.Value;
                if (string.IsNullOrEmpty(optionFilter))
                {
                    optionFilter = "*";
                }

                context.Logger.LogInformation($"Searching property set field options. PropertySet='{propertySet}' LookupField='{lookupField}' OptionFilter='{optionFilter}'");
                var fieldOptionsResponse = await connection.Instance.GetPropertySetFieldOptionsAsync(propertySet, lookupField, optionFilter).ConfigureAwait(false);

                if (!fieldOptionsResponse.Success)
                {
                    return new SearchNodesResult(StatusCodes.Error, fieldOptionsResponse.ErrorMessage);
                }

                // An empty result returns success with no nodes and no property definitions,
                // unlike the populated case.
                if (!fieldOptionsResponse.Value.Any())
                {
                    context.Logger.LogInformation("No results found");
                    return new SearchNodesResult(StatusCodes.Success, Enumerable.Empty<SearchNode>());
                }

                var optionsResult = fieldOptionsResponse.Value;
                // Every returned column becomes a text property whose id and display name are both
                // the column name.
                var columnNames = optionsResult.Columns.Select(column => column.Name).ToList();
                var properties = columnNames
                    .Select(column => new NodeProperty
                    {
                        Id = column,
                        DisplayName = column,
                        Type = NodePropertyTypes.Text
                    })
                    .ToList();

                // Chooses the column that supplies each node's Id and Name. For example, columns
                // ["Code"] use "Code", while ["Code","Description"] fall back to the lookup
                // field's name, which must then be one of the returned columns to give a value.
                string valueColumn = columnNames.Count == 1 ? columnNames.First() : lookupField;
                var searchNodes = optionsResult
                    .Select(option => ConvertFieldOptionToSearchNode(option, valueColumn, columnNames))
                    .ToList();

                return new SearchNodesResult(StatusCodes.Success, properties, searchNodes);
            }
        }

        /// <summary>
        /// Id and Name carry the same value, and Properties holds every column's value keyed by its
        /// name. ToDictionary throws if two columns share a name.
        /// </summary>
        private static SearchNode ConvertFieldOptionToSearchNode(FieldOption option, string valueColumn, IEnumerable<string> columnNames)
        {
            return new SearchNode
            {
                Id = option.GetValue(valueColumn),
                Name = option.GetValue(valueColumn),
                Properties = columnNames.ToDictionary(column => column, column => option.GetValue(column))
            };
        }
        #endregion
    }
}
