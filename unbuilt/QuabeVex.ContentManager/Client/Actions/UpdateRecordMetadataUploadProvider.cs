/*
 * Updates the metadata of an existing content-manager record without sending file content, so
 * document_path is not read. GetBuiltinUploadFields declares the Record, Undo Checkout, Undo
 * Checkout Comments and Finalise fields, and UploadDocumentAsync reads the same names back from
 * the filled-in field set. The upload resolves the target record and builds a Record request keyed
 * by its URI. That request carries an optional undo-checkout, the parsed custom fields and an
 * optional finalise flag, and it is posted in a single call. On success the record number and URI
 * become document references, while service errors and exceptions end with
 * ConnectorErrorDoNotContinue.
 */
using PriraTor.Connectors.QuabeVex.ContentManager.Library;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using PriraTor.Connectors.Sdk.Core;
using IXVEVO.GARROLOR.ServiceModel;
using Microsoft.Extensions.Logging;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Connector = PriraTor.Connectors.QuabeVex.ContentManager.Service.Connector;

namespace PriraTor.Connectors.QuabeVex.ContentManager.Client.Actions
{
    internal class UpdateRecordMetadataUploadProvider : IAsyncUploadDocument
    {
        #region Constants

        /// <summary>
        /// These names are both the labels declared in GetBuiltinUploadFields and the keys
        /// UploadDocumentAsync looks up in BuiltinFields, so a rename has to change both places
        /// together.
        /// </summary>
        private const string RECORD = "Record";
        private const string FINALISE = "Finalise";
        private const string UNDO_CHECKOUT = "Undo Checkout";
        private const string UNDO_CHECKOUT_COMMENTS = "Undo Checkout Comments";

        #endregion

        #region Private Fields

        /// <summary>
        /// Supplies a new service client for each upload, which is disposed when that upload ends;
        /// the provider keeps no other state between calls.
        /// </summary>
        private readonly Connector _connector;

        #endregion

        #region Constructors

        public UpdateRecordMetadataUploadProvider(Connector connector)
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
        /// Record is required and may be a record number or a URI; the other three fields are
        /// optional. Undo Checkout Comments only takes effect when Undo Checkout is true and the
        /// record is checked out. Arbitrary field names allow custom metadata fields.
        /// </summary>
        public ActionResult GetBuiltinUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSetDefinition upload_field_set)
        {
            upload_field_set.AddField(UpdateRecordMetadataUploadProvider.RECORD, "", true, Uploads.UploadFieldTypes.RECORD_IDENTIFIER_TYPES, Uploads.UploadFieldTypes.RECORD_NUMBER_FIELD_TYPE, 0, 0, ValueRequiredTypes.Required, false);
            upload_field_set.AddField(UpdateRecordMetadataUploadProvider.UNDO_CHECKOUT, "", false, Uploads.UploadFieldTypes.BOOLEAN_FIELD_TYPES, Uploads.UploadFieldTypes.BOOLEAN_FIELD_TYPE, 0, 0, ValueRequiredTypes.Optional, false);
            upload_field_set.AddField(UpdateRecordMetadataUploadProvider.UNDO_CHECKOUT_COMMENTS, "", false, Uploads.UploadFieldTypes.STRING_FIELD_TYPES, Uploads.UploadFieldTypes.STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.Optional, false);
            upload_field_set.AddField(UpdateRecordMetadataUploadProvider.FINALISE, "", false, Uploads.UploadFieldTypes.BOOLEAN_FIELD_TYPES, Uploads.UploadFieldTypes.BOOLEAN_FIELD_TYPE, 0, 0, ValueRequiredTypes.Optional, false);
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
                    // Get the target records URI
                    var record_field = upload_field_set.BuiltinFields[UpdateRecordMetadataUploadProvider.RECORD];
                    // Any exception from resolving the record, for example when no match is found,
                    // is handled by the outer catch.
                    var record = Uploads.UploadHelper.GetTargetRecord(context.Logger, client, record_field);
                    context.Logger.LogInformation($"Record to update URI={record.Uri}");

                    // Update the record
                    var request = new Record() { Uri = record.Uri };

                    // Get the builtin fields
                    string GetValue(string field_name)
                    {
                        // An ignored field yields null, so the callers below treat it the same as
                        // an empty value.
                        return !upload_field_set.BuiltinFields[field_name].IsIgnored ? upload_field_set.BuiltinFields[field_name].Value : null;
                    }

                    // Undo checkout
                    if (record.IsCheckedOut)
                    {
                        // CheckedOutTo may be null, in which case the user name is logged as
                        // empty.
                        context.Logger.LogInformation($"Record is checked out to user '{record.CheckedOutTo?.NameString}'");
                        var undo_checkout = GetValue(UpdateRecordMetadataUploadProvider.UNDO_CHECKOUT);
                        if (!string.IsNullOrEmpty(undo_checkout) && Shared.Core.StringConverter.ConvertToBoolean(undo_checkout))
                        {
                            context.Logger.LogInformation("Undoing checkout");
                            request.UndoCheckout = new UndoCheckout();
                            // If the comments field is ignored this is null, and the undo-checkout
                            // is still sent with null comments.
                            var comments = GetValue(UpdateRecordMetadataUploadProvider.UNDO_CHECKOUT_COMMENTS);
                            context.Logger.LogInformation($"Setting undo checkout comments = '{comments}'");
                            request.UndoCheckout.Comments = comments;
                        }
                    }

                    // Fields to set?
                    context.Logger.LogInformation($"Parsing custom fields");
                    // The target's record type is passed so that custom field values are parsed
                    // against that type's fields.
                    request.Fields = Uploads.UploadHelper.ParseCustomFields(context.Logger, client, record.RecordType, upload_field_set.CustomFields);

                    // Finalise
                    var finalise = GetValue(UpdateRecordMetadataUploadProvider.FINALISE);
                    // Finalise only when the value is non-empty and ConvertToBoolean returns true
                    // for it; an ignored field gives null and is skipped.
                    if (!string.IsNullOrEmpty(finalise) && Shared.Core.StringConverter.ConvertToBoolean(finalise))
                    {
                        context.Logger.LogInformation($"Setting as final");
                        request.SetAsFinal = new SetAsFinal();
                    }

                    // Update the record
                    context.Logger.LogInformation($"Updating record metadata");
                    // The metadata, undo-checkout and finalise changes are all sent in this one
                    // post.
                    var response = await client.PostRecordAsync(request).ConfigureAwait(false);
                    // A null or empty error list counts as success.
                    if (response.UpdateErrorResults == null || !response.UpdateErrorResults.Any())
                    {
                        context.Logger.LogInformation($"Record updated successfully");
                        var rec = response.Results[0];

                        // The record number reference is added only when the response carries a
                        // number; the URI reference below is added in every success case.
                        if (rec.Number != null && rec.Number.Value != null)
                        {
                            var value = rec.Number.Value;
                            document_references.Add("RecordNumber", "Record Number", value, value, value, DocumentReferenceTypes.Dynamic);
                        }
                        // Here the URI reference comes from the response record, not from the
                        // resolved target.
                        var trim_uri = rec.Uri.ToString();
                        document_references.Add("Uri", "Record URI", trim_uri, trim_uri, trim_uri, DocumentReferenceTypes.Static);

                        return ActionResult.Success;
                    }
                    else
                    {
                        context.Logger.LogWarning("Update record failed");
                        context.LogUserErrorMessage("Update record metadata failed");
                        // Each error is written both to the log and to the user-visible messages,
                        // formatted as [code] message.
                        response.UpdateErrorResults.ForEach(e =>
                        {
                            context.Logger.LogWarning("[{ErrorCode}] {ErrorMessage}", e.ErrorCode, e.Message);
                            context.LogUserErrorMessage($"[{e.ErrorCode}] {e.Message}");
                        });
                        return ActionResult.ConnectorErrorDoNotContinue;
                    }
                }
            }
            catch (Exception exception)
            {
                // The full exception, stack included, goes to the log, while the user sees only
                // its message.
                context.Logger.LogWarning(exception, exception.ToString());
                context.LogUserErrorMessage($"Update record metadata failed, Error={exception.Message}");
                return ActionResult.ConnectorErrorDoNotContinue;
            }
        }
        #endregion
    }
}
