/*
 * Uploads a local document to Google Drive, naming it and placing it in a folder taken from two
 * upload fields. GetBuiltinUploadFieldsAsync declares the Folder and Name string fields through
 * the nested Fields class. UploadDocumentAsync reads them back with Fields.Load, creates a client
 * through the connector, builds a Drive File that carries only the name, and passes the folder
 * separately to UploadFileAsync. An empty Folder falls back to DriveConstants.DEFAULT_ID, and an
 * empty Name becomes null. The action defines no settings and adds no custom fields, and failures
 * map to Unauthorised for 401s and Error otherwise.
 */
using System;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Google.Apis.Drive.v3.Data;
using PriraTor.Connectors.Google.Drive.Library;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Upload;
using PriraTor.Connectors.Sdk.Service.Authorisation;

namespace PriraTor.Connectors.Google.Drive.Service.Actions
{
    [ActionDescriptor("UploadDocument", "Upload Document", Description = "Upload a new document or revision.")]
    internal class UploadDocumentProvider : IUpload
    {
        /// <summary>
        /// Used on each upload to create an authorised drive client.
        /// </summary>
        private readonly Connector _connector;

        public UploadDocumentProvider(Connector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// Returns false and adds no settings, because this action has none.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings upload_settings)
        {
            return false;
        }

        /// <summary>
        /// Delegates to Fields so the declared field names match the ones Fields.Load reads.
        /// </summary>
        public async Task<ActionResult> GetBuiltinUploadFieldsAsync(
            IContext context,
            ISettings connection_settings,
            ClientAuthorisation client_authorisation,
            ISettings upload_settings,
            IFieldSetDefinition upload_field_set,
            CancellationToken cancellation_token)
        {
            return Fields.GetBuiltinUploadFields(context, connection_settings, upload_settings, upload_field_set);
        }

        /// <summary>
        /// Accepts any custom field set unchanged and adds nothing.
        /// </summary>
        public async Task<ActionResult> GetCustomUploadFieldsAsync(
            IContext context,
            ISettings connection_settings,
            ClientAuthorisation client_authorisation,
            ISettings upload_settings,
            IFieldSet current_field_set,
            ICustomFields custom_fields,
            CancellationToken cancellation_token)
        {
            return new ActionResult(StatusCodes.Success);
        }



        public async Task<ActionResult> UploadDocumentAsync(
            IContext context,
            ISettings connection_settings,
            ClientAuthorisation client_authorisation,
            ISettings upload_settings,
            IFieldSet upload_field_set,
            string document_path,
            string index_file_path,
            IDocumentReferenceCollection document_references,
            CancellationToken cancellation_token)
        {
            IDriveClient client = null;

            try
            {
                DriveClientResult client_result = null;

                var fields = new Fields();
                // Field values are read before logging on, so the client is created only after the
                // folder and name are known.
                fields.Load(upload_field_set);

                // On failure the connector's status is returned, with "Error logging on" placed
                // ahead of its errors.
                ActionResult action_result = _connector.CreateClient(context, connection_settings, client_authorisation, out client);
                if (action_result.Status != StatusCodes.Success)
                {
                    context.LogDebugMessage(LogLevel.Warning, $"Error logging on");
                    return new ActionResult(
                        action_result.Status, 
                        new[] { "Error logging on" }.Concat(action_result.Errors));
                }
                

                
                context.LogDebugMessage(LogLevel.Debug, "Uploading document to Google Drive");

                // The File carries only the name; the target folder travels as a separate
                // argument.
                var file = fields.LoadDocument();
                client_result = await client
                    .UploadFileAsync(document_path, file, fields.Folder)
                    .ConfigureAwait(false);

                // The null-conditional comparison with true treats a null result the same as an
                // unsuccessful one.
                if (client_result?.Success == true)
                {
                    context.LogDebugMessage(LogLevel.Debug, "Uploading document completed");
                    return new ActionResult(StatusCodes.Success);
                }
                else
                {
                    return new ActionResult(StatusCodes.Error, "Document Upload failed - " + client_result.ErrorMessage);
                }
            }
            catch (DriveClientException ex) when (ex.StatusCode == HttpStatusCode.Unauthorized)
            {
                return new ActionResult(StatusCodes.Unauthorised, ex.Message);
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex);
                return new ActionResult(StatusCodes.Error, ex.Message);
            }
        }



        /// <summary>
        /// Declares the upload fields and converts their entered values into the folder id and the
        /// Drive file metadata.
        /// </summary>
        class Fields
        {
            /// <summary>
            /// The single "String" type is offered both as the field set's available types and as
            /// each field's allowed types.
            /// </summary>
            internal readonly static string[] FIELD_TYPES = new string[] { FIELD_TYPE_STRING };

                            internal const string FIELD_NAME_FOLDER = "Folder";
                            internal const string FIELD_NAME_NAME = "Name";
                            internal const string FIELD_TYPE_STRING = "String";
            public string Folder { get; private set; }

            public string Name { get; private set; }


            public void Load(IFieldSet action_field_set)
            {
                // Replaces a null or empty entry with the given default; for example, Folder ""
                // becomes DriveConstants.DEFAULT_ID and Name "" becomes null.
                string GetFieldValue(string field_name, string default_value)
                {
                    var value = action_field_set.Fields[field_name].Value;
                    if (string.IsNullOrEmpty(value))
                    {
                        value = default_value;
                    }

                    return value;
                }

                // Trim runs after the default check, so a whitespace-only entry such as "  " is
                // kept at that step and ends up as "", not as the default.
                Folder = GetFieldValue(FIELD_NAME_FOLDER, DriveConstants.DEFAULT_ID)?.Trim();
                Name = GetFieldValue(FIELD_NAME_NAME, null)?.Trim();
            }


            public static ActionResult GetBuiltinUploadFields(
            IContext context,
            ISettings connection_settings,
            ISettings upload_settings,
            IFieldSetDefinition upload_field_set)
            {
            
                upload_field_set.AvailableFieldTypes = FIELD_TYPES;
                // Lets users enter field names beyond the two declared below.
                upload_field_set.AllowArbitraryFieldNameEntry = true;
                // Both fields are registered as String under the exact names that Load looks up.
                upload_field_set.AddField(FIELD_NAME_FOLDER, "", true, FIELD_TYPES, FIELD_TYPE_STRING);
                upload_field_set.AddField(FIELD_NAME_NAME, "", true, FIELD_TYPES, FIELD_TYPE_STRING);

                return new ActionResult(StatusCodes.Success);
            }

            public File LoadDocument()
            {
                // Only Name is set; when the Name field was empty this is null, and any naming of
                // the file is left to the upload call.
                var post = new File();
                post.Name = Name;

                return post;
            }
        }
    }
}
