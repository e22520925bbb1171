/*
 * Presents a connected library as a browse tree of virtual tabs, domains, folders and documents.
 * Each browse node id is a serialised NodeKeys that holds a type and a path. GetNodeAsync turns
 * one id back into a single node, and GetChildrenAsync lists that node's children. Both calls open
 * a connection through the connector, read the browse settings, map an empty id to a starting key
 * and work out which node types may be selected. Virtual nodes are built locally with no path,
 * while real nodes come from connection.Instance and pass through ConvertNodeToBrowseNode, which
 * sets the ids that later calls deserialise.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.MelriDex.Library;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Browse;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using Node = PriraTor.Connectors.MelriDex.Library.Node;
using PriraTor.Connectors.Sdk.Service;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.MelriDex.Service.Actions
{
    /// <summary>
    /// Browse action that the connector service exposes. It holds no per-request state, so every
    /// call rebuilds its connection, settings and selectable types from its own arguments.
    /// </summary>
    internal class DocumentAndFolderBrowse : IBrowse
    {
        /// <summary>
        /// Setting keys are shared by SettingDefinitions, which registers them, and by the indexer
        /// reads in the browse methods. Changing one string without the other makes the lookup
        /// miss.
        /// </summary>
        private const string ROOT_FOLDER = "RootFolder";
        private const string CAN_SELECT_DOCUMENT = "CanSelectDocument";
        private const string CAN_SELECT_FOLDER = "CanSelectFolder";
        private const string CAN_SELECT_DOMAIN = "CanSelectDomain";
        private const string SHOW_FAVOURITES = "ShowFavourites";
        /// <summary>
        /// Supplies a connection for each request. The constructor rejects null, so this field is
        /// never null.
        /// </summary>
        private readonly ConnectorBase _connector;

        public DocumentAndFolderBrowse(ConnectorBase connector)
        {
            _connector = connector ?? throw new System.ArgumentNullException(nameof(connector));
        }

        /// <summary>
        /// Registers the root folder text box and four check boxes under the keys above, and always
        /// reports success. Only Show Favourites passes an explicit unchecked default.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            setting_definitions.AddTextSetting(ROOT_FOLDER, "Root Folder", "Sets the root folder of the browse dialog.");
            setting_definitions.AddCheckBoxSetting(CAN_SELECT_DOCUMENT, "Can Select Document", "Allow user to select documents");
            setting_definitions.AddCheckBoxSetting(CAN_SELECT_FOLDER, "Can Select Folder", "Allow user to select folders");
            setting_definitions.AddCheckBoxSetting(CAN_SELECT_DOMAIN, "Can Select Domain", "Allow user to select domains");
            setting_definitions.AddCheckBoxSetting(SHOW_FAVOURITES, "Show Favourites", "Show user's favourite folders and documents", checked_state: false);

            return true;
        }

        /// <summary>
        /// Resolves one node id to a single browse node plus the Name and Path display columns. If
        /// no connection can be obtained, the connector's status and message are returned before
        /// any settings are read.
        /// </summary>
        public async Task<GetNodeResult> GetNodeAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings browse_settings, string node_id, CancellationToken cancellation_token)
        {
            var (status, connection, error_message) = _connector.GetOrCreateConnection(context.Logger, connection_settings);
            if (status != StatusCodes.Ok)
            {
                return new GetNodeResult(status, error_message);
            }

            // Disposing the connection at the end of this block also covers every early return
            // inside the switch.
            using (connection)
            {
                var root_folder = browse_settings[ROOT_FOLDER].Value;
                var show_favourites = browse_settings[SHOW_FAVOURITES].Checked;

                // An empty id is replaced by a start key that depends on the root folder and
                // favourites settings. For example, no root folder with favourites off starts on
                // the libraries tab.
                var key = DeserialiseNodeId(node_id, root_folder, show_favourites);
                var selectable_types = DetermineSelectableTypes(browse_settings);

                switch (key.Type)
                {
                    // The three virtual nodes need no server call. They are rebuilt with the same
                    // names that GetChildrenAsync uses, so a round trip shows the same label.
                    case NodeTypes.ServerRoot:
                    {
                        var virtual_node = MakeVirtualNode(NodeTypes.ServerRoot, "Root");
                        return new GetNodeResult(StatusCodes.Ok, CreateDisplayProperties(), virtual_node);
                    }
                    case NodeTypes.DomainsTab:
                    {
                        var virtual_node = MakeVirtualNode(NodeTypes.DomainsTab, "Document Libraries");
                        return new GetNodeResult(StatusCodes.Ok, CreateDisplayProperties(), virtual_node);
                    }
                    case NodeTypes.FavouritesTab:
                    {
                        var virtual_node = MakeVirtualNode(NodeTypes.FavouritesTab, "Favourites");
                        return new GetNodeResult(StatusCodes.Ok, CreateDisplayProperties(), virtual_node);
                    }
                    case NodeTypes.Domain:
                    {
                        // Domains are fetched by bare name, so surrounding backslashes are
                        // stripped. For example, "\\Legal\\" is looked up as "Legal".
                        var path = key.Path.Trim('\\');
                        context.Logger.LogInformation($"Getting domain by name '{path}'");
                        var result = await connection.Instance.GetDomainAsync(path).ConfigureAwait(false);
                        if (!result.Success)
                        {
                            return new GetNodeResult(StatusCodes.Failed, result.ErrorMessage);
                        }
                        var browse_node = ConvertNodeToBrowseNode(result.Value, selectable_types);
                        return new GetNodeResult(StatusCodes.Ok, CreateDisplayProperties(), browse_node);
                    }
                    case NodeTypes.Folder:
                    {
                        context.Logger.LogInformation($"Getting folder by path '{key.Path}'");
                        // Folder paths are passed on unchanged, including any leading or trailing
                        // backslash.
                        var result = await connection.Instance.GetFolderAsync(key.Path).ConfigureAwait(false);
                        if (!result.Success)
                        {
                            return new GetNodeResult(StatusCodes.Failed, result.ErrorMessage);
                        }
                        var browse_node = ConvertNodeToBrowseNode(result.Value, selectable_types);
                        return new GetNodeResult(StatusCodes.Ok, CreateDisplayProperties(), browse_node);

                    }
                    // Every other key type, Document included, is treated as a document path. A
                    // key with an unexpected type ends up as a document lookup.
                    default:
                    {
                        context.Logger.LogInformation($"Getting document by path '{key.Path}'");
                        var result = await connection.Instance.GetDocumentAsync(key.Path).ConfigureAwait(false);
                        if (!result.Success)
                        {
                            return new GetNodeResult(StatusCodes.Failed, result.ErrorMessage);
                        }
                        var browse_node = ConvertNodeToBrowseNode(result.Value, selectable_types);
                        return new GetNodeResult(StatusCodes.Ok, CreateDisplayProperties(), browse_node);
                    }
                }
            }
        }

        /// <summary>
        /// Lists the children of the node named by node_id. It follows the same connection,
        /// settings and start-key steps as GetNodeAsync, then branches on the key type.
        /// </summary>
        public async Task<GetChildrenResult> GetChildrenAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings browse_settings, string node_id, CancellationToken cancellation_token)
        {
            var (status, connection, error_message) = _connector.GetOrCreateConnection(context.Logger, connection_settings);
            if (status != StatusCodes.Ok)
            {
                return new GetChildrenResult(status, error_message);
            }

            using (connection)
            {
                var root_folder = browse_settings[ROOT_FOLDER].Value;
                var show_favourites = browse_settings[SHOW_FAVOURITES].Checked;

                var key = DeserialiseNodeId(node_id, root_folder, show_favourites);
                var selectable_types = DetermineSelectableTypes(browse_settings);

                switch (key.Type)
                {
                    // The top level holds either the libraries tab or the configured start node,
                    // never both, followed by the favourites tab when that setting is on.
                    case NodeTypes.ServerRoot:
                        {
                            // If there's a specific start node, then do that.
                            var browse_nodes = new System.Collections.Generic.List<Sdk.Service.Actions.Browse.BrowseNode>();

                            if (string.IsNullOrEmpty(root_folder))
                            {
                                var domains_tab = MakeVirtualNode(NodeTypes.DomainsTab, "Document Libraries");
                                browse_nodes.Add(domains_tab);
                            }
                            else
                            {
                                // The root folder is classified by segment count.
                                // GenerateNodeKeysFromFolderPath only yields Domain or Folder, so
                                // the two cases below cover every result.
                                var start_type = GenerateNodeKeysFromFolderPath(root_folder).Type;
                                switch (start_type)
                                {
                                    case NodeTypes.Domain:
                                        {
                                            // This is the same trimming as the Domain case in
                                            // GetNodeAsync. A failed lookup fails the whole
                                            // listing, including the favourites tab.
                                            var path = root_folder.Trim('\\');
                                            var result = await connection.Instance.GetDomainAsync(path).ConfigureAwait(false);
                                            if (!result.Success)
                                            {
                                                return new GetChildrenResult(StatusCodes.Failed, result.ErrorMessage);
                                            }
                                            var start_node = ConvertNodeToBrowseNode(result.Value, selectable_types);
                                            browse_nodes.Add(start_node);
                                        }
                                        break;
                                    case NodeTypes.Folder:
                                        {
                                            // Unlike the domain branch, the folder lookup uses the
                                            // untrimmed root folder setting.
                                            var result = await connection.Instance.GetFolderAsync(root_folder).ConfigureAwait(false);
                                            if (!result.Success)
                                            {
                                                return new GetChildrenResult(StatusCodes.Failed, result.ErrorMessage);
                                            }
                                            var start_node = ConvertNodeToBrowseNode(result.Value, selectable_types);
                                            browse_nodes.Add(start_node);
                                        }
                                        break;
                                }
                            }

                            // The favourites tab is appended last, after the libraries tab or the
                            // start node.
                            if (show_favourites)
                            {
                                var virtual_node = MakeVirtualNode(NodeTypes.FavouritesTab, "Favourites");
                                browse_nodes.Add(virtual_node);
                            }

                            return new GetChildrenResult(StatusCodes.Ok, CreateDisplayProperties(), browse_nodes);
                        }
                    case NodeTypes.DomainsTab:
                        {
                            context.Logger.LogInformation("Getting domains");
                            // Each library node returned here is converted through the same
                            // selectable-type rules as any other node.
                            var result = await connection.Instance.GetLibraryNodesAsync().ConfigureAwait(false);
                            if (!result.Success)
                            {
                                return new GetChildrenResult(StatusCodes.Failed, result.ErrorMessage);
                            }
                            var libraries = result.Value.Select(domain => ConvertNodeToBrowseNode(domain, selectable_types)).ToList();
                            return new GetChildrenResult(StatusCodes.Ok, CreateDisplayProperties(), libraries);
                        }
                    case NodeTypes.FavouritesTab:
                        {
                            context.Logger.LogInformation("Getting favourites");
                            // Favourites may mix domains, folders and documents, and each item
                            // keeps its own type in the conversion below.
                            var result = await connection.Instance.GetFavouritesAsync().ConfigureAwait(false);
                            if (!result.Success)
                            {
                                return new GetChildrenResult(StatusCodes.Failed, result.ErrorMessage);
                            }
                            var favourites = result.Value.Select(domain => ConvertNodeToBrowseNode(domain, selectable_types)).ToList();
                            return new GetChildrenResult(StatusCodes.Ok, CreateDisplayProperties(), favourites);
                        }
                    case NodeTypes.Domain:
                    case NodeTypes.Folder:
                        {
                            context.Logger.LogInformation($"Getting children of path '{key.Path}'");
                            var result = await connection.Instance.GetSubNodesAsync(key.Path).ConfigureAwait(false);
                            if (!result.Success)
                            {
                                return new GetChildrenResult(StatusCodes.Failed, result.ErrorMessage);
                            }

                            // Documents are dropped unless they are selectable, while domains and
                            // folders are always kept so the user can still navigate through them.
                            // For example, with only Can Select Folder checked, a folder holding
                            // two subfolders and three documents lists just the two subfolders.
                            var nodes = result.Value.Where(child => child.Type != Library.NodeTypes.Document || selectable_types.Contains(NodeTypes.Document)).Select(child => ConvertNodeToBrowseNode(child, selectable_types)).ToList();
                            return new GetChildrenResult(StatusCodes.Ok, CreateDisplayProperties(), nodes);
                        }
                    // Documents and any other key type have no children, so the request fails with
                    // a message that names the path and type.
                    default:
                        context.Logger.LogWarning($"Get children operation not supported on this node. Path='{key.Path}' Type='{key.Type}'");
                        return new GetChildrenResult(StatusCodes.Failed, $"Get children operation not supported on this node. Path='{key.Path}' Type='{key.Type}'");
                }
            }
        }

        /// <summary>
        /// Picks the key for a request. A non-empty id always wins. With a root folder set,
        /// favourites on gives ServerRoot so the top level shows the start node next to the
        /// favourites tab, and favourites off starts directly on the root folder node. With no root
        /// folder, favourites on gives ServerRoot and favourites off gives the libraries tab.
        /// </summary>
        private static NodeKeys DeserialiseNodeId(string node_id, string default_folder_path, bool show_favourites)
        {
            if (!string.IsNullOrEmpty(node_id))
            {
                return NodeKeys.Deserialise(node_id);
            }

            if (!string.IsNullOrEmpty(default_folder_path))
            {
                if (show_favourites)
                {
                    // This ServerRoot key uses an empty path while the one below uses null. The
                    // ServerRoot branches in both browse methods do not read the path.
                    return new NodeKeys(NodeTypes.ServerRoot, "");
                }

                return GenerateNodeKeysFromFolderPath(default_folder_path);

            }

            return show_favourites
                       ? new NodeKeys(NodeTypes.ServerRoot, null)
                       : new NodeKeys(NodeTypes.DomainsTab, null);
        }

        /// <summary>
        /// A path with one segment after trimming backslashes is a domain, and anything deeper is a
        /// folder. For example, "\\Legal\\" gives Domain and "Legal\\Contracts" gives Folder. The
        /// stored path keeps the caller's original backslashes.
        /// </summary>
        private static NodeKeys GenerateNodeKeysFromFolderPath(string folder_path)
        {
            if (folder_path.Trim('\\').Split('\\').Count() == 1)
            {
                return new NodeKeys(NodeTypes.Domain, folder_path);
            }

            return new NodeKeys(NodeTypes.Folder, folder_path);
        }

        /// <summary>
        /// Builds the set of selectable types from the three check boxes. When none is checked the
        /// set is empty, so browsing still works but no node can be selected, and documents are
        /// hidden in domain and folder listings.
        /// </summary>
        private static System.Collections.Generic.HashSet<NodeTypes> DetermineSelectableTypes(ISettings browse_settings)
        {
            var selectable_types = new System.Collections.Generic.HashSet<NodeTypes>();

            if (browse_settings[CAN_SELECT_DOMAIN].Checked)
            {
                selectable_types.Add(NodeTypes.Domain);
            }

            if (browse_settings[CAN_SELECT_FOLDER].Checked)
            {
                selectable_types.Add(NodeTypes.Folder);
            }

            if (browse_settings[CAN_SELECT_DOCUMENT].Checked)
            {
                selectable_types.Add(NodeTypes.Document);
            }

            return selectable_types;
        }

        /// <summary>
        /// Defines the two columns shown for every result. A new list is built on each call, so
        /// callers may modify it.
        /// </summary>
        private static System.Collections.Generic.List<NodeProperty> CreateDisplayProperties()
        {
            return new System.Collections.Generic.List<NodeProperty>
                   {
                       new NodeProperty("Name", "Name", NodePropertyTypes.Text),
                       new NodeProperty("Path", "Path", NodePropertyTypes.Text)
                   };
        }

        /// <summary>
        /// Builds a tab or root node whose key carries only its type, with a null path. Such nodes
        /// are never selectable, always report children, and have no Path property.
        /// </summary>
        private static Sdk.Service.Actions.Browse.BrowseNode MakeVirtualNode(NodeTypes node_type, string name)
        {
            var key = new NodeKeys(node_type, null);

            return new Sdk.Service.Actions.Browse.BrowseNode
                   {
                       Id = key.Serialise(),
                       CanSelect = false,
                       HasChildren = true,
                       IsContainer = true,
                       Name = name,
                       Properties = new System.Collections.Generic.Dictionary<string, string>
                                    {
                                        {"Name", name},
                                        {"Type", key.TypeName}
                                    }
                   };
        }

        /// <summary>
        /// Maps a library node to a browse node, using FullPath for both the id and the Path
        /// property. The id's type matches the branch taken, so a later call deserialises it to the
        /// same kind of node.
        /// </summary>
        private static Sdk.Service.Actions.Browse.BrowseNode ConvertNodeToBrowseNode(Node node, System.Collections.Generic.HashSet<NodeTypes> selectable_types)
        {
            switch (node.Type)
            {
                case Library.NodeTypes.Domain:
                    return new Sdk.Service.Actions.Browse.BrowseNode
                           {
                               Id = new NodeKeys(NodeTypes.Domain, node.FullPath).Serialise(),
                               CanSelect = selectable_types.Contains(NodeTypes.Domain),
                               HasChildren = true,
                               IsContainer = true,
                               Name = node.Name,
                               Properties = new System.Collections.Generic.Dictionary<string, string>
                                            {
                                                {"Id", node.Id},
                                                {"Name", node.Name},
                                                {"Path", node.FullPath},
                                                {"Type", "Domain"}
                                            }
                           };
                case Library.NodeTypes.Folder:
                    return new Sdk.Service.Actions.Browse.BrowseNode
                           {
                               Id = new NodeKeys(NodeTypes.Folder, node.FullPath).Serialise(),
                               CanSelect = selectable_types.Contains(NodeTypes.Folder),
                               HasChildren = true,
                               IsContainer = true,
                               Name = node.Name,
                               Properties = new System.Collections.Generic.Dictionary<string, string>
                                            {
                                                {"Id", node.Id},
                                                {"Name", node.Name},
                                                {"Path", node.FullPath},
                                                {"Type", "Folder"}
                                            }
                           };
                // Every library type other than Domain or Folder becomes a selectable-if-allowed
                // document leaf with no children.
                default:
                    return new Sdk.Service.Actions.Browse.BrowseNode
                           {
                               Id = new NodeKeys(NodeTypes.Document, node.FullPath).Serialise(),
                               CanSelect = selectable_types.Contains(NodeTypes.Document),
                               HasChildren = false,
                               IsContainer = false,
                               Name = node.Name,
                               Properties = new System.Collections.Generic.Dictionary<string, string>
                                            {
                                                {"Id", node.Id},
                                                {"Name", node.Name},
                                                {"Path", node.FullPath},
                                                {"Type", "Document"}
                                            }
                           };
            }
        }

        /// <summary>
        /// Overload for DocumentInfo items, which the compiler picks from the element type of a
        /// result. It uses Path instead of FullPath and the Id's string form, and always yields a
        /// document leaf.
        /// </summary>
        private static Sdk.Service.Actions.Browse.BrowseNode ConvertNodeToBrowseNode(DocumentInfo node, System.Collections.Generic.HashSet<NodeTypes> selectable_types)
        {
            return new Sdk.Service.Actions.Browse.BrowseNode
            {
                Id = new NodeKeys(NodeTypes.Document, node.Path).Serialise(),
                CanSelect = selectable_types.Contains(NodeTypes.Document),
                HasChildren = false,
                IsContainer = false,
                Name = node.Name,
                Properties = new System.Collections.Generic.Dictionary<string, string>
                                            {
                                                {"Id", node.Id.ToString()},
                                                {"Name", node.Name},
                                                {"Path", node.Path},
                                                {"Type", "Document"}
                                            }
            };
        }
    }
}
