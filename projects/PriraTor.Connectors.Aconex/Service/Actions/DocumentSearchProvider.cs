/*
 * Runs document searches against one project's document register. GetSearchTypesAsync offers a
 * single Documents search type with docno, title and revision filters. SearchNodesAsync gets an
 * HTTP client from the shared Connector and reads the project ID from the setting that
 * SettingDefinitions declares under the same key. It then joins the filled-in filters into one
 * Lucene query, runs the search with a fixed list of return fields and turns each document into a
 * leaf search node. Exceptions are logged and returned as Error results instead of being thrown.
 */
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.Aconex.Library;
using PriraTor.Connectors.Aconex.Library.Schema;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Search;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.Connectors.Aconex.Service.Actions
{
    class DocumentSearchProvider : ISearch
    {
        /// <summary>
        /// Key under which SettingDefinitions declares the project setting and SearchNodesAsync
        /// reads it back, so both must use this constant.
        /// </summary>
        private const string PROJECT_ID = "ProjectId";

        private readonly Connector _connector;

        public DocumentSearchProvider(Connector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// Define the search settings needed for this connector
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings search_settings)
        {
            // This is a free-text setting, so an empty or blank project ID is only rejected at
            // search time by SearchNodesAsync.
            search_settings.AddTextSetting(PROJECT_ID, "Project ID", "Select the project to use when looking up field values.");
            return true;
        }

        public Task<GetSearchTypesResult> GetSearchTypesAsync(
            IContext context,
            ISettings connection_settings,
            ClientAuthorisation client_authorisation,
            ISettings search_settings,
            CancellationToken cancellation_token)
        {
            try
            {
                // These field ids come back as the FieldId of SearchQuery filters, and
                // SearchNodesAsync compares docno by this exact string for its space and colon
                // check.
                var documentFields = new SearchType("Documents", "Documents", new[]
                {
                    new SearchField("docno", "Document Number", new FilterOperators[1]),
                    new SearchField("title", "Title", new FilterOperators[1]),
                    new SearchField("revision", "Revision", new FilterOperators[1])
                });

                return Task.FromResult(new GetSearchTypesResult(StatusCodes.Success, new[] { documentFields }));
            }
            catch (System.Exception ex)
            {
                // The full exception goes to the log, while the caller gets an Error result that
                // carries only the exception message.
                context.Logger.LogWarning(ex, ex.ToString());
                return Task.FromResult(new GetSearchTypesResult(StatusCodes.Error, $"GetSearchTypesAsync Ex: {ex.Message}"));
            }
        }

        public Task<SearchNodesResult> SearchNodesAsync(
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
                // When the client can't be created, its status and message are passed straight
                // back, and httpClient is used only after a Success status.
                var status =
                    _connector.CreateHttpClient(context, connection_settings, out var httpClient, out var message);
                if (status != StatusCodes.Success)
                {
                    return Task.FromResult(new SearchNodesResult(status, message));
                }

                var projectId = search_settings[PROJECT_ID].Value;
                // Whitespace-only IDs are rejected too, before any request is sent.
                if (string.IsNullOrWhiteSpace(projectId))
                {
                    context.Logger.LogWarning("Project ID is required to search documents");
                    return Task.FromResult(new SearchNodesResult(StatusCodes.Error,
                        "Project ID is required to search documents"));
                }

                // Build query string in Lucene format: fieldname:"value"
                string query;
                // The query is sent blank only when no filter carries a value.
                if (search_query.Filters.Count == 0 || search_query.Filters.All(f => string.IsNullOrEmpty(f.Value)))
                {
                    query = "";
                }
                else
                {
                    // Keyed by FieldId, so two filters on the same field make Add throw, and the
                    // catch below turns that into an Error result.
                    var queryParts = new Dictionary<string, string>();
                    foreach (var filter in search_query.Filters)
                    {
                        // Empty values are skipped so a blank filter adds no part, but a
                        // whitespace-only value is not empty and still goes on to formatting.
                        if (string.IsNullOrEmpty(filter.Value))
                        {
                            continue;
                        }

                        // Document numbers cannot contain spaces or colons - the Aconex API doesn't support searching for these
                        if (filter.FieldId == "docno" && (filter.Value.Contains(" ") || filter.Value.Contains(":")))
                        {
                            // One docno value with a space or colon fails the whole search, even
                            // if parts were already built from other filters.
                            return Task.FromResult(new SearchNodesResult(StatusCodes.Error, 
                                "API does not support searching for Document Numbers containing spaces or colons"));
                        }

                        // Format with optional wildcards (leading and/or trailing asterisk)
                        var formattedValue = LuceneUtil.FormatValueWithOptionalWildcards(filter.Value);
                        // Each filter becomes a field:value part. With docno = ABC*, title = Pump
                        // and the AND operator, the query is docno:ABC* AND title:Pump.
                        queryParts.Add(filter.FieldId, formattedValue);
                    }

                    // Combine multiple filters with the query's operator, AND or OR
                    var luceneOperator = search_query.Operator;
                    // Any operator other than Or joins with AND, and a single part stands alone:
                    // title = Pump alone gives just title:Pump.
                    query = string.Join(luceneOperator == LogicalOperators.Or ? " OR " : " AND ", queryParts.Select(kvp => kvp.Key + ":" + kvp.Value));
                }

                // Add fields to return
                var returnFields = new List<string>();
                // The same six values requested here are what each node's Properties carries
                // below.
                returnFields.Add("docno");
                returnFields.Add("title");
                returnFields.Add("revision");
                returnFields.Add("statusid");
                returnFields.Add("discipline");
                returnFields.Add("doctype");

                context.Logger.LogInformation($"Executing search query '{query}'");
                RegisterSearch registerSearch = httpClient.SearchDocuments(projectId, query, returnFields);
                // SearchResults may be null, in which case the count logs as 0 and Nodes below is
                // null rather than an empty sequence.
                context.Logger.LogInformation($"{registerSearch.SearchResults?.Count ?? 0} document(s) returned");

                // Each document becomes a leaf node, with no children and not a container, with
                // DocumentId as its Id and its title as its Name. DisplayProperties gives readable
                // labels for the same six keys used in Properties.
                return Task.FromResult(new SearchNodesResult
                {
                    Status = StatusCodes.Success,
                    Nodes = registerSearch.SearchResults?.Select(document => new SearchNode
                    {
                        Id = document.DocumentId,
                        HasChildren = false,
                        IsContainer = false,
                        Name = document.Title,
                        Properties = new Dictionary<string, string>
                        {
                            { "DocumentNumber", document.DocumentNumber },
                            { "Title", document.Title },
                            { "Revision", document.Revision },
                            { "DocumentStatus", document.DocumentStatus },
                            { "DocumentType", document.DocumentType },
                            { "Discipline", document.Discipline }
                        }
                    }),
                    DisplayProperties = new[]
                    {
                        new NodeProperty("DocumentNumber", "Document Number"),
                        new NodeProperty("Title", "Title"),
                        new NodeProperty("Revision", "Revision"),
                        new NodeProperty("DocumentStatus", "Document Status"),
                        new NodeProperty("DocumentType", "Document Type"),
                        new NodeProperty("Discipline", "Discipline")
                    }
                });
            }
            catch (System.Exception ex)
            {
                // Failures from the HTTP client or from query building end here and are returned
                // as an Error with the exception message.
                context.Logger.LogWarning(ex, ex.ToString());
                return Task.FromResult(new SearchNodesResult(StatusCodes.Error, $"SearchNodesAsync Ex: {ex.Message}"));
            }
        }
    }
}
