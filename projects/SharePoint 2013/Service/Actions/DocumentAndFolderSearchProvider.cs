/*
 * Finds documents, folders and sites by name below a starting node by walking the browse tree
 * breadth first over one connection. Each level is fetched with GetSubNodesAsync for every node
 * type, each returned node is tested against the query, and each node that is not a file is queued
 * for a later round, so the walk covers the whole subtree. Matching happens in memory on the name
 * only, each filter applying its own operator and the query's operator combining the filters.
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
using PriraTor.Connectors.SharePoint2013.Library;

namespace PriraTor.Connectors.SharePoint2013.Service.Actions
{
    /// <summary>
    /// Searches by name below a node (the site when none is given): documents, folders and sites whose name matches
    /// the filters, walking the tree the browse offers.
    /// </summary>
    internal class DocumentAndFolderSearchProvider : ISearch
    {
        private const string SEARCH_TYPE = "DocumentAndFolder";
        private const string NAME_FIELD = "Name";

        private readonly Connector _connector;

        public DocumentAndFolderSearchProvider(Connector connector)
        {
            _connector = connector;
        }

        public bool SettingDefinitions(IContext context, ISettings search_settings) => false;

        public Task<GetSearchTypesResult> GetSearchTypesAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings search_settings, CancellationToken cancellation_token)
            => Task.FromResult(GetSearchTypesResult.Create(StatusCodes.Success, new[]
            {
                new SearchType(SEARCH_TYPE, "Documents and Folders", new[] { new SearchFieldInfo(NAME_FIELD, "Name", true) }) { Default = true }
            }));

        public async Task<SearchNodesResult> SearchNodesAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings search_settings, SearchQuery search_query, string parent_id, CancellationToken cancellation_token)
        {
            try
            {
                var (status, connection, error_message) = _connector.CreateConnection(context, connection_settings, client_authorisation);
                if (status != StatusCodes.Success)
                    return new SearchNodesResult(status, error_message);
                using (connection)
                {
                    var found = new List<ISearchNode>();
                    // The queue starts with the parent id or, when none is given, the site URL.
                    var pending = new Queue<string>(new[] { string.IsNullOrEmpty(parent_id) ? connection.SiteUrl : parent_id });
                    while (pending.Count > 0)
                    {
                        var url = pending.Dequeue();
                        var nodes = new SPObservableCollection<SPNode>();
                        // One server request per visited container, so the cost grows with the
                        // number of lists, folders and subsites below the start.
                        await connection.GetSubNodesAsync(url, DocumentAndFolderBrowseProvider.ALL_TYPES, nodes, cancellation_token).ConfigureAwait(false);
                        foreach (var node in nodes)
                        {
                            if (Matches(search_query, node.Name))
                                found.Add(NodeConverter.ToSearchNode(node, url));
                            // Containers are queued whether or not they matched, so matches deep
                            // under a non-matching folder are still found.
                            if (node.Type != SPNodeType.FILE)
                                pending.Enqueue(node.URL);
                        }
                    }
                    return new SearchNodesResult(StatusCodes.Success, found);
                }
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex);
                return new SearchNodesResult(StatusCodes.Error, ex.Message);
            }
        }

        /// <summary>
        /// With Or at least one filter must match, otherwise all must; a null name counts as empty.
        /// A query with no filters matches nothing under Or and everything otherwise, since Any
        /// over an empty sequence is false and All is true.
        /// </summary>
        internal static bool Matches(SearchQuery search_query, string value)
        {
            var results = search_query.Filters.Select(filter => Matches(filter, value ?? ""));
            return search_query.Operator == LogicalOperators.Or ? results.Any(r => r) : results.All(r => r);
        }

        /// <summary>
        /// Compares ignoring case under the current culture; a null filter value counts as empty,
        /// so Contains, StartsWith and EndsWith then match every name. Any other operator is
        /// equality: for "Report.docx", Contains "port" matches, but equality with "port" does not.
        /// </summary>
        private static bool Matches(SearchFilter filter, string value)
        {
            var comparison = StringComparison.CurrentCultureIgnoreCase;
            var text = filter.Value ?? "";
            switch (filter.Operator)
            {
                case FilterOperators.Contains: return value.IndexOf(text, comparison) >= 0;
                case FilterOperators.StartsWith: return value.StartsWith(text, comparison);
                case FilterOperators.EndsWith: return value.EndsWith(text, comparison);
                default: return string.Equals(value, text, comparison);
            }
        }
    }
}
