using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.QuabeVex.ContentManager.Library;
using PriraTor.Connectors.QuabeVex.ContentManager.Service.Actions.Uploads;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using PriraTor.Connectors.Sdk.Service.Actions.Upload;
using PriraTor.Connectors.Shared.Core;
using IXVEVO.GARROLOR.ServiceModel;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.QuabeVex.ContentManager.Service.Actions
{
    /// <summary>
    /// Upload action that updates an existing record's metadata, with optional undo checkout and
    /// finalise, and returns the record number and URI as document references.
    /// </summary>
    internal class UpdateRecordMetadataUploadProvider : IUpload
    {
        // Built in field names
        private const string RECORD = "Record";                 // Required
        /// <summary>
        /// Built in field names double as the keys used to look up values in BuiltinFields, so
        /// renaming one changes what existing job settings resolve to.
        /// </summary>
        private const string FINALISE = "Finalise";
        private const string UNDO_CHECKOUT = "Undo Checkout";
        private const string UNDO_CHECKOUT_COMMENTS = "Undo Checkout Comments";
        // end Built in field names

        private readonly Connector _connector;

        /// <summary>
        /// The connector is required because every upload creates its service client through it.
        /// </summary>
        public UpdateRecordMetadataUploadProvider(Connector connector)
        {
            _connector = connector ?? throw new ArgumentNullException(nameof(connector));
        }

        /// <summary>
        /// Allows the service creating the action provider to supply the Connection setting definitions
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            // Do nothing so that the core action provider supplies the appropriate parameters
            return true;
        }

        /// <summary>
        /// Get the upload built in field definitions
        /// </summary>
        public Task<ActionResult> GetBuiltinUploadFieldsAsync(
            IContext context,
            ISettings connection_settings,
            ClientAuthorisation client_authorisation,
            ISettings upload_settings,
            IFieldSetDefinition upload_field_set,
            CancellationToken cancellation_token)
        {
            // Add in the required TRIM specific fields first as some apps default to the first field if not already
            // set.  This helps to ensure default fields are those that are most likely required when configuring
            // the service
            upload_field_set.AddField(RECORD, "", true, UploadFieldTypes.RECORD_IDENTIFIER_TYPES, "Record Number", 0, 0, ValueRequiredTypes.Always);
            // Undo Checkout, its comments and Finalise are optional; a missing, ignored or empty
            // value leaves that step out of the request.
            upload_field_set.AddField(UNDO_CHECKOUT, "", false, UploadFieldTypes.BOOLEAN_FIELD_TYPES, "Boolean");
            upload_field_set.AddField(UNDO_CHECKOUT_COMMENTS, "", false, UploadFieldTypes.STRING_FIELD_TYPES, "String");
            upload_field_set.AddField(FINALISE, "", false, UploadFieldTypes.BOOLEAN_FIELD_TYPES, "Boolean");

            // If users have a custom field on the document set, allow them to type in the name and we can attempt to
            // match it against the custom fields within TRIM.  If this isn't allowed, then users can only drag
            // custom fields from the latest capture into this list in the drop down list.
            upload_field_set.AllowArbitraryFieldNameEntry = true;

            // Our field names may not match the record type field names so allow the user to enter their own field
            // types
            upload_field_set.AvailableFieldTypes = UploadFieldTypes.CUSTOM_FIELD_TYPES.Concat(UploadFieldTypes.RECORD_IDENTIFIER_TYPES).ToList();

            return Task.FromResult(new ActionResult(StatusCodes.Success));
        }

        /// <summary>
        /// No custom field setup is provided; users may enter their own field names and types, which are matched
        /// against the record type's field definitions during the upload.
        /// </summary>
        public Task<ActionResult> GetCustomUploadFieldsAsync(
            IContext context,
            ISettings connection_settings,
            ClientAuthorisation client_authorisation,
            ISettings upload_settings,
            IFieldSet current_field_set,
            ICustomFields custom_fields,
            CancellationToken cancellation_token)
        {
            // Do nothing
            return Task.FromResult(new ActionResult(StatusCodes.Success));
        }

        /// <summary>
        /// Looks up the target record, builds one update request holding the undo checkout, custom
        /// fields and finalise flag, and posts it in a single call. Any exception becomes a failed
        /// result rather than propagating.
        /// </summary>
        public async Task<ActionResult> UploadDocumentAsync(
            IContext context,
            ISettings connection_settings,
            ClientAuthorisation client_authorisation,
            ISettings upload_settings,
            IFieldSet upload_field_set,
            string document_path,
            string index_file_path,
            IDocumentReferenceCollection  document_references,
            CancellationToken cancellation_token)
        {
            try
            {
                // Create the client used to interact with the TRIM server
                using (var client = _connector.CreateServiceClient(context, connection_settings))
                {
                    // Record is added as a required built in field, so it is expected to be
                    // present here.
                    var record_field = upload_field_set.BuiltinFields[RECORD];
                    // Throws when the value cannot be resolved, which the catch below turns into a
                    // failed result.
                    var record_metadata = UploadHelper.GetTargetRecord(context.Logger, client, record_field);
                    context.Logger.LogInformation($"Record to update URI={record_metadata.Uri}");

                    // Get record updates
                    var update_request = new Record { Uri = record_metadata.Uri };

                    // Check if user has requested the record be checked back in
                    if (record_metadata.IsCheckedOut.Value)
                    {
                        context.Logger.LogInformation($"Record is checked out to user '{record_metadata.CheckedOutTo?.NameString}'");

                        string undo_checkout = GetTargetFieldValue(UNDO_CHECKOUT);
                        // An empty value is skipped before conversion, so a blank field means no
                        // undo rather than a conversion error.
                        if (!string.IsNullOrEmpty(undo_checkout) && StringConverter.ConvertToBoolean(undo_checkout))
                        {
                            context.Logger.LogInformation("Undoing checkout");
                            update_request.UndoCheckout = new UndoCheckout();
                            // Comments may be null when the comments field is ignored; the undo is
                            // still sent.
                            string comments = GetTargetFieldValue(UNDO_CHECKOUT_COMMENTS);
                            context.Logger.LogInformation($"Setting undo checkout comments = '{comments}'");
                            update_request.UndoCheckout.Comments = comments;
                        }
                    }

                    context.Logger.LogInformation("Parsing custom fields");
                    // Field parsing happens before the request is posted, so an unknown field name
                    // or unparsable value fails the upload before the record is changed.
                    update_request.Fields = await UploadHelper.ParseCustomFieldsAsync(
                        context.Logger,
                        client,
                        record_metadata.RecordType,
                        upload_field_set.CustomFields,
                        cancellation_token).ConfigureAwait(false);

                    // Check if user has requested record be finalised
                    string finalise = GetTargetFieldValue(FINALISE);
                    // Finalise is evaluated after the custom fields so a parse failure never
                    // leaves a record finalised without its metadata.
                    if (!string.IsNullOrEmpty(finalise) && StringConverter.ConvertToBoolean(finalise))
                    {
                        context.Logger.LogInformation("Setting as final");
                        update_request.SetAsFinal = new SetAsFinal();
                    }

                    // Apply the metadata updates
                    context.Logger.LogInformation("Updating record metadata");
                    var update_response = await client
                        .PostRecordAsync(update_request, cancellation_token)
                        .ConfigureAwait(false);

                    // A null or empty error list is treated as success; any entry fails the whole
                    // upload.
                    if (update_response.UpdateErrorResults == null || !update_response.UpdateErrorResults.Any())
                    {
                        context.Logger.LogInformation("Record updated successfully");

                        // Expose the record number and record uri as references and let the user decide what value
                        // to use for their own queries or appending metadata to other source systems.

                        var record = update_response.Results[0];
                        // The record number reference is added only when the response carries a
                        // number; the URI reference is always added.
                        if (record.Number?.Value != null)
                        {
                            string record_name = record.Number.Value;
                            document_references.Add("RecordNumber", "Record Number", record_name, record_name, record_name, DocumentReferenceTypes.String);
                        }

                        // Record uri
                        {
                            string uri = record.Uri.ToString();
                            document_references.Add("Uri", "Record URI", uri, uri, uri);
                        }

                        return new ActionResult(StatusCodes.Success);
                    }
                    else
                    {
                        context.Logger.LogWarning("Update record failed");

                        // Each error is logged and also returned, with a summary line placed first
                        // so it reads as the headline.
                        update_response.UpdateErrorResults.ForEach(e => context.Logger.LogWarning($"[{e.ErrorCode}] {e.Message}"));
                        var error = update_response.UpdateErrorResults.Select(e => $"[{e.ErrorCode}] {e.Message}").ToList();
                        error.Insert(0, "Update record metadata failed");

                        return new ActionResult(StatusCodes.Failed, error);
                    }
                }
            }
            catch (Exception e)
            {
                // Catches everything, including cancellation, and reports it as a failed result
                // with the exception message.
                context.Logger.LogWarning(e, e.ToString());
                return new ActionResult(StatusCodes.Failed, $"Update record metadata failed, Error={e.Message}");
            }
            
            // Gets the field value as specified in the jobs settings
            string GetTargetFieldValue(string field_name)
                => !upload_field_set.BuiltinFields[field_name].IsIgnored ?
                    upload_field_set.BuiltinFields[field_name].Value : null;
        }
    }
}
