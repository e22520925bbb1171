/*
 * Serves the browse tree of the WebTalk repository. GetNodeAsync and GetChildrenAsync both get or
 * create the session for the connection settings. They then inspect the requested object through a
 * new ObjectiveClient: depth 0 for the node itself, depth 1 to include its children. Each object
 * is mapped to a BrowseNode. The work runs synchronously and is returned as completed tasks. A
 * session failure becomes AuthorisationFailed, and any exception is logged and returned as Error
 * with its message.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.ObjectiveWebTalk.Library;
using PriraTor.Connectors.ObjectiveWebTalk.Library.DataTypes;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Browse;
using PriraTor.Connectors.Sdk.Service.Authorisation;

namespace PriraTor.Connectors.ObjectiveWebTalk.Service.Actions
{
    /// <summary>
    /// Browses folders, files and documents by inspecting an object and its children; an empty node id is the global folder.
    /// </summary>
    internal class DocumentAndFolderBrowseProvider : IBrowse
    {
        /// <summary>
        /// Inspected when the node id is null or empty, so this folder is the root of the tree.
        /// </summary>
        private const string GLOBAL_FOLDER_ID = "fA0";
        /// <summary>
        /// The same array is passed for both attribute-list arguments of InspectObject.
        /// </summary>
        private static readonly string[] ATTRIBUTES = { ObjectAttributes.Name, ObjectAttributes.ObjectId, "numChildCount" };
        private static readonly ObjectBehaviour[] BEHAVIOURS = { ObjectBehaviours.ClassName, ObjectBehaviours.IdObject, ObjectBehaviours.Container, ObjectBehaviours.ReferencesByFolders };

        private readonly Connector _connector;

        public DocumentAndFolderBrowseProvider(Connector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// Offers no browse settings and returns false without touching them.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings browse_settings) => false;

        public Task<GetNodeResult> GetNodeAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings browse_settings, string node_id, CancellationToken cancellation_token)
        {
            try
            {
                // A failed session is returned as a result rather than thrown, with the
                // connector's message appended.
                if (!_connector.GetOrCreateSession(context, connection_settings, out var session, out var error_message))
                    return Task.FromResult(new GetNodeResult(StatusCodes.AuthorisationFailed, $"Get or create session failed - {error_message}"));
                // Depth 0 inspects only the object itself, which is enough for its own node.
                var info = Inspect(session, context, node_id, 0);
                return Task.FromResult(new GetNodeResult(StatusCodes.Success, ToBrowseNode(info)));
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex);
                return Task.FromResult(new GetNodeResult(StatusCodes.Error, ex.Message));
            }
        }

        public Task<GetChildrenResult> GetChildrenAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings browse_settings, string node_id, CancellationToken cancellation_token)
        {
            try
            {
                if (!_connector.GetOrCreateSession(context, connection_settings, out var session, out var error_message))
                    return Task.FromResult(new GetChildrenResult(StatusCodes.AuthorisationFailed, $"Get or create session failed - {error_message}"));
                // Depth 1 returns the object together with its direct children.
                var info = Inspect(session, context, node_id, 1);
                // A null child list becomes no children. Each child is mapped with the inspected
                // object as its parent, so its ParentId and ParentName are those of the node asked
                // for.
                var children = (info.Children ?? Enumerable.Empty<ObjectInfo>()).Select(child => ToBrowseNode(child, info)).ToArray();
                // No node properties are returned with the children.
                return Task.FromResult(new GetChildrenResult(StatusCodes.Success, Enumerable.Empty<NodeProperty>(), children));
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex);
                return Task.FromResult(new GetChildrenResult(StatusCodes.Error, ex.Message));
            }
        }

        /// <summary>
        /// A new client is built on the session for each call. An empty node id becomes the global
        /// folder id.
        /// </summary>
        private static ObjectInfo Inspect(ObjectiveSession session, IContext context, string node_id, int depth) =>
            new ObjectiveClient(session, context.Logger).InspectObject(string.IsNullOrEmpty(node_id) ? GLOBAL_FOLDER_ID : node_id, ATTRIBUTES, ATTRIBUTES, BEHAVIOURS, null, depth);

        /// <summary>
        /// Every node is selectable, and HasChildren is true only for a positive child count. The
        /// parent is taken from the explicit argument when given, otherwise from the object's own
        /// Parent, otherwise null. For example, a child listed under folder X gets X's id and name.
        /// </summary>
        private static BrowseNode ToBrowseNode(ObjectInfo info, ObjectInfo parent = null) => new BrowseNode
        {
            Id = info.Id,
            Name = info.Name,
            CanSelect = true,
            IsContainer = info.IsContainer,
            HasChildren = info.ChildCount > 0,
            ParentId = parent?.Id ?? info.Parent?.Id,
            ParentName = parent?.Name ?? info.Parent?.Name
        };
    }
}
