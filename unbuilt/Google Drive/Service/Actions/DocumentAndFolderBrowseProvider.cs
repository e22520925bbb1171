namespace PriraTor.Connectors.Google.Drive.Service.Actions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Threading;
    using System.Threading.Tasks;
    using PriraTor.Connectors.Google.Drive.Library;
    using PriraTor.Connectors.Sdk.Common;
    using PriraTor.Connectors.Sdk.Core;
    using PriraTor.Connectors.Sdk.Service;
    using PriraTor.Connectors.Sdk.Service.Actions;
    using PriraTor.Connectors.Sdk.Service.Actions.Browse;
    using PriraTor.Connectors.Sdk.Service.Authorisation;
    using global::Google.Apis.Drive.v3.Data;

    /// <summary>
    /// Action Prototype... <para />
    /// A provider for a browse 'action' type. PriraTor.Connectors.Sdk.Service.Actions.Browse interface is used to communicate with PriraTor.
    /// </summary>
    /// <seealso cref="IBrowse"/>
    /// <remarks>
    /// Providers are used to implement actions that the connector is required to perform. Developers should expand each action type required (as defined by PriraTor.Connectors.Sdk.Service.Actions *) and implement the required methods for each action.
    /// </remarks>
    [PriraTor.Connectors.Sdk.Service.ActionDescriptor("DocumentAndFolder", "Browse for Documents and Folders", Description = "Browse for documents and folders.")]
    internal class DocumentAndFolderBrowseProvider : IBrowse
    {
        private readonly Connector _connector;

        public DocumentAndFolderBrowseProvider(Connector connector)
        {
            this._connector = connector;
        }

        /// <summary>Configure settings.<para>This function allows the provider to define the settings that can be defined for this action instance.</para></summary>
        /// <param name="context">Context in which to run.</param>
        /// <param name="browse_settings">Set of action settings that can be defined.</param>
        /// <returns><c>true</c> indicates the user clicked OK, otherwise the user cancelled the dialog.</returns>
        public bool SettingDefinitions(IContext context, ISettings browse_settings)
        {
            return Settings.SettingDefinitions(context, browse_settings);
        }

        #region Class Functions

        private string GetFolderName(string node_id)
        {
            // Null, empty or the default id all map to the default id, so the root never goes
            // through the path split below.
            if (string.IsNullOrEmpty(node_id) || node_id == DriveConstants.DEFAULT_ID)
            {
                return DriveConstants.DEFAULT_ID;
            }

            // A trailing slash is trimmed so "a/b/" yields "b" rather than an empty segment; Split
            // always returns at least one element, so Last never returns null here.
            return node_id.TrimEnd('/').Split('/').Last() ?? DriveConstants.DEFAULT_ID;
        }

        #endregion

        #region Browse Functions

        /// <summary>Determine if a node can be browsed.</summary>
        /// <param name="context">Context in which to run the action.</param>
        /// <param name="connection_settings">Connection settings.</param>
        /// <param name="client_authorisation">Authorisation to access the target system.</param>
        /// <param name="browse_settings">Action settings.</param>
        /// <param name="node_id">Path to get the node for.</param>
        /// <param name="cancellation_token">To support cancellation of the task.</param>
        /// <returns>The result of the operation.</returns>
        /// <remarks>
        /// <para>Timeout must be supported by the provider's implementation.</para>
        /// </remarks>
        public async Task<GetNodeResult> GetNodeAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings browse_settings, string node_id, CancellationToken cancellation_token)
        {
            IDriveClient client = null;

            try
            {
                Settings settings = new Settings();
                settings.Load(browse_settings);

                // A new client, and so a new connection, is created for every browse call; login
                // failures keep their status and have a leading message added.
                ActionResult status = _connector.CreateClient(context, connection_settings, client_authorisation, out client);
                if (status.Status != StatusCodes.Success)
                {
                    context.LogDebugMessage(LogLevel.Warning, "Error logging on");
                    return new GetNodeResult(status.Status, new[] { "Error logging on" }.Concat(status.Errors));
                }

                // A null node id means the root, addressed by the default id.
                node_id = node_id ?? DriveConstants.DEFAULT_ID;

                BrowseNode browse_node = null;
                List<NodeProperty> display_properties = GetDisplayProperties();

                // The cancellation token is not passed to the Drive calls, so cancellation only
                // takes effect between calls, if at all.
                DriveClientResult<File> result = await client.GetFileAsync(node_id).ConfigureAwait(false);
                if (result.Success)
                {
                    // Whether the node can be picked depends on its kind: documents follow
                    // BrowseDocuments and folders follow BrowseFolders.
                    browse_node = this.MakeBrowseNode(result.Value, DetermineSelect(settings, result.Value));
                }
                else
                {
                    context.LogDebugMessage(LogLevel.Warning, "Browse failed - " + result.ErrorMessage);
                    return new GetNodeResult(StatusCodes.Error, new[]{
                        "Browse failed",
                        result.ErrorMessage
                    });
                }

                return new GetNodeResult(StatusCodes.Success, display_properties, browse_node);
            }
            catch (DriveClientException ex) when (ex.StatusCode == HttpStatusCode.Unauthorized)
            {
                return new GetNodeResult(StatusCodes.NotAuthorised, ex.Message);
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex);
                return new GetNodeResult(StatusCodes.Error, ex.Message);
            }
        }

        /// <summary>Get the child nodes underneath the provided node.</summary>
        /// <param name="context">Context in which to run the action.</param>
        /// <param name="connection_settings">Connection settings.</param>
        /// <param name="client_authorisation">Authorisation to access the target system.</param>
        /// <param name="browse_settings">Action settings.</param>
        /// <param name="node_id">Path to list children for. If node_id is `null`, list from the root.</param>
        /// <param name="cancellation_token">To support cancellation of the task.</param>
        /// <returns>The result of the operation.</returns>
        /// <remarks>
        /// <para>Timeout must be supported by the provider's implementation.</para>
        /// </remarks>
        public async Task<GetChildrenResult> GetChildrenAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings browse_settings, string node_id, CancellationToken cancellation_token)
        {
            IDriveClient client = null;
            try
            {
                Settings settings = new Settings();
                settings.Load(browse_settings);

                ActionResult status = _connector.CreateClient(context, connection_settings, client_authorisation, out client);
                if (status.Status != StatusCodes.Success)
                {
                    context.LogDebugMessage(LogLevel.Warning, "Error logging on");
                    return new GetChildrenResult(status.Status, new[] { "Error logging on" }.Concat(status.Errors));
                }

                node_id = node_id ?? DriveConstants.DEFAULT_ID;

                List<BrowseNode> browse_nodes = null;
                List<NodeProperty> display_properties = new List<NodeProperty>();

                // The folder check runs first so a document id is rejected with a clear message
                // instead of listing nothing.
                DriveClientResult<bool> exists = await client.DirectoryExistsAsync(node_id).ConfigureAwait(false);
                DriveClientResult<IList<File>> browse_result = null;
                // A failed existence check returns its own error; a successful check that finds no
                // folder leaves browse_result null.
                if (exists.Success)
                {
                    if (exists.Value)
                    {
                        browse_result = await client.GetFolderChildrenAsync(node_id).ConfigureAwait(false);
                        if (browse_result.Success)
                        {
                            // Each child's selectability is decided separately, so a mixed listing
                            // can show folders and documents with different CanSelect values.
                            browse_nodes = browse_result.Value.Select((x) => MakeBrowseNode(x, DetermineSelect(settings, x))).ToList();
                            // Display columns are only set once a listing succeeds; on failure the
                            // empty list is never returned.
                            display_properties = GetDisplayProperties();
                        }
                    }
                }
                else
                {
                    return new GetChildrenResult(StatusCodes.Error, exists.ErrorMessage);
                }

                // A null result here means the check succeeded but the id is not a folder.
                if (browse_result == null)
                {
                    return new GetChildrenResult(StatusCodes.Error, "Path was not a folder");
                }

                // Past the null check the result is a completed listing, so this only separates a
                // successful listing from a failed one.
                if (browse_result?.Success ?? false)
                {
                    return new GetChildrenResult(StatusCodes.Success, display_properties, browse_nodes);
                }

                return new GetChildrenResult(StatusCodes.Error, browse_result?.ErrorMessage);
            }
            catch (DriveClientException ex) when (ex.StatusCode == HttpStatusCode.Unauthorized)
            {
                return new GetChildrenResult(StatusCodes.NotAuthorised, ex.Message);
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex);
                return new GetChildrenResult(StatusCodes.Error, ex.Message);
            }
        }

        /// <summary>
        /// Anything the client does not classify as a directory counts as a document, including
        /// shortcuts or other non-folder types.
        /// </summary>
        private static bool DetermineSelect(Settings settings, global::Google.Apis.Drive.v3.Data.File file)
        {
            if (!DriveClient.IsDirectory(file))
            {
                return settings.BrowseDocuments;
            }

            return settings.BrowseFolders;
        }

        /// <summary>
        /// These column keys must match the keys MakeBrowseNode puts in each node's Properties.
        /// </summary>
        private List<NodeProperty> GetDisplayProperties()
        {
            return new List<NodeProperty>{
                new NodeProperty("Id", "Id"),
                new NodeProperty("Name", "Name"),
                new NodeProperty("Size", "Size"),
                new NodeProperty("Type", "Type")
            };
        }

        /// <summary>Make a BrowseNode from a File.</summary>
        /// <param name="file">The drive file to map.</param>
        /// <param name="can_select">Whether the node can be selected in the dialog (default false).</param>
        /// <returns>A browse node</returns>
        private BrowseNode MakeBrowseNode(global::Google.Apis.Drive.v3.Data.File file, bool can_select = false)
        {
            bool isDirectory = DriveClient.IsDirectory(file);

            // Folders are always reported as having children, without checking, so the dialog
            // offers to expand even empty folders.
            BrowseNode browse_node = new BrowseNode
            {
                Id = file.Id,
                Name = file.Name,
                CanSelect = can_select,
                IsContainer = isDirectory,
                HasChildren = isDirectory,
                Properties = new Dictionary<string, string> {
                    {"Id", file.Id },
                    {"Name", file.Name },
                    {"Type", isDirectory ? "Folder" : "Document" }
                }
            };

            // Size is only added for documents; folders have no Size entry even though Size is a
            // display column.
            if (!isDirectory)
            {
                // A missing size shows as zero.
                browse_node.Properties.Add("Size", CommonFunctions.FormatFileSize(file?.Size ?? 0));
            }

            return browse_node;
        }

        #endregion

        #region Settings Class

        private class Settings
        {
            public const string BROWSE_FOLDERS = "BrowseFolders";
            public const string BROWSE_DOCUMENTS = "BrowseDocuments";

            public bool BrowseFolders { get; private set; }
            public bool BrowseDocuments { get; private set; }

            public void Load(ISettings action_settings)
            {
                // Checked reads the stored checkbox state; both flags are reread on every browse
                // call.
                this.BrowseFolders = action_settings[BROWSE_FOLDERS].Checked;
                this.BrowseDocuments = action_settings[BROWSE_DOCUMENTS].Checked;
            }

            public static bool SettingDefinitions(IContext context, ISettings browse_settings)
            {
                // By default documents can be selected and folders cannot, so the dialog picks
                // files unless folder selection is turned on.
                browse_settings.AddCheckBoxSetting(BROWSE_DOCUMENTS, "Browse Documents", "Browse for Documents to select", "true", "false", true);
                browse_settings.AddCheckBoxSetting(BROWSE_FOLDERS, "Browse Folders", "Browse for Folders to select", "true", "false", false);

                return true;
            }
        }

        #endregion
    }
}
