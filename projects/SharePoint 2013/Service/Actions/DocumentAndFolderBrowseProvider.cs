/*
 * Serves the browse tree over a SharePoint site; each request opens its own connection through the
 * connector, uses it for one call and disposes it. GetNodeAsync resolves a single node and
 * GetChildrenAsync lists the subnodes of every node type below it, both turning library nodes into
 * browse nodes with NodeConverter, whose URL ids come back in as the next node id. A failed
 * connection is reported with its own status; any exception is logged and becomes an Error result
 * rather than a faulted task.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Browse;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using PriraTor.Connectors.SharePoint2013.Library;

namespace PriraTor.Connectors.SharePoint2013.Service.Actions
{
    /// <summary>
    /// Browses the site's subsites and lists, a list's folders and files; an empty node id is the configured site.
    /// </summary>
    internal class DocumentAndFolderBrowseProvider : IBrowse
    {
        /// <summary>
        /// Every SPNodeType value, so children of every kind are requested; the search provider
        /// walks the tree with the same set.
        /// </summary>
        internal static readonly SPNodeType[] ALL_TYPES = (SPNodeType[])Enum.GetValues(typeof(SPNodeType));

        private readonly Connector _connector;

        public DocumentAndFolderBrowseProvider(Connector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// Returns false: browsing declares no settings.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings browse_settings) => false;

        /// <summary>
        /// Works synchronously and wraps its result in a completed task; the cancellation token is
        /// not checked.
        /// </summary>
        public Task<GetNodeResult> GetNodeAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings browse_settings, string node_id, CancellationToken cancellation_token)
        {
            try
            {
                var (status, connection, error_message) = _connector.CreateConnection(context, connection_settings, client_authorisation);
                if (status != StatusCodes.Success)
                    return Task.FromResult(new GetNodeResult(status, error_message));
                using (connection)
                {
                    // A null or empty id means the root, the connection's site URL.
                    var node = connection.GetNode(string.IsNullOrEmpty(node_id) ? connection.SiteUrl : node_id);
                    return Task.FromResult(new GetNodeResult(StatusCodes.Success, NodeConverter.ToBrowseNode(node)));
                }
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex);
                return Task.FromResult(new GetNodeResult(StatusCodes.Error, ex.Message));
            }
        }

        public async Task<GetChildrenResult> GetChildrenAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings browse_settings, string node_id, CancellationToken cancellation_token)
        {
            try
            {
                var (status, connection, error_message) = _connector.CreateConnection(context, connection_settings, client_authorisation);
                if (status != StatusCodes.Success)
                    return new GetChildrenResult(status, error_message);
                using (connection)
                {
                    var nodes = new SPObservableCollection<SPNode>();
                    // Fills the collection in place; children are converted only after the call
                    // completes, and an exception yields an Error result, not a partial list.
                    await connection.GetSubNodesAsync(string.IsNullOrEmpty(node_id) ? connection.SiteUrl : node_id, ALL_TYPES, nodes, cancellation_token).ConfigureAwait(false);
                    // No properties are returned for the parent itself, only its children as
                    // browse nodes.
                    return new GetChildrenResult(StatusCodes.Success, Enumerable.Empty<NodeProperty>(), nodes.Select(NodeConverter.ToBrowseNode).ToArray());
                }
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex);
                return new GetChildrenResult(StatusCodes.Error, ex.Message);
            }
        }
    }
}
