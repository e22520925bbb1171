/*
 * Downloads the electronic document of a Content Manager record, writes it to a file in the
 * temporary folder and returns that file's path. The node id is parsed as the record Uri and used
 * for two service calls through a client built by the connector: the first fetches the record,
 * whose Number appears only in log messages, and the second fetches the document. Any exception,
 * including a non-numeric node id, is logged and returned as a RemoteServiceError result instead
 * of being thrown.
 */
using PriraTor.Connectors.QuabeVex.ContentManager.Library;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Download;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using IXVEVO.GARROLOR.ServiceModel;
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.Connectors.QuabeVex.ContentManager.Service.Actions
{
    /// <summary>
    /// Provides an implementation of the <see cref="IDownload">Download Action</see> of an <see cref="Connector">External Connector</see> for PriraTor.
    /// This action downloads the document of a Content Manager record.
    /// </summary>
    [ActionDescriptor("DownloadDocument", "Download Document",
        Description = "Download a document.")]
    internal class DocumentDownloadProvider : IDownload
    {
        /// <summary>
        /// Connector that builds a fresh service client from the connection settings on each call.
        /// </summary>
        private readonly Connector _connector;

        /// <summary>
        /// Initialises an instance of the <see cref="DocumentDownloadProvider"/> class..
        /// </summary>
        public DocumentDownloadProvider(Connector connector)
        {
            // Rejects a null connector here, so a missing connector fails when the provider is
            // created rather than on the first download.
            _connector = connector ?? throw new ArgumentNullException(nameof(connector));
        }

        /// <summary>
        /// Called to configure the download action within a task.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings download_settings)
        {
            // Adds no download settings of its own.
            return true;
        }

        /// <summary>
        /// A non-numeric node_id makes Int32.Parse throw FormatException inside the try, so it
        /// comes back as RemoteServiceError rather than as an exception.
        /// </summary>
        public async Task<GetContentStreamResult> GetContentStreamAsync(
            IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings download_settings, string node_id, CancellationToken cancellation_token)
        {
            TrimClientHelper client = _connector.CreateServiceClient(context, connection_settings);
            Record record = null;

            try
            {
                context.LogDebug($"Getting record for node: {node_id}");
                RecordsResponse records;
                // Asks only for the three listed properties of the record whose Uri equals the
                // parsed node id.
                records = await client.GetRecordsAsync(new GetRecords() { Uri = Int32.Parse(node_id), EnforceMainFileAccess = false, Properties = new[] { "UniqueIdentifier", "RecordNumber", "BarCode" } });
                record = records.Results[0];

                context.LogDebug($"Getting record document file name for node '{node_id}'");

                // Blocks on the download with .Result, so a failure here is wrapped in an
                // AggregateException, and that outer exception's message is the one returned by
                // the catch.
                FileData fileData = client.DownloadDocumentAsync(new FileDataV2 { Uri = Int32.Parse(node_id) }).Result;
                // GetFileName keeps only the last path segment, so a server name like
                // "a\b\doc.pdf" becomes "doc.pdf", in the temporary folder.
                string outputPath = Path.Combine(Path.GetTempPath(), Path.GetFileName(fileData.FileName));
                
                context.LogDebug($"Writing record document '{record.Number}' to temporary location: '{outputPath}'");
                // FileMode.Create overwrites any existing file at this path, so two documents with
                // the same server file name end up sharing one temporary file.
                using (var fs = new FileStream(outputPath, FileMode.Create, FileAccess.Write))
                {
                    // The using block closes the file before its path is returned.
                    await fileData.InputStream.CopyToAsync(fs).ConfigureAwait(false);
                }

                context.LogDebug($"Completed downloading document: {record.Number}");

                // FileName comes from node_id, not from the server file name: "1234" becomes
                // "1234.pdf", while "12.docx" is kept as it is.
                return new GetContentStreamResult(StatusCodes.OK, new DocumentProperties(node_id: node_id, name: null, path: outputPath)
                {
                    Properties =
                    {
                        ["FileName"] = node_id.ToString().Contains(".") ? node_id.ToString() : node_id.ToString() + ".pdf",
                    }
                });
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex);

                // Only the exception message reaches the caller; the full exception goes to the
                // log above.
                return new GetContentStreamResult(StatusCodes.RemoteServiceError, ex.Message);
            }
        }
    }
}
