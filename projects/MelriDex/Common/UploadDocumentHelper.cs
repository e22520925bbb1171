/*
 * Helpers for sending a local file to the MelriDex server, either as a new document in a folder or
 * as a new version of an existing one, and for turning property-set names and lookup data into
 * update structures. Both upload methods follow the same order: stream the file content, apply
 * document associations when any are given, then send the remaining properties with
 * UploadDocumentAsync. They record the document id in the reference collection only when that last
 * step succeeds. Both write into the passed properties object, so callers see the final document
 * name afterwards.
 */
using PriraTor.Connectors.MelriDex.Library;
using System;
using System.IO;
using PriraTor.Connectors.Sdk.Core;
using System.Text.RegularExpressions;
using Microsoft.Extensions.Logging;
using ILogger = Microsoft.Extensions.Logging.ILogger;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;

namespace PriraTor.Connectors.MelriDex.Common
{
    internal static class UploadDocumentHelper
    {
        /// <summary>
        /// Reads a trailing parenthesised number as the version, so "Invoice(3)" yields 3 and true,
        /// while "Invoice(3) draft" yields 0 and false. Failures such as a null name or a number
        /// too large for int, for example "(99999999999)", are caught and logged as a warning; the
        /// method then returns false with version left at 0.
        /// </summary>
        public static bool TryExtractVersionFromPropertySetName(ILogger logger, string property_set_name, out int version)
        {
            version = 0;

            try
            {
                if (Regex.IsMatch(property_set_name, @"\((\d+)\)$"))
                {
                    logger.LogDebug("Extracting Property Set Version");
                    // The lookbehind and lookahead keep the parentheses out of the match, so only
                    // the digits reach int.Parse.
                    version = int.Parse(Regex.Match(property_set_name, @"(?<=\()\d+(?=\)$)").Value);
                    return true;
                }
            }
            catch (Exception ex)
            {
                logger.LogWarning($"Unable to determine property set version from name '{property_set_name}'. Error = {ex.Message}");
            }
            return false;
        }

        /// <summary>
        /// Creates one UpdatePropertySet per lookup-data row, each carrying the given name, with
        /// one field per name/value pair; null lookup data gives an empty list. Because Parse
        /// yields lazily, malformed data or a repeated field name within a row throws while this
        /// loop runs, and the exception is not caught here.
        /// </summary>
        public static List<UpdatePropertySet> ParsePropertySetLookupData(ILogger logger, string property_set_name, string lookup_data)
        {
            logger.LogInformation("Parsing lookup data");

            // Retrieve the property sets from the lookup data
            var property_sets = LookupDataFormatter.Parse(lookup_data ?? string.Empty);
            var ret = new List<UpdatePropertySet>();
            // Used only to number the log messages, starting at 1.
            var count = 1;
            foreach (var property_set in property_sets)
            {
                logger.LogInformation($"Processing lookup data entry #{count}");
                var ps = new UpdatePropertySet();
                ps.Name = property_set_name;

                ps.Fields = property_set.Select(kvp => new UpdatePropertySetField()
                {
                    Name = kvp.Key,
                    Value = kvp.Value
                }).ToList();

                ret.Add(ps);
                count++;
            }

            return ret;
        }

        public static async Task<ClientResult> UploadNewDocument(ILogger logger, ServiceClient client, string document_path, string server_folder_path,
            UploadDocumentProperties properties, bool allow_version_control, IDocumentReferenceCollection document_references)
        {
            if (string.IsNullOrEmpty(properties.DocumentName))
            {
                logger.LogWarning($"Document name is required when creating a new document.");
                return ClientResult.Error($"Document name is required when creating a new document.");
            }
            // The local file's extension is appended, so a name "Report" with the path
            // "/tmp/a.pdf" becomes "Report.pdf".
            properties.DocumentName += Path.GetExtension(document_path);

            // Backslashes are used as the server path separator whatever the local platform's
            // separator is.
            var remote_file_path = Path.Combine(server_folder_path, properties.DocumentName).Replace(Path.DirectorySeparatorChar, '\\');

            logger.LogInformation("Uploading file content to server");
            UploadFileResult file_info;
            using (var file_stream = new FileStream(document_path, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                // Upload the document and set the document content
                var fileUploadResult = await client.UploadFileAsync(file_stream, remote_file_path, properties.VersionComments, allow_version_control).ConfigureAwait(false);

                if (!fileUploadResult.Success) return ClientResult.Error(fileUploadResult.ErrorMessage);

                file_info = fileUploadResult.Value;
            }

            // A url-ized document name was sent back to use in this event
            if (!string.IsNullOrEmpty(file_info.DocumentName) && properties.DocumentName != file_info.DocumentName)
            {
                // The server may store the file under a different name, so the path and name are
                // rebuilt from it and the association and metadata calls below target the stored
                // document.
                remote_file_path = Path.Combine(server_folder_path, file_info.DocumentName).Replace(Path.DirectorySeparatorChar, '\\');
                properties.DocumentName = file_info.DocumentName;
            }

            logger.LogInformation("Upload file content successful");

            logger.LogInformation("Applying metadata to document");

            if (properties.DocumentAssociations != null && properties.DocumentAssociations.Count > 0)
            {
                logger.LogInformation($"Applying document associations");
                await client.AssociateDocumentsAsync(remote_file_path, properties.DocumentAssociations).ConfigureAwait(false);
            }

            var uploadDocument_Result = await client.UploadDocumentAsync(remote_file_path, properties).ConfigureAwait(false);

            if (uploadDocument_Result.Success)
            {
                logger.LogInformation("Upload successful");
                // A missing id from the file upload is recorded as 0.
                document_references.AddDocumentId(file_info.DocumentId.GetValueOrDefault());
                return ClientResult.Ok();
            }

            return ClientResult.Error(uploadDocument_Result.ErrorMessage);
        }

        public static async Task<ClientResult> UploadNewVersion(ILogger logger, ServiceClient client, string document_path,
            DocumentInfo parent_document, UploadDocumentProperties properties, IDocumentReferenceCollection document_references)
        {
            logger.LogInformation("Uploading file content to server");

            // The stream is closed before the metadata steps, so the file is held open only during
            // the content upload.
            using (var fileStream = new FileStream(document_path, FileMode.Open, FileAccess.Read, FileShare.None))
            {
                // Content is uploaded against the parent's id, while the associations and metadata
                // below use the parent's path.
                var uploadFile_Result = await client.UploadFileByIdAsync(fileStream, parent_document.Id, properties.VersionComments).ConfigureAwait(false);
                if (!uploadFile_Result.Success) return ClientResult.Error(uploadFile_Result.ErrorMessage);
            }

            logger.LogInformation("Upload file content successful");

            logger.LogInformation("Applying metadata to document");

            if (properties.DocumentAssociations != null && properties.DocumentAssociations.Count > 0)
            {
                logger.LogInformation($"Applying document associations");
                await client.AssociateDocumentsAsync(parent_document.Path, properties.DocumentAssociations).ConfigureAwait(false);
            }

            // Default to the original document name if none was specified
            if (string.IsNullOrEmpty(properties.DocumentName))
                properties.DocumentName = parent_document.Name;

            var uploadDoc_Result = await client.UploadDocumentAsync(parent_document.Path, properties).ConfigureAwait(false);
            if (uploadDoc_Result.Success)
            {
                logger.LogInformation("Upload successful");
                // The recorded id is the parent's, since the new version belongs to the existing
                // document.
                document_references.AddDocumentId(parent_document.Id);
                return ClientResult.Ok();
            }

            return ClientResult.Error(uploadDoc_Result.ErrorMessage);
        }
    }
}
