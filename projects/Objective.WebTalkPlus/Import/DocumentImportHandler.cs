/*
 * Downloads the latest openable version of an ECM document into a file in the target folder. It
 * then fetches the document's version details and catalogue fields and writes them to an XML file
 * beside it. After the download succeeds, and before the metadata is fetched, any configured
 * success catalogue values are merged with the document's existing values and sent back to the
 * ECM. If the download, the success update, the metadata fetch or the XML write fails, the files
 * written so far are flagged for deletion and the error catalogue values are applied without their
 * own failure escaping. The original error is then rethrown wrapped. One combiner is built per
 * handler and shared by the success and error updates.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.Shared.Core.IO;
using PriraTor.Connectors.Shared.Core.IO.Windows;
using PriraTor.ObjectiveEcmApi;
using PriraTor.ObjectiveEcmApi.Extensions;
using PriraTor.ObjectiveEcmApi.Models.Requests;
using PriraTor.ObjectiveEcmApi.Models.Responses;
using PriraTor.ObjectiveEcmApi.Params;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Import
{
    /// <summary>
    /// Responsible for writing file(s) and metadata to disk for a document, or retrieving the metadata without the file.
    /// </summary>
    internal class DocumentImportHandler : IDocumentImportHandler
    {
        private readonly ILogger _logger;
        private readonly EcmHttpClient _client;
        /// <summary>
        /// Built once in the constructor from the catalogue repository and used by both the success
        /// and error updates to merge configured values with a document's current ones.
        /// </summary>
        private readonly RequestCatalogueCombiner _catalogueCombiner;

        /// <summary>
        /// Gets the target folder to store the document files
        /// </summary>
        public string TargetFolder { get; }

        /// <summary>
        /// Catalogue values sent to the document after its file downloads; a null or empty list
        /// means no update call is made.
        /// </summary>
        public IList<RequestCatalogue> FieldValuesToApplyOnSuccess { get; }

        /// <summary>
        /// Catalogue values sent when any step inside the import's try block throws; a null or
        /// empty list skips the update.
        /// </summary>
        public IList<RequestCatalogue> FieldValuesToApplyOnError { get; }

        public DocumentImportHandler(ILogger logger, EcmHttpClient client, CatalogueRepository catalogue_repository,
            string target_folder, IList<RequestCatalogue> update_catalogue_fields_on_success,
            IList<RequestCatalogue> update_catalogue_fields_on_error)
        {
            _logger = logger;
            _client = client;

            TargetFolder = target_folder;
            FieldValuesToApplyOnSuccess = update_catalogue_fields_on_success;
            FieldValuesToApplyOnError = update_catalogue_fields_on_error;
            _catalogueCombiner = new RequestCatalogueCombiner(logger, catalogue_repository);
        }

        /// <summary>
        /// Executes a document import (download document and associated metadata for the latest version. Update catalogue values afterwards if necessary.
        /// </summary>
        /// <param name="document_info">The ECM document.</param>
        /// <param name="progress">Reports the progress.</param>
        /// <param name="cancellation_token">Used for handling cancellations.</param>
        /// <returns></returns>
        public async Task ExecuteAsync(ResponseEDocument document_info, IProgress<int> progress,
            CancellationToken cancellation_token)
        {
            // A direct cast, so a latest version of any other type throws InvalidCastException
            // before any file is created; it supplies the revision, label, id and extension used
            // below.
            var document_version = (ResponseDocumentVersion) document_info.LatestOpenableVersion;

            _logger.LogInformation(string.Format(
                "Found document: Id='{0}' VersionNumber='{1}' VersionLabel='{2}' Name='{3}'",
                document_info.Id, document_version.Revision, document_version.VersionLabel, document_info.Name));

            // Example: document 'A1' with version 'V7' and extension '.pdf' or 'pdf' both give
            // 'A1_V7.pdf'; TrimStart stops a dotted extension from producing two dots.
            var file_name = document_info.Id + "_" + document_version.Id + "." +
                            document_version.Extension.TrimStart('.');

            var unique_file_path_generator = new UniqueFilePathGenerator(_logger);
            // Because the stream below opens with FileMode.CreateNew, an existing file at this
            // path makes the open throw rather than overwrite, and that throw happens outside the
            // try, so no error values are applied for it.
            var document_file_path =
                unique_file_path_generator.GenerateVersionedFilePath(Path.Combine(TargetFolder, file_name));

            _logger.LogInformation("Creating file stream '" + document_file_path + "'");
            
            // Delete is among these rights, and both the document and metadata files open with
            // this same set before the catch blocks ask StreamHelper to delete them on close.
            const FileSystemRights access_rights = FileSystemRights.Read | FileSystemRights.Write |
                                                   FileSystemRights.AppendData |
                                                   FileSystemRights.ReadExtendedAttributes |
                                                   FileSystemRights.WriteExtendedAttributes |
                                                   FileSystemRights.ReadAttributes | FileSystemRights.WriteAttributes |
                                                   FileSystemRights.Delete | FileSystemRights.ReadPermissions;

            // FileShare.None keeps other handles off the file while it downloads; the using
            // disposes the stream only after the catch has flagged it, so the deletion takes
            // effect on that close.
            using (var document_stream = new FileStream(document_file_path, FileMode.CreateNew, access_rights,
                       FileShare.None, 4096, FileOptions.None))
            {
                try
                {
                    await _client.DownloadDocument(document_info.Id, document_stream).ConfigureAwait(false);
                    // Cancellation is checked only once the download has completed; it throws into
                    // the catch below, so the file is flagged for deletion and error values are
                    // applied as for any other failure.
                    cancellation_token.ThrowIfCancellationRequested();

                    // Success values are written before the metadata is fetched, so the fetch
                    // happens after that update. If a later step fails, the document keeps these
                    // values and the error values are applied on top.
                    await OnDownloadSucceeded(document_info).ConfigureAwait(false);

                    // Requests the latest version and catalogue fields, which are the parts the
                    // XML serialiser reads.
                    var options = new GetDocumentOptions()
                    {
                        Expand = new[] { nameof(ResponseEDocument.LatestOpenableVersion), nameof(ResponseCatalogueableObject.Fields) }
                    };

                    _logger.LogInformation("Fetching document info: Id=" + document_info.Id);
                    var document_metadata = await _client.GetDocument(document_info.Id, options).ConfigureAwait(false);

                    // The metadata file takes the document file's name with an .xml extension,
                    // e.g. 'A1_V7.pdf' gives 'A1_V7.xml'; FileMode.Create replaces an existing
                    // file.
                    var metadata_file_path = Path.ChangeExtension(document_file_path, ".xml");
                    using (var metadata_stream = new FileStream(metadata_file_path, FileMode.Create, access_rights,
                               FileShare.None, 4096, FileOptions.None))
                    {
                        try
                        {
                            _logger.LogInformation("Writing document metadata to XML '" + metadata_file_path + "'");
                            var xml_serialiser = new MetadataXmlSerialiser(_logger);
                            xml_serialiser.Serialise(document_metadata, metadata_stream);
                        }
                        catch
                        {
                            // set the file to be deleted if there is an error
                            new StreamHelper(_logger).SetStreamToBeDeletedOnClose(metadata_stream);
                            // Rethrowing passes the error to the outer catch, which also flags the
                            // document file and applies error values.
                            throw;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Logged before wrapping; the thrown exception keeps the original as its inner
                    // exception.
                    _logger.LogWarning(ex, ex.ToString());
                    new StreamHelper(_logger).SetStreamToBeDeletedOnClose(document_stream);
                    // Goes through the NoThrow wrapper so a failing error update cannot replace
                    // the exception thrown on the next line.
                    await OnDownloadFailedNoThrow(document_info).ConfigureAwait(false);
                    throw new Exception("Import document " + document_info.Id + " failed", ex);
                }
            }
        }

        /// <summary>
        /// Makes no server calls when no success values are configured. Otherwise it hands the
        /// configured values and a provider for this document's current values to the combiner,
        /// then sends the combiner's list.
        /// </summary>
        private async Task OnDownloadSucceeded(ResponseEDocument document_info)
        {
            if ((FieldValuesToApplyOnSuccess != null) && FieldValuesToApplyOnSuccess.Any())
            {
                var provider = new ObjectCatalogueValuesProvider(_logger, _client, document_info.Id);

                IList<RequestCatalogue> values_to_set = await  _catalogueCombiner
                    .MergeWithExistingValues(FieldValuesToApplyOnSuccess, provider).ConfigureAwait(false);

                _logger.LogInformation("Applying catalogue values to document " + document_info.Id);
                await _client.UpdateDocumentCatalogueValues(document_info.Id, values_to_set).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Same steps as the success update but with the error values; it can throw, so it is only
        /// called through OnDownloadFailedNoThrow.
        /// </summary>
        private async Task OnDownloadFailed(ResponseEDocument document_info)
        {
            if ((FieldValuesToApplyOnError != null) && FieldValuesToApplyOnError.Any())
            {
                var provider = new ObjectCatalogueValuesProvider(_logger, _client, document_info.Id);

                IList<RequestCatalogue> values_to_set = await  _catalogueCombiner
                    .MergeWithExistingValues(FieldValuesToApplyOnError, provider).ConfigureAwait(false);

                _logger.LogInformation("Updating metadata on failed document. Id=" + document_info.Id);
                await _client.UpdateDocumentCatalogueValues(document_info.Id, values_to_set).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Any exception from the error update is logged and then dropped.
        /// </summary>
        private async Task OnDownloadFailedNoThrow(ResponseEDocument document_info)
        {
            try
            {
                await OnDownloadFailed(document_info).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
            }
        }
    }
}
