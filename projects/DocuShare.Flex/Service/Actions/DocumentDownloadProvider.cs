/*
 * Serves the download action: it logs on through the shared Connector, has the client download the
 * requested object into the system temp directory, and returns that file as a stream. The temp
 * file is opened with DeleteOnClose, so it is removed once the caller disposes the stream, and
 * ownership of the stream passes to the caller. Logon failures, download failures and exceptions
 * come back as error results instead of being thrown.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.DocuShare.Flex.Library;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Download;
using PriraTor.Connectors.Sdk.Service.Authorisation;


namespace PriraTor.Connectors.DocuShare.Flex.Service.Actions
{
    [ActionDescriptor("Document", "Download a Document", Description = "Download a document.")]
    internal class DocumentDownloadProvider : IDownload
    {
        /// <summary>
        /// Used only to build a connected client for each download.
        /// </summary>
        private readonly Connector _connector;

        public DocumentDownloadProvider(Connector connector)
        {
            _connector = connector;
        }

        public bool SettingDefinitions(IContext context, ISettings download_settings)
        {
            return Settings.SettingDefinitions(context, download_settings);
        }

        public async Task<GetContentStreamResult> GetContentStreamAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings download_settings, string node_id, CancellationToken cancellation_token)
        {
            IFlexClient client = null;
            try
            {


                // The client is created before the settings are loaded, so a logon failure is
                // returned without reading the download settings.
                var res = _connector.CreateClient(context, connection_settings, client_authorisation, out client);
                if (res.Status != StatusCodes.Ok)
                {

                    context.LogDebugMessage(LogLevel.Error, "Error logging on");

                    return new GetContentStreamResult(res.Status, new string[] { "Error logging on" }.Concat(res.Errors));
                }

                var settings = new Settings();
                settings.Load(download_settings);

                context.LogDebugMessage(LogLevel.Trace, "Getting document by id '" + node_id + "'");

                FileStream result_stream = null;


                // This is the temp directory itself, given to the client as the download
                // destination; the client reports back the file it wrote.
                string tmp_file = Path.GetTempPath();
                // DeleteOnDownload is passed on so the client handles removing the remote copy
                // after the download.
                var tryDownload = await client.DownloadFileAsync(node_id, tmp_file, settings.DeleteOnDownload).ConfigureAwait(false);

                if (!tryDownload.Success)
                {
                    return new GetContentStreamResult(StatusCodes.Error, tryDownload.ErrorMessage);
                }

                // The value returned by the client is used both to locate the local file and to
                // build the returned FileName.
                string downloadedFile = tryDownload.Value;

                // The returned value is the file's full path in the temp directory; combining
                // keeps it as it is.
                string downloadedFilePath = Path.Combine(tmp_file, downloadedFile);
                context.LogDebugMessage(LogLevel.Trace, "Downloaded file from Dropbox: " + node_id);


                context.LogDebugMessage(LogLevel.Trace,
                    "Opening file stream with DeleteOnClose option '" + downloadedFilePath + "'");


                // DeleteOnClose removes the temp file when the caller disposes the returned
                // stream, and FileShare.Read lets other readers open it in the meantime. With
                // OpenOrCreate, a missing path would be created as an empty file, giving a
                // ContentLength of 0.
                result_stream = new FileStream(downloadedFilePath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read, 4096, FileOptions.DeleteOnClose);

                // FileName keeps only the last part of the returned value, so a full temp path
                // becomes just the file name for the caller.
                return new GetContentStreamResult
                {
                    Status = StatusCodes.Ok,

                    FileName = Path.GetFileName(downloadedFile),

                    ContentLength = result_stream.Length,
                    ContentStream = result_stream
                };
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Exception, ex);
                return new GetContentStreamResult(StatusCodes.Error, "GetContentStreamAsync Ex: " + ex.Message);
            }
        }

        /// <summary>
        /// Load must run before either property is read; until then ImportFilePath is null and
        /// DeleteOnDownload is false.
        /// </summary>
        private class Settings
        {
            public const string IMPORT_FILE_PATH_PARAM_ID = "ImportFilePath";
            public const string DELETE_ON_DOWNLOAD_PARAM_ID = "DeleteOnDownload";
            public string ImportFilePath { get; private set; }
            public bool DeleteOnDownload { get; private set; }

            public void Load(ISettings action_settings)
            {
                ImportFilePath = action_settings[IMPORT_FILE_PATH_PARAM_ID].Value;
                DeleteOnDownload = action_settings[DELETE_ON_DOWNLOAD_PARAM_ID].Checked;

            }

            public static bool SettingDefinitions(IContext context, ISettings download_settings)
            {
                download_settings.AddTextSetting(IMPORT_FILE_PATH_PARAM_ID, "Import File Path", "Enter the file id in Dropbox to import from.");
                // Registered with false as its last argument, which is the value the Load call
                // reads when the user has not ticked the box.
                download_settings.AddCheckBoxSetting(DELETE_ON_DOWNLOAD_PARAM_ID, "Delete on Download", "Delete the downloaded file from Dropbox, after download.", "true", "false", false);

                return true;
            }
        }
    }
}
