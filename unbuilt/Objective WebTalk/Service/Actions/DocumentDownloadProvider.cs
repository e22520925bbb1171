/*
 * Provides a download action that copies a document's content into a temporary file and hands the
 * open stream back to the caller. GetContentStreamAsync gets a session from the connector and
 * inspects the document for its name, file type, size and version label. It then creates a temp
 * file that is marked for deletion on close and downloads into it. On success the stream's
 * ownership passes to the result; on failure the finally block disposes it. No download-specific
 * settings are defined.
 */
using System;
using System.IO;
using System.Security.AccessControl;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.ObjectiveWebTalk.Library;
using PriraTor.Connectors.ObjectiveWebTalk.Library.DataTypes;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Download;
using PriraTor.Connectors.Sdk.Service.Authorisation;

namespace PriraTor.Connectors.ObjectiveWebTalk.Service.Actions
{
    [ActionDescriptor( "Document", "Download Document", Description = "Download a document." )]
    internal class DocumentDownloadProvider : IDownload
    {
        private readonly Connector _connector;


        public DocumentDownloadProvider( Connector connector )
        {
            _connector = connector ?? throw new ArgumentNullException( nameof( connector ) );
        }


        /// <summary>
        /// Downloads need no extra settings, so nothing is registered.
        /// </summary>
        public bool SettingDefinitions( IContext context, ISettings browse_settings )
        {
            return true;
        }


        public async Task<GetContentStreamResult> GetContentStreamAsync( IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings download_settings, string node_id, CancellationToken cancellation_token )
        {
            try
            {
                ObjectiveSession session;
                if ( !_connector.GetOrCreateSession( context, connection_settings, out session, out string error_message ) )
                {
                    context.LogDebugMessage( LogLevel.Info, "Get or create session failed" );
                    return new GetContentStreamResult( StatusCodes.Failure, "Get or create session failed - " + error_message );
                }

                var client = new ObjectiveClient( session, context );

                context.LogDebugMessage( LogLevel.Debug, "Getting version info for document '" + node_id + "'" );
                // A null inspection result means the id does not resolve, and it is reported as
                // NotFound before any file is created.
                var version_info = client.InspectDocument( node_id, true, false );
                if ( version_info == null )
                {
                    context.LogDebugMessage( LogLevel.Warning, "Object id " + node_id + " not found" );

                    return new GetContentStreamResult( StatusCodes.NotFound, "Object id " + node_id + " not found" );
                }

                // The document name becomes part of a file path, so characters that are invalid in
                // file names are stripped first.
                var document_name = FileSystemUtil.RemoveInvalidNameCharacters( version_info.Name, context, LogLevel.Debug );
                // For example, a name "Report" with file type "docx" gives Report.docx in the
                // system temp folder.
                var temp_path = Path.Combine( Path.GetTempPath(), document_name + "." + version_info.Version.FileType );
                temp_path = FileSystemUtil.GenerateVersionedFilePath( temp_path, 0 );

                context.LogDebugMessage( LogLevel.Debug, "Creating file stream '" + temp_path + "'" );
                // Delete is requested along with the read and write rights, and FileShare.None
                // keeps other handles out while the download is in progress.
                var local_file = new FileStream( temp_path, FileMode.Create,
                    FileSystemRights.ReadData | FileSystemRights.WriteData | FileSystemRights.AppendData | FileSystemRights.ReadExtendedAttributes | FileSystemRights.WriteExtendedAttributes | FileSystemRights.ReadAttributes | FileSystemRights.WriteAttributes | FileSystemRights.Delete | FileSystemRights.ReadPermissions,
                    FileShare.None, 4096, FileOptions.None );

                // The temp file is meant to vanish when whoever ends up owning the stream closes
                // it.
                FileSystemUtil.SetStreamToBeDeletedOnClose( context, local_file );

                // Tracks ownership of the stream: it stays true unless the stream is handed to the
                // caller.
                var dispose_file = true;
                try
                {
                    if ( client.DownloadDocument( node_id, version_info.Version.Label, version_info.Version.FileSize, local_file ) )
                    {
                        // The result now owns the stream, so the finally block must leave it open.
                        dispose_file = false;
                        // The download leaves the position at the end, so it is rewound for the
                        // consumer to read from the start.
                        local_file.Seek( 0, SeekOrigin.Begin );
                        return new GetContentStreamResult( StatusCodes.Success, "" )
                            {
                                FileName = Path.GetFileName( temp_path ),
                                ContentLength = local_file.Length,
                                ContentStream = local_file
                            };
                    }

                    dispose_file = true;
                    // A false return from DownloadDocument is reported as Error, with the version
                    // number in the message.
                    context.LogDebugMessage( LogLevel.Warning, "Unable to download document '" + node_id + "' (version " + version_info.Version.Number + ")" );

                    return new GetContentStreamResult( StatusCodes.Error, "Unable to download document '" + node_id + "' (version " + version_info.Version.Number + ")" );
                }
                finally
                {
                    // Runs on the failure return and on exceptions thrown during the download, so
                    // the handle is not left open.
                    if ( dispose_file )
                    {
                        context.LogDebugMessage( LogLevel.Debug, "Disposing file stream" );
                        local_file.Dispose();
                    }
                }
            }
            catch ( Exception ex )
            {
                // Exceptions from inspection, file creation or the download are logged and
                // returned as Error with their message.
                context.LogException( LogLevel.Info, ex, true );

                return new GetContentStreamResult( StatusCodes.Error, ex.Message );
            }
        }
    }
}
