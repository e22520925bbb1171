/*
 * Downloads one document into memory and returns it as a stream with its file name and length. The
 * node id is the document's absolute URL, the same id the browse and search providers hand out;
 * the connection writes the content into a MemoryStream, which is rewound and returned, while the
 * file name comes from the URL's decoded path.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Download;
using PriraTor.Connectors.Sdk.Service.Authorisation;

namespace PriraTor.Connectors.SharePoint2013.Service.Actions
{
    /// <summary>
    /// Downloads the document whose URL is the node id, under its file name.
    /// </summary>
    internal class DocumentDownloadProvider : IDownload
    {
        private readonly Connector _connector;

        public DocumentDownloadProvider(Connector connector)
        {
            _connector = connector;
        }

        public bool SettingDefinitions(IContext context, ISettings download_settings) => false;

        /// <summary>
        /// Runs synchronously and buffers the whole document in memory before returning; the token
        /// is not checked.
        /// </summary>
        public Task<GetContentStreamResult> GetContentStreamAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings download_settings, string node_id, CancellationToken cancellation_token)
        {
            try
            {
                var (status, connection, error_message) = _connector.CreateConnection(context, connection_settings, client_authorisation);
                if (status != StatusCodes.Success)
                    return Task.FromResult(new GetContentStreamResult(status, error_message));
                using (connection)
                {
                    // Not disposed here: the stream goes out as the result's content, so the
                    // caller must dispose it.
                    var content = new MemoryStream();
                    if (!connection.DownloadDocument(node_id, content, out error_message))
                        return Task.FromResult(new GetContentStreamResult(StatusCodes.Error, "Download document failed - " + error_message));
                    // Rewinds after the write so the consumer reads from the start rather than
                    // from the end.
                    content.Position = 0;
                    // new Uri(node_id) throws for a relative or malformed id, which the catch
                    // turns into an Error result.
                    return Task.FromResult(new GetContentStreamResult
                    {
                        Status = StatusCodes.Success,
                        FileName = Uri.UnescapeDataString(connection.ExtractFileName(new Uri(node_id).AbsolutePath)),
                        ContentLength = content.Length,
                        ContentStream = content
                    });
                }
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex);
                return Task.FromResult(new GetContentStreamResult(StatusCodes.Error, ex.Message));
            }
        }
    }
}
