/*
 * Uploads local files into existing documents held by an ECM service: adding a new version,
 * appending to a downloaded copy of the current content, replacing content in place, or changing
 * metadata alone. AddNewVersion and AppendDocument both end in AddNewVersionAndUpdateMetadata,
 * which snapshots the document, merges catalogue values, creates a version, uploads and releases
 * it, and then sets name, comment and note. ReplaceDocument and UpdateDocumentMetadata share
 * UpdateDocumentMetadataCore for the metadata steps. All server calls go through one shared
 * client, and catalogue merging uses a combiner built once in the constructor.
 */
using PriraTor.Connectors.Sdk;
using PriraTor.Connectors.Shared.Core;
using PriraTor.Connectors.Shared.Core.Environment;
using PriraTor.Connectors.Shared.Core.IO;
using PriraTor.Connectors.Shared.Core.IO.Windows;
using PriraTor.ObjectiveEcmApi;
using PriraTor.ObjectiveEcmApi.Models;
using PriraTor.ObjectiveEcmApi.Models.Requests;
using PriraTor.ObjectiveEcmApi.Models.Responses;
using PriraTor.ObjectiveEcmApi.Params;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Threading.Tasks;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Upload
{
    internal class DocumentUpdater
    {
        public DocumentUpdater(ILogger logger, EcmHttpClient objective_client, CatalogueRepository catalogue_repository)
        {
            _logger = logger;
            _objectiveClient = objective_client;

            // The combiner is created here with the injected repository, so every catalogue merge
            // done by this instance uses the same repository.
            _catalogueCombiner = new RequestCatalogueCombiner(logger, catalogue_repository);
        }

        /// <summary>
        /// Logs, then hands straight to the shared version workflow; document_path is uploaded as
        /// it is, with no local copy, and failures during upload come back in the tuple.
        /// </summary>
        public Task<(bool success, ResponseDocumentVersion newVersion, string errorMessage)> AddNewVersion(
            string document_path,
            string document_id,
            UpdateDocumentOptions options)
        {
            _logger.LogInformation("Adding new version to existing document {DocumentId}", document_id);

            // The argument order differs from this method's parameters: the private method takes
            // the id first and the path second.
            return AddNewVersionAndUpdateMetadata(document_id, document_path, options);
        }

        public async Task<(bool success, ResponseDocumentVersion newVersion, string errorMessage)> AppendDocument(
            IDocumentCombiner document_combiner,
            string document_path,
            string document_id,
            UpdateDocumentOptions options)
        {
            _logger.LogInformation("Appending to existing document {DocumentId}", document_id);

            // The extension of the incoming file is reused for the temporary file, so the download
            // and the merged result carry the same file type as the upload.
            var file_extension = Path.GetExtension(document_path).TrimStart('.');

            // Picked before the try so the finally block can always delete it, including when the
            // download fails or the merge returns false.
            var temporary_document_path = GenerateTempFilePath(Path.GetTempPath(), file_extension);

            try
            {
                _logger.LogInformation("Creating file stream '{FilePath}'", temporary_document_path);

                var fileSystemRights = FileSystemRights.ReadData | FileSystemRights.WriteData |
                                        FileSystemRights.AppendData | FileSystemRights.ReadExtendedAttributes |
                                        FileSystemRights.WriteExtendedAttributes | FileSystemRights.ReadAttributes |
                                        FileSystemRights.WriteAttributes | FileSystemRights.Delete |
                                        FileSystemRights.ReadPermissions;

                // CreateNew fails if the path exists, which is why GenerateTempFilePath checks for
                // both files and folders; FileShare.None keeps other processes out of the file
                // while the existing content is written into it.
                using (var document_stream = new FileStream(temporary_document_path, FileMode.CreateNew, fileSystemRights, FileShare.None, bufferSize: 4096, FileOptions.None))
                {
                    try
                    {
                        await _objectiveClient.DownloadDocument(document_id, document_stream)
                            .ConfigureAwait(false);
                    }
                    catch (Exception exception)
                    {
                        _logger.LogWarning(exception, exception.ToString());

                        // On a failed download the partly written stream is marked for deletion
                        // when it is disposed by the using block; the finally block also attempts
                        // the delete afterwards.
                        new StreamHelper(_logger).SetStreamToBeDeletedOnClose(document_stream);

                        return (false, null, $"Unable to download document '{document_id}'");
                    }
                }

                // The temporary file, not document_path, is what is uploaded afterwards, so the
                // merged result must end up in the temporary file; a false return stops the
                // process before any version is created.
                if (!document_combiner.MergeDocuments(document_path, temporary_document_path, MergeActions.None))
                {
                    return (false, null, "Unable to append document");
                }

                return await AddNewVersionAndUpdateMetadata(document_id, temporary_document_path, options)
                    .ConfigureAwait(false);
            }
            finally
            {
                // Runs on every exit path, after the using block has closed the stream, so the
                // file is no longer held open when deletion is attempted.
                new InformationLoggedSafeFileDeleter(_logger)
                    .Delete(temporary_document_path);
            }
        }

        /// <summary>
        /// Tries random names in folder_path until one matches neither a file nor a folder. The
        /// counter is checked before the existence test, so at most 100 names are tested: on the
        /// 101st pass count becomes 101 and an IOException is thrown.
        /// </summary>
        private static string GenerateTempFilePath(string folder_path, string extension)
        {
            string file_path;

            var count = 0;

            do
            {
                var new_file_name = Path.ChangeExtension(Path.GetRandomFileName(), extension);

                file_path = Path.Combine(folder_path, new_file_name);

                count++;

                if (count > 100)
                {
                    throw new IOException($"Unable to create a unique temporary file name under path '{folder_path}'.");
                }

            } while (Exists(file_path));

            return file_path;
        }

        /// <summary>
        /// Both kinds of entry are checked because a folder with the same name would also make the
        /// FileStream in CreateNew mode fail.
        /// </summary>
        private static bool Exists(string item_path)
        {
            return Directory.Exists(item_path) || File.Exists(item_path);
        }

        /// <summary>
        /// Uploads new content to the document with UploadContentOnly set and no version is created
        /// here; the metadata steps follow only if the release succeeds. Any exception from
        /// opening, releasing or updating metadata is logged and returned as its message instead of
        /// being thrown.
        /// </summary>
        public async Task<(bool success, string errorMessage)> ReplaceDocument(string document_path, string document_id, UpdateDocumentOptions options)
        {
            try
            {
                _logger.LogInformation("Replace exisiting document {DocumentId}", document_id);

                // The stream stays open until the release call finishes, since the request reads
                // its content from it.
                using (var stream = File.OpenRead(document_path))
                {
                    var release = new RequestDocumentRelease
                    {
                        FileName = Path.GetFileName(document_path),
                        Content = stream,
                        UploadContentOnly = true,
                    };

                    await _objectiveClient.ReleaseDocument(document_id, release)
                        .ConfigureAwait(false);

                    await UpdateDocumentMetadataCore(document_id, options)
                        .ConfigureAwait(false);

                    return (true, null);
                }
            }
            catch(Exception exception)
            {
                _logger.LogWarning(exception, exception.ToString());

                return (false, exception.Message);
            }
        }

        /// <summary>
        /// Only the open, upload and release steps are wrapped. A failure there triggers a revert
        /// and a false result; exceptions from the snapshot, the catalogue update, version creation
        /// or the later rename, comment and note calls reach the caller unchanged.
        /// </summary>
        private async Task<(bool success, ResponseDocumentVersion newVersion, string errorMessage)> AddNewVersionAndUpdateMetadata(
            string document_id,
            string document_path,
            UpdateDocumentOptions options)
        {
            // this needs to be queried *before* creating a new version
            _logger.LogInformation("Getting document info {DocumentId}", document_id);
            var document_snapshot = await _objectiveClient.GetDocument(document_id)
                .ConfigureAwait(false);

            // Catalogue values are written before the version is created, so a catalogue failure
            // means no version exists yet.
            if (options.CatalogueFields?.Any() == true)
            {
                await UpdateCatalogueValues(document_id, options.CatalogueFields)
                    .ConfigureAwait(false);
            }

            var create = new RequestDocumentVersionCreate
            {
                DocumentId = document_id,
                Reason = options.ReasonForChange
            };

            _logger.LogInformation("Creating new version of document {DocumentId}", document_id);
            // The returned version supplies the id used by the release call and is also returned
            // to the caller on success.
            var document_version = await _objectiveClient.CreateDocumentVersion(create)
                .ConfigureAwait(false);

            try
            {
                _logger.LogInformation("Opening read-only file stream '{DocumentPath}'", document_path);

                using (var stream = File.OpenRead(document_path))
                {
                    var release = new RequestDocumentRelease
                    {
                        FileName = Path.GetFileName(document_path),
                        Content = stream,
                    };

                    if (!string.IsNullOrEmpty(options.Comment))
                    {
                        release.VersionComment = options.ReasonForChange;
                        _logger.LogInformation("Version Comment = '" + options.ReasonForChange + "'");
                    }

                    // Applied to the release request here; UpdateDocumentMetadataCore instead
                    // sends it as a separate call.
                    if (options.CorporateValue != null)
                    {
                        release.CorporateValue = options.CorporateValue.Value;
                        _logger.LogInformation($"Corporate Value = '{release.CorporateValue}'");
                    }

                    // Publish is set only when a status is given; otherwise the request keeps its
                    // default.
                    if (options.Status.HasValue)
                    {
                        // Uses the snapshot taken before the new version existed, so for Current
                        // the comparison reflects the version that was current before this upload.
                        release.Publish = ShouldPublishDocument(options.Status.Value, document_snapshot);
                        _logger.LogInformation("Publish = '{Publish}'", release.Publish);
                    }

                    _logger.LogInformation("Releasing document version {VersionId}. FileLength={Length}",
                        document_version.Id, ByteFormatter.FormatValue(stream.Length));

                    await _objectiveClient.ReleaseDocumentVersion(document_version.Id, release)
                        .ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());

                // Asks the server to revert to the previous version; because RevertDocumentNoThrow
                // swallows its own errors, the original exception message is what the caller
                // receives.
                await RevertDocumentNoThrow(document_id)
                    .ConfigureAwait(false);

                return (false, null, ex.Message);
            }

            // These three steps run only after a successful release, so a failed upload leaves
            // name, comment and note unchanged.
            if (!string.IsNullOrEmpty(options.NewName))
            {
                _logger.LogInformation("Renaming document to '{NewName}'", options.NewName);

                var document = new RequestRename { Name = options.NewName };
                await _objectiveClient.PutDocumentsNameByIdAsync(document_id, document)
                    .ConfigureAwait(false);
            }

            if (!string.IsNullOrEmpty(options.Comment))
            {
                _logger.LogInformation("Setting document comment = '{Comment}'", options.Comment);

                var comment = new RequestComment { Comment = options.Comment };
                await _objectiveClient.PutDocumentsCommentByIdAsync(document_id, comment)
                    .ConfigureAwait(false);
            }

            if (!string.IsNullOrEmpty(options.Note))
            {
                _logger.LogInformation("Setting document note = '{Note}'", options.Note);

                var note = new RequestNote { Note = options.Note };
                await _objectiveClient.PutDocumentsNoteByIdAsync(document_id, note)
                    .ConfigureAwait(false);
            }

            return (true, document_version, null);
        }

        /// <summary>
        /// Public wrapper that turns any exception from the metadata steps into a false result with
        /// the exception message.
        /// </summary>
        public async Task<(bool success, string errorMessage)> UpdateDocumentMetadata(
            string document_id,
            UpdateDocumentOptions options)
        {
            try
            {
                _logger.LogInformation("Updating document metadata. DocumentId={DocumentId}", document_id);

                await UpdateDocumentMetadataCore(document_id, options)
                    .ConfigureAwait(false);

                return (true, null);
            }
            catch (Exception e)
            {
                _logger.LogWarning(e, e.ToString());

                return (false, e.Message);
            }
        }

        /// <summary>
        /// Applies each option only when it is set: catalogue fields when the list is non-empty,
        /// text values when non-empty, corporate value when it has a value. The calls run one after
        /// another, so a failure leaves the earlier changes in place and skips the later ones.
        /// </summary>
        private async Task UpdateDocumentMetadataCore(string document_id, UpdateDocumentOptions options)
        {
            if (options.CatalogueFields?.Any() == true)
            {
                await UpdateCatalogueValues(document_id, options.CatalogueFields)
                    .ConfigureAwait(false);
            }

            if (!string.IsNullOrEmpty(options.NewName))
            {
                _logger.LogInformation("Renaming document to '{NewName}'", options.NewName);

                var document = new RequestRename { Name = options.NewName };
                await _objectiveClient.PutDocumentsNameByIdAsync(document_id, document)
                    .ConfigureAwait(false);
            }

            if (!string.IsNullOrEmpty(options.Comment))
            {
                _logger.LogInformation("Setting document comment = '{Comment}'", options.Comment);

                var comment = new RequestComment { Comment = options.Comment };
                await _objectiveClient.PutDocumentsCommentByIdAsync(document_id, comment)
                    .ConfigureAwait(false);
            }

            if (!string.IsNullOrEmpty(options.Note))
            {
                _logger.LogInformation("Setting document note = '{Note}'", options.Note);

                var note = new RequestNote { Note = options.Note };
                await _objectiveClient.PutDocumentsNoteByIdAsync(document_id, note)
                    .ConfigureAwait(false);
            }

            if (options.CorporateValue.HasValue)
            {
                _logger.LogInformation("Setting document corporate value = '{CorporateValue}'", options.CorporateValue);

                var corporateValue = new RequestCorporateValue { CorporateValue = options.CorporateValue.Value };
                await _objectiveClient.PutDocumentsCorporatevalueByIdAsync(document_id, corporateValue)
                    .ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Reads the document's current catalogue values, lets the combiner merge the requested
        /// updates into them, and writes the merged set back, so fields not named in
        /// catalogue_updates are passed back to the server along with the changed ones.
        /// </summary>
        private async Task UpdateCatalogueValues(
            string document_id,
            IList<RequestCatalogue> catalogue_updates)
        {
            _logger.LogInformation("Getting current catalogue values for document {DocumentId}", document_id);
            var current_catalogue_values = await _objectiveClient.GetDocumentCatalogueValues(document_id)
                .ConfigureAwait(false);

            _logger.LogInformation("Merging upload field values with current catalogue values");
            var merged_catalogue_values = await _catalogueCombiner.MergeWithExistingValues(
                    catalogue_updates, current_catalogue_values)
                .ConfigureAwait(false);

            _logger.LogInformation("Applying catalogue values to document {DocumentId}", document_id);
            await _objectiveClient.UpdateDocumentCatalogueValues(document_id, merged_catalogue_values)
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Maps the requested state to the release publish flag. Publish always publishes and Draft
        /// never does. Current keeps the document's existing publish state: for example, current
        /// version 3 with last published 3 gives true, while current 4 with last published 3 gives
        /// false. Any other state throws ArgumentException.
        /// </summary>
        private bool ShouldPublishDocument(DocumentStates document_state, ResponseEDocument document)
        {
            switch (document_state)
            {
                case DocumentStates.Publish:

                    return true;

                case DocumentStates.Draft:

                    return false;

                case DocumentStates.Current:

                    _logger.LogInformation("Checking if current version is published: CurrentVersionId={CurrentVersionId}, LastPublishedVersionId={PublishedVersionId}",
                        document.CurrentVersionNumber, document.LastPublishedVersionNumber);

                    return document.CurrentVersionNumber == document.LastPublishedVersionNumber;

                default:

                    throw new ArgumentException($"Document state '{document_state}' is not supported");
            }
        }

        /// <summary>
        /// Every exception from the revert is logged and swallowed so that it cannot replace the
        /// error that caused the revert.
        /// </summary>
        private async Task RevertDocumentNoThrow(string document_id)
        {
            try
            {
                _logger.LogWarning("Reverting document " + document_id + " to previous version");
                await _objectiveClient.RevertDocument(document_id)
                    .ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
            }
        }

        private readonly ILogger _logger;

        /// <summary>
        /// Shared client used for every download, version, release, catalogue and metadata call
        /// made by this class.
        /// </summary>
        private readonly EcmHttpClient _objectiveClient;

        /// <summary>
        /// Built in the constructor and used only by UpdateCatalogueValues.
        /// </summary>
        private readonly RequestCatalogueCombiner _catalogueCombiner;
    }
}
