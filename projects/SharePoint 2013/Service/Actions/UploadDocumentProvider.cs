/*
 * Uploads a document to a SharePoint library folder together with column values.
 * SettingDefinitions declares the folder, content type, existing-document behaviour and comments;
 * GetBuiltinUploadFieldsAsync adds the File Name field and lets callers enter any other field
 * name; GetCustomUploadFieldsAsync reads the folder's columns to offer as fields.
 * UploadDocumentAsync then builds the target URL from the folder and file name, passes every other
 * non-ignored field as metadata, and records the new document's id and URL as references. Each
 * call opens and disposes its own connection, and exceptions are logged and returned as Error
 * results.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Upload;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using PriraTor.Connectors.SharePoint2013.Library;

namespace PriraTor.Connectors.SharePoint2013.Service.Actions
{
    /// <summary>
    /// Uploads the document into the Folder URL's library folder under the File Name field (else its own name), with
    /// the content type and the columns given as fields; an existing document gets a new version or is replaced.
    /// </summary>
    internal class UploadDocumentProvider : IUpload
    {
        /// <summary>
        /// Keys of the upload settings declared in SettingDefinitions and read back by the methods
        /// below; both sides must use the same constants.
        /// </summary>
        internal const string FOLDER_URL = "FolderUrl";
        internal const string CONTENT_TYPE = "ContentType";
        internal const string UPLOAD_METHOD = "UploadMethod";
        internal const string COMMENTS = "Comments";
        /// <summary>
        /// Built-in field whose value replaces the uploaded file's own name; it is kept out of the
        /// metadata sent with the document.
        /// </summary>
        internal const string FILE_NAME_FIELD = "File Name";
        /// <summary>
        /// The two choices of the Existing Document setting; only an exact REPLACE_DOCUMENT value
        /// replaces, so any other value, blank included, means a new version.
        /// </summary>
        internal const string NEW_VERSION = "New Version";
        internal const string REPLACE_DOCUMENT = "Replace Document";

        private readonly Connector _connector;

        public UploadDocumentProvider(Connector connector)
        {
            _connector = connector;
        }

        public bool SettingDefinitions(IContext context, ISettings upload_settings)
        {
            upload_settings.AddTextSetting(FOLDER_URL, "Folder URL", "The URL of the library or folder to upload into");
            upload_settings.AddTextSetting(CONTENT_TYPE, "Content Type", "The content type of the new document (blank for the library's default)");
            // NEW_VERSION is the preselected choice.
            upload_settings.AddListSetting(UPLOAD_METHOD, "Existing Document", "What to do when the document already exists", NEW_VERSION, new[] { NEW_VERSION, REPLACE_DOCUMENT });
            upload_settings.AddTextSetting(COMMENTS, "Comments", "The check-in comment of a new version");
            return true;
        }

        public Task<ActionResult> GetBuiltinUploadFieldsAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings upload_settings, IFieldSetDefinition upload_field_set, CancellationToken cancellation_token)
        {
            upload_field_set.AvailableFieldTypes = SPHelper.AllDataTypes;
            upload_field_set.AllowArbitraryFieldNameEntry = true;
            // Text only and not required, so a blank value falls back to the document's own name
            // at upload.
            upload_field_set.AddField(FILE_NAME_FIELD, "", false, new[] { SPHelper.TEXT_TYPE }, SPHelper.TEXT_TYPE, 0, 0, ValueRequiredTypes.None);
            return Task.FromResult(new ActionResult(StatusCodes.Success));
        }

        public Task<ActionResult> GetCustomUploadFieldsAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings upload_settings, IFieldSet current_field_set, ICustomFields custom_fields, CancellationToken cancellation_token)
        {
            try
            {
                var (status, connection, error_message) = _connector.CreateConnection(context, connection_settings, client_authorisation);
                if (status != StatusCodes.Success)
                    return Task.FromResult(new ActionResult(status, error_message));
                using (connection)
                {
                    // The Folder URL setting decides which columns are offered; a null result is
                    // reported as an error, not as an empty field list.
                    var columns = connection.GetColumns(upload_settings[FOLDER_URL].Value);
                    if (columns == null)
                        return Task.FromResult(new ActionResult(StatusCodes.Error, "Unable to read the columns of " + upload_settings[FOLDER_URL].Value));
                    // Hidden columns and those of unsupported types are skipped; each remaining
                    // column offers only its own SharePoint type, starts with its default value
                    // (blank if none), and is required only when the column is.
                    foreach (var column in columns.Where(c => !c.IsHidden && !c.IsUnsupportedType))
                        custom_fields.AddField(column.Name, column.DefaultValue ?? "", false, new[] { column.SharePointType }, column.SharePointType,
                            0, 0, column.Required ? ValueRequiredTypes.Required : ValueRequiredTypes.UserOptional);
                    return Task.FromResult(new ActionResult(StatusCodes.Success));
                }
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex);
                return Task.FromResult(new ActionResult(StatusCodes.Error, ex.Message));
            }
        }

        public Task<ActionResult> UploadDocumentAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings upload_settings, IFieldSet upload_field_set, string document_path, string index_file_path, IDocumentReferenceCollection document_references, CancellationToken cancellation_token)
        {
            try
            {
                var (status, connection, error_message) = _connector.CreateConnection(context, connection_settings, client_authorisation);
                if (status != StatusCodes.Success)
                    return Task.FromResult(new ActionResult(status, error_message));
                using (connection)
                {
                    // Ignored fields are dropped before both the file name lookup and the metadata
                    // list.
                    var fields = upload_field_set.Fields.Where(f => !f.IsIgnored).ToList();
                    // Field names compare case-sensitively, so only a field named exactly "File
                    // Name" overrides the name.
                    var file_name = fields.FirstOrDefault(f => f.Name == FILE_NAME_FIELD)?.Value;
                    if (string.IsNullOrWhiteSpace(file_name))
                        file_name = Path.GetFileName(document_path);
                    // The name is trimmed and escaped before joining, e.g. " Q1 report.pdf" is
                    // joined as "Q1%20report.pdf".
                    var destination = SPHelper.UrlJoin(upload_settings[FOLDER_URL].Value, Uri.EscapeDataString(file_name.Trim()));
                    // Every other field goes through as metadata with the type selected for it,
                    // including names typed freely by the caller.
                    var metadata = fields.Where(f => f.Name != FILE_NAME_FIELD)
                        .Select(f => new MetadataField { Name = f.Name, Type = f.SelectedType, Value = f.Value }).ToArray();
                    // Exact, case-sensitive comparison with the setting's value.
                    var method = upload_settings[UPLOAD_METHOD].Value == REPLACE_DOCUMENT ? DocumentUploadMethods.ReplaceDocument : DocumentUploadMethods.NewVersion;

                    context.LogDebugMessage(LogLevel.Debug, $"Uploading '{document_path}' to '{destination}'");
                    // On failure the connection's message is prefixed and returned, and no
                    // references are added.
                    if (!connection.UploadDocument(document_path, destination, upload_settings[CONTENT_TYPE].Value, upload_settings[COMMENTS].Value,
                            metadata, null, method, out var document_info, out var is_existing_document, out error_message))
                        return Task.FromResult(new ActionResult(StatusCodes.Error, "Upload document failed - " + error_message));

                    // The id serves as both value and display text; the URL reference is the
                    // escaped destination built above.
                    document_references.Add("DOCID", "Document ID", document_info.Id.ToString(), document_info.Id.ToString(), null, DocumentReferenceTypes.ID);
                    document_references.Add("URL", "Document URL", destination, destination, null, DocumentReferenceTypes.String);
                    return Task.FromResult(new ActionResult(StatusCodes.Success));
                }
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex);
                return Task.FromResult(new ActionResult(StatusCodes.Error, ex.Message));
            }
        }
    }
}
