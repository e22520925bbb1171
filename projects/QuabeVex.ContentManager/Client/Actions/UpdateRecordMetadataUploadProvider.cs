/*
 * Implements an upload action that changes the metadata of an existing record instead of storing a
 * document body. GetBuiltinUploadFields declares a required record identifier and three optional
 * flag and comment fields, and lets users add free-form custom fields. UploadDocument later reads
 * those same fields by their constant names, resolves the record through a service client created
 * for the call, builds one Record update request and posts it. It then turns the response into
 * document references or user-facing errors. ParseCustomFields converts each custom field's text
 * into a typed property based on its selected type, so the field-name and type-name constants are
 * the shared contract between field definition and upload.
 */
using PriraTor.Connectors.QuabeVex.ContentManager.Library;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;
using IXVEVO.GARROLOR.ServiceModel;
using System;
using System.Globalization;
using System.Linq;
using static PriraTor.Connectors.QuabeVex.ContentManager.Library.TrimClientHelper;

namespace PriraTor.Connectors.QuabeVex.ContentManager.Client.Actions
{
    /// <summary>
    /// Allows updating the metadata of an existing record.
    /// </summary>
    [Sdk.Client.ActionDescriptor(
        "UpdateRecordMetadata",
        "Update Record Metadata",
        Description = "Update a record's metadata.")]
    internal partial class UpdateRecordMetadataUploadProvider : Sdk.Client.Actions.IUploadDocument, Sdk.Client.IActionProvider
    {
        /// <summary>
        /// The name of the field that holds the URI or Number of the record to update
        /// </summary>
        private const string RECORD = "Record";

        /// <summary>
        /// The name of the field that holds the Final flag
        /// </summary>
        private const string FINALISE = "Finalise";

        /// <summary>
        /// The name of the field that holds the undo checkout flag
        /// </summary>
        private const string UNDO_CHECKOUT = "Undo Checkout";

        /// <summary>
        /// The name of the field that holds the undo checkout comments
        /// </summary>
        private const string UNDO_CHECKOUT_COMMENTS = "Undo Checkout Comments";

        /// <summary>
        /// Supported field types for the RECORD field
        /// </summary>
        private readonly string[] RECORD_IDENTIFIER_TYPES = { RECORD_NUMBER_FIELD_TYPE, RECORD_URI_FIELD_TYPE };

        /// <summary>
        /// Supported field types for the UNDO_CHECKOUT and FINALISE fields
        /// </summary>
        private readonly string[] BOOLEAN_FIELD_TYPES = { BOOLEAN_FIELD_TYPE };

        /// <summary>
        /// Supported field types for the UNDO_CHECKOUT_COMMENTS field
        /// </summary>
        private readonly string[] STRING_FIELD_TYPES = { STRING_FIELD_TYPE };

        /// <summary>
        /// Supported field types for custom fields
        /// </summary>
        private readonly string[] CUSTOM_FIELD_TYPES = { BOOLEAN_FIELD_TYPE, DATE_FIELD_TYPE, DATE_TIME_FIELD_TYPE, DECIMAL_FIELD_TYPE, LONG_FIELD_TYPE, STRING_FIELD_TYPE };

        /// <summary>
        /// Available field type - record number
        /// </summary>
        private const string RECORD_NUMBER_FIELD_TYPE = "Record Number";

        /// <summary>
        /// Available field type - record Uri
        /// </summary>
        private const string RECORD_URI_FIELD_TYPE = "Record Uri";

        /// <summary>
        /// Available field type - Boolean
        /// </summary>
        private const string BOOLEAN_FIELD_TYPE = "Boolean";

        /// <summary>
        /// Available field type - Date
        /// </summary>
        private const string DATE_FIELD_TYPE = "Date";

        /// <summary>
        /// Available field type - DateTime
        /// </summary>
        private const string DATE_TIME_FIELD_TYPE = "DateTime";

        /// <summary>
        /// Available field type - Decimal
        /// </summary>
        private const string DECIMAL_FIELD_TYPE = "Decimal";

        /// <summary>
        /// Available field type - Integer
        /// </summary>
        private const string INTEGER_FIELD_TYPE = "Integer";

        /// <summary>
        /// Available field type - Long
        /// </summary>
        private const string LONG_FIELD_TYPE = "Long";

        /// <summary>
        /// Available field type - String
        /// </summary>
        private const string STRING_FIELD_TYPE = "String";

        /// <summary>
        /// Used only to create a service client per UploadDocument call; no client is kept between
        /// calls.
        /// </summary>
        private readonly Connector _connector;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="connector">Connector instance.</param>
        public UpdateRecordMetadataUploadProvider(Connector connector)
        {
            // A null connector fails here at construction rather than later inside UploadDocument.
            _connector = connector ?? throw new ArgumentNullException(nameof(connector));
        }

        /// <summary>
        /// <see cref="Sdk.Client.Actions.IUploadDocument.BrowseStaticFieldValue(Sdk.Client.IContext,Sdk.Client.ISettings,Sdk.Client.ISettings,Sdk.Client.Actions.Upload.IFieldSet,string,ref string)"/>
        /// </summary>
        public Sdk.Client.ActionResult BrowseStaticFieldValue(
            Sdk.Client.IContext context,
            Sdk.Client.ISettings connection_settings,
            Sdk.Client.ISettings upload_settings,
            Sdk.Client.Actions.Upload.IFieldSet current_field_set,
            string field_name,
            ref string field_value)
        {
            // No browse list is offered for static values, so field_value is left as the caller
            // passed it.
            return Sdk.Client.ActionResult.Success;
        }

        /// <summary>
        /// <see cref="Sdk.Client.Actions.IUploadDocument.GetBuiltinUploadFields(Sdk.Client.IContext,Sdk.Client.ISettings,Sdk.Client.ISettings,Sdk.Client.Actions.Upload.IFieldSetDefinition)"/>
        /// </summary>
        public Sdk.Client.ActionResult GetBuiltinUploadFields(
            Sdk.Client.IContext context,
            Sdk.Client.ISettings connection_settings,
            Sdk.Client.ISettings upload_settings,
            Sdk.Client.Actions.Upload.IFieldSetDefinition upload_field_set)
        {
            // The record identifier is the only required builtin field. Its value can be read
            // either as a record number (the default) or as a URI, and UploadDocument branches on
            // the type the user picked.
            upload_field_set.AddField(
                fieldName: RECORD,
                defaultValue: "",
                required: true,
                fieldTypes: RECORD_IDENTIFIER_TYPES,
                defaultType: RECORD_NUMBER_FIELD_TYPE,
                value_required: Sdk.Client.Actions.Upload.ValueRequiredTypes.Record);
            // The undo-checkout flag only has an effect when the looked-up record reports that it
            // is checked out; otherwise UploadDocument never reads it.
            upload_field_set.AddField(
                fieldName: UNDO_CHECKOUT,
                defaultValue: "",
                required: false,
                fieldTypes: BOOLEAN_FIELD_TYPES,
                defaultType: BOOLEAN_FIELD_TYPE,
                value_required: Sdk.Client.Actions.Upload.ValueRequiredTypes.None);
            // Used only when undo checkout actually happens; it is copied into the UndoCheckout
            // request as its comments.
            upload_field_set.AddField(
                fieldName: UNDO_CHECKOUT_COMMENTS,
                defaultValue: "",
                required: false,
                fieldTypes: STRING_FIELD_TYPES,
                defaultType: STRING_FIELD_TYPE,
                value_required: Sdk.Client.Actions.Upload.ValueRequiredTypes.None);
            // When set to a true value, the finalise flag adds a SetAsFinal element to the same
            // update request as the metadata changes.
            upload_field_set.AddField(
                fieldName: FINALISE,
                defaultValue: "",
                required: false,
                fieldTypes: BOOLEAN_FIELD_TYPES,
                defaultType: BOOLEAN_FIELD_TYPE,
                value_required: Sdk.Client.Actions.Upload.ValueRequiredTypes.None);

            // Lets the user type any custom field name. Each name is sent unchanged as the key in
            // the update request's Fields, so it must match a field name the server recognises.
            upload_field_set.AllowArbitraryFieldNameEntry = true;
            // The offered types are Boolean, Date, DateTime, Decimal, Long and String, followed by
            // Record Number and Record Uri. ParseCustomFields has no case for Boolean or the two
            // record types, so those fall through to the String branch and are sent as plain text.
            upload_field_set.AvailableFieldTypes = CUSTOM_FIELD_TYPES.Concat(RECORD_IDENTIFIER_TYPES).ToList();

            // GetBuiltinUploadFields only describes the fields; their values arrive later in
            // UploadDocument's upload_field_set.
            return Sdk.Client.ActionResult.Success;
        }

        /// <summary>
        /// <see cref="Sdk.Client.Actions.IUploadDocument.GetCustomUploadFields(Sdk.Client.IContext,Sdk.Client.ISettings,Sdk.Client.ISettings,Sdk.Client.Actions.Upload.IFieldSet,Sdk.Client.Actions.Upload.ICustomFields)"/>
        /// </summary>
        public Sdk.Client.ActionResult GetCustomUploadFields(
            Sdk.Client.IContext context,
            Sdk.Client.ISettings connection_settings,
            Sdk.Client.ISettings upload_settings,
            Sdk.Client.Actions.Upload.IFieldSet current_field_set,
            Sdk.Client.Actions.Upload.ICustomFields custom_fields)
        {
            // No extra custom fields are generated; custom fields come only from names the user
            // enters.
            return Sdk.Client.ActionResult.Success;
        }

        /// <summary>
        /// <see cref="Sdk.Client.Actions.IUploadDocument.SettingDefinitions(Sdk.Client.IContext,Sdk.Client.ISettings)"/>
        /// </summary>
        public bool SettingDefinitions(Sdk.Client.IContext context, Sdk.Client.ISettings setting_definitions)
        {
            // Declares no upload settings, so upload_settings carries nothing this class reads.
            return true;
        }

        /// <summary>
        /// <see cref="Sdk.Client.Actions.IUploadDocument.UploadDocument(Sdk.Client.IContext,Sdk.Client.ISettings,Sdk.Client.ISettings,Sdk.Client.Actions.Upload.IFieldSet,string,string,Sdk.Core.IDocumentReferenceCollection,Sdk.Client.IDocumentInfo)"/>
        /// </summary>
        public Sdk.Client.ActionResult UploadDocument(
            Sdk.Client.IContext context,
            Sdk.Client.ISettings connection_settings,
            Sdk.Client.ISettings upload_settings,
            Sdk.Client.Actions.Upload.IFieldSet upload_field_set,
            string document_path,
            string index_file_path,
            Sdk.Core.IDocumentReferenceCollection document_references,
            Sdk.Client.IDocumentInfo document_info)
        {
            // Any exception in the body, including client creation, record lookup, the post or
            // reading the response, is caught below and reported as UploadFailed.
            try
            {
                // Inline function to simplify getting builtin field values with a default
                string getValue(string field_name)
                {
                    // Returns null for an ignored builtin field, so the empty checks below treat
                    // an ignored flag the same as a blank one. The Record field is read directly
                    // rather than through this helper.
                    return upload_field_set.BuiltinFields[field_name].IsIgnored ? null : upload_field_set.BuiltinFields[field_name].Value;
                };

                // Get builtin fields and resolve record to update
                using (var client = _connector.CreateServiceClient(context, connection_settings))
                {
                    // Resolve record to update
                    string recordIdentifier = upload_field_set.BuiltinFields[RECORD].Value;
                    // Declared without a value; every switch path below either assigns it or
                    // returns.
                    IXVEVO.GARROLOR.ServiceModel.Record recordInfo;
                    // The same text value is interpreted according to the type the user chose for
                    // the Record field.
                    switch (upload_field_set.BuiltinFields[RECORD].SelectedType)
                    {
                        // A record number is passed on without any local format check; whether it
                        // exists is left to the lookup.
                        case RECORD_NUMBER_FIELD_TYPE:
                            context.LogDebugMessage(Sdk.Core.LogLevel.DebugExtended, $"Getting record info: Number={recordIdentifier}");
                            // recordIdentifier is passed to the helper unchanged.
                            recordInfo = GetRecordUriAndCheckoutInfo(client, recordIdentifier);
                            break;
                        case RECORD_URI_FIELD_TYPE:
                        // Any selected type other than Record Number is handled as a URI.
                        default:
                            // A URI must parse as a long. For example, "12345" passes, while
                            // "REC/2018/1" fails and returns UploadFailed before anything is
                            // posted. The parsed number is discarded, and the original string is
                            // passed to the lookup.
                            if (!long.TryParse(recordIdentifier, out long _))
                            {
                                context.LogDebugMessage(Sdk.Core.LogLevel.Warning, $"Record is not a valid URI: Value={recordIdentifier}");
                                context.LogUserErrorMessage($"Record is not a valid URI: Value={recordIdentifier}.");
                                return Sdk.Client.ActionResult.UploadFailed;
                            }

                            context.LogDebugMessage(Sdk.Core.LogLevel.DebugExtended, $"Getting record info: Uri={recordIdentifier}");
                            recordInfo = GetRecordUriAndCheckoutInfo(client, recordIdentifier);
                            break;
                    }

                    // Throws inside the try, and so reports UploadFailed, if the lookup returned
                    // null.
                    context.LogDebugMessage(Sdk.Core.LogLevel.DebugExtended, $"Record to update URI={recordInfo.Uri}");

                    // Set up the request to update the record
                    var updateRequest = new IXVEVO.GARROLOR.ServiceModel.Record();
                    // The request starts empty and carries only the resolved URI. Undo checkout,
                    // fields and finalise are added below only when needed.
                    updateRequest.Uri = recordInfo.Uri;

                    // Check if we need to undo checkout
                    if (recordInfo.IsCheckedOut.Value == true)
                    {
                        // The null-conditional operator means a missing CheckedOutTo logs an empty
                        // name instead of throwing.
                        context.LogDebugMessage(Sdk.Core.LogLevel.DebugExtended, $"Record is checked out to user '{recordInfo.CheckedOutTo?.NameString}'");

                        string undoCheckout = getValue(UNDO_CHECKOUT);

                        // The empty check keeps null (an ignored field) and blank values away from
                        // ConvertToBoolean; only a value it reads as true triggers the undo.
                        if (!string.IsNullOrEmpty(undoCheckout) && StringConverter.ConvertToBoolean(undoCheckout))
                        {
                            context.LogDebugMessage(Sdk.Core.LogLevel.DebugExtended, $"Undoing checkout");

                            updateRequest.UndoCheckout = new IXVEVO.GARROLOR.ServiceModel.UndoCheckout();

                            // This may be null when the comments field is ignored, and it is then
                            // passed through as null comments.
                            string undoCheckoutComments = getValue(UNDO_CHECKOUT_COMMENTS);
                            context.LogDebugMessage(Sdk.Core.LogLevel.DebugExtended, $"Setting undo checkout comments = '{undoCheckoutComments}'");
                            updateRequest.UndoCheckout.Comments = undoCheckoutComments;
                        }
                    }

                    // Build the update fields from the custom fields
                    context.LogDebugMessage(Sdk.Core.LogLevel.DebugExtended, "Parsing custom fields");
                    // Custom fields are converted after the undo-checkout step and before
                    // finalise, but they all go into the same single request.
                    ParseCustomFields(context, upload_field_set, updateRequest);


                    // Uses the same null-and-empty guard as the undo-checkout flag, so an ignored
                    // or blank Finalise leaves the record's final state unchanged.
                    string setAsFinal = getValue(FINALISE);
                    if (!string.IsNullOrEmpty(setAsFinal) && StringConverter.ConvertToBoolean(setAsFinal))
                    {
                        context.LogDebugMessage(Sdk.Core.LogLevel.DebugExtended, $"Setting as final");

                        updateRequest.SetAsFinal = new IXVEVO.GARROLOR.ServiceModel.SetAsFinal();
                    }

                    // The update is sent once, synchronously, by blocking on the async post.
                    context.LogDebugMessage(Sdk.Core.LogLevel.DebugExtended, $"Updating record metadata");

                    // Update the record
                    var updateResponse = client.PostRecordAsync(updateRequest).GetAwaiter().GetResult();

                    // A missing error list and an empty one both count as success.
                    if (updateResponse.UpdateErrorResults == null || !updateResponse.UpdateErrorResults.Any())
                    {
                        // Success
                        context.LogDebugMessage(Sdk.Core.LogLevel.DebugExtended, $"Record updated successfully");

                        // Assumes at least one result; if Results is empty, the exception goes to
                        // the outer catch and the upload fails.
                        var record = updateResponse.Results[0];

                        // The record number is reported only when the response includes one; the
                        // URI below is always reported.
                        if(record.Number != null && record.Number.Value != null)
                        {
                            string number = record.Number.Value;
                            // The number is used as the reference's value and both of its display
                            // forms, and is marked as a normal reference.
                            document_references.Add("RecordNumber", RECORD_NUMBER_FIELD_TYPE, number, number, number, Sdk.Core.DocumentReferenceTypes.Normal);
                        }

                        string uri = record.Uri.ToString();
                        // The URI is the reference typed as Identifier, so this reference
                        // identifies the updated record.
                        document_references.Add("Uri", "Record URI", uri, uri, uri, Sdk.Core.DocumentReferenceTypes.Identifier);

                        return Sdk.Client.ActionResult.Success;
                    }
                    else
                    {
                        // One summary message is logged before the individual errors.
                        context.LogDebugMessage(Sdk.Core.LogLevel.Warning, $"Update record failed");

                        context.LogUserErrorMessage("Update record metadata failed");

                        // Each server error is written both to the debug log and to the user log,
                        // prefixed with its error code.
                        updateResponse.UpdateErrorResults.ForEach(e =>
                        {
                            context.LogDebugMessage(Sdk.Core.LogLevel.Warning, $"[{e.ErrorCode}] {e.Message}");
                            context.LogUserErrorMessage($"[{e.ErrorCode}] {e.Message}");
                        });

                        // No document references are added on this path.
                        return Sdk.Client.ActionResult.UploadFailed;
                    }
                }

            }
            catch (Exception e)
            {
                // The full exception goes to the log, while the user sees only its message.
                context.LogException(Sdk.Core.LogLevel.Error, e);
                context.LogUserErrorMessage($"Update record metadata failed, Error={e.Message}");

                return Sdk.Client.ActionResult.UploadFailed;
            }
        }

        /// <summary>
        /// Parses the list of target fields (mapped by the user from the scanned image headers, or static values)
        /// into a list of field updates to be sent to Content Manager.
        /// </summary>
        /// <param name="context">The current context for this upload</param>
        static void ParseCustomFields(Sdk.Client.IContext context, Sdk.Client.Actions.Upload.IFieldSet upload_field_set, IXVEVO.GARROLOR.ServiceModel.Record update_request)
        {
            // Replaces any existing Fields on the request, so only fields added in this loop are
            // sent.
            update_request.Fields = new FieldDictionary();
            foreach (Sdk.Client.Actions.Upload.ITargetField field in upload_field_set.CustomFields)
            {
                // Ignored fields are left out of the request entirely, which leaves their values
                // unchanged rather than clearing them.
                if (field.IsIgnored)
                    continue;

                // The raw value is logged before conversion, so a later parse warning can be
                // matched to this line.
                context.LogDebugMessage(Sdk.Core.LogLevel.DebugExtended, $"Updating field: Name='{field.Name}' SelectedType='{field.SelectedType}' Value='{field.Value}'");

                // Each case below either assigns value and breaks to the Add, or logs a warning
                // and continues, which skips the field.
                ITrimProperty value = null;

                // An empty value in a typed case produces a clearing property; an unparseable
                // value drops the field with a warning.
                switch (field.SelectedType)
                {
                    // Date accepts only the exact form yyyy-MM-dd with invariant culture.
                    // "2018-10-19" is accepted, and "19/10/2018" is skipped.
                    case DATE_FIELD_TYPE:
                        if (string.IsNullOrEmpty(field.Value))
                        {
                            // An empty Date clears both the date and the time parts.
                            value = new TrimDateTime { IsClear = true, IsTimeClear = true };
                            break;
                        }

                        // DATE field stored as yyyy-MM-dd
                        if (DateTime.TryParseExact(field.Value, "yyyy'-'MM'-'dd", CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out DateTime dateDate))
                        {
                            // The parsed date is midnight local time; with IsTimeClear false, that
                            // time is sent along with the date.
                            value = new TrimDateTime
                            {
                                IsClear = false,
                                IsTimeClear = false,
                                DateTime = dateDate
                            };
                            break;
                        }

                        context.LogDebugMessage(Sdk.Core.LogLevel.Warning, $"Could not parse Date value '{field.Value}'");
                        // Skips the Add, so an invalid date never reaches the request.
                        continue;

                    // DateTime requires a numeric offset, for example "2018-10-19T09:51:37+10:00".
                    // Values without an offset fail and are skipped.
                    case DATE_TIME_FIELD_TYPE:
                        if (string.IsNullOrEmpty(field.Value))
                        {
                            // Same clearing value as an empty Date.
                            value = new TrimDateTime { IsClear = true, IsTimeClear = true, DateTime = null };
                            break;
                        }

                        // DATETIME field should be stored as yyyy-MM-dd'T'HH:mm:sszzz" (2018-10-19T09:51:37+10:00)
                        if (DateTime.TryParseExact(field.Value, "yyyy'-'MM'-'dd'T'HH':'mm':'sszzz", CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out DateTime dateTimeDatetime))
                        {
                            // Because the string carries an offset, TryParseExact converts the
                            // value to the machine's local time, so the stored DateTime may differ
                            // from the text's clock time.
                            value = new TrimDateTime
                            {
                                IsClear = false,
                                IsTimeClear = false,
                                DateTime = dateTimeDatetime
                            };
                            break;
                        }

                        context.LogDebugMessage(Sdk.Core.LogLevel.Warning, $"Could not parse DateTime value '{field.Value}'");
                        continue;

                    // decimal.TryParse uses the current culture, so whether "1,5" or "1.5" parses
                    // depends on the machine.
                    case DECIMAL_FIELD_TYPE:
                        if (string.IsNullOrEmpty(field.Value))
                        {
                            // An empty Decimal is sent as a null value rather than being skipped.
                            value = new TrimProperty<decimal> { Value = null };
                            break;
                        }

                        // A value outside the decimal range also fails to parse and is skipped.
                        if (decimal.TryParse(field.Value, out decimal decimalValue))
                        {
                            value = new TrimProperty<decimal> { Value = decimalValue };
                            break;
                        }

                        context.LogDebugMessage(Sdk.Core.LogLevel.Warning, $"Could not parse Decimal value '{field.Value}'");
                        continue;

                    // Integer rejects anything outside the int range. "3000000000" fails here but
                    // would parse as Long.
                    case INTEGER_FIELD_TYPE:
                        if (string.IsNullOrEmpty(field.Value))
                        {
                            // An empty Integer is sent as a null value.
                            value = new TrimProperty<int> { Value = null };
                            break;
                        }

                        if (int.TryParse(field.Value, out int intValue))
                        {
                            value = new TrimProperty<int> { Value = intValue };
                            break;
                        }

                        context.LogDebugMessage(Sdk.Core.LogLevel.Warning, $"Could not parse Integer value '{field.Value}'");
                        continue;

                    // Long accepts whole numbers up to the 64-bit range; a fractional value such
                    // as "1.5" fails and is skipped.
                    case LONG_FIELD_TYPE:
                        if (string.IsNullOrEmpty(field.Value))
                        {
                            // An empty Long is sent as a null value.
                            value = new TrimProperty<long> { Value = null };
                            break;
                        }

                        if (long.TryParse(field.Value, out long longValue))
                        {
                            value = new TrimProperty<long> { Value = longValue };
                            break;
                        }

                        context.LogDebugMessage(Sdk.Core.LogLevel.Warning, $"Could not parse Long value '{field.Value}'");
                        continue;

                    // String and every type not listed above, such as Boolean or Record Uri, pass
                    // the text through unchanged, including empty or null values.
                    case STRING_FIELD_TYPE:
                    default:
                        value = new TrimStringProperty { Value = field.Value };
                        break;
                }

                // The field name is used unchanged as the key, and value is never null at this
                // point because every path that leaves it unset has already continued.
                update_request.Fields.Add(field.Name, value);
            }
        }
    }
}
