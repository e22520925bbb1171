/*
 * Uploads a document file as a new revision of an existing content-manager record, which the
 * required Record field identifies. The host first calls GetBuiltinUploadFields to declare the
 * Record, Comments and Finalise fields. UploadDocumentAsync later reads the same names back from
 * the filled-in field set. During the upload it creates a service client from the connection
 * settings, resolves the target record and posts the file. It then posts a Record request carrying
 * the returned file path, the comments, the custom fields and an optional finalise flag. On
 * success the record number and URI become document references, while service errors or exceptions
 * end the upload with ConnectorErrorDoNotContinue.
 */
using PriraTor.Connectors.QuabeVex.ContentManager.Library;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using PriraTor.Connectors.Sdk.Core;
using IXVEVO.GARROLOR.ServiceModel;
using Microsoft.Extensions.Logging;
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Connector = PriraTor.Connectors.QuabeVex.ContentManager.Service.Connector;

namespace PriraTor.Connectors.QuabeVex.ContentManager.Client.Actions
{
    internal class NewRecordVersionUploadProvider : IAsyncUploadDocument
    {
        #region Constants

        /// <summary>
        /// These names are both the labels declared in GetBuiltinUploadFields and the keys
        /// UploadDocumentAsync looks up in BuiltinFields, so a rename has to change both places
        /// together.
        /// </summary>
        private const string RECORD = "Record";
        private const string COMMENTS = "Comments";
        private const string FINALISE = "Finalise";

        #endregion

        #region Private Fields

        /// <summary>
        /// Supplies a new service client for each upload, which is disposed when that upload ends;
        /// the provider keeps no other state between calls.
        /// </summary>
        private readonly Connector _connector;

        #endregion

        #region Constructors

        public NewRecordVersionUploadProvider(Connector connector)
        {
            _connector = connector ?? throw new ArgumentNullException(nameof(connector));
        }

        #endregion

        #region IActionProvider Implementation

        /// <summary>
        /// No browsing of static field values is offered: the value passed by ref is left unchanged
        /// and success is reported.
        /// </summary>
        public ActionResult BrowseStaticFieldValue(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, string field_name, ref string field_value)
        {
            return ActionResult.Success;
        }

        /// <summary>
        /// Record is the only required field and may be given as a record number or a URI,
        /// defaulting to Record Number; Comments and Finalise are optional. Allowing arbitrary
        /// field names lets users add custom fields, which UploadDocumentAsync later hands to
        /// ParseCustomFields.
        /// </summary>
        public ActionResult GetBuiltinUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSetDefinition upload_field_set)
        {
            upload_field_set.AddField(NewRecordVersionUploadProvider.RECORD, "", true, Uploads.UploadFieldTypes.RECORD_IDENTIFIER_TYPES, Uploads.UploadFieldTypes.RECORD_NUMBER_FIELD_TYPE, 0, 0, ValueRequiredTypes.Required, false);
            upload_field_set.AddField(NewRecordVersionUploadProvider.COMMENTS, "", false, Uploads.UploadFieldTypes.STRING_FIELD_TYPES, Uploads.UploadFieldTypes.STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.Optional, false);
            upload_field_set.AddField(NewRecordVersionUploadProvider.FINALISE, "", false, Uploads.UploadFieldTypes.BOOLEAN_FIELD_TYPES, Uploads.UploadFieldTypes.BOOLEAN_FIELD_TYPE, 0, 0, ValueRequiredTypes.Optional, false);
            upload_field_set.AllowArbitraryFieldNameEntry = true;
            upload_field_set.AvailableFieldTypes = Uploads.UploadFieldTypes.CUSTOM_FIELD_TYPES.Concat(Uploads.UploadFieldTypes.RECORD_IDENTIFIER_TYPES).ToList();
            return ActionResult.Success;
        }

        /// <summary>
        /// No custom fields are supplied here; the task completes at once with the default
        /// ActionResult value.
        /// </summary>
        public Task<ActionResult> GetCustomUploadFieldsAsync(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, ICustomFields custom_fields, CancellationToken cancellation_token)
        {
            return Task.FromResult(default(ActionResult));
        }

        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            return true;
        }

        public async Task<ActionResult> UploadDocumentAsync(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet upload_field_set, string document_path, string index_file_path, IDocumentReferenceCollection document_references, IDocumentInfo document_info, CancellationToken cancellation_token)
        {
            try
            {
                using (var client = _connector.CreateServiceClient(context, connection_settings))
                {
                    // Setting the Uri together with makeNewRevision = true makes the later
                    // PostRecordAsync revise the existing record instead of describing a new one.
                    var version_request = new Record();

                    // Get the target records URI
                    var record_field = upload_field_set.BuiltinFields[NewRecordVersionUploadProvider.RECORD];
                    // Resolves the record from the Record field's value and type through the
                    // helper; any exception it throws is handled by the outer catch.
                    var record_to_version = Uploads.UploadHelper.GetTargetRecord(context.Logger, client, record_field);
                    var record_uri = record_to_version.Uri;
                    version_request.Uri = record_uri;
                    version_request.makeNewRevision = true;

                    // Get the builtin fields
                    string GetValue(string field_name)
                    {
                        // An ignored field yields null, so the callers below treat it the same as
                        // an empty value.
                        return !upload_field_set.BuiltinFields[field_name].IsIgnored ? upload_field_set.BuiltinFields[field_name].Value : null;
                    }

                    // Add the new builtin field values to the version request
                    foreach (var field in upload_field_set.BuiltinFields)
                    {
                        // Comments is assigned only when the field is not ignored; otherwise the
                        // request's comments are left as constructed.
                        if (!field.IsIgnored && field.Name == NewRecordVersionUploadProvider.COMMENTS)
                        {
                            context.Logger.LogInformation("Setting '{FieldName}' = '{FieldValue}'", NewRecordVersionUploadProvider.COMMENTS, field.Value);
                            version_request.comments = field.Value;
                        }
                    }

                    // Fields to set?
                    context.Logger.LogInformation("Parsing custom fields");
                    // The target's record type is passed so that custom field values are parsed
                    // against that type's fields.
                    version_request.Fields = Uploads.UploadHelper.ParseCustomFields(context.Logger, client, record_to_version.RecordType, upload_field_set.CustomFields);

                    // Finalise
                    var finalise = GetValue(NewRecordVersionUploadProvider.FINALISE);
                    // Finalise only when the value is non-empty and ConvertToBoolean returns true
                    // for it; an ignored field gives null and is skipped.
                    if (!string.IsNullOrEmpty(finalise) && Shared.Core.StringConverter.ConvertToBoolean(finalise))
                    {
                        context.Logger.LogInformation("Setting as final");
                        version_request.SetAsFinal = new SetAsFinal();
                    }

                    // Upload document
                    context.Logger.LogInformation($"Opening file stream '{document_path}'");
                    // FileMode.Open throws when the path does not exist, which ends in the catch
                    // below; FileShare.Read still lets other readers open the file during the
                    // upload.
                    using (var stream = new FileStream(document_path, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        context.Logger.LogInformation("Uploading file: FileSize={Length}", stream.Length);
                        // The file must be posted before the record, because the record request
                        // needs the FilePath the service returns for the uploaded file.
                        var file_response = await client.PostFileAsync(stream, Path.GetFileName(document_path), cancellation_token).ConfigureAwait(false);
                        version_request.FilePath = file_response.FilePath;
                        context.Logger.LogInformation("Creating new version of record: Uri={Uri} TrimPath={FilePath}", record_uri, file_response.FilePath);
                        var record_response = await client.PostRecordAsync(version_request, cancellation_token).ConfigureAwait(false);
                        // A null or empty error list counts as success.
                        if (record_response.UpdateErrorResults == null || !record_response.UpdateErrorResults.Any())
                        {
                            context.Logger.LogInformation("Create new version was successful");
                            // The first result is taken as the revised record.
                            var new_version_record = record_response.Results[0];

                            // The record number reference is added only when the response carries
                            // a number; the URI reference below is added in every success case.
                            if (new_version_record.Number != null && new_version_record.Number.Value != null)
                            {
                                var value = new_version_record.Number.Value;
                                document_references.Add("RecordNumber", "Record Number", value, value, value, DocumentReferenceTypes.Dynamic);
                            }
                            // The URI reference is taken from the target record's URI rather than
                            // from the response record.
                            var new_version_uri = record_uri.ToString();
                            document_references.Add("Uri", "Record URI", new_version_uri, new_version_uri, new_version_uri, DocumentReferenceTypes.Static);

                            return ActionResult.Success;
                        }
                        else
                        {
                            context.Logger.LogWarning("Create new version failed");
                            context.LogUserErrorMessage("Create new version failed");
                            // Each error is written both to the log and to the user-visible
                            // messages, formatted as [code] message.
                            record_response.UpdateErrorResults.ForEach(e =>
                            {
                                context.Logger.LogWarning("[{ErrorCode}] {ErrorMessage}", e.ErrorCode, e.Message);
                                context.LogUserErrorMessage($"[{e.ErrorCode}] {e.Message}");
                            });
                            return ActionResult.ConnectorErrorDoNotContinue;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // The full exception, stack included, goes to the log, while the user sees only
                // its message.
                context.Logger.LogWarning(exception, exception.ToString());
                context.LogUserErrorMessage($"Create record version failed, Error={exception.Message}");
                return ActionResult.ConnectorErrorDoNotContinue;
            }
        }
        #endregion
    }
}
