/*
 * Defines two settings, a document URL and a delete option, and uses them to download one document
 * from SharePoint into a local folder. ImportDocument first replaces placeholders in the URL and
 * opens a connection. It writes the download to a file named after the last part of the URL, then
 * optionally deletes the source. It returns the local path and records the URL as a document
 * reference. Any failure returns Failure with a message for the user.
 */
using System;
using System.Collections.Generic;
using System.IO;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.Connectors.SharePoint2013.Client.Actions
{
    /// <summary>
    /// Downloads the document at Document URL into the job's folder, optionally deleting it from the site afterwards.
    /// </summary>
    [ActionDescriptor("ImportDocument", "Import Document", Description = "Import a document from SharePoint for processing.")]
    internal class JobImportDocumentProvider : IJobImportDocument
    {
        /// <summary>
        /// Setting keys shared by SettingDefinitions and ImportDocument; renaming one breaks
        /// settings that are already saved.
        /// </summary>
        private const string DOCUMENT_URL = "DocumentUrl";
        private const string DELETE_ON_IMPORT = "DeleteOnImport";

        private readonly Connector _connector;

        public JobImportDocumentProvider(Connector connector)
        {
            _connector = connector;
        }

        public bool SettingDefinitions(IContext context, ISettings import_document_settings)
        {
            import_document_settings.AddTextSetting(DOCUMENT_URL, "Document URL", "The URL of the document to import");
            import_document_settings.AddCheckBoxSetting(DELETE_ON_IMPORT, "Delete on Import", "Delete the document from SharePoint once it is imported");
            return true;
        }

        public ActionResult ImportDocument(IContext context, ISettings connection_settings, ISettings import_document_settings, IEnumerable<string> files_to_import, IEnumerable<string> files_to_delete, string target_folder, out string returned_document_path, IDocumentReferenceCollection document_references)
        {
            // Stays null on every failure path; it is set only just before Success.
            returned_document_path = null;
            try
            {
                var document_url = context.ReplacePlaceholders(import_document_settings[DOCUMENT_URL].Value);
                // A failed connection returns Failure without logging a message here.
                if (!_connector.CreateConnection(context, connection_settings, out var connection))
                    return ActionResult.Failure;
                using (connection)
                {
                    // AbsolutePath keeps percent-escapes, so the extracted name is unescaped
                    // afterwards: "Q1%20Report.pdf" is saved as "Q1 Report.pdf". A relative or
                    // malformed URL makes new Uri throw, which the catch below handles.
                    var path = Path.Combine(target_folder, Uri.UnescapeDataString(connection.ExtractFileName(new Uri(document_url).AbsolutePath)));
                    string error_message;
                    // File.Create overwrites any existing file of that name, and the using closes
                    // the file before the delete step.
                    using (var file = File.Create(path))
                    {
                        if (!connection.DownloadDocument(document_url, file, out error_message))
                        {
                            context.LogUserErrorMessage("Download of document from SharePoint failed - " + error_message);
                            return ActionResult.Failure;
                        }
                    }
                    // Deletion is attempted only after a successful download; if it fails, the
                    // error is logged but the import still succeeds.
                    if (import_document_settings[DELETE_ON_IMPORT].Checked && !connection.DeleteDocument(document_url, out error_message))
                        context.LogUserErrorMessage("Delete of imported document failed - " + error_message);

                    returned_document_path = path;
                    // The document URL after placeholders are replaced serves as both the display
                    // and the value of the reference.
                    document_references.Add("URL", "Document URL", document_url, document_url, null, DocumentReferenceTypes.String);
                    return ActionResult.Success;
                }
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex);
                context.LogUserErrorMessage("ImportDocument Ex: " + ex.Message);
                return ActionResult.Failure;
            }
        }
    }
}
