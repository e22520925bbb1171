/*
 * Imports one search result. It downloads the current document version into TargetFolder under a
 * name built from the object id and version id, then writes the server's metadata for that
 * document to an XML file with the same name. Catalogue field updates are sent back to the server:
 * the success set after the download, or the error set before throwing when the download returns
 * no stream. Any failure is thrown to the caller, which lets a bulk importer record the document
 * as a problem. When writing the metadata fails, the affected files are flagged for deletion on
 * close.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.ObjectiveWebTalk.Library;
using PriraTor.Connectors.ObjectiveWebTalk.Library.DataTypes;
using PriraTor.Connectors.Shared.Core.IO.Windows;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.ObjectiveWebTalk.Import
{
    internal class DocumentImportHandler : IDocumentImportHandler
    {
        ObjectiveClient _client;

        private readonly ILogger _logger;

        public string TargetFolder { get; }

        public IList<CatalogueField> FieldValuesToApplyOnSuccess { get; }

        public IList<CatalogueField> FieldValuesToApplyOnError { get; }

        public DocumentImportHandler(ILogger logger,
                                     ObjectiveClient client,
                                     string target_folder,
                                     IList<CatalogueField> update_catalogue_fields_on_success,
                                     IList<CatalogueField> update_catalogue_fields_on_error)
        {
            _logger = logger;
            _client = client;

            TargetFolder = target_folder;
            FieldValuesToApplyOnSuccess = update_catalogue_fields_on_success;
            FieldValuesToApplyOnError = update_catalogue_fields_on_error;
        }

        public async Task ExecuteAsync(
            ObjectInfo document_info,
            IProgress<int> progress,
            CancellationToken cancellation_token
        )
        {
            // The version supplies the id for the file name and the label and size for the
            // download request.
            var document_version = document_info.Version;

            _logger.LogInformation("Found document: Id='" + document_info.Id + "' VersionNumber='" + document_version.Id + "' VersionLabel='" + document_version.Label + "' Name='" + document_info.Name + "'");

            // Filename = ObjectId + _v + {version number}
            var target_filename = document_info.Id + "_v" + document_version.Id;

            // The returned stream's Name is the path of the downloaded file, and it is used later
            // to derive the extension and the XML path. A null result is treated as a failed
            // download.
            var document_stream = await _client.DownloadDocumentAsync(document_info.Id,
                                                                            document_version.Label,
                                                                            document_version.FileSize,
                                                                            TargetFolder,
                                                                            target_filename,
                                                                            progress).ConfigureAwait(false);
            if (document_stream == null)
            {
                // The error field values are written before the exception is thrown. If that
                // update throws, its exception is the one the caller receives.
                await OnDownloadFailed(document_info).ConfigureAwait(false);

                throw new Exception("Download document " + document_info.Id + " failed");
            }

            // Cancellation is checked only once, after the download has finished.
            cancellation_token.ThrowIfCancellationRequested();

            if (document_stream != null)
            {
                try
                {
                    // The success field values are written to the server before the inspection and
                    // the XML write, so they remain set even if those later steps fail.
                    await OnDownloadSucceeded(document_info).ConfigureAwait(false);

                    _logger.LogInformation("Inspecting document " + document_info.Id);

                    // NOTE: We populate the filetype here because we only know the extension of the file that got downloaded
                    // The client reads the catalogues with the other metadata sections, and the document's pages (file type,
                    // size) with its version info, which the serialiser needs.
                    var inspect_result = _client.InspectDocument(document_info.Id, get_version_info: true, get_metadata: true);
                    // For example, a downloaded file named "1234_v5.pdf" sets FileType to "pdf".
                    inspect_result.Version.FileType = Path.GetExtension(document_stream.Name).TrimStart('.');

                    // The downloaded document and the metadat file are named the same, with a different extension
                    var metadata_filename = Path.ChangeExtension(document_stream.Name, ".xml");

                    // FileMode.Create overwrites an XML file left from an earlier import of the
                    // same version.
                    using (var metadata_stream = new FileStream(metadata_filename, FileMode.Create))
                    {
                        try
                        {
                            _logger.LogInformation("Writing document metadata to XML '" + metadata_filename + "'");

                            var serialiser = new MetadataXmlSerialiser(_logger);

                            serialiser.Serialise(inspect_result, metadata_stream);
                        }
                        catch
                        {
                            // Flags the XML file for deletion on close, then rethrows so the outer
                            // catch also flags the downloaded document.
                            new StreamHelper(_logger).SetStreamToBeDeletedOnClose(metadata_stream);
                            throw;
                        }
                    }
                    // The document stream is closed only after the XML file has been written and
                    // closed.
                    document_stream.Dispose();
                }
                catch
                {
                    // Flagging the stream before disposing it means the downloaded file is deleted
                    // rather than left without metadata.
                    new StreamHelper(_logger).SetStreamToBeDeletedOnClose(document_stream);
                    document_stream.Dispose();
                    throw;
                }
            }
        }


        private async Task OnDownloadSucceeded(ObjectInfo document_info)
        {
            // A null or empty list skips the server call entirely.
            if (FieldValuesToApplyOnSuccess?.Any() == true)
            {
                _logger.LogInformation("Updating metadata of object " + document_info.Id);

                await _client.UpdateMetadataAsync(document_info.Id, FieldValuesToApplyOnSuccess).ConfigureAwait(false);
            }
        }

        private async Task OnDownloadFailed(ObjectInfo document_info)
        {
            // Follows the same null-or-empty rule as the success case, using the error field list.
            if (FieldValuesToApplyOnError?.Any() == true)
            {
                _logger.LogInformation("Updating metadata on failed document. Id=" + document_info.Id);

                await _client.UpdateMetadataAsync(document_info.Id, FieldValuesToApplyOnError).ConfigureAwait(false);

            }
        }
    }
}
