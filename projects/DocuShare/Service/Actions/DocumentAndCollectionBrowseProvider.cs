/*
 * Serves a browse tree over a DocuShare server: the first level is a synthetic root node,
 * collections can be opened, and documents appear as leaves. Every call opens its own pooled
 * connection through the shared connector and disposes of it in a finally block, so no connection
 * state carries over between calls. Node ids arrive as "Type-Number" strings, which DeSerialiseId
 * splits before the type picks which client call is made. The Settings class turns the two browse
 * checkboxes into the CanSelect flag on each node it builds. GetSelectOption makes that choice per
 * item type when children are listed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.DocuShare.Library;
using PriraTor.Connectors.DocuShare.Library.Models;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Browse;
using PriraTor.Connectors.Sdk.Service.Authorisation;

namespace PriraTor.Connectors.DocuShare.Service.Actions
{
    /// <summary>
    /// Document and Collection Browse Action provider.
    /// </summary>
    [ActionDescriptor("DocumentAndCollection", "Browse for Documents and Collections", Description = "Browse for documents and collections.")]
    internal class DocumentAndCollectionBrowseProvider : IBrowse
    {
        /// <summary>
        /// Shared connector that each action call uses to open a new pooled connection.
        /// </summary>
        private readonly Connector _connector;

        public DocumentAndCollectionBrowseProvider(Connector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// Yield setting definitions for the result presentation.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings browse_settings)
        {
            // The checkbox definitions live in the nested Settings class, so their keys are
            // declared once and serve both the definitions and the constructor.
            return Settings.SettingDefinitions(context, browse_settings);
        }

        /// <summary>
        /// Typed view over the browse settings, built fresh from the settings passed in on each
        /// call.
        /// </summary>
        private class Settings
        {
            public const string BROWSE_COLLECTIONS = "BrowseCollections";
            public const string BROWSE_DOCUMENTS = "BrowseDocuments";
            /// <summary>
            /// Id of the synthetic root node built by GetNodeAsync; GetChildrenAsync checks for it
            /// to know when to list the top level.
            /// </summary>
            public const string SERVER_HANDLE = "Server";

            public bool BrowseCollections { get; }
            public bool BrowseDocuments { get; }
            public int MaxResults { get; }

            /// <summary>
            /// Reads the Checked state of the two checkboxes, whose keys must match those added by
            /// SettingDefinitions.
            /// </summary>
            public Settings(ISettings action_settings)
            {
                BrowseCollections = action_settings[BROWSE_COLLECTIONS].Checked;
                BrowseDocuments = action_settings[BROWSE_DOCUMENTS].Checked;
            }

            public static bool SettingDefinitions(IContext context, ISettings browse_settings)
            {
                // The documents checkbox passes true as its last argument and the collections
                // checkbox passes false.
                browse_settings.AddCheckBoxSetting(
                    BROWSE_DOCUMENTS,
                    "Browse Documents",
                    "Browse for Documents to select",
                    "true",
                    "false",
                    true);

                browse_settings.AddCheckBoxSetting(
                    BROWSE_COLLECTIONS,
                    "Browse Collections",
                    "Browse for Collections to select",
                    "true",
                    "false",
                    false);

                return true;
            }
        }

        /// <summary>
        /// Holds the two parts of a parsed node id: the type prefix and the numeric part.
        /// </summary>
        public class BrowseObject
        {
            public string TypeId { get; set; }
            public string Type { get; set; }
        }
        
        /// <summary>
        /// Splits an id such as "Collection-42" into Type "Collection" and TypeId "42". The number
        /// is optional, so "Collection-" gives an empty TypeId. Because the match ignores case,
        /// "collection-42" also matches, but Type keeps its lowercase spelling and so misses the
        /// case-sensitive labels in the callers' switches. Ids such as "Server" or "Doc-4a" do not
        /// match and give null, as does any exception, which the empty catch swallows.
        /// </summary>
        private BrowseObject DeSerialiseId(string id)
        {
            Regex regex = new Regex("^(?<type>[a-zA-Z]+)-(?<id>\\d+)?$", RegexOptions.IgnoreCase);
            BrowseObject browseObject = null;

            try
            {

                if (!string.IsNullOrEmpty(id))
                {
                    Match match = regex.Match(id);
                    if (match.Success)
                    {
                        browseObject = new BrowseObject()
                        {
                            Type = match.Groups["type"].Value,
                            TypeId = match.Groups["id"].Value
                        };


                    }

                }
            }
            catch
            {
            }

            return browseObject;
        }

        /// <summary>
        /// Fetch details about a specific Node / Leaf (Tree Item).
        /// </summary>
        /// <param name="context">The calling context.</param>
        /// <param name="connection_settings">The action connection settings.</param>
        /// <param name="client_authorisation">The authorisation token provided by the client that is the result of the Authenticate() action.  May be null if interactive authentication was setup and not yet confirmed with a 2FA.</param>
        /// <param name="browse_settings">The browse settings.</param>
        /// <param name="node_id">The tree node identifier to retrieve.  If no id provided, the root node should be immediately returned.</param>
        /// <param name="cancellation_token">A cancellation token used to communicate a request for cancellation.</param>
        /// <returns>The task returning the result.</returns>
        public async Task<GetNodeResult> GetNodeAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings browse_settings, string node_id, CancellationToken cancellation_token)
        {
            WebClientResult webClientResult = null;
            IPooledConnection connection = null;
            try
            {
                // Settings are read first because CanSelect on the built node depends on the
                // checkbox values.
                Settings settings = new Settings(browse_settings);        

                // A non-OK status from the connector is returned unchanged; the finally block
                // still disposes of whatever connection was handed out.
                StatusCodes status = _connector.CreateConnection(context, connection_settings, out connection);
                if (status != StatusCodes.OK)
                {
                    context.LogDebugMessage(LogLevel.Warning, "Error logging on");
                    return new GetNodeResult(status, "Error logging on");
                }

                IWebClient client = connection.Instance;
                BrowseNode node = null;
                List<NodeProperty> properties = new List<NodeProperty>();

                if (string.IsNullOrEmpty(node_id))
                {
                    // No node id, so this is considered the root and is considered a special case where we do not
                    // need to call the instance.
                    context.LogDebugMessage(LogLevel.Debug, "Using Server as root node");
                    // The root cannot be selected but reports children, so the tree can expand it;
                    // its Id "Server" is what GetChildrenAsync later receives.
                    node = new BrowseNode()
                    {
                        Id = Settings.SERVER_HANDLE,
                        Name = "Root",
                        CanSelect = false,
                        IsContainer = true,
                        HasChildren = true
                    };

                    return new GetNodeResult(StatusCodes.OK, properties, node);
                }
                else
                {
                    BrowseObject browseObject = DeSerialiseId(node_id);
                    // The type prefix of the id picks the client call; its TypeId, not the full
                    // id, is what the property lookups are given.
                    switch (browseObject.Type)
                    {
                        case "Collection":
                            {
                                var webClientResultEx = client.GetCollectionProperties(browseObject.TypeId);
                                Collection col = webClientResultEx.Value;

                                webClientResult = webClientResultEx;
                                // Whether a collection can be picked depends on the
                                // BrowseCollections checkbox.
                                node = MakeBrowseNode(col, settings.BrowseCollections);
                                properties = GetCommonDisplayProperties();
                            }

                            break;
                        // Both "Document" and "File" prefixes load document properties, so ids
                        // using either prefix resolve to the same kind of leaf node.
                        case "Document":
                        case "File":
                            {
                                var webClientResultEx = client.GetDocumentProperties(browseObject.TypeId);

                                Document doc = webClientResultEx.Value;
                                webClientResult = webClientResultEx;

                                node = MakeBrowseNode(doc, settings.BrowseDocuments);
                                properties = GetCommonDisplayProperties();
                            }

                            break;
                        default:
                            // An unknown prefix becomes an error result, which the check below
                            // turns into a StatusCodes.Error reply.
                            webClientResult = WebClientResult.Error($"{browseObject.Type} is not a supported browse type.");
                            break;
                    }
                }

                // Comparing with true treats a null result the same as a failed one.
                if (webClientResult?.Success == true)
                {
                    return new GetNodeResult(StatusCodes.OK, properties, node);
                }
                else
                {
                    // The error text comes from the client result and is null when no result was
                    // produced.
                    return new GetNodeResult(StatusCodes.Error, webClientResult?.ErrorMessage)
                    {
                    };
                }
            }
            catch (Exception exception)
            {
                // Any exception is logged and its message returned as an error result, so callers
                // get a result rather than an exception.
                context.LogException(LogLevel.Error, exception);
                return new GetNodeResult(StatusCodes.Error, exception.Message);
            }
            finally
            {
                // Runs after the result has been built, including on the early returns above.
                connection?.Dispose();
            }
        }

        /// <summary>
        /// Fetch nodes / leaves (Tree Items) with a parent specified by the provided node identifier.
        /// </summary>
        /// <param name="context">The calling context.</param>
        /// <param name="connection_settings">The action connection settings.</param>
        /// <param name="client_authorisation">The authorisation token provided by the client that is the result of the Authenticate() action.  May be null if interactive authentication was setup and not yet confirmed with a 2FA.</param>
        /// <param name="browse_settings">The browse settings.</param>
        /// <param name="node_id">The identifier to use to find child nodes / leaves.  If no id provided, the children of the root node should be returned.</param>
        /// <param name="cancellation_token">A cancellation token used to communicate a request for cancellation.</param>
        /// <returns>The task returning the result.</returns>
        public async Task<GetChildrenResult> GetChildrenAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings browse_settings, string node_id, CancellationToken cancellation_token)
        {
            WebClientResult result = null;
            IPooledConnection connection = null;

            try
            {
                Settings settings = new Settings(browse_settings);

                StatusCodes status = _connector.CreateConnection(context, connection_settings, out connection);
                if (status != StatusCodes.OK)
                {
                    context.LogDebugMessage(LogLevel.Warning, "Error logging on");
                    return new GetChildrenResult(status, "Error logging on");
                }

                IWebClient client = connection.Instance;
                List<BrowseNode> browseNodes = null;
                List<NodeProperty> properties = new List<NodeProperty>();

                // An empty id or the root handle lists the top level; node_id is passed to the
                // client unchanged, so the client receives the empty value or "Server" itself.
                if (string.IsNullOrEmpty(node_id) || node_id == Settings.SERVER_HANDLE)  //Server is the root level
                {
                    //Root collection
                    var ret = client.GetCollectionChildren(node_id);
                    result = ret;

                    if (ret.Success)
                    {
                        // Each child's selectability comes from its own Type through
                        // GetSelectOption. In MakeBrowseNode, only items typed "Collection" become
                        // expandable containers.
                        browseNodes = ret.Value.Select(x => MakeBrowseNode(x, GetSelectOption(settings, x.Type))).ToList();
                        // Child listings show only the Id and Name columns, which match the keys
                        // the DSItemInfo overload of MakeBrowseNode fills.
                        properties = GetDSItemDisplayProperties();
                    }
                }
                else
                {
                    BrowseObject browseObject = DeSerialiseId(node_id);
                    switch (browseObject.Type)
                    {
                        case "Collection":
                            {
                                // Unlike GetNodeAsync, the full id including its type prefix is
                                // passed here, for example "Collection-42" rather than "42".
                                var ret = client.GetCollectionChildren(node_id);
                                result = ret;

                                if (ret.Success)
                                {
                                    browseNodes = ret.Value.Select(x => MakeBrowseNode(x, GetSelectOption(settings, x.Type))).ToList();
                                    properties = GetDSItemDisplayProperties();
                                }
                            }
                            break;
                        default:
                            // Only collections have children here, so a document id such as
                            // "Document-5" gets an unsupported-type error.
                            result = WebClientResult.Error($"{browseObject.Type} is not a supported browse type.");
                            break;
                    }
                }

                if (result?.Success == true)
                {
                    return new GetChildrenResult(StatusCodes.OK, properties, browseNodes);
                }
                else
                {
                    // Failure replies carry no nodes, only the client's error text.
                    return new GetChildrenResult(StatusCodes.Error, result?.ErrorMessage);
                }

            }
            catch (Exception exception)
            {
                context.LogException(LogLevel.Error, exception);
                return new GetChildrenResult(StatusCodes.Error, exception.Message);
            }
            finally
            {
                connection?.Dispose();
            }
        }

        /// <summary>
        /// Column definitions for child listings; the property names must equal the dictionary keys
        /// set in MakeBrowseNode for DSItemInfo.
        /// </summary>
        private List<NodeProperty> GetDSItemDisplayProperties()
        {
            List<NodeProperty> properties = new List<NodeProperty>()
            {
                new NodeProperty("Id", "Id", NodePropertyTypes.Visible),
                new NodeProperty("Name", "Name", NodePropertyTypes.Visible)
            };
            return properties;
        }

        /// <summary>
        /// Column definitions for a single collection or document; the extra Description column
        /// matches the key that both of those MakeBrowseNode overloads add.
        /// </summary>
        private List<NodeProperty> GetCommonDisplayProperties()
        {
            List<NodeProperty> properties = new List<NodeProperty>()
            {
                new NodeProperty("Id", "Id", NodePropertyTypes.Visible),
                new NodeProperty("Name", "Name", NodePropertyTypes.Visible),
                new NodeProperty("Description", "Description" , NodePropertyTypes.Visible)
            };
            return properties;
        }

        /// <summary>
        /// Only collection items are shown as containers with children, since only collections
        /// can be expanded.
        /// </summary>
        private BrowseNode MakeBrowseNode(DSItemInfo item, bool can_select = false)
        {
            // The item's Handle is used directly as the node id, and that id is what later
            // GetNodeAsync and GetChildrenAsync calls get back.
            return new BrowseNode()
            {
                Id = item.Handle,
                Name = item.Title,
                CanSelect = can_select,
                IsContainer = item.Type == "Collection",
                HasChildren = item.Type == "Collection",

                Properties = new Dictionary<string, string>
                    {
                        { "Id", item.Handle },
                        { "Name", item.Title },
                    }
            };
        }

        /// <summary>
        /// Collections always count as expandable containers; the id is read through
        /// Handle.DSReference.Handle rather than from a flat handle.
        /// </summary>
        private BrowseNode MakeBrowseNode(Collection collection, bool can_select = false)
        {
            return new BrowseNode()
            {
                Id = collection.Handle.DSReference.Handle,
                Name = collection.DisplayName,
                CanSelect = can_select,
                IsContainer = true,
                HasChildren = true,

                Properties = new Dictionary<string, string>
                {
                    { "Id", collection.Handle.DSReference.Handle },
                    { "Name", collection.DisplayName },
                    { "Description", collection.Description }
                }
            };
        }

        /// <summary>
        /// Documents are always leaves with no children, so the tree never asks to expand them.
        /// </summary>
        private BrowseNode MakeBrowseNode(Document document, bool can_select = false)
        {
            return new BrowseNode()
            {
                Id = document.Handle.DSReference.Handle,
                Name = document.DisplayName,
                CanSelect = can_select,
                IsContainer = false,
                HasChildren = false,

                Properties = new Dictionary<string, string>
                {
                    { "Id", document.Handle.DSReference.Handle },
                    { "Name", document.DisplayName },
                    { "Description", document.Description }
                }
            };
        }

        /// <summary>
        /// Maps an item type to the checkbox that governs it: "Collection" uses BrowseCollections,
        /// and "Document", "File" and any other type such as "Folder" fall back to BrowseDocuments.
        /// </summary>
        private static bool GetSelectOption(Settings settings, string type)
        {
            switch (type)
            {
                case "Collection":
                    return settings.BrowseCollections;
                case "Document":
                    return settings.BrowseDocuments;
                case "File":
                    return settings.BrowseDocuments;
                default:
                    return settings.BrowseDocuments;
            }
        }

    }
}
