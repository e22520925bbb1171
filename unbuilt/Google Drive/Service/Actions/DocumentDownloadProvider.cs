/*
 * Downloads a Google Drive item to the system temp folder and returns it as a stream that removes
 * the local copy once the caller closes it. The connector builds an authorised drive client, and
 * the nested Settings class reads the DeleteOnDownload checkbox. The client writes the file under
 * the temp path and reports its name. A 401 from the client becomes StatusCodes.Unauthorised, and
 * any other exception is logged and reported as Error. SettingDefinitions and Settings.Load share
 * one setting id, so the checkbox that is defined is the one read back.
 */
using System;
using System.Linq;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Google.Apis.Drive.v3.Data;
using PriraTor.Connectors.Google.Drive.Library;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Download;
using PriraTor.Connectors.Sdk.Service.Authorisation;

namespace PriraTor.Connectors.Google.Drive.Service.Actions
{
    [ActionDescriptor("Document", "Download a Document", Description = "Download a document.")]
    internal class DocumentDownloadProvider: IDownload
    {
        /// <summary>
        /// Used on every call to create a fresh authorised drive client from the connection
        /// settings.
        /// </summary>
        private readonly Connector _connector;

        public DocumentDownloadProvider(Connector connector)
        {
            _connector = connector;
        }


        /// <summary>
        /// Delegates to the nested Settings class so the checkbox is declared next to the code that
        /// reads it.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings download_settings)
        {
            return Settings.SettingDefinitions(context, download_settings);
        }


        public async Task<GetContentStreamResult> GetContentStreamAsync(
            IContext context,
            ISettings connection_settings,
            ClientAuthorisation client_authorisation,
            ISettings download_settings,
            string node_id,
            CancellationToken cancellation_token)
        {
            IDriveClient client = null;

            try
            {
                // On failure the connector's own status is passed through, with "Error logging on"
                // placed ahead of its errors.
                ActionResult action_result = _connector.CreateClient(context, connection_settings, client_authorisation, out client);
                if (action_result.Status != StatusCodes.Success)
                {
                    context.LogDebugMessage(LogLevel.Warning, $"Error logging on");
                    return new GetContentStreamResult(
                        action_result.Status,
                        new[] { "Error logging on" }.Concat(action_result.Errors));
                }

                // Load settings:
                var settings = new Settings();
                settings.Load(download_settings);

                context.LogDebugMessage(LogLevel.Debug, $"Getting document by id '{node_id}'");
                FileStream file_stream = null;
                // The download is written to the shared process temp folder, not to a per-call
                // directory.
                string temp_path = Path.GetTempPath();

                // result.Value is a bare file name relative to temp_path, which is why it is
                // joined with temp_path below; DeleteOnDownload is forwarded so the client can
                // remove the Drive copy.
                DriveClientResult<string> result = await client
                    .DownloadFileAsync(node_id, temp_path, settings.DeleteOnDownload)
                    .ConfigureAwait(false);
                
                if (!result.Success)
                {
                    return new GetContentStreamResult(StatusCodes.Error, result.ErrorMessage);
                }

                var filename = result.Value;

                var filepath = Path.Combine(temp_path, filename);
                
                context.LogDebugMessage(LogLevel.Debug, $"Downloaded file from Google Drive: {node_id}");
                context.LogDebugMessage(LogLevel.Debug, $"Opening file stream with DeleteOnClose option '{filepath}'");

                // DeleteOnClose hands cleanup to the caller, because the temp file disappears when
                // the returned stream is disposed. FileShare.Read allows other readers meanwhile.
                // With OpenOrCreate, a missing file is created empty instead of throwing, so the
                // result would report a length of 0.
                file_stream = new FileStream(filepath,
                    FileMode.OpenOrCreate,
                    FileAccess.ReadWrite,
                    FileShare.Read,
                    4096,
                    FileOptions.DeleteOnClose);

                // ContentLength is read from the opened stream, so it reflects the bytes actually
                // on disk.
                GetContentStreamResult getContentStreamResult = new GetContentStreamResult()
                {
                    Status = StatusCodes.Success,
                    FileName = FileSystemUtil.GenerateVersionedFilePath(filename, 0),
                    ContentLength = file_stream.Length,
                    ContentStream = file_stream,
                };

                return getContentStreamResult;
            }
            catch (DriveClientException ex) when (ex.StatusCode == HttpStatusCode.Unauthorized)
            {
                return new GetContentStreamResult(StatusCodes.Unauthorised, ex.Message);
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex);
                return new GetContentStreamResult(StatusCodes.Error, $"GetContentStreamAsync Ex: {ex.Message}");
            }
        }


        /// <summary>
        /// Holds the action's one setting and also defines it for the UI.
        /// </summary>
        class Settings
        {
            public const string DELETE_ON_DOWNLOAD_PARAM_ID = "DeleteOnDownload";

            public bool DeleteOnDownload { get; private set; }

            public void Load(ISettings action_settings)
            {
                // Reads the checkbox state using the same id that SettingDefinitions registers.
                DeleteOnDownload = action_settings[DELETE_ON_DOWNLOAD_PARAM_ID].Checked;
            }


            public static bool SettingDefinitions(IContext context, ISettings download_settings)
            {
                // Registers the checkbox under DELETE_ON_DOWNLOAD_PARAM_ID, which is the key Load
                // looks up.
                download_settings.AddCheckBoxSetting(DELETE_ON_DOWNLOAD_PARAM_ID,
                                                        "Delete on Download",
                                                        "Delete the downloaded file from Google Drive, after download.",
                                                        "true",
                                                        "false",
                                                        false);
                return true;
            }
        }
    }
}
