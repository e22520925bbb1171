/*
 * Defines four settings and uses them to upload the job's document to SharePoint. OutputDocument
 * builds the target URL: it replaces placeholders in the folder and file name, and falls back to
 * the document's own name when no name is set. It then picks the upload method, connects and
 * uploads with the chosen content type. On success it records the new document's id and URL as
 * references. Any failure returns Failure with a message for the user.
 */
using System;
using System.IO;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.SharePoint2013.Library;

namespace PriraTor.Connectors.SharePoint2013.Client.Actions
{
    /// <summary>
    /// Saves the job's document into the Folder URL's library folder under File Name (else its own name), with the
    /// content type; an existing document gets a new version or is replaced.
    /// </summary>
    [ActionDescriptor("OutputDocument", "Output Document", Description = "Save the document to SharePoint.")]
    internal class JobOutputDocumentProvider : IJobOutputDocument
    {
        /// <summary>
        /// Setting keys shared by SettingDefinitions and OutputDocument; renaming one breaks
        /// settings that are already saved.
        /// </summary>
        private const string FOLDER_URL = "FolderUrl";
        private const string FILE_NAME = "FileName";
        private const string CONTENT_TYPE = "ContentType";
        private const string UPLOAD_METHOD = "UploadMethod";

        private readonly Connector _connector;

        public JobOutputDocumentProvider(Connector connector)
        {
            _connector = connector;
        }

        public bool SettingDefinitions(IContext context, ISettings output_settings)
        {
            output_settings.AddTextSetting(FOLDER_URL, "Folder URL", "The URL of the library or folder to save into");
            output_settings.AddTextSetting(FILE_NAME, "File Name", "The document's name in SharePoint (blank for its own name)");
            output_settings.AddTextSetting(CONTENT_TYPE, "Content Type", "The content type of the new document (blank for the library's default)");
            // An editable list with two choices that defaults to adding a new version.
            output_settings.AddListSetting(UPLOAD_METHOD, "Existing Document", "What to do when the document already exists", ConnectorEditModes.Editable,
                UploadDocumentProvider.NEW_VERSION, new[] { UploadDocumentProvider.NEW_VERSION, UploadDocumentProvider.REPLACE_DOCUMENT });
            return true;
        }

        public ActionResult OutputDocument(IContext context, ISettings connection_settings, ISettings output_settings, string document_path, IDocumentReferenceCollection document_references, IDocumentInfo document_info)
        {
            try
            {
                var file_name = context.ReplacePlaceholders(output_settings[FILE_NAME].Value);
                // A blank or whitespace-only name falls back to the local file's own name.
                if (string.IsNullOrWhiteSpace(file_name))
                    file_name = Path.GetFileName(document_path);
                // The name is trimmed and escaped before joining, so "Q1 Report.pdf" becomes
                // "Q1%20Report.pdf" at the end of the folder URL.
                var destination = SPHelper.UrlJoin(context.ReplacePlaceholders(output_settings[FOLDER_URL].Value), Uri.EscapeDataString(file_name.Trim()));
                // Only the exact REPLACE_DOCUMENT text means replace; any other value, blank
                // included, means new version.
                var method = output_settings[UPLOAD_METHOD].Value == UploadDocumentProvider.REPLACE_DOCUMENT ? DocumentUploadMethods.ReplaceDocument : DocumentUploadMethods.NewVersion;

                // The connection is opened only after every setting is resolved, and disposed when
                // the using block ends.
                if (!_connector.CreateConnection(context, connection_settings, out var connection))
                    return ActionResult.Failure;
                using (connection)
                {
                    // The content type goes through placeholder replacement too; a blank one is
                    // passed on as is. No metadata fields are sent.
                    if (!connection.UploadDocument(document_path, destination, context.ReplacePlaceholders(output_settings[CONTENT_TYPE].Value), "",
                            new MetadataField[0], null, method, out var file_info, out _, out var error_message))
                    {
                        context.LogUserErrorMessage("Output of document to SharePoint failed - " + error_message);
                        return ActionResult.Failure;
                    }
                    // The uploaded file's id becomes the document ID reference, and the
                    // destination URL becomes the URL reference.
                    document_references.Add("DOCID", "Document ID", file_info.Id.ToString(), file_info.Id.ToString(), null, DocumentReferenceTypes.ID);
                    document_references.Add("URL", "Document URL", destination, destination, null, DocumentReferenceTypes.String);
                    return ActionResult.Success;
                }
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex);
                context.LogUserErrorMessage("OutputDocument Ex: " + ex.Message);
                return ActionResult.Failure;
            }
        }
    }
}
