/*
 * Serves the browse action by looking up a single node, or a folder's children, on the remote
 * server and turning each returned object into a BrowseNode for the picker. Both entry points load
 * the browse check boxes, open a new client through the shared Connector, await the library call,
 * and map the results through MakeBrowseNode. DetermineSelect decides from the check boxes whether
 * each node can be selected. Logon failures, library failures and exceptions come back as error
 * results rather than being thrown, so callers only need to check the status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Browse;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using PriraTor.Connectors.DocuShare.Flex.Library.Models;
using PriraTor.Connectors.DocuShare.Flex.Library;

namespace PriraTor.Connectors.DocuShare.Flex.Service.Actions
{
    [ActionDescriptor("DocumentAndFolder", "Browse for Documents and Folders", Description = "Browse for documents and folders.")]
    internal class DocumentAndFolderBrowseProvider : IBrowse
    {
        /// <summary>
        /// Shared connector passed in at registration; this class uses it only to build a connected
        /// client for each request.
        /// </summary>
        private readonly Connector _connector;

        public DocumentAndFolderBrowseProvider(Connector connector)
        {
            _connector = connector;
        }


        /// <summary>
        /// Delegates to the nested Settings, so the check-box keys written here are the same
        /// constants that Load reads.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings browse_settings)
        {
            return Settings.SettingDefinitions(context, browse_settings);
        }

        public async Task<GetNodeResult> GetNodeAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings browse_settings, string node_id, CancellationToken cancellation_token)
        {
            IFlexClient client = null;
            try
            {

                var settings = new Settings();
                settings.Load(browse_settings);

                // Each call opens and connects its own client; no client is kept between browse
                // requests.
                var res = _connector.CreateClient(context, connection_settings, client_authorisation, out client);

                if (res.Status != StatusCodes.Ok)
                {

                    context.LogDebugMessage(LogLevel.Error, "Error logging on");

                    // The generic logon message is placed before the connector's own errors, so
                    // the failed step is reported first.
                    return new GetNodeResult(res.Status, new string[] { "Error logging on" }.Concat(res.Errors));
                }

                BrowseNode node = null;

                var display_properties = GetDisplayProperties();

                FlexClientResult<FoundObject> result = await client.GetObjectInfoAsync<FoundObject>(node_id).ConfigureAwait(continueOnCapturedContext: false);

                // A null node_id counts as a root request even when the lookup fails, because
                // MakeBrowseNode turns a null or unrecognised value into the synthetic Root node.
                if (result.Success || node_id == null)
                {
                    // Uses the same selectability rule as GetChildrenAsync, so a node looks the
                    // same whether it is fetched directly or listed under its parent.
                    node = this.MakeBrowseNode(result?.Value, this.DetermineSelect(settings, result?.Value));
                }
                else
                {
                    context.LogDebugMessage(LogLevel.Error, "Browse failed - " + result.ErrorMessage);
                    return new GetNodeResult(StatusCodes.Error, new string[] { "Browse failed",
                        result.ErrorMessage});
                }

                // The column definitions go back with the node so the picker knows which
                // Properties keys to show.
                return new GetNodeResult(StatusCodes.Ok, display_properties, node);

            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Exception, ex);
                return new GetNodeResult(StatusCodes.Error, ex.Message);
            }
        }

        public async Task<GetChildrenResult> GetChildrenAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings browse_settings, string node_id, CancellationToken cancellation_token)
        {
            IFlexClient client = null;
            try
            {
                var settings = new Settings();
                settings.Load(browse_settings);

                var res = _connector.CreateClient(context, connection_settings, client_authorisation, out client);
                if (res.Status != StatusCodes.Ok)
                {

                    context.LogDebugMessage(LogLevel.Error, "Error logging on");

                    return new GetChildrenResult(res.Status, new string[] { "Error logging on" }.Concat(res.Errors));
                }

                IList<BrowseNode> nodes = null;

                var display_properties = new List<NodeProperty>();

                // BrowseDocuments is passed to the library, so the same check box controls both
                // whether documents are listed and whether they can be selected.
                var result = await client.GetFolderChildrenAsync(node_id, settings.BrowseDocuments).ConfigureAwait(false);

                // A null result is reported as a non-folder path and is checked before the success
                // flag is read.
                if (result == null)
                    return new GetChildrenResult(StatusCodes.Error, "Path was not a folder");

                if (result?.Success == true)
                {
                    // Each child is mapped on its own; ToList builds the full node list before the
                    // result is returned.
                    nodes = result.Value.Select(x => this.MakeBrowseNode(x, DetermineSelect(settings, x))).ToList();
                    display_properties = GetDisplayProperties();

                    return new GetChildrenResult(StatusCodes.Ok, display_properties, nodes);
                }
                else
                {
                    return new GetChildrenResult(StatusCodes.Error, result?.ErrorMessage);
                }


            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Exception, ex);
                return new GetChildrenResult(StatusCodes.Error, ex.Message);
            }
        }

        /// <summary>
        /// An item whose Class equals the folder class string follows BrowseFolders; everything
        /// else, including a null item, follows BrowseDocuments. With the registered defaults
        /// (documents true, folders false), documents can be selected and folders can only be
        /// opened.
        /// </summary>
        private bool DetermineSelect(Settings settings, FoundObject item)
        {
            if (item?.Class == "com.xerox.xcm.falcon.Folder")
            {
                return settings.BrowseFolders;
            }
            else
            {
                return settings.BrowseDocuments;
            }
        }

        /// <summary>
        /// These keys must match the Properties keys written in MakeBrowseNode; Size is filled only
        /// for documents whose size parses as an integer.
        /// </summary>
        private List<NodeProperty> GetDisplayProperties()
        {
            return new List<NodeProperty>()
            {
                new NodeProperty("Id", "Id", NodePropertyTypes.Raw),
                new NodeProperty("Name", "Name", NodePropertyTypes.Raw),
                new NodeProperty("Size", "Size", NodePropertyTypes.Raw),
                new NodeProperty("Type", "Type", NodePropertyTypes.Raw),
            };
        }

        /// <summary>
        /// Chooses the node shape from the runtime type of metadata; any value that is neither a
        /// Folder nor a Document falls through to the Root node.
        /// </summary>
        private BrowseNode MakeBrowseNode(FoundObject metadata, bool can_select = false)
        {

            switch (metadata)
            {
                case Folder folder:


                    // A folder is always a container that reports children, so the picker can
                    // offer to expand it without listing it first.
                    return new BrowseNode
                    {
                        Id = folder.Handle,
                        Name = folder.Displayable.Title,
                        CanSelect = can_select,
                        IsContainer = true,
                        HasChildren = true,
                        Properties = new Dictionary<string, string>{
                        { "Id", folder.Handle },
                        { "Name", folder.Displayable.Title },
                        { "Type", "Folder"}},
                    };
                case Document document:

                    var node = new BrowseNode
                    {
                        Id = document.Handle,
                        Name = document.Displayable.Title,
                        CanSelect = can_select,
                        IsContainer = false,
                        HasChildren = false,
                        Properties = new Dictionary<string, string>
                    {
                        { "Id", document.Handle },
                        { "Name", document.Displayable.Title },
                        { "Type", "Document" },
                    }
                    };


                    // A SizeInBytes of "2048" parses to 2048 and is passed to FormatFileSize; a
                    // missing or non-numeric value leaves out the Size key altogether.
                    if (int.TryParse(document?.ContentBearing?.SizeInBytes, out int size))
                        node.Properties.Add("Size", CommonFunctions.FormatFileSize(size));

                    return node;



                default:
                    break;
            }


            // Fallback Root node with a null Id and CanSelect false; expanding it passes that null
            // Id to GetChildrenAsync as node_id.
            return new BrowseNode
            {
                Id = null,
                Name = "Root",
                CanSelect = false,
                IsContainer = true,
                HasChildren = true,
                Properties = new Dictionary<string, string>
                {
                    { "Id", "" },
                    { "Name", "Root" },
                    { "Type", "Folder" },
                }
            };
        }


        /// <summary>
        /// Both flags default to false until Load has run.
        /// </summary>
        private class Settings
        {
            public const string BROWSE_FOLDERS = "BrowseFolders";
            public const string BROWSE_DOCUMENTS = "BrowseDocuments";
            public bool BrowseFolders { get; private set; }
            public bool BrowseDocuments { get; private set; }

            public void Load(ISettings action_settings)
            {
                // Reads the keys that SettingDefinitions below registers.
                this.BrowseFolders = action_settings[BROWSE_FOLDERS].Checked;
                this.BrowseDocuments = action_settings[BROWSE_DOCUMENTS].Checked;
            }

            public static bool SettingDefinitions(IContext context, ISettings browse_settings)
            {
                // The documents box is registered with true as its last argument and the folders
                // box with false; these defaults decide what DetermineSelect allows before a user
                // changes them.
                browse_settings.AddCheckBoxSetting(BROWSE_DOCUMENTS, "Browse Documents", "Browse for Documents to select", "true", "false", true);
                browse_settings.AddCheckBoxSetting(BROWSE_FOLDERS, "Browse Collections", "Browse for Folders to select", "true", "false", false);



                return true;
            }

        }
    }
}
