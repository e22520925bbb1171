/*
 * Uploads a local file as a new revision of an existing record. The built-in fields define a
 * required Record identifier plus optional Comments and Finalise. UploadDocumentAsync resolves the
 * target record through UploadHelper and builds a version request carrying its Uri, the comments,
 * the parsed custom fields and an optional set-as-final marker. It then posts the file and posts
 * the request with the file path the service returned. On success the record number and Uri are
 * added to the document references, while service update errors and exceptions both come back as
 * Error results.
 */
using PriraTor.Connectors.QuabeVex.ContentManager.Library;
using PriraTor.Connectors.QuabeVex.ContentManager.Service.Actions.Uploads;
using PriraTor.Connectors.Shared.Core;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Upload;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using IXVEVO.GARROLOR.ServiceModel;
using Microsoft.Extensions.Logging;
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Service;

namespace PriraTor.Connectors.QuabeVex.ContentManager.Service.Actions
{
    internal class NewRecordVersionUploadProvider : IUpload
    {
        /// <summary>
        /// Built-in field names, declared in GetBuiltinUploadFieldsAsync and looked up by the same
        /// keys in UploadDocumentAsync.
        /// </summary>
        private const string RECORD = "Record";
        private const string COMMENTS = "Comments";
        private const string FINALISE = "Finalise";

        private readonly Connector _connector;

        /// <summary>
        /// Constructor..
        /// </summary>
        /// <param name="connector">The connector instance.</param>
        public NewRecordVersionUploadProvider(Connector connector)
        {
            _connector = connector ?? throw new ArgumentNullException("connector");
        }
        
        /// <inheritdoc/>
        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            //Notes.. no settings for this plugin
            return true;
        }
        
        /// <inheritdoc/>
        public Task<ActionResult> GetBuiltinUploadFieldsAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings upload_settings, IFieldSetDefinition upload_field_set, CancellationToken cancellation_token)
        {
            // Record is the only field marked Required and takes record identifier types; Comments
            // and Finalise are optional string and boolean fields.
            upload_field_set.AddField(RECORD, "", true, UploadFieldTypes.RECORD_IDENTIFIER_TYPES, "Record Number", 0, 0, ValueRequiredTypes.Required);
            upload_field_set.AddField(COMMENTS, "", false, UploadFieldTypes.STRING_FIELD_TYPES, "String");
            upload_field_set.AddField(FINALISE, "", false, UploadFieldTypes.BOOLEAN_FIELD_TYPES, "Boolean");
            upload_field_set.AllowArbitraryFieldNameEntry = true;
            // The types offered for user-added fields are the custom field types plus the record
            // identifier types.
            upload_field_set.AvailableFieldTypes = UploadFieldTypes.CUSTOM_FIELD_TYPES.Concat(UploadFieldTypes.RECORD_IDENTIFIER_TYPES).ToList();
            
            return Task.FromResult(new ActionResult(StatusCodes.Success));
        }

        /// <inheritdoc/>
        public Task<ActionResult> GetCustomUploadFieldsAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings upload_settings, IFieldSet current_field_set, ICustomFields custom_fields, CancellationToken cancellation_token)
        {
            //Note.. no plugin specific custom fields to be determined
            return Task.FromResult(new ActionResult(StatusCodes.Success));
        }
        
        /// <inheritdoc/>
        public async Task<ActionResult> UploadDocumentAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings upload_settings, IFieldSet upload_field_set, string document_path, string index_file_path, IDocumentReferenceCollection document_references, CancellationToken cancellation_token)
        {
            // Returns the field's value, or null when the user marked it ignored, so an ignored
            // Finalise is treated the same as an empty one.
            string UploadGetStringField(string field_name)
            {
                if (!upload_field_set.BuiltinFields[field_name].IsIgnored)
                    return upload_field_set.BuiltinFields[field_name].Value;

                return null;
            }

            try
            {
                using (var client = _connector.CreateServiceClient(context, connection_settings))
                {
                    var version_request = new Record();

                    var target_field = upload_field_set.BuiltinFields[RECORD];
                    // The target record supplies both the Uri used in the version request and the
                    // record type used to interpret the custom fields.
                    Record target_record = UploadHelper.GetTargetRecord(context.Logger, client, target_field);

                    var record_uri = target_record.Uri;
                    version_request.Uri = record_uri;
                    version_request.makeNewRevision = true;
                    
                    //if this returns, the record exists and can be uploaded to.
                    foreach (var field in upload_field_set.BuiltinFields)
                    {
                        //Ignore if not selected
                        if (field.IsIgnored)
                            continue;

                        // Only Comments is read in this loop; Record and Finalise are handled
                        // elsewhere, and an ignored Comments leaves comments unset.
                        if (field.Name == COMMENTS)
                        {
                            context.Logger.LogInformation("Setting 'Comments' = '" + field.Value + "'");
                            version_request.comments = field.Value;
                        }
                    }
                    
                    context.Logger.LogInformation("Parsing custom fields");
                    // Custom fields are resolved against the target record's type, so they are
                    // interpreted for that record.
                    version_request.Fields = await UploadHelper.ParseCustomFieldsAsync(context.Logger, client, target_record.RecordType, upload_field_set.CustomFields, cancellation_token).ConfigureAwait(false);

                    string finalise = UploadGetStringField(FINALISE);
                    // SetAsFinal is set only when Finalise is present and converts to true; a
                    // null, empty or false value leaves it unset.
                    if (!string.IsNullOrEmpty(finalise) && StringConverter.ConvertToBoolean(finalise))
                    {
                        context.Logger.LogInformation("Setting as final");
                        version_request.SetAsFinal = new SetAsFinal();
                    }

                    context.Logger.LogInformation("Opening file stream '" + document_path + "'");
                    // The file is opened read-only with FileShare.Read, and the stream stays open
                    // until the record post below completes.
                    using (var stream = new FileStream(document_path, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        context.Logger.LogInformation("Uploading file: FileSize={Length}", stream.Length);
                        // The file has to be uploaded first because the version request needs the
                        // FilePath that the service returns for it.
                        var file_upload_response = await client.PostFileAsync(stream, Path.GetFileName(document_path), cancellation_token).ConfigureAwait(false);
                        version_request.FilePath = file_upload_response.FilePath;
                        
                        context.Logger.LogInformation("Creating new version of record: Uri={Uri} TrimPath={FilePath}", record_uri, file_upload_response.FilePath);
                        var update_response = await client.PostRecordAsync(version_request, cancellation_token).ConfigureAwait(false);
                        // A null or empty UpdateErrorResults counts as success; any entry at all
                        // is treated as failure even though the post itself returned.
                        if (update_response.UpdateErrorResults == null || !update_response.UpdateErrorResults.Any())
                        {
                            context.Logger.LogInformation("Create new version was successful");
                            Record trim_version = update_response.Results[0];

                            // The record number reference is added only when both Number and its
                            // Value are present, while the Uri reference is added on every
                            // success.
                            if (trim_version.Number != null && trim_version.Number.Value != null)
                            {
                                string version_number = trim_version.Number.Value;
                                document_references.Add("RecordNumber", "Record Number", version_number, version_number, version_number, DocumentReferenceTypes.DocumentNumber);
                            }
                            
                            document_references.Add("Uri", "Record URI", record_uri.ToString(), record_uri.ToString(), record_uri.ToString(), DocumentReferenceTypes.DocumentId);
                        }
                        else
                        {
                            context.Logger.LogWarning("Create new version failed");
                            update_response.UpdateErrorResults.ForEach(e =>
                            {
                                context.Logger.LogWarning("[" + e.ErrorCode + "] " + e.Message);
                            });
                            // The result holds a heading followed by one entry per error; for
                            // example one error with code 12 and message "Locked" gives ["Create
                            // new version failed", "[12] Locked"].
                            var errors = update_response.UpdateErrorResults.Select(e => "[" + e.ErrorCode + "] " + e.Message).ToList();
                            errors.Insert(0, "Create new version failed");
                            return new ActionResult(StatusCodes.Error, errors);
                        }
                    }

                    return new ActionResult(StatusCodes.Success);
                }
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
                // Any exception from resolving the record, parsing fields, opening the file or the
                // service calls ends up here, and the using block still disposes the client.
                return new ActionResult(StatusCodes.Error, "Create record version failed, Error=" + ex.Message);
            }
        }
    }
}
