/*
 * Implements a "New Record" upload action. It declares a fixed set of built-in upload fields and
 * also lets users add their own fields. On upload it turns the field values into a record request,
 * resolves the record type and container against the service, and converts each custom field to
 * the type the user selected. It then posts the document file together with the request and
 * returns the new record's number and URI as document references. GetBuiltinUploadFields defines
 * the field set that UploadDocument later reads. UploadDocument calls ResolveRecordTypeField,
 * ResolveRecordField and ParseCustomFields through a single service client per upload. Every
 * failure is logged to both the debug and user logs and returned as LocalError instead of being
 * thrown.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using PriraTor.Connectors.QuabeVex.ContentManager.Library;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;
using IXVEVO.GARROLOR.ServiceModel;
using ServiceStack;

namespace PriraTor.Connectors.QuabeVex.ContentManager.Client.Actions
{
    [ActionDescriptor("NewRecord", "New Record", Description = "Creates a new record.")]
    internal class NewRecordUploadProvider : IUploadDocument
    {
        /// <summary>
        /// These names are used twice: once when the fields are declared in GetBuiltinUploadFields
        /// and again as the switch labels in UploadDocument, so changing a name changes both.
        /// </summary>
        private const string CONTAINER = "Container";
        private const string GENERATED_TITLE = "Title (Structured Part)";
        private const string RECORD_TYPE = "Record Type";
        private const string TITLE = "Title";
        private const string FINALISE = "Finalise";

        /// <summary>
        /// ParseCustomFields compares each custom field's SelectedType against these strings. A
        /// type that matches none of them is stored as a plain string.
        /// </summary>
        private const string BOOLEAN_FIELD_TYPE = "Boolean";
        private const string DATE_FIELD_TYPE = "Date";
        private const string DATE_TIME_FIELD_TYPE = "DateTime";
        private const string DECIMAL_FIELD_TYPE = "Decimal";
        private const string INTEGER_FIELD_TYPE = "Integer";
        private const string LONG_FIELD_TYPE = "Long";

        /// <summary>
        /// These are the identifier types for a field that names an existing record.
        /// ResolveRecordField checks only Record Uri values before the lookup; Record Number values
        /// go to the service as given.
        /// </summary>
        private const string RECORD_NUMBER_FIELD_TYPE = "Record Number";
        private const string RECORD_URI_FIELD_TYPE = "Record Uri";
        private const string STRING_FIELD_TYPE = "String";

        /// <summary>
        /// Used only to create a service client at the start of each upload.
        /// </summary>
        private readonly Connector _connector;

        /// <summary>
        /// Single-element arrays like this one limit a built-in field to exactly one selectable
        /// type.
        /// </summary>
        private readonly string[] BOOLEAN_FIELD_TYPES = { BOOLEAN_FIELD_TYPE };

        /// <summary>
        /// Joined with RECORD_IDENTIFIER_TYPES in GetBuiltinUploadFields, this forms the list of
        /// types offered for user-added fields.
        /// </summary>
        private readonly string[] CUSTOM_FIELD_TYPES =
        {
            BOOLEAN_FIELD_TYPE, DATE_FIELD_TYPE, DATE_TIME_FIELD_TYPE, DECIMAL_FIELD_TYPE,
            LONG_FIELD_TYPE, STRING_FIELD_TYPE
        };

        private readonly string[] RECORD_IDENTIFIER_TYPES =
        {
            RECORD_NUMBER_FIELD_TYPE, RECORD_URI_FIELD_TYPE
        };

        private readonly string[] STRING_FIELD_TYPES = { STRING_FIELD_TYPE };

        /// <summary>
        /// Rejecting a null connector here guarantees that UploadDocument can always call
        /// CreateServiceClient on it.
        /// </summary>
        public NewRecordUploadProvider(Connector connector)
        {
            _connector =
                connector ?? throw new ArgumentNullException(nameof(connector));
        }

        /// <summary>
        /// Returns Success without touching field_value, so browsing leaves a static value exactly
        /// as the user entered it.
        /// </summary>
        public ActionResult BrowseStaticFieldValue(
            IContext context,
            ISettings connection_settings,
            ISettings upload_settings,
            IFieldSet current_field_set,
            string field_name,
            ref string field_value)
        {
            return ActionResult.Success;
        }

        /// <summary>
        /// Declares the five built-in fields. Title is Required. Title (Structured Part), Container
        /// and Finalise are Optional. Record Type defaults to "Document" and is RequiredLocked.
        /// Container accepts either record identifier type and defaults to Record Number, and
        /// Finalise accepts only Boolean.
        /// </summary>
        public ActionResult GetBuiltinUploadFields(
            IContext context,
            ISettings connection_settings,
            ISettings upload_settings,
            IFieldSetDefinition upload_field_set)
        {
            upload_field_set.AddField(
                TITLE,
                "",
                false,
                STRING_FIELD_TYPES,
                STRING_FIELD_TYPE,
                0,
                0,
                ValueRequiredTypes.Required,
                false);
            upload_field_set.AddField(
                GENERATED_TITLE,
                "",
                false,
                STRING_FIELD_TYPES,
                STRING_FIELD_TYPE,
                0,
                0,
                ValueRequiredTypes.Optional,
                false);
            upload_field_set.AddField(
                RECORD_TYPE,
                "Document",
                true,
                STRING_FIELD_TYPES,
                STRING_FIELD_TYPE,
                0,
                0,
                ValueRequiredTypes.RequiredLocked,
                true);
            upload_field_set.AddField(
                CONTAINER,
                "",
                false,
                RECORD_IDENTIFIER_TYPES,
                RECORD_NUMBER_FIELD_TYPE,
                0,
                0,
                ValueRequiredTypes.Optional,
                true);
            upload_field_set.AddField(
                FINALISE,
                "",
                false,
                BOOLEAN_FIELD_TYPES,
                BOOLEAN_FIELD_TYPE,
                0,
                0,
                ValueRequiredTypes.Optional,
                false);

            // Allowing arbitrary names lets users add fields that reach UploadDocument through
            // CustomFields. Their type choices are the custom types plus the two record identifier
            // types.
            upload_field_set.AllowArbitraryFieldNameEntry = true;
            upload_field_set.AvailableFieldTypes = CUSTOM_FIELD_TYPES
                .Concat(RECORD_IDENTIFIER_TYPES)
                .ToList();

            return ActionResult.Success;
        }

        /// <summary>
        /// Adds no custom fields and returns Success, leaving custom_fields unchanged.
        /// </summary>
        public ActionResult GetCustomUploadFields(
            IContext context,
            ISettings connection_settings,
            ISettings upload_settings,
            IFieldSet current_field_set,
            ICustomFields custom_fields)
        {
            return ActionResult.Success;
        }

        /// <summary>
        /// Declares no extra settings and reports success.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            return true;
        }

        /// <summary>
        /// Builds a Record from the built-in and custom fields, then posts it with the file at
        /// document_path in a single call. Success is returned only when the response carries no
        /// update errors. A failed lookup, a service error or any exception returns LocalError.
        /// </summary>
        public ActionResult UploadDocument(
            IContext context,
            ISettings connection_settings,
            ISettings upload_settings,
            IFieldSet upload_field_set,
            string document_path,
            string index_file_path,
            IDocumentReferenceCollection document_references,
            IDocumentInfo document_info)
        {
            // Maps an ignored built-in field to null, so the caller treats an ignored field the
            // same as an unset one.
            string GetUploadFieldSetValue(string field_name)
            {
                var uploadFieldSetItem = upload_field_set.BuiltinFields[field_name];
                return !uploadFieldSetItem.IsIgnored ? uploadFieldSetItem.Value : null;
            }

            try
            {
                // The same client serves the lookups and the final post, and the using block
                // disposes it even when a lookup fails and the method returns early.
                using (var client = _connector.CreateServiceClient(context, connection_settings))
                {
                    var recordRequest = new Record();

                    // Fields are handled in the order the field set enumerates them. The first
                    // lookup that fails returns at once, before the file is opened and before any
                    // record is created. Finalise has no case here and is read after the loop.
                    foreach (var uploadFieldSetItem in upload_field_set.BuiltinFields)
                    {
                        if (uploadFieldSetItem.IsIgnored)
                            continue;

                        context.LogDebugMessage(
                            LogLevel.Debug,
                            $"Setting '{uploadFieldSetItem.Name}' = '{uploadFieldSetItem.Value}'");

                        // Title and structured title are copied as given, including empty strings.
                        var fieldValue = uploadFieldSetItem.Value;

                        switch (uploadFieldSetItem.Name)
                        {
                            case TITLE:
                                recordRequest.Title = fieldValue;
                                break;

                            case GENERATED_TITLE:
                                recordRequest.GeneratedTitle = fieldValue;
                                break;

                            case RECORD_TYPE:
                            {
                                // The lookup result is a pair: the outcome, plus a reference that
                                // is null on failure and set on success.
                                var (recordTypeResult, recordTypeRef) =
                                    ResolveRecordTypeField(context, client, uploadFieldSetItem);
                                if (recordTypeResult != ActionResult.Success)
                                    return recordTypeResult;

                                recordRequest.RecordType = recordTypeRef;
                                break;
                            }

                            case CONTAINER:
                            {
                                var (fileResult, containerRef) =
                                    ResolveRecordField(context, client, uploadFieldSetItem);
                                if (fileResult != ActionResult.Success)
                                    return fileResult;

                                recordRequest.Container = containerRef;
                                break;
                            }
                        }
                    }

                    // Custom fields are parsed after the built-in loop. ParseCustomFields replaces
                    // the request's Fields with a new dictionary.
                    context.LogDebugMessage(LogLevel.Debug, $"Parsing custom fields");
                    ParseCustomFields(context, upload_field_set, recordRequest);

                    // The record is set as final only when Finalise is present, not ignored,
                    // non-empty and converts to true. An empty or ignored Finalise leaves
                    // SetAsFinal unset.
                    var finaliseValue = GetUploadFieldSetValue(FINALISE);
                    if (!string.IsNullOrEmpty(finaliseValue) &&
                        StringConverter.ConvertToBoolean(finaliseValue))
                    {
                        context.LogDebugMessage(LogLevel.Debug, "Setting as final");
                        recordRequest.SetAsFinal = new SetAsFinal();
                    }

                    context.LogDebugMessage(LogLevel.Debug, $"Opening file stream '{document_path}'");
                    // The file is opened read-only. FileShare.Read lets other processes read it
                    // during the upload but not write to it.
                    using (var fileStream = new FileStream(
                        document_path,
                        FileMode.Open,
                        FileAccess.Read,
                        FileShare.Read))
                    {
                        context.LogDebugMessage(LogLevel.Debug, $"Creating new record: FileSize={fileStream.Length}");

                        // Blocks on the async post. Path.GetFileName sends only the file name, so
                        // a path such as "C:\scan\a.pdf" is sent as "a.pdf".
                        var recordResponse = client
                            .PostRecordWithFileAsync(recordRequest, fileStream, Path.GetFileName(document_path))
                            .GetAwaiter()
                            .GetResult();

                        // Treats both a null error list and an empty one as success.
                        if (recordResponse.UpdateErrorResults == null ||
                            !recordResponse.UpdateErrorResults.Any())
                        {
                            context.LogDebugMessage(LogLevel.Debug, "Create record was successful");

                            // The first result is taken as the record that was just created.
                            var record = recordResponse.Results[0];

                            // If the record has no Number, the record-number reference is added
                            // with a null value. The URI is added as text.
                            var recordNumber = record.Number?.Value;
                            var recordUri = record.Uri;
                            var recordUriText = recordUri.ToString();

                            // Two references are returned: the record number, marked Searchable,
                            // and the URI, marked None.
                            document_references.Add(
                                "RecordNumber",
                                RECORD_NUMBER_FIELD_TYPE,
                                recordNumber,
                                recordNumber,
                                recordNumber,
                                DocumentReferenceTypes.Searchable);

                            document_references.Add(
                                "Uri",
                                "Record URI",
                                recordUriText,
                                recordUriText,
                                recordUriText,
                                DocumentReferenceTypes.None);

                            return ActionResult.Success;
                        }

                        // On failure a generic message is logged first, then each error's code and
                        // message, to both the debug and user logs.
                        context.LogDebugMessage(LogLevel.Error, "Create record failed");
                        context.LogUserErrorMessage("Create record failed");

                        recordResponse.UpdateErrorResults.ForEach(
                            e =>
                            {
                                context.LogDebugMessage(LogLevel.Error, $"[{e.ErrorCode}] {e.Message}");
                                context.LogUserErrorMessage($"[{e.ErrorCode}] {e.Message}");
                            });

                        return ActionResult.LocalError;
                    }
                }
            }
            catch (WebServiceException wse)
            {
                // A WebServiceException is handled separately so its ErrorMessage reaches the
                // user. It must be caught before the general Exception handler, which would
                // otherwise catch it.
                context.LogDebugMessage(
                    LogLevel.Failure,
                    wse.ErrorMessage);

                context.LogUserErrorMessage($"Create record failed, Error={wse.ErrorMessage}");
                return ActionResult.LocalError;
            }
            catch (Exception e)
            {
                // Catches everything else, including a file that cannot be opened, and logs the
                // full exception before the upload is reported as a local error.
                context.LogException(
                    LogLevel.Failure,
                    e,
                    true);

                context.LogUserErrorMessage($"Create record failed, Error={e.Message}");
                return ActionResult.LocalError;
            }
        }

        /// <summary>
        /// Sends the field value to the service, which looks it up as either a URI or a name. Zero
        /// results give LocalError with a null reference. If several records match, only the first
        /// match's Uri is used.
        /// </summary>
        private static (ActionResult, RecordTypeRef) ResolveRecordTypeField(
            IContext context,
            TrimClientHelper client,
            ITargetField upload_field)
        {
            var uriOrName = upload_field.Value;
            var recordTypeResponse = client.GetRecordTypeByUriOrName(uriOrName).GetAwaiter().GetResult();
            if (recordTypeResponse.TotalResults == 0)
            {
                context.LogDebugMessage(LogLevel.Error, $"Could not find record type '{uriOrName}'");
                context.LogUserErrorMessage($"Could not find record type '{uriOrName}'.");

                return (ActionResult.LocalError, null);
            }

            return (ActionResult.Success, new RecordTypeRef {Uri = recordTypeResponse.Results.First().Uri});
        }

        /// <summary>
        /// Resolves a record from a URI or number and returns only its Uri. A Record Uri value must
        /// parse as a long: "12345" passes, while "REC/1" is rejected before any service call.
        /// Every other selected type is sent to the service unchanged.
        /// </summary>
        private static (ActionResult, RecordRef) ResolveRecordField(
            IContext context,
            TrimClientHelper client,
            ITargetField upload_field)
        {
            var uriOrNumber = upload_field.Value;

            switch (upload_field.SelectedType)
            {
                // The only case is guarded, so a value that does not match it falls out of the
                // switch and continues to the lookup.
                case RECORD_URI_FIELD_TYPE when !long.TryParse(upload_field.Value, out _):
                    context.LogDebugMessage(LogLevel.Error,
                        $" Value '{uriOrNumber}' is not a valid URI. UploadField={upload_field.Name}");

                    context.LogUserErrorMessage(
                        $"Value '{uriOrNumber}' is not a valid URI. UploadField={upload_field.Name}");

                    return (ActionResult.LocalError, null);
            }

            context.LogDebugMessage(LogLevel.Debug, $"Getting record info: UriOrNumber={uriOrNumber}");

            var response =
                client.GetRecordAsync(uriOrNumber, (string[])null, null, "Both").GetAwaiter().GetResult();
            // Zero results mean nothing matched. The caller receives LocalError and stops the
            // upload.
            if (response.TotalResults == 0)
            {
                context.LogDebugMessage(LogLevel.Error, $"Could not find record by uri or number: Value={uriOrNumber}");
                context.LogUserErrorMessage($"Could not find record by Uri or Number '{uriOrNumber}'.");

                return (ActionResult.LocalError, null);
            }

            return (ActionResult.Success, new RecordRef {Uri = response.Results.First().Uri});
        }

        /// <summary>
        /// Converts each non-ignored custom field according to its SelectedType and adds it under
        /// the field's name. A value that cannot be parsed is logged and that field is left out,
        /// and the upload continues. An empty value produces a property that clears the field.
        /// </summary>
        private static void ParseCustomFields(
            IContext context,
            IFieldSet upload_field_set,
            Record update_request)
        {
            // Any Fields already on the request are replaced, not merged.
            update_request.Fields = new FieldDictionary();

            foreach (var custom_field in upload_field_set.CustomFields)
            {
                if (custom_field.IsIgnored)
                    continue;

                context.LogDebugMessage(
                    LogLevel.Debug,
                    $"Updating field: Name='{custom_field.Name}' SelectedType='{custom_field.SelectedType}' Value='{custom_field.Value}'");

                ITrimProperty fieldProperty = null;

                switch (custom_field.SelectedType)
                {
                    // A Date must match the pattern year-month-day exactly, with hyphens. The time
                    // part is always marked as cleared. An empty value clears both date and time.
                    case DATE_FIELD_TYPE:
                    {
                        if (string.IsNullOrEmpty(custom_field.Value))
                            fieldProperty = new TrimDateTime {IsClear = true, IsTimeClear = true};
                        else if (DateTime.TryParseExact(
                            custom_field.Value,
                            "yyyy'-'MM'-'dd",
                            CultureInfo.InvariantCulture,
                            DateTimeStyles.AssumeLocal,
                            out var date))
                            fieldProperty = new TrimDateTime
                                {IsClear = false, IsTimeClear = true, DateTime = date};
                        else
                        {
                            context.LogDebugMessage(
                                LogLevel.Error,
                                $"Could not parse Date value '{custom_field.Value}'");
                            continue;
                        }

                        break;
                    }

                    // A DateTime must include seconds and a UTC offset such as "+10:00". Without
                    // the offset the parse fails and the field is skipped. When the offset is
                    // present, TryParseExact converts the value to local time.
                    case DATE_TIME_FIELD_TYPE:
                    {
                        if (string.IsNullOrEmpty(custom_field.Value))
                            fieldProperty = new TrimDateTime
                                {IsClear = true, IsTimeClear = true, DateTime = null};
                        else if (DateTime.TryParseExact(
                            custom_field.Value,
                            "yyyy'-'MM'-'dd'T'HH':'mm':'sszzz",
                            CultureInfo.InvariantCulture,
                            DateTimeStyles.AssumeLocal,
                            out var datetime))
                            fieldProperty = new TrimDateTime
                                {IsClear = false, IsTimeClear = false, DateTime = datetime};
                        else
                        {
                            context.LogDebugMessage(
                                LogLevel.Error,
                                $"Could not parse DateTime value '{custom_field.Value}'");
                            continue;
                        }

                        break;
                    }

                    // decimal.TryParse without a culture argument uses the current culture, so
                    // whether "1.5" or "1,5" parses depends on the machine's settings.
                    case DECIMAL_FIELD_TYPE:
                    {
                        if (string.IsNullOrEmpty(custom_field.Value))
                            fieldProperty = new TrimProperty<decimal> {Value = null};
                        else if (decimal.TryParse(custom_field.Value, out var valueResult))
                            fieldProperty = new TrimProperty<decimal> {Value = valueResult};
                        else
                        {
                            context.LogDebugMessage(
                                LogLevel.Error,
                                $"Could not parse Decimal value '{custom_field.Value}'");
                            continue;
                        }

                        break;
                    }

                    // Values outside the int range, for example "3000000000", fail to parse and
                    // the field is skipped. Such values fit the Long type.
                    case INTEGER_FIELD_TYPE:
                    {
                        if (string.IsNullOrEmpty(custom_field.Value))
                            fieldProperty = new TrimProperty<int> {Value = null};
                        else if (int.TryParse(custom_field.Value, out var valueResult))
                            fieldProperty = new TrimProperty<int> {Value = valueResult};
                        else
                        {
                            context.LogDebugMessage(
                                LogLevel.Error,
                                $"Could not parse Integer value '{custom_field.Value}'");
                            continue;
                        }

                        break;
                    }

                    case LONG_FIELD_TYPE:
                    {
                        if (string.IsNullOrEmpty(custom_field.Value))
                            fieldProperty = new TrimProperty<long> {Value = null};
                        else if (long.TryParse(custom_field.Value, out var valueResult))
                            fieldProperty = new TrimProperty<long> {Value = valueResult};
                        else
                        {
                            context.LogDebugMessage(
                                LogLevel.Error,
                                $"Could not parse Long value '{custom_field.Value}'");
                            continue;
                        }

                        break;
                    }

                    // String, and any type not matched above (including Record Number and Record
                    // Uri), is stored as the raw value, with empty or null passed through as is.
                    case STRING_FIELD_TYPE:
                    default:
                    {
                        fieldProperty = new TrimStringProperty {Value = custom_field.Value};
                        break;
                    }
                }

                // Reached only when conversion succeeded, because every parse failure continues
                // the loop before this point.
                update_request.Fields.Add(
                    custom_field.Name,
                    fieldProperty);
            }
        }
    }
}
