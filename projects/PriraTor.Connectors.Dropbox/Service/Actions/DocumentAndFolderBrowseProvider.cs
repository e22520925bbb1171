/*
 * Serves the host's browse action over Dropbox. Each request loads the two checkbox settings,
 * signs in through the connector's CreateClient, and converts Dropbox metadata into BrowseNode
 * objects. GetNodeAsync describes a single item, and GetChildrenAsync lists the contents of a
 * folder; a null node id stands for the root in both. DetermineSelect decides for each item
 * whether the user may pick it, based on whether it is a folder or a document. MakeBrowseNode
 * fills a property dictionary whose keys match the column list from GetDisplayProperties. Failures
 * and caught exceptions are returned as results with a status code rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dropbox.Api.Files;
using PriraTor.Connectors.Dropbox.Library;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Browse;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.Connectors.Dropbox.Service.Actions
{
    [ActionDescriptor( "DocumentAndFolder", "Browse for Documents and Folders", Description = "Browse for documents and folders." )]
    internal class DocumentAndFolderBrowseProvider : IBrowse
    {
        /// <summary>
        /// Shared connector used to build an authenticated Dropbox client on every call; no client
        /// is kept between calls.
        /// </summary>
        private readonly Connector _connector;

        public DocumentAndFolderBrowseProvider( Connector connector )
        {
            _connector = connector;
        }

        public bool SettingDefinitions( IContext context, ISettings browse_settings )
        {
            return Settings.SettingDefinitions( context, browse_settings );
        }

        /// <summary>
        /// Returns the node for node_id together with the column definitions. A sign-in failure
        /// keeps the connector's status and puts "Error logging on" ahead of its errors. A failed
        /// lookup or any exception yields ConnectionFailedError.
        /// </summary>
        public async Task<GetNodeResult> GetNodeAsync( IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings browse_settings, string node_id, CancellationToken cancellation_token )
        {
            IDropboxClient client = null;
            try
            {
                Settings settings = new Settings();
                settings.Load( browse_settings );

                ActionResult client_result = _connector.CreateClient( context, connection_settings, client_authorisation, out client );

                if ( client_result.Status != StatusCodes.Success )
                {
                    context.LogDebugMessage( LogLevel.Error, "Error logging on" );
                    return new GetNodeResult( client_result.Status, new[] { "Error logging on" }.Concat( client_result.Errors ) );
                }

                BrowseNode browse_node = null;
                var display_properties = GetDisplayProperties();

                var result = await client.GetFileAsync( node_id ).ConfigureAwait( false );

                // A null node_id is accepted even when the lookup fails. If the value is then
                // neither file nor folder metadata, MakeBrowseNode falls to its default case and
                // returns the unselectable Root node.
                if ( result.Success || node_id == null )
                {
                    browse_node = MakeBrowseNode( result?.Value, DetermineSelect( settings, result?.Value ) );
                }
                else
                {
                    context.LogDebugMessage( LogLevel.Error, "Browse failed - " + result.ErrorMessage );
                    return new GetNodeResult( StatusCodes.ConnectionFailedError, new[] { "Browse failed", result.ErrorMessage } );
                }


                return new GetNodeResult( StatusCodes.Success, display_properties, browse_node );
            }
            catch ( System.Exception ex )
            {
                context.LogException( LogLevel.Exception, ex );
                return new GetNodeResult( StatusCodes.ConnectionFailedError, ex.Message );
            }
        }

        /// <summary>
        /// Lists the children of a folder. It first checks that node_id names an existing folder,
        /// then fetches the entries and maps each one to a node, choosing selectability per entry.
        /// For example, with only Browse Documents checked, a file child gets CanSelect true. A
        /// subfolder child gets CanSelect false but still reports HasChildren, so the user can open
        /// it.
        /// </summary>
        public async Task<GetChildrenResult> GetChildrenAsync( IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings browse_settings, string node_id, CancellationToken cancellation_token )
        {
            IDropboxClient client = null;

            try
            {
                Settings settings = new Settings();
                settings.Load( browse_settings );

                ActionResult client_result = _connector.CreateClient( context, connection_settings, client_authorisation, out client );

                if ( client_result.Status != StatusCodes.Success )
                {
                    context.LogDebugMessage( LogLevel.Error, "Error logging on" );
                    return new GetChildrenResult( client_result.Status, new[] { "Error logging on" }.Concat( client_result.Errors ) );
                }

                List<Sdk.Service.Actions.Browse.BrowseNode> browse_nodes = null;
                List<NodeProperty> display_properties = new List<NodeProperty>();

                ClientResult<IList<Metadata>> directory_result = null;
                var result = await client.DirectoryExistsAsync( node_id ).ConfigureAwait( false );

                // The root (null node_id) skips the existence result. Any other id must be looked
                // up successfully and report true. A failed lookup, or an id that exists but is
                // not a folder, returns ConnectionFailedError with the lookup's error message.
                if ( ( result.Success && result.Value ) || node_id == null )
                {
                    directory_result = await client.GetFolderChildrenAsync( node_id ).ConfigureAwait( false );

                    if ( directory_result.Success )
                    {
                        // Each entry gets its own DetermineSelect call, so files and folders in
                        // one listing can differ in CanSelect.
                        browse_nodes = directory_result.Value.Select( x => MakeBrowseNode( x, DetermineSelect( settings, x ) ) ).ToList();
                        display_properties = GetDisplayProperties();
                    }
                }
                else
                {
                    return new GetChildrenResult( StatusCodes.ConnectionFailedError, result.ErrorMessage );
                }

                if ( directory_result == null )
                {
                    return new GetChildrenResult( StatusCodes.ConnectionFailedError, "Path was not a folder" );
                }

                // A failed children fetch is reported as ConnectionFailedError with the fetch's
                // error message, and no nodes or columns are returned.
                if ( directory_result?.Success == true )
                {
                    return new GetChildrenResult( StatusCodes.Success, display_properties, browse_nodes );
                }
                else
                {
                    return new GetChildrenResult( StatusCodes.ConnectionFailedError, directory_result?.ErrorMessage );
                }
            }
            catch ( System.Exception ex )
            {
                context.LogException( LogLevel.Exception, ex );
                return new GetChildrenResult( StatusCodes.ConnectionFailedError, ex.Message );
            }
        }

        /// <summary>
        /// Folders follow the Browse Collections checkbox (BrowseFolders), and every other item
        /// follows Browse Documents. With the default settings, documents are selectable and
        /// folders are not.
        /// </summary>
        private bool DetermineSelect( Settings settings, Metadata file )
        {
            if ( DropboxClient.IsDirectory( file ) )
            {
                return settings.BrowseFolders;
            }
            else
            {
                return settings.BrowseDocuments;
            }
        }

        /// <summary>
        /// Builds a fresh list on each call. The ids must match the keys MakeBrowseNode writes into
        /// Properties. Every column carries the Hidden flag alongside String.
        /// </summary>
        private List<NodeProperty> GetDisplayProperties()
        {
            return new List<NodeProperty>
            {
                new NodeProperty( "Id", "Id", NodePropertyTypes.String | NodePropertyTypes.Hidden ),
                new NodeProperty( "Name", "Name", NodePropertyTypes.String | NodePropertyTypes.Hidden ),
                new NodeProperty( "Size", "Size", NodePropertyTypes.String | NodePropertyTypes.Hidden ),
                new NodeProperty( "Type", "Type", NodePropertyTypes.String | NodePropertyTypes.Hidden )
            };
        }

        /// <summary>
        /// Maps Dropbox metadata to a node by its runtime type. Files become leaves whose CanSelect
        /// follows the flag. Folders become containers that are always marked as having children,
        /// without checking whether they are empty. Anything else, including null, becomes the Root
        /// node with a null Id and CanSelect false, whatever can_select says.
        /// </summary>
        private BrowseNode MakeBrowseNode( Metadata metadata, bool can_select = false )
        {
            string type;
            string id;
            string name;
            ulong size = 0;

            switch ( metadata )
            {
                case FileMetadata file:
                    type = "Document";
                    id = file.Id;
                    name = file.Name;
                    // Size is a ulong and is cast to long for formatting.
                    size = file.Size;

                    // Only documents carry a Size entry, formatted by
                    // CommonFunctions.FormatFileSize; folder and root nodes have no Size key.
                    return new BrowseNode
                    {
                        Id = id,
                        Name = name,
                        CanSelect = can_select,
                        IsContainer = false,
                        HasChildren = false,
                        Properties = new Dictionary<string, string>
                        {
                            { "Id", id },
                            { "Name", name },
                            { "Size", CommonFunctions.FormatFileSize( ( long ) size ) },
                            { "Type", type }
                        }
                    };
                case FolderMetadata dir:
                    type = "Folder";
                    id = dir.Id;
                    name = dir.Name;

                    return new BrowseNode
                    {
                        Id = id,
                        Name = name,
                        CanSelect = can_select,
                        IsContainer = true,
                        HasChildren = true,
                        Properties = new Dictionary<string, string>
                        {
                            { "Id", id },
                            { "Name", name },
                            { "Type", type }
                        }
                    };
                // The root has a null Id on the node but "" under the Id key in Properties, so the
                // two places hold different values for it.
                default:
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
                            { "Type", "Folder" }
                        }
                    };
            }
        }

        /// <summary>
        /// Browse action settings. Load reads the checkbox states by the same keys that
        /// SettingDefinitions registers, so the two must stay in step.
        /// </summary>
        private class Settings
        {
            public const string BROWSE_FOLDERS = "BrowseFolders";
            public const string BROWSE_DOCUMENTS = "BrowseDocuments";

            public bool BrowseFolders { get; private set; }
            public bool BrowseDocuments { get; private set; }

            public void Load( ISettings action_settings )
            {
                BrowseFolders = action_settings[BROWSE_FOLDERS].Checked;
                BrowseDocuments = action_settings[BROWSE_DOCUMENTS].Checked;
            }

            public static bool SettingDefinitions( IContext context, ISettings browse_settings )
            {
                // Documents default to checked and folders to unchecked, so a fresh configuration
                // lets the user select only documents. The folder checkbox is labelled Browse
                // Collections and drives BrowseFolders.
                browse_settings.AddCheckBoxSetting( BROWSE_DOCUMENTS, "Browse Documents", "Browse for Documents to select", checked_value: "true", unchecked_value: "false", checked_state: true );
                browse_settings.AddCheckBoxSetting( BROWSE_FOLDERS, "Browse Collections", "Browse for Folders to select", checked_value: "true", unchecked_value: "false" );

                return true;
            }
        }
    }
}
