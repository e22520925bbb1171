/*
 * Serves the host's download action. It signs in through the connector, has the Dropbox client
 * save the file identified by node_id into the system temp folder, and returns an open stream on
 * that temp copy. The stream is opened with DeleteOnClose, so the caller owns it, and disposing it
 * removes the local file. The Delete on Download setting is passed to the client to decide whether
 * the Dropbox copy is removed. Sign-in failures keep the connector's status; other failures and
 * exceptions come back as ConnectionFailedError.
 */
using System;
using System.IO;
using System.Linq;
using PriraTor.Connectors.Dropbox;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using PriraTor.Connectors.Dropbox.Library;
using System.Threading.Tasks;
using System.Threading;

namespace PriraTor.Connectors.Dropbox.Service.Actions
{
    [ActionDescriptor( "Document", "Download a Document", Description = "Download a document." )]
    internal class DocumentDownloadProvider : IDownload
    {
        private readonly Connector _connector;

        public DocumentDownloadProvider( Connector connector )
        {
            _connector = connector;
        }

        public bool SettingDefinitions( IContext context, ISettings download_settings )
        {
            return Settings.SettingDefinitions( context, download_settings );
        }

        /// <summary>
        /// Sign-in happens before the settings are loaded, so an unauthenticated call fails without
        /// reading the download settings.
        /// </summary>
        public async Task<Sdk.Service.Actions.Download.GetContentStreamResult> GetContentStreamAsync( IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings download_settings, string node_id, CancellationToken cancellation_token )
        {
            IDropboxClient client = null;

            try
            {
                ActionResult client_result = _connector.CreateClient( context, connection_settings, client_authorisation, out client );

                if ( client_result.Status != StatusCodes.Success )
                {
                    context.LogDebugMessage( LogLevel.Error, "Error logging on" );
                    return new Sdk.Service.Actions.Download.GetContentStreamResult( client_result.Status, new[] { "Error logging on" }.Concat( client_result.Errors ) );
                }

                var settings = new Settings();
                settings.Load( download_settings );
                context.LogDebugMessage( LogLevel.Verbose, "Getting document by id '" + node_id + "'" );

                FileStream fs = null;
                string temp_path = Path.GetTempPath();

                // Dropbox client writes into temp_path and returns the saved file's path. The
                // deleteOnDownload flag decides whether the remote file is removed afterwards.
                var result = await client.DownloadFileAsync( node_id, temp_path, settings.DeleteOnDownload).ConfigureAwait(false);

                // A failed download returns before any stream is opened, so there is no local
                // handle to release.
                if (!result.Success ) 
                {
                    return new Sdk.Service.Actions.Download.GetContentStreamResult( StatusCodes.ConnectionFailedError, result.ErrorMessage );
                }

                // result.Value is treated as a name relative to temp_path. For example, a value of
                // report.pdf with a temp folder of /tmp/ gives /tmp/report.pdf. Path.GetFileName
                // keeps only the last segment, so FileName is report.pdf even if the value held
                // subfolders.
                var file_name = result.Value;
                var temp_file = Path.Combine( temp_path, file_name );

                context.LogDebugMessage( LogLevel.Verbose, "Downloaded file from Dropbox: " + node_id );
                context.LogDebugMessage( LogLevel.Verbose, "Opening file stream with DeleteOnClose option '" + temp_file + "'" );

                // OpenOrCreate opens a missing file as a new empty stream instead of throwing.
                // FileShare.Read lets other readers open the file while this handle is held.
                fs = new FileStream( temp_file, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read, 4096, FileOptions.DeleteOnClose );

                return new Sdk.Service.Actions.Download.GetContentStreamResult()
                {
                    Status = StatusCodes.Success,
                    FileName = Path.GetFileName( file_name ),
                    ContentLength = fs.Length,
                    ContentStream = fs
                };
            }
            catch ( System.Exception ex )
            {
                context.LogException( LogLevel.Exception, ex );
                return new Sdk.Service.Actions.Download.GetContentStreamResult( StatusCodes.ConnectionFailedError, "GetContentStreamAsync Ex: " + ex.Message );
            }
        }

        /// <summary>
        /// Download action settings, read by Load with the same keys that SettingDefinitions
        /// registers.
        /// </summary>
        private class Settings
        {
            public const string IMPORT_FILE_PATH_PARAM_ID = "ImportFilePath";
            public const string DELETE_ON_DOWNLOAD_PARAM_ID = "DeleteOnDownload";

            public string ImportFilePath { get; private set; }
            public bool DeleteOnDownload { get; private set; }

            public void Load( ISettings action_settings )
            {
                ImportFilePath = action_settings[IMPORT_FILE_PATH_PARAM_ID].Value;
                DeleteOnDownload = action_settings[DELETE_ON_DOWNLOAD_PARAM_ID].Checked;
            }

            public static bool SettingDefinitions( IContext context, ISettings download_settings )
            {
                download_settings.AddTextSetting( IMPORT_FILE_PATH_PARAM_ID, "Import File Path", "Enter the file id in Dropbox to import from.", TextBoxValidations.None, "" );

                // Unchecked by default, so the remote file stays in Dropbox unless the user opts
                // in.
                download_settings.AddCheckBoxSetting( DELETE_ON_DOWNLOAD_PARAM_ID, "Delete on Download", "Delete the downloaded file from Dropbox, after download.", checked_value: "true", unchecked_value: "false" );

                return true;
            }
        }
    }
}
