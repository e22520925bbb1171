/*
 * Serves the browse action for Google Drive: each request loads the per-action check boxes, gets a
 * connected Drive client from the connector, then either fetches one item (GetNodeAsync) or lists
 * a folder's contents (GetChildrenAsync). Every Drive file that comes back is turned into a
 * BrowseNode by MakeBrowseNode, and DetermineSelect uses the folder and document check boxes to
 * decide whether the user may pick it. Both entry points report outcomes through result objects
 * rather than exceptions. A failed login passes on the connector's status, an Unauthorized Drive
 * exception becomes InvalidCredentials, and any other exception is logged and returned as Failed.
 * Nothing is kept between calls except the connector reference.
 */
using PriraTor.Connectors.Google.Drive.Library;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.OAuth;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Browse;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.Connectors.Google.Drive.Service.Actions
{
    [ActionDescriptor("DocumentAndFolder", "Browse for Documents and Folders"
        , Description = "Browse for documents and folders.")]
    internal class DocumentAndFolderBrowseProvider : IBrowse
    {

        /// <summary>
        /// Holds the two browse check boxes. Load must run before the flags are read, because they
        /// stay false until then. SettingDefinitions and Load share the constant names as keys, so
        /// renaming one without the other breaks the lookup.
        /// </summary>
        private class Settings
        {
            public bool BrowseFolders { get; private set; }
            public bool BrowseDocuments { get; private set; }

            public const string BROWSE_FOLDERS = "BrowseFolders";
            public const string BROWSE_DOCUMENTS = "BrowseDocuments";

            public void Load(ISettings action_settings)
            {
                this.BrowseFolders = action_settings[BROWSE_FOLDERS].Checked;
                this.BrowseDocuments = action_settings[BROWSE_DOCUMENTS].Checked;
            }

            /// <summary>
            /// Registers both check boxes under the keys Load reads, and always reports success.
            /// </summary>
            public static bool SettingDefinitions(IContext context, ISettings browse_settings)
            {
                browse_settings.AddCheckBoxSetting(BROWSE_DOCUMENTS, "Browse Documents", "Browse for Documents to select", "true", "false", true);
                browse_settings.AddCheckBoxSetting(BROWSE_FOLDERS, "Browse Folders", "Browse for Folders to select", "true", "false", false);

                return true;
            }
        }

        private readonly Connector _connector;

        /// <summary>
        /// Every request needs the connector so it can build its own Drive client through
        /// CreateClient.
        /// </summary>
        public DocumentAndFolderBrowseProvider(Connector connector)
        {
            _connector = connector;
        }

        public bool SettingDefinitions(IContext context, ISettings browse_settings)
        {
            return Settings.SettingDefinitions(context, browse_settings);
        }

        /// <summary>
        /// Takes the last segment of a slash-separated id, ignoring a trailing slash, so "a/b/c/"
        /// gives "c". A null or empty id, or the default id itself, maps to the default id.
        /// </summary>
        private string GetFolderName(string node_id)
        {
            if (string.IsNullOrEmpty(node_id) || node_id == DriveConstants.DEFAULT_ID)
            {
                return DriveConstants.DEFAULT_ID;
            }

            return node_id.TrimEnd('/').Split('/').Last() ?? DriveConstants.DEFAULT_ID;
        }

        /// <summary>
        /// Returns a single node for node_id with the four display columns, and a null id means the
        /// default id. The node's CanSelect follows the check boxes, so a folder is only selectable
        /// when BrowseFolders is ticked.
        /// </summary>
        public async Task<GetNodeResult> GetNodeAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings browse_settings, string node_id, CancellationToken cancellation_token)
        {
            IDriveClient client = null;

            try
            {
                var settings = new Settings();
                settings.Load(browse_settings);

                // CreateClient catches its own exceptions and reports them in status. A failed
                // connect therefore comes back here as a status and never reaches the catch blocks
                // below.
                var status = _connector.CreateClient(context, connection_settings, client_authorisation, out client);

                if (status.Status != StatusCodes.Successful)
                {
                    context.LogDebugMessage(Sdk.Core.LogLevel.Info, "Error logging on");
                    return new GetNodeResult(status.Status, new string[] { "Error logging on" }.Concat(status.Errors));
                }

                node_id = node_id ?? DriveConstants.DEFAULT_ID;

                BrowseNode path_node = null;
                var display_properties = GetDisplayProperties();

                // A failed lookup is reported as Failed with the client's error message rather
                // than thrown.
                var result = await client.GetFileAsync(node_id).ConfigureAwait(false);
                if (result.Success)
                {
                    path_node = MakeBrowseNode(result.Value, DetermineSelect(settings, result.Value));
                }
                else
                {
                    context.LogDebugMessage(Sdk.Core.LogLevel.Info, "Browse failed - " + result.ErrorMessage);
                    return new GetNodeResult(StatusCodes.Failed, new[] { "Browse failed", result.ErrorMessage });
                }

                return new GetNodeResult(StatusCodes.Successful, display_properties, path_node);
            }
            catch (DriveClientException drive_ex) when (drive_ex.StatusCode == HttpStatusCode.Unauthorized)
            {
                // Only an HTTP 401 raised by the Drive client maps to InvalidCredentials. Every
                // other exception falls to the next catch, is logged and becomes Failed.
                return new GetNodeResult(StatusCodes.InvalidCredentials, drive_ex.Message);
            }
            catch (Exception ex)
            {
                context.LogException(Sdk.Core.LogLevel.Error, ex);
                return new GetNodeResult(StatusCodes.Failed, ex.Message);
            }
        }

        /// <summary>
        /// Lists the direct children of a folder in three steps: check that the id names a
        /// directory, fetch its children, then map each child to a BrowseNode. A lookup error gives
        /// Failed with that error, an id that is not a directory gives "Path was not a folder", and
        /// a failed children fetch gives Failed with its message. Otherwise the result is
        /// Successful with the nodes and the columns.
        /// </summary>
        public async Task<GetChildrenResult> GetChildrenAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings browse_settings, string node_id, CancellationToken cancellation_token)
        {
            IDriveClient client = null;

            try
            {
                var settings = new Settings();
                settings.Load(browse_settings);

                var status = _connector.CreateClient(context, connection_settings, client_authorisation, out client);

                if (status.Status != StatusCodes.Successful)
                {
                    context.LogDebugMessage(Sdk.Core.LogLevel.Info, "Error logging on");
                    return new GetChildrenResult(status.Status, new string[] { "Error logging on" }.Concat(status.Errors));
                }

                node_id = node_id ?? DriveConstants.DEFAULT_ID;

                List<BrowseNode> items = null;
                var display_properties = new List<NodeProperty>();
                // Stays null unless the id is a directory, which is how the check further down
                // tells "not a folder" apart from a failed fetch.
                Library.ClientResult<IList<global::Google.Apis.Drive.v3.Data.File>> browse_result = null;

                var result = await client.DirectoryExistsAsync(node_id).ConfigureAwait(false);

                 if (result.Success)
                {
                    if (result.Value)
                    {
                        browse_result = await client.GetFolderChildrenAsync(node_id).ConfigureAwait(false);

                        if (browse_result.Success)
                        {
                            // Each child's selectability is decided on its own. With only
                            // BrowseDocuments ticked, a folder holding files and subfolders
                            // returns selectable files next to unselectable subfolders.
                            items = browse_result.Value
                                .Select(x => MakeBrowseNode(x, DetermineSelect(settings, x)))
                                .ToList();

                            // add custom columns (size, type)
                            display_properties = GetDisplayProperties();
                        }
                    }
                }
                else
                {
                    return new GetChildrenResult(StatusCodes.Failed, result.ErrorMessage);
                }

                // Reached when the directory lookup succeeded but reported false, because no
                // children fetch was attempted.
                if (browse_result == null)
                {
                    return new GetChildrenResult(StatusCodes.Failed, "Path was not a folder");
                }

                if (browse_result?.Success ?? false)
                {
                    return new GetChildrenResult(StatusCodes.Successful, display_properties, items);
                }
                else
                {
                    return new GetChildrenResult(StatusCodes.Failed, browse_result?.ErrorMessage);
                }
            }
            catch (DriveClientException drive_ex) when (drive_ex.StatusCode == HttpStatusCode.Unauthorized)
            {
                return new GetChildrenResult(StatusCodes.InvalidCredentials, drive_ex.Message);
            }
            catch (Exception ex)
            {
                context.LogException(Sdk.Core.LogLevel.Error, ex);
                return new GetChildrenResult(StatusCodes.Failed, ex.Message);
            }
        }

        /// <summary>
        /// Folders follow BrowseFolders and everything else follows BrowseDocuments. For example,
        /// with only BrowseDocuments ticked, a file gives true and a subfolder gives false.
        /// </summary>
        private static bool DetermineSelect(Settings settings, global::Google.Apis.Drive.v3.Data.File file)
        {
            if (DriveClient.IsDirectory(file))
            {
                return settings.BrowseFolders;
            }
            else
            {
                return settings.BrowseDocuments;
            }
        }
        /// <summary>
        /// The column names must match the Properties keys that MakeBrowseNode writes, so a new
        /// column needs a matching key there.
        /// </summary>
        private List<NodeProperty> GetDisplayProperties()
        {
            return new List<NodeProperty>
            {
                new NodeProperty("Id", "Id", NodePropertyTypes.String),
                new NodeProperty("Name", "Name", NodePropertyTypes.String),
                new NodeProperty("Size", "Size", NodePropertyTypes.String),
                new NodeProperty("Type", "Type", NodePropertyTypes.String)
            };
        }

        /// <summary>
        /// HasChildren is set from the folder flag alone, without asking Drive whether the folder
        /// has any contents. The Type property is "Folder" or "Document" from the same flag.
        /// </summary>
        private BrowseNode MakeBrowseNode(global::Google.Apis.Drive.v3.Data.File file, bool can_select = false)
        {
            var is_directory = DriveClient.IsDirectory(file);

            var result = new BrowseNode
            {
                Id = file.Id,
                Name = file.Name,
                CanSelect = can_select,
                IsContainer = is_directory,
                HasChildren = is_directory,
                Properties = new Dictionary<string, string>
                {
                    { "Id", file.Id },
                    { "Name", file.Name },
                    { "Type", is_directory ? "Folder" : "Document" }
                }
            };

            // Only documents get a Size entry, so the Size column is empty for folders. A missing
            // size is formatted as 0.
            if (!is_directory)
                result.Properties.Add("Size", CommonFunctions.FormatFileSize(file?.Size ?? 0));

            return result;
        }
    }

}
