/*
 * Lets users search custom attribute values from the configured database by name.
 * SettingDefinitions registers three text settings whose keys SearchNodesAsync later reads, and
 * GetSearchTypesAsync advertises one search type with a single Name field. SearchNodesAsync opens
 * a connection through the shared Connector and resolves the database. It then turns the first
 * query filter into a search text and a contains-or-exact flag, runs the attribute search up to
 * the configured maximum and returns flat, childless nodes sorted by description. Failures and
 * exceptions come back as result objects carrying a status and message.
 */
using PriraTor.Connectors.Sdk.Extensions;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Search;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using PriraTor.Connectors.WorkSite.Service.Properties;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace PriraTor.Connectors.WorkSite.Service.Actions
{
    class CustomAttributeSearchProvider : ISearch
    {
        private readonly Connector _connector;

        const string CUSTOM_ATTRIBUTE_NUMBER = "CustomAttributeNumber";
        const string PARENT_CUSTOM_ATTRIBUTE_NAME = "ParentCustomAttributeName";
        /// <summary>
        /// This cap is a user setting, read in SearchNodesAsync.
        /// </summary>
        const string MAX_RESULTS = "MaxResults";

        public CustomAttributeSearchProvider(Connector connector)
        {
            _connector = connector;
        }

        public bool SettingDefinitions(
            IContext context,
            ISettings search_settings)
        {
            // Key strings must match those read in SearchNodesAsync; the number is validated as an
            // integer only, with the 1 to 30 range given just as help text.
            search_settings.AddTextSetting(
                CUSTOM_ATTRIBUTE_NUMBER,
                "Custom attribute number",
                "Specify the custom attribute, between 1 and 30, to lookup",
                TextBoxValidations.Integer,
                "1");
            search_settings.AddTextSetting(
                PARENT_CUSTOM_ATTRIBUTE_NAME,
                "Restrict view using parent attribute name",
                "Filter customer attributes by parent value, or leave blank",
                TextBoxValidations.None,
                "");
            // Default "200" matches the fallback passed when the setting is read.
            search_settings.AddTextSetting(
                MAX_RESULTS,
                "Max Results",
                "Specify the maximum number of results that search can return",
                TextBoxValidations.Integer,
                "200");

            return true;
        }

        public async Task<GetSearchTypesResult> GetSearchTypesAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings search_settings, System.Threading.CancellationToken cancellation_token)
        {
            try
            {
                // The Name field offers the two operators that SearchNodesAsync maps onto its
                // contains flag.
                var search_type = new SearchType("CustomAttribute", "Custom Attribute")
                {
                    Fields = {
                        new SearchField("Name", "Name", new[] { FilterOperators.Contains, FilterOperators.Equal })
                    }
                };

                return await Task.FromResult(new GetSearchTypesResult(StatusCodes.Successful, new[] { search_type }));
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());

                // Any exception here is logged in full and reported with its message only.
                return await Task.FromResult(new GetSearchTypesResult(StatusCodes.AuthenticationFailed, ex.Message));
            }
        }

        public async Task<SearchNodesResult> SearchNodesAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings search_settings, SearchQuery search_query, string parent_id, System.Threading.CancellationToken cancellation_token)
        {
            try
            {
                // Connect to WorkSite
                StatusCodes status = _connector.CreateConnection(context, connection_settings, out var connection, out var error);

                if (status != StatusCodes.Successful)
                {
                    return await Task.FromResult(new SearchNodesResult(status, error));
                }

                using (connection)
                {
                    // The database named in the connection parameters must be found before any
                    // search; if not, its error text is returned.
                    if (!connection.Instance.GetDatabaseByName(connection.Parameters.Database, out var database, out error))
                    {
                        return await Task.FromResult(new SearchNodesResult(StatusCodes.AuthenticationFailed, error));
                    }


                    // 200 is passed as the default for this conversion, the same figure as the
                    // setting's default.
                    int maxResults = search_settings[MAX_RESULTS].ValueAsInt32(200);

                    // get custom attribute number
                    if (string.IsNullOrEmpty(search_settings[CUSTOM_ATTRIBUTE_NUMBER].Value))
                    {
                        context.Logger.LogWarning($"Custom attribute number is required to lookup custom attributes");

                        return await Task.FromResult(new SearchNodesResult(StatusCodes.AuthenticationFailed, $"Custom attribute number is required to lookup custom attributes"));
                    }

                    // Converted only after the emptiness check above, so a blank setting ends with
                    // a logged message instead.
                    int numberValue = search_settings[CUSTOM_ATTRIBUTE_NUMBER].ValueAsInt32();
                    string nameValue = search_settings[PARENT_CUSTOM_ATTRIBUTE_NAME].Value;


                    // Only the first filter is used; any further filters in the query are ignored.
                    var firstFilter = search_query.Filters.FirstOrDefault();
                    string searchValue = firstFilter.Value;
                    bool contains = true;

                    // Equal asks for an exact match by clearing contains; Contains and any other
                    // operator leave it true. For example, a query Name Equal "Alpha" searches for
                    // "Alpha" with contains false.
                    switch (firstFilter.Operator)
                    {
                        case FilterOperators.Equal:
                            contains = false;
                            break;
                        case FilterOperators.Contains:
                            contains = true;
                            break;
                    }

                    // Passes the parent name, attribute number, filter text, match mode and cap in
                    // one call.
                    if (!connection.Instance.SearchCustomAttributes(
                        database,
                        nameValue,
                        numberValue,
                        searchValue,
                        contains,
                        maxResults,
                        out var attributes,
                        out error))
                    {
                        return await Task.FromResult(new SearchNodesResult(StatusCodes.AuthenticationFailed, $"Search custom attributes failed: {error}"));
                    }

                    // Column definitions for the result; the two keys match those filled into each
                    // node's Properties.
                    var properties = new List<NodeProperty>
                    {
                        new NodeProperty("Name", "Name", NodePropertyTypes.String),
                        new NodeProperty("Description", "Description", NodePropertyTypes.String)
                    };

                    // Each attribute becomes a leaf node with its name as Id and its description
                    // as display Name; an attribute named A12 described as Alpha gives Id A12,
                    // Name Alpha and both pairs in Properties.
                    var searchNodes = attributes?
                        .OrderBy(attribute => attribute.Description)
                        .Select(attribute => new SearchNode()
                        {
                            Id = attribute.Name,
                            IsContainer = false,
                            Name = attribute.Description,
                            HasChildren = false,
                            Properties = new Dictionary<string, string>
                                {
                                    { "Name", attribute.Name },
                                    { "Description", attribute.Description }
                                }
                        });

                    // A null attribute list yields an empty array so the result always carries a
                    // sequence.
                    if (searchNodes == null)
                    {
                        searchNodes = Array.Empty<SearchNode>();
                    }

                    return await Task.FromResult(new SearchNodesResult(StatusCodes.Successful, properties, searchNodes));
                }
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());

                return await Task.FromResult(new SearchNodesResult(StatusCodes.AuthenticationFailed, ex.Message));
            }
        }
    }
}
