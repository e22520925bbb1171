/*
 * Implements an upload action that declares its settings, offers a fixed File Name field plus the
 * target folder's columns as fields, browses person and term columns with pickers, and uploads a
 * document with column values. Each method that talks to SharePoint opens its own connection
 * through the connector and disposes of it before returning. The Folder URL setting has its
 * placeholders replaced before it is sent to SharePoint. UploadDocument builds the destination URL
 * from the folder and file name, sends the other fields as metadata, and records the new
 * document's ID and URL as references.
 */
using System;
using System.IO;
using System.Linq;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.SharePoint2013.Library;

namespace PriraTor.Connectors.SharePoint2013.Client.Actions
{
    /// <summary>
    /// Uploads the document into the Folder URL's library folder under the File Name field (else its own name), with
    /// the content type and the columns given as fields; person and term columns are browsed with the pickers.
    /// </summary>
    [ActionDescriptor("UploadDocument", "Upload Document", Description = "Upload a new document or revision.")]
    internal class UploadDocumentProvider : IUploadDocument
    {
        /// <summary>
        /// Keys under which the action's settings are stored and later read back through
        /// upload_settings[...].
        /// </summary>
        internal const string FOLDER_URL = "FolderUrl";
        internal const string CONTENT_TYPE = "ContentType";
        internal const string UPLOAD_METHOD = "UploadMethod";
        internal const string COMMENTS = "Comments";
        internal const string FORM_POSITION = "FormPosition";
        /// <summary>
        /// Name of the built-in field that names the uploaded file; UploadDocument leaves it out of
        /// the metadata.
        /// </summary>
        internal const string FILE_NAME_FIELD = "File Name";
        /// <summary>
        /// Choices of the Existing Document setting; UploadDocument maps any value other than
        /// REPLACE_DOCUMENT, blank included, to a new version.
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
            // Defaults to New Version; UploadDocument compares the stored text with
            // REPLACE_DOCUMENT to pick the method.
            upload_settings.AddListSetting(UPLOAD_METHOD, "Existing Document", "What to do when the document already exists", ConnectorEditModes.Editable, NEW_VERSION, new[] { NEW_VERSION, REPLACE_DOCUMENT });
            upload_settings.AddTextSetting(COMMENTS, "Comments", "The check-in comment of a new version");
            // Hidden setting that BrowseStaticFieldValue hands to the people and term pickers.
            upload_settings.AddTextSetting(FORM_POSITION, "Form Position").Visible = false;
            return true;
        }

        public ActionResult GetBuiltinUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSetDefinition upload_field_set)
        {
            // Any of the types may be chosen and any field name typed; File Name is the only
            // built-in field, text only, with an empty default.
            upload_field_set.AvailableFieldTypes = SPHelper.AllDataTypes;
            upload_field_set.AllowArbitraryFieldNameEntry = true;
            upload_field_set.AddField(FILE_NAME_FIELD, "", false, new[] { SPHelper.TEXT_TYPE }, SPHelper.TEXT_TYPE);
            return ActionResult.Success;
        }

        public ActionResult GetCustomUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, ICustomFields custom_fields)
        {
            // If no connection can be made, Failure is returned with no message logged here; the
            // using block disposes of the connection on every later return.
            if (!_connector.CreateConnection(context, connection_settings, out var connection))
                return ActionResult.Failure;
            using (connection)
            {
                var columns = connection.GetColumns(context.ReplacePlaceholders(upload_settings[FOLDER_URL].Value));
                // A null list means the columns could not be read; the message shows the setting
                // text before placeholder replacement.
                if (columns == null)
                {
                    context.LogUserErrorMessage("Unable to read the columns of " + upload_settings[FOLDER_URL].Value);
                    return ActionResult.Failure;
                }
                // Hidden columns and those of unsupported types are skipped; each offered field
                // defaults to the column's default value (empty when it has none) and allows only
                // the column's SharePoint type.
                foreach (var column in columns.Where(c => !c.IsHidden && !c.IsUnsupportedType))
                    custom_fields.AddField(column.Name, column.DefaultValue ?? "", false, new[] { column.SharePointType }, column.SharePointType);
                return ActionResult.Success;
            }
        }

        public ActionResult BrowseStaticFieldValue(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, string field_name, ref string field_value)
        {
            if (!_connector.CreateConnection(context, connection_settings, out var connection))
                return ActionResult.Failure;
            using (connection)
            {
                var folder_url = context.ReplacePlaceholders(upload_settings[FOLDER_URL].Value);
                // If the columns can't be read or no column has this name, column is null and the
                // switch falls to NotSupported.
                var column = connection.GetColumns(folder_url)?.GetColumnByName(field_name);
                // For term columns the current value is the picker's starting hidden value;
                // field_value changes only when a picker returns Success, so a cancelled pick
                // keeps the old value.
                var hidden_value = field_value;
                switch (column?.SharePointType)
                {
                    case SPColumn.SP_USER_TYPE:
                    case SPColumn.SP_MULTIUSER_TYPE:
                        // Only the hidden value from the people picker becomes the field value;
                        // its other output is discarded.
                        var result = BrowseCode.BrowsePeopleAndGroups(context, connection, upload_settings[FORM_POSITION], connection.SiteUrl, true, true, null, out _, out hidden_value);
                        if (result == ActionResult.Success)
                            field_value = hidden_value;
                        return result;
                    case SPColumn.SP_TAXONOMY_TYPE:
                    case SPColumn.SP_TAXONOMYMULTI_TYPE:
                        string display_value = null;
                        // The term picker gets the column and folder URL; display_value starts
                        // null and is not kept.
                        result = BrowseCode.BrowseTaxonomyColumn(context, connection, upload_settings[FORM_POSITION], column, folder_url, ref display_value, ref hidden_value);
                        if (result == ActionResult.Success)
                            field_value = hidden_value;
                        return result;
                    default:
                        return ActionResult.NotSupported;
                }
            }
        }

        public ActionResult UploadDocument(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet upload_field_set, string document_path, string index_file_path, IDocumentReferenceCollection document_references, IDocumentInfo document_info)
        {
            try
            {
                // Ignored fields take no part: they neither name the file nor go into the
                // metadata.
                var fields = upload_field_set.Fields.Where(f => !f.IsIgnored).ToList();
                var file_name = fields.FirstOrDefault(f => f.Name == FILE_NAME_FIELD)?.Value;
                // A missing, empty or blank File Name falls back to the document's own name, e.g.
                // C:\temp\Report.docx gives Report.docx.
                if (string.IsNullOrWhiteSpace(file_name))
                    file_name = Path.GetFileName(document_path);
                // The name is trimmed and escaped as one URL segment, e.g. "Q1 plan.docx" becomes
                // "Q1%20plan.docx" joined onto the folder URL; this escaped URL is also returned
                // as the Document URL.
                var destination = SPHelper.UrlJoin(context.ReplacePlaceholders(upload_settings[FOLDER_URL].Value), Uri.EscapeDataString(file_name.Trim()));
                var metadata = fields.Where(f => f.Name != FILE_NAME_FIELD)
                    .Select(f => new MetadataField { Name = f.Name, Type = f.SelectedType, Value = f.Value }).ToArray();
                // Any value other than the exact text "Replace Document" selects NewVersion.
                var method = upload_settings[UPLOAD_METHOD].Value == REPLACE_DOCUMENT ? DocumentUploadMethods.ReplaceDocument : DocumentUploadMethods.NewVersion;

                // The connection is opened only after the destination and metadata are built.
                if (!_connector.CreateConnection(context, connection_settings, out var connection))
                    return ActionResult.Failure;
                using (connection)
                {
                    // Content type and comments get placeholders replaced; null goes in the sixth
                    // argument and the second out value is discarded. On failure the connection's
                    // error message is shown to the user.
                    if (!connection.UploadDocument(document_path, destination, context.ReplacePlaceholders(upload_settings[CONTENT_TYPE].Value),
                            context.ReplacePlaceholders(upload_settings[COMMENTS].Value), metadata, null, method, out var file_info, out _, out var error_message))
                    {
                        context.LogUserErrorMessage("Upload document failed - " + error_message);
                        return ActionResult.Failure;
                    }
                    // The ID is stored as text for both the reference's value and its display.
                    document_references.Add("DOCID", "Document ID", file_info.Id.ToString(), file_info.Id.ToString(), null, DocumentReferenceTypes.ID);
                    document_references.Add("URL", "Document URL", destination, destination, null, DocumentReferenceTypes.String);
                    return ActionResult.Success;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including from placeholder replacement or connecting, is logged
                // in full and reported as Failure rather than thrown to the caller.
                context.LogException(LogLevel.Error, ex);
                context.LogUserErrorMessage("UploadDocument Ex: " + ex.Message);
                return ActionResult.Failure;
            }
        }
    }
}
