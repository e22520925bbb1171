/*
 * Implements an upload action that stores a local document in Google Drive and returns the new
 * file's id as a document reference. GetBuiltinUploadFields declares two string fields, Folder and
 * Name, and allows other field names to be entered. At upload time Fields.Load reads those values
 * plus every non-ignored custom field, and LoadDocument turns them into Drive file metadata. The
 * drive client then uploads the document content into the chosen folder. The provider declares no
 * settings and no extra custom fields, and errors map to status codes the same way as the download
 * action.
 */
using PriraTor.Connectors.Google.Drive.Library;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Upload;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Authorisation = PriraTor.Connectors.Sdk.Service.Authorisation;

namespace PriraTor.Connectors.Google.Drive.Service.Actions
{
    [ActionDescriptor("UploadDocument", "Upload Document", Description = "Upload a new document or revision.")]
    internal class UploadDocumentProvider : IUpload
    {
        private readonly Connector _connector;

        public UploadDocumentProvider(Connector connector)
        {
            _connector = connector;
        }

        public bool SettingDefinitions(IContext context, ISettings upload_settings)
        {
            return false;
        }

        /// <summary>
        /// No remote call is made here; the field definitions are built synchronously from the
        /// constants in Fields.
        /// </summary>
        public async Task<ActionResult> GetBuiltinUploadFieldsAsync(IContext context, ISettings connection_settings,
            Authorisation.ClientAuthorisation client_authorisation, ISettings upload_settings, IFieldSetDefinition upload_field_set, CancellationToken cancellation_token)
        {
            return Fields.GetBuiltinUploadFields(context, connection_settings, upload_settings, upload_field_set);
        }

        public async Task<ActionResult> GetCustomUploadFieldsAsync(IContext context, ISettings connection_settings, Authorisation.ClientAuthorisation client_authorisation,
            ISettings upload_settings, IFieldSet current_field_set, ICustomFields custom_fields, CancellationToken cancellation_token)
        {
            return new ActionResult(StatusCodes.Success);
        }

        /// <summary>
        /// Execute the Upload
        /// This is what actually does the upload
        /// </summary>
        /// <param name="context"></param>
        /// <param name="upload_field_set">The field set is the field information that was entered at the time of the upload.</param>
        /// <param name="document_path">The path to the document to upload</param>
        /// <param name="index_file_path">The path to the index file (if applicable) - if not, this will be null!</param>
        /// <param name="document_references">Document references is how you return the document ID, or URL or any other reference for the uploaded documents.</param>
        /// <returns></returns>
        public async Task<ActionResult> UploadDocumentAsync(IContext context, ISettings connection_settings, Authorisation.ClientAuthorisation client_authorisation,
            ISettings upload_settings, IFieldSet upload_field_set, string document_path, string index_file_path, IDocumentReferenceCollection document_references, CancellationToken cancellation_token)
        {
            IDriveClient drive_client = null;
            try
            {
                // Field values are parsed before logging on, so any exception while reading them
                // is caught below and reported as Failed.
                var fields = new Fields();
                fields.Load(upload_field_set);

                var client_result = _connector.CreateClient(context, connection_settings, client_authorisation, out drive_client);

                if (client_result.Status != StatusCodes.Success)
                {
                    context.LogDebugMessage(LogLevel.Warning, "Error logging on");
                    return new ActionResult(client_result.Status, new[] { "Error logging on" }.Concat(client_result.Errors));
                }

                context.LogDebugMessage(LogLevel.Debug, "Uploading document to Google Drive");

                var file = fields.LoadDocument();

                // The metadata carries only the name and properties; the target folder is passed
                // separately.
                var result = await drive_client.UploadFileAsync(document_path, file, fields.Folder).ConfigureAwait(false);

                // The comparison with true counts as success only a non-null result whose Success
                // flag is set.
                if (result?.Success == true)
                {
                    context.LogDebugMessage(LogLevel.Debug, "Uploading document completed");
                    context.LogDebugMessage(LogLevel.Data, $"Adding document reference: DocumentId={ result.Value.Id }");

                    // The Drive file id is given as all three values of the DOCID reference.
                    document_references.Add("DOCID", "Document ID", result.Value.Id, result.Value.Id, result.Value.Id);

                    return new ActionResult(StatusCodes.Success);
                }
                else
                {
                    return new ActionResult(StatusCodes.Failed, "Document Upload failed - " + result.ErrorMessage);
                }
            }
            catch (DriveClientException ex) when (ex.StatusCode == HttpStatusCode.Unauthorized)
            {
                return new ActionResult(StatusCodes.AuthenticationRequired, ex.Message);
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex);
                return new ActionResult(StatusCodes.Failed, ex.Message);
            }
        }

        /// <summary>
        /// Fields, loaded and parsed from settings etc
        /// </summary>
        private class Fields
        {
            internal const string FIELD_NAME_FOLDER = "Folder";
            internal const string FIELD_NAME_NAME = "Name";

            internal const string FIELD_TYPE_STRING = "String";
            internal static readonly string[] FIELD_TYPES = new[] { FIELD_TYPE_STRING };

            public string Folder { get; private set; }

            public string Name { get; private set; }

            public Dictionary<string, string> CustomProperties { get; private set; }

            public void Load(IFieldSet action_field_set)
            {
                // Replaces both null and empty values with the default, so a blank Folder field
                // falls back to the default folder id.
                string GetFieldValue(string field_name, string default_value)
                {
                    var value = action_field_set.Fields[field_name].Value;

                    if (string.IsNullOrEmpty(value))
                    {
                        value = default_value;
                    }

                    return value;
                }

                // Trimming happens after the default is chosen, so a value of "  " is not empty,
                // skips the default, and ends up as "".
                this.Folder = GetFieldValue(FIELD_NAME_FOLDER, DriveConstants.DEFAULT_ID)?.Trim();
                // With no default, a blank Name stays null, and the null-conditional operator
                // avoids trimming null.
                this.Name = GetFieldValue(FIELD_NAME_NAME, null)?.Trim();
                var cf = action_field_set.CustomFields.Where(field => !field.IsIgnored);
                // ToDictionary throws on a duplicate or null field name, and the catch in
                // UploadDocumentAsync turns that into a Failed result.
                CustomProperties = cf.ToDictionary(field => field.Name, field => field.Value);
            }

            public static ActionResult GetBuiltinUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSetDefinition upload_field_set)
            {
                // Set field allowable types.
                upload_field_set.AvailableFieldTypes = FIELD_TYPES;

                // Field names beyond the two built-ins can be entered, and all of them are limited
                // to the single string type.
                upload_field_set.AllowArbitraryFieldNameEntry = true;
                upload_field_set.AddField(FIELD_NAME_FOLDER, "", true, FIELD_TYPES, FIELD_TYPE_STRING, 0, 0, ValueRequiredTypes.None);
                upload_field_set.AddField(FIELD_NAME_NAME, "", true, FIELD_TYPES, FIELD_TYPE_STRING, 0, 0, ValueRequiredTypes.None);

                return new ActionResult(StatusCodes.Success);
            }

            public global::Google.Apis.Drive.v3.Data.File LoadDocument()
            {
                // Properties is the Drive v3 collection of custom key/value properties on the
                // file, so each non-ignored custom field is stored on the uploaded document.
                return new global::Google.Apis.Drive.v3.Data.File
                {
                    Name = this.Name,
                    Properties = CustomProperties
                };
            }
        }
    }
}
