using PriraTor.Connectors.Sdk.Extensions;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.WorkSite.Library;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using S = PriraTor.Connectors.Sdk.Service.Actions.Search;

namespace PriraTor.Connectors.WorkSite.Service.Actions
{
    /// <summary>
    /// Implements a search for WorkSite document class
    /// </summary>
    internal class DocumentClassSearchProvider : PriraTor.Connectors.Sdk.Service.Actions.ISearch
    {
        private const string PARENT_DOCUMENT_CLASS_NAME = "ParentDocumentClassName";
        /// <summary>
        /// This is a setting key, not a number; the numeric cap is read from this setting at search
        /// time.
        /// </summary>
        private const string MAX_RESULTS = "MaxResults";

        private readonly Connector _connector;

        /// <summary>
        /// Creates a new instance of the document class lookup provider
        /// </summary>
        public DocumentClassSearchProvider(Connector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// Search settings definitions
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings search_settings)
        {
            // Add settings

            var validate = TextBoxValidations.Integer;
            search_settings.AddTextSetting(PARENT_DOCUMENT_CLASS_NAME, "Parent document class name", "Enter the name of the parent class to get sub classes, or leave blank", TextBoxValidations.None, "");
            // Integer validation plus the default of 200 keeps the stored value parseable; the
            // same default is repeated where the value is read.
            search_settings.AddTextSetting(MAX_RESULTS, "Max Results", "Specify the maximum number of results that search can return", validate, "200");

            // Done

            return true;
        }

        /// <summary>
        /// Gets the searchable types - in this case it's document class
        /// </summary>
        public async Task<S.GetSearchTypesResult> GetSearchTypesAsync(IContext context, ISettings connection_settings, Sdk.Service.Authorisation.ClientAuthorisation client_authorisation, ISettings search_settings, CancellationToken cancellation_token)
        {
            try
            {
                var type = new S.SearchType("DocumentClass", "Document Class");
                // Only the Name field is searchable, with Like and Equals as its two operators,
                // which matches the switch in the search below.
                type.Fields.Add(new S.SearchField("Name", "Name", new S.FilterOperators[] { S.FilterOperators.Like, S.FilterOperators.Equals }));
                return new S.GetSearchTypesResult(StatusCodes.Success, new S.SearchType[] { type });
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());

                return new S.GetSearchTypesResult(StatusCodes.Failed, ex.Message);
            }
        }

        /// <summary>
        /// Searches for the document classes matching the search filter
        /// </summary>
        public async Task<S.SearchNodesResult> SearchNodesAsync(IContext context, ISettings connection_settings, Sdk.Service.Authorisation.ClientAuthorisation client_authorisation, ISettings search_settings, S.SearchQuery search_query, string parent_id, CancellationToken cancellation_token)
        {
            try
            {
                StatusCodes st = _connector.CreateConnection(context, connection_settings, out Library.IPooledConnection pooled_connection, out string message);
                if (st != StatusCodes.Success)
                {
                    return new S.SearchNodesResult(st, message);
                }

                using (pooled_connection)
                {
                    if (!pooled_connection.Instance.GetDatabaseByName(pooled_connection.Parameters.Database, out var db, out message))
                    {
                        return new S.SearchNodesResult(StatusCodes.Failed, message);
                    }

                    // Falls back to 200 when the setting cannot be read as an integer, matching
                    // the default shown in the setting definition.
                    int max_results = search_settings[MAX_RESULTS].ValueAsInt32(200);
                    string parent = search_settings[PARENT_DOCUMENT_CLASS_NAME].Value;

                    // Search filter

                    var filter = search_query.Filters.FirstOrDefault();
                    // Only the first filter is used; any further filters in the query are ignored.
                    // With no filters the search text is null.
                    string search = filter?.Value;
                    // Defaults to a partial match, so a missing filter or any operator other than
                    // Equals and Like searches with like semantics.
                    bool is_like = true;
                    switch (filter?.Operator)
                    {
                        case S.FilterOperators.Equals:
                            // Equals asks the search for an exact name match instead of a partial
                            // one.
                            is_like = false;
                            break;

                        case S.FilterOperators.Like:
                            is_like = true;
                            break;
                    }

                    // The parent_id argument is not used; the parent comes only from the search
                    // settings.
                    if (!pooled_connection.Instance.SearchDocumentClasses(db, parent, search, is_like, max_results, out var results, out message))
                    {
                        return new S.SearchNodesResult(StatusCodes.Failed, "Search document classes failed: " + message);
                    }

                    // Pass the properties back to PriraTor, these are for convenience, as the node (document class) could already have the properties when the node is returned. 
                    // In which case you don't need the properties here

                    List<NodeProperty> properties = new List<NodeProperty>();
                    // Property definitions sent once with the result; their keys must match the
                    // keys in each node's Properties dictionary below.
                    properties.Add(new NodeProperty("Name", "Name", NodePropertyTypes.String));
                    properties.Add(new NodeProperty("Description", "Description", NodePropertyTypes.String));

                    // The Id is the class name so a node picked later can be resolved back to the
                    // same class; nodes are leaf items with no children.
                    IEnumerable<S.SearchNode> r = results?.OrderBy(document_class => document_class.Description).Select(document_class => new S.SearchNode()
                    {
                        // Populate this id with any unique information to lookup this document class later
                        Id = document_class.Name,

                        IsContainer = false,
                        Name = document_class.Description,
                        HasChildren = false,

                        // Set this if you want the properties to be displayed in the lookup in a tool-tip, or ues the mapping functionality
                        Properties = new Dictionary<string, string>() { { "Name", document_class.Name }, { "Description", document_class.Description } },
                    }) ?? Array.Empty<S.SearchNode>();

                    // A null result set from the search is returned as an empty, successful list.
                    return new S.SearchNodesResult(StatusCodes.Success, properties, r);
                }
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());

                return new S.SearchNodesResult(StatusCodes.Failed, ex.Message);
            }
        }
    }
}
