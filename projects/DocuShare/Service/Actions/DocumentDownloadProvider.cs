using PriraTor.Connectors.DocuShare.Library;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Download;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.Connectors.DocuShare.Service.Actions
{
    /// <summary>
    /// Document Download Action provider.
    /// </summary>
    [ActionDescriptor("Document", "Download a Document", Description = "Download a document.")]
    internal class DocumentDownloadProvider : IDownload
    {
        /// <summary>
        /// Each download opens its own pooled connection from this connector and disposes it in the
        /// finally clause.
        /// </summary>
        private readonly Connector _connector;

        public DocumentDownloadProvider(Connector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// Yield setting definitions for the result presentation.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings download_settings)
        {

            return true;
        }

        /// <summary>
        /// Get a Readable File Content Stream instance as a byte array.
        /// </summary>
        /// <param name="context">The calling context.</param>
        /// <param name="connection_settings">The action connection settings.</param>
        /// <param name="client_authorisation">The authorisation token provided by the client that is the result of the Authenticate() action.  May be null if interactive authentication was setup and not yet confirmed with a 2FA.</param>
        /// <param name="download_settings">The download settings.</param>
        /// <param name="node_id">The document node identifier to be downloaded.</param>
        /// <param name="cancellation_token">A cancellation token used to communicate a request for cancellation.</param>
        /// <returns></returns>
        public async Task<GetContentStreamResult> GetContentStreamAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings download_settings, string node_id, CancellationToken cancellation_token)
        {
            IPooledConnection connection = null;

            try
            {
                // Every match of "document" is replaced, in any case, so "Document-7" becomes
                // "File-7". A null node_id throws here, and the catch block turns that into an
                // error result.
                node_id = Regex.Replace(node_id, "DOCUMENT", "File", RegexOptions.IgnoreCase);

                StatusCodes status = _connector.CreateConnection(context, connection_settings, out connection);
                if (status != StatusCodes.OK)
                {
                    context.LogDebugMessage(LogLevel.Warning, "Error logging on");

                    return new GetContentStreamResult(StatusCodes.Error, "Error logging on");
                }

                IWebClient client = connection.Instance;

                context.LogDebugMessage(LogLevel.Info, $"Getting document by id '{node_id}'");
                // This call only checks that the object exists; its value is used just for the
                // null test.
                var ok = client.GetObjectInfo(node_id);

                if (ok == null)
                {
                    return new GetContentStreamResult(StatusCodes.Error, $"Could not get document with id '{node_id}'");
                }
                else
                {
                    FileStream readStream = null;
                    string tempPath = Path.GetTempPath();

                    // The file is written into the shared temp folder, and the name that comes
                    // back is the one actually used on disk.
                    var downloadResult = client.DownloadFile(node_id, tempPath);
                    if (!downloadResult.Success)
                    {
                        return new GetContentStreamResult(StatusCodes.Error, downloadResult.ErrorMessage);
                    }

                    string fileName = downloadResult.Value;
                    string tempFilePath = Path.Combine(tempPath, fileName);

                    context.LogDebugMessage(LogLevel.Info, $"Downloaded file from DocuShare: {node_id}");

                    context.LogDebugMessage(LogLevel.Info, $"Opening file stream with DeleteOnClose option '{tempFilePath}'");
                    // DeleteOnClose removes the temp file when the caller disposes the returned
                    // stream. OpenOrCreate means a missing file yields an empty stream instead of
                    // an exception.
                    readStream = new FileStream(tempFilePath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read, 4096, FileOptions.DeleteOnClose);

                    // Done.
                    return new GetContentStreamResult()
                    {
                        Status = StatusCodes.OK,
                        FileName = FileSystemUtil.GenerateVersionedFilePath(fileName),
                        ContentLength = readStream.Length,
                        ContentStream = readStream,
                    };
                }
            }
            catch (Exception exception)
            {
                context.LogException(LogLevel.Error, exception);
                return new GetContentStreamResult(StatusCodes.Error, "GetContentStreamAsync Ex: " + exception.Message);
            }
            finally
            {
                connection?.Dispose();
            }
        }
    }
}
