/*
 * Implements a download action that logs on to Google Drive through the connector, downloads one
 * document by node id into the system temporary folder, and hands back a stream over that local
 * file. The nested Settings class both declares the single checkbox setting and reads it back, and
 * its value tells the client whether to remove the document from Drive. The result path is checked
 * to lie inside the temporary folder before it is opened. The stream is opened with DeleteOnClose,
 * so the local copy goes away once the caller disposes it. Unauthorized Drive errors become
 * AuthenticationRequired, and any other exception is logged and reported as Failed.
 */
using PriraTor.Connectors.Google.Drive.Library;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Download;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Authorisation = PriraTor.Connectors.Sdk.Service.Authorisation;

namespace PriraTor.Connectors.Google.Drive.Service.Actions
{
    [ActionDescriptor("Document", "Download a Document", Description = "Download a document.")]
    internal class DocumentDownloadProvider : IDownload
    {
        private readonly Connector _connector;

        public DocumentDownloadProvider(Connector connector)
        {
            _connector = connector;
        }

        public bool SettingDefinitions(IContext context, ISettings download_settings)
        {
            return Settings.SettingDefinitions(context, download_settings);
        }

        public async Task<GetContentStreamResult> GetContentStreamAsync(IContext context, ISettings connection_settings, Authorisation.ClientAuthorisation client_authorisation,
            ISettings download_settings, string node_id, CancellationToken cancellation_token)
        {
            IDriveClient drive_client = null;
            try
            {
                // CreateClient reports failure through its status rather than by throwing, so a
                // non-success status returns early with the logon message placed before the
                // client's own errors.
                var client_result = _connector.CreateClient(context, connection_settings, client_authorisation, out drive_client);
                if (client_result.Status != StatusCodes.Success)
                {
                    context.LogDebugMessage(LogLevel.Warning, "Error logging on");
                    return new GetContentStreamResult(client_result.Status, new[] { "Error logging on" }.Concat(client_result.Errors));
                }

                var settings = new Settings();
                settings.Load(download_settings);

                context.LogDebugMessage(LogLevel.Debug, $"Getting document by id '{ node_id }'");

                FileStream file_stream = null;
                var temp_path = Path.GetTempPath();

                // The client is told whether to remove the document from the store. On success,
                // Value is the full path of the file written in the temporary folder.
                var result = await drive_client.DownloadFileAsync(node_id, temp_path, settings.DeleteOnDownload).ConfigureAwait(false);
                if (!result.Success)
                {
                    return new GetContentStreamResult(StatusCodes.Failed, result.ErrorMessage);
                }

                string file_name = result.Value;

                // The root must end in a separator for the prefix test below to be exact: without
                // it, "/tmp" would also match a sibling such as "/tmpx/file".
                var temp_root = Path.GetFullPath(temp_path);
                if (!temp_root.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal))
                {
                    temp_root += Path.DirectorySeparatorChar;
                }

                // GetFullPath resolves any ".." segments, and Combine returns file_name unchanged
                // when it is rooted. So with root "/tmp/", "a.pdf" gives "/tmp/a.pdf", while
                // "../etc/x" gives "/etc/x" and fails the check.
                var document_file_name = Path.GetFullPath(Path.Combine(temp_root, file_name));
                // The length test rejects a name that resolves to the temporary folder itself,
                // such as "" or ".".
                if (!document_file_name.StartsWith(temp_root, StringComparison.OrdinalIgnoreCase) || document_file_name.Length == temp_root.Length)
                {
                    context.LogDebugMessage(LogLevel.Warning, "Downloaded file name is not within the temporary folder: '" + file_name + "'");
                    return new GetContentStreamResult(StatusCodes.Failed, "Invalid downloaded file name");
                }

                context.LogDebugMessage(LogLevel.Debug, "Downloaded file from Google Drive: " + node_id);
                // Open download file
                context.LogDebugMessage(LogLevel.Debug, "Opening file stream with DeleteOnClose option '" + document_file_name + "'");

                // Ownership of the stream passes to the caller. DeleteOnClose deletes the
                // temporary file when the stream is disposed, and FileShare.Read still lets other
                // readers open it meanwhile.
                file_stream = new FileStream(document_file_name, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read, 4096, FileOptions.DeleteOnClose);

                return new GetContentStreamResult
                {
                    Status = StatusCodes.Success,
                    FileName = Path.GetFileName(file_name),
                    ContentLength = file_stream.Length,
                    ContentStream = file_stream
                };
            }
            catch (DriveClientException ex) when (ex.StatusCode == HttpStatusCode.Unauthorized)
            {
                // Unauthorized responses are returned without being logged, so the caller can ask
                // for fresh authorisation.
                return new GetContentStreamResult(StatusCodes.AuthenticationRequired, ex.Message);
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex);
                return new GetContentStreamResult(StatusCodes.Failed, "GetContentStreamAsync Ex: " + ex.Message);
            }
        }

        /// <summary>
        /// Holds the action's one setting. The same parameter id is used both to declare it and to
        /// read it, so the two must stay in step.
        /// </summary>
        private class Settings
        {
            public const string DELETE_ON_DOWNLOAD_PARAM_ID = "DeleteOnDownload";

            public bool DeleteOnDownload { get; private set; }

            public void Load(ISettings action_settings)
            {
                // Reads the checkbox state by the id registered in SettingDefinitions.
                this.DeleteOnDownload = action_settings[DELETE_ON_DOWNLOAD_PARAM_ID].Checked;
            }

            public static bool SettingDefinitions(IContext context, ISettings download_settings)
            {

                // Registers the checkbox whose state Load later reads; "true" and "false" are the
                // values passed for its two states.
                download_settings.AddCheckBoxSetting(DELETE_ON_DOWNLOAD_PARAM_ID,
                    "Delete on Download", "Delete the downloaded file from Google Drive, after download.", "true", "false", false);

                return true;
            }
        }
    }
}
