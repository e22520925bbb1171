/*
 * Serves a two-level browse of Box content: GetNodeAsync describes one folder, and
 * GetChildrenAsync lists the items directly inside one. Both start from the root when no id is
 * given. Each call loads the per-action Settings and asks the Connector for a connected client. It
 * then fetches from Box and turns each item into a BrowseNode through MakeBrowseNode, with
 * DetermineSelect using the settings to decide whether files or folders may be picked. The only
 * state kept between calls is the connector, so every request builds a fresh client. Client
 * creation failures are passed through with their own status, while Box errors and exceptions come
 * back as AuthError results carrying the message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using BoxSdk = global::Box.V2;

using PriraTor.Connectors.Box.Library;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Browse;
using PriraTor.Connectors.Sdk.Service.Authorisation;

namespace PriraTor.Connectors.Box.Service.Actions
{
    /// <summary>
    /// Connector.RegisterActions creates instances through a factory that passes the owning
    /// connector in, so construction needs nothing else.
    /// </summary>
    [ActionDescriptor("DocumentAndFolder", "Browse for Documents and Folders", Description = "Browse for documents and folders.")]
    class DocumentAndFolderBrowseProvider : IBrowse
    {
        /// <summary>
        /// The only state; it is used solely to obtain a connected client on each call.
        /// </summary>
        private readonly Connector _connector;

        /// <summary>
        /// Reads the two checkboxes that decide which item kinds can be selected; it is rebuilt
        /// from browse_settings on every call, so a changed setting takes effect on the next
        /// request.
        /// </summary>
        private class Settings
        {
            public const string BROWSE_FOLDERS = "BrowseFolders";
            public const string BROWSE_DOCUMENTS = "BrowseDocuments";

            public bool BrowseFolders { get; private set; }
            public bool BrowseDocuments { get; private set; }

            /// <summary>
            /// Expects both keys declared by SettingDefinitions to be present and reads only their
            /// Checked state.
            /// </summary>
            public void Load(ISettings action_settings)
            {
                BrowseFolders = action_settings[BROWSE_FOLDERS].Checked;
                BrowseDocuments = action_settings[BROWSE_DOCUMENTS].Checked;
            }

            /// <summary>
            /// Declares the checkboxes that Load reads back under the same constant keys; the
            /// documents box is added with a final argument of true and the folders box with false,
            /// and the method always returns true.
            /// </summary>
            public static bool SettingDefinitions(IContext context, ISettings browse_settings)
            {
                browse_settings.AddCheckBoxSetting(BROWSE_DOCUMENTS, "Browse Documents", "Browse for Documents to select", "true", "false", true);
                browse_settings.AddCheckBoxSetting(BROWSE_FOLDERS, "Browse Collections", "Browse for Folders to select", "true", "false", false);

                return true;
            }
        }
        public DocumentAndFolderBrowseProvider(Connector connector)
        {
            _connector = connector;
        }

        public bool SettingDefinitions(IContext context, ISettings browse_settings)
        {
            return Settings.SettingDefinitions(context, browse_settings);
        }

        private static string GetNodeIdOrRoot(string node_id)
        {
            return !string.IsNullOrEmpty(node_id) ? node_id : BoxConstants.ROOT_ID;
        }

        /// <summary>
        /// Returns one folder's own node plus the column list; a null or empty node_id means the
        /// root.
        /// </summary>
        public async Task<GetNodeResult> GetNodeAsync(
            IContext context,
            ISettings connection_settings,
            ClientAuthorisation client_authorisation,
            ISettings browse_settings,
            string node_id,
            CancellationToken cancellation_token)
        {
            IBoxClient client = null;

            try
            {
                Settings settings = new Settings();
                settings.Load(browse_settings);

                // CreateClient already connects; any non-success status, such as AuthRequired when
                // no sign-in has happened, is returned unchanged with its errors.
                var client_create = _connector.CreateClient(context, connection_settings, client_authorisation, out client);
                if (client_create.Status != Sdk.Service.StatusCodes.Success)
                {
                    return new GetNodeResult(client_create.Status, client_create.Errors);
                }

                if (string.IsNullOrEmpty(node_id))
                {
                    node_id = BoxConstants.ROOT_ID;
                }

                var display_properties = GetDisplayProperties();

                // Fetches the folder's own metadata; a failed Box call is logged as a warning and
                // reported as AuthError with the Box error text.
                var result = await client.GetFolderAsync(node_id).ConfigureAwait(false);
                if (!result.Success)
                {
                    context.LogDebugMessage(Sdk.Core.LogLevel.Warning, $"Browse failed. Error = {result.ErrorMessage}");
                    return new GetNodeResult(Sdk.Service.StatusCodes.AuthError, $"Browse failed. Error = {result.ErrorMessage}");
                }

                // The item's kind and the settings decide CanSelect; for example, with
                // BrowseFolders unchecked a folder node comes back with CanSelect false.
                var node = MakeBrowseNode(result.Value, DetermineSelect(settings, result.Value));
                return new GetNodeResult(StatusCodes.Success, display_properties, node);
            }
            catch (Exception ex)
            {
                // Any exception, including one from loading settings or creating the client, is
                // logged and turned into an AuthError result, so callers receive a result rather
                // than an exception.
                context.LogException(Sdk.Core.LogLevel.Error, ex, false);
                return new GetNodeResult(Sdk.Service.StatusCodes.AuthError, ex.Message);
            }
        }

        /// <summary>
        /// Lists the direct children of a folder, one BrowseNode per item, using the same selection
        /// rules as GetNodeAsync.
        /// </summary>
        public async Task<GetChildrenResult> GetChildrenAsync(
            IContext context,
            ISettings connection_settings,
            ClientAuthorisation client_authorisation,
            ISettings browse_settings,
            string node_id,
            CancellationToken cancellation_token)
        {
            IBoxClient client = null;
            try
            {
                Settings settings = new Settings();
                settings.Load(browse_settings);

                var client_create = _connector.CreateClient(context, connection_settings, client_authorisation, out client);
                if (client_create.Status != Sdk.Service.StatusCodes.Success)
                {
                    return new GetChildrenResult(client_create.Status, client_create.Errors);
                }

                // The root is listed without an existence check; any other id must first be
                // confirmed as a directory, so a file id is rejected before listing.
                if (string.IsNullOrEmpty(node_id))
                {
                    node_id = BoxConstants.ROOT_ID;
                }
                else
                {
                    context.LogDebugMessage(Sdk.Core.LogLevel.Diagnostic, $"Checking directory exists. Id='{node_id}'");
                    var exists_result = await client.DirectoryExistsAsync(node_id).ConfigureAwait(false);
                    if (!exists_result.Success)
                    {
                        return new GetChildrenResult(Sdk.Service.StatusCodes.AuthError, exists_result.ErrorMessage);
                    }

                    // A successful check that returns false means the id is not a folder, and it
                    // is reported with the fixed text "Path is not a folder".
                    if (!exists_result.Value)
                    {
                        return new GetChildrenResult(Sdk.Service.StatusCodes.AuthError, "Path is not a folder");
                    }
                }

                context.LogDebugMessage(Sdk.Core.LogLevel.Diagnostic, $"Getting folder children. Id='{node_id}'");

                var result = await client.GetFolderChildrenAsync(node_id).ConfigureAwait(false);
                if (!result.Success)
                {
                    return new GetChildrenResult(StatusCodes.AuthError, result.ErrorMessage);
                }

                var display_properties = GetDisplayProperties();

                // ToList runs the projection inside the try block, so an exception while building
                // any node is caught here instead of surfacing later when the list is enumerated.
                var children = result.Value.Select(x =>
                {
                    return MakeBrowseNode(x, DetermineSelect(settings, x));
                }).ToList();

                return new GetChildrenResult(StatusCodes.Success, display_properties, children);
            }
            catch (Exception ex)
            {
                context.LogException(Sdk.Core.LogLevel.Error, ex, false);
                return new GetChildrenResult(Sdk.Service.StatusCodes.AuthError, ex.Message);
            }
        }

        /// <summary>
        /// Files follow BrowseDocuments, and everything BoxClient.IsDirectory accepts follows
        /// BrowseFolders; with both boxes checked, every listed item is selectable.
        /// </summary>
        private bool DetermineSelect(Settings settings, BoxSdk.Models.BoxItem file)
        {
            if (!BoxClient.IsDirectory(file))
                return settings.BrowseDocuments;
            else
                return settings.BrowseFolders;
        }

        /// <summary>
        /// Declares the four columns; their names are the keys MakeBrowseNode writes into each
        /// node's Properties, so the two must change together, and folder and root nodes supply no
        /// Size entry.
        /// </summary>
        private List<NodeProperty> GetDisplayProperties()
        {
            return new List<NodeProperty>
            {
                new NodeProperty("Id", "Id", NodePropertyTypes.String),
                new NodeProperty("Name", "Name", NodePropertyTypes.String),
                new NodeProperty("Size", "Size", NodePropertyTypes.String),
                new NodeProperty("Type", "Type", NodePropertyTypes.String),
            };
        }

        /// <summary>
        /// Maps a Box item to a BrowseNode by its runtime type; can_select is honoured only for
        /// files and folders.
        /// </summary>
        private BrowseNode MakeBrowseNode(BoxSdk.Models.BoxItem metadata, bool can_select = false)
        {
            switch (metadata)
            {
                // Size is a long and is formatted as one. An unknown size is shown as null.
                case BoxSdk.Models.BoxFile file:
                    {
                        // Size is nullable, so a formatted value is produced only when Box
                        // supplied one.
                        var file_size = file.Size;

                        return new BrowseNode
                        {
                            Id = file.Id,
                            Name = file.Name,
                            CanSelect = can_select,
                            IsContainer = false,
                            HasChildren = false,
                            Properties = new Dictionary<string, string>
                            {
                                { "Id", file.Id },
                                { "Name", file.Name },
                                { "Size", !file_size.HasValue ? null : CommonFunctions.FormatFileSize(file_size.Value) },
                                { "Type", "Document" }
                            }
                        };
                    }

                // Folder nodes carry Id, Name and Type but no Size entry, and their selectability
                // comes from BrowseFolders through can_select.
                case BoxSdk.Models.BoxFolder folder:
                    {
                        return new BrowseNode
                        {
                            Id = folder.Id,
                            Name = folder.Name,
                            CanSelect = can_select,
                            IsContainer = true,
                            HasChildren = true, // By definition a folder must be a container it may not have children
                            Properties = new Dictionary<string, string>
                            {
                                { "Id", folder.Id },
                                { "Name", folder.Name },
                                { "Type", "Folder" },
                            }
                        };
                    }

                // A null item or any type other than file or folder falls through to here, because
                // type patterns never match null; this node has a null Id and is never selectable,
                // whatever can_select says.
                default: // Assume Root here
                    return new BrowseNode
                    {
                        Id = null,
                        Name = "Root",
                        CanSelect = false,
                        IsContainer = true,
                        HasChildren = true,
                        Properties = new Dictionary<string, string>
                        {
                            { "Id", ""},
                            { "Name", "Root" },
                            { "Type", "Folder" },
                        }
                    };
            }
        }
    }
}
