/*
 * Serves the download action for Box. It builds a client from the connection settings, reads the
 * file's details to get its name, then opens the content stream and hands both back to the caller.
 * Client failures come back as error results, and anything thrown is logged and turned into an
 * error result as well.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Download;
using PriraTor.Connectors.Sdk.Service.Authorisation;

namespace PriraTor.Connectors.Box.Service.Actions
{
    /// <summary>
    /// Download action: the content of a Box file, by its id, under the file's name.
    /// </summary>
    [ActionDescriptor("DocumentDownload", "Download Document", Description = "Download a document's content.")]
    internal class DocumentDownloadProvider : IDownload
    {
        private readonly Connector _connector;

        public DocumentDownloadProvider(Connector connector)
        {
            _connector = connector;
        }

        public bool SettingDefinitions(IContext context, ISettings download_settings)
        {
            // No settings for download.
            return false;
        }

        public async Task<GetContentStreamResult> GetContentStreamAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings download_settings, string node_id, CancellationToken cancellation_token)
        {
            try
            {
                // A client that cannot be built ends the call with the status and errors it
                // reported.
                var status = _connector.CreateClient(context, connection_settings, client_authorisation, out var client);
                if (status.Status != StatusCodes.Success)
                {
                    return new GetContentStreamResult(status.Status, status.Errors);
                }

                context.LogDebugMessage(LogLevel.Debug, $"Downloading file. Id='{node_id}'");
                // The file's details are fetched first to name the download, so a file that cannot
                // be read stops here before any content is requested.
                var file = await client.GetFileAsync(node_id).ConfigureAwait(false);
                if (!file.Success)
                {
                    return new GetContentStreamResult(StatusCodes.Error, file.ErrorMessage);
                }

                // A second request for the content. Its failure is returned as an error even
                // though the details were read.
                var content = await client.DownloadFileAsync(node_id).ConfigureAwait(false);
                if (!content.Success)
                {
                    return new GetContentStreamResult(StatusCodes.Error, content.ErrorMessage);
                }

                // The stream is handed over open; whoever consumes the result reads it and closes
                // it.
                return new GetContentStreamResult
                {
                    Status = StatusCodes.Success,
                    FileName = file.Value.Name,
                    ContentLength = content.Value.Length,
                    ContentStream = content.Value
                };
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex);
                return new GetContentStreamResult(StatusCodes.Error, ex.Message);
            }
        }
    }
}
