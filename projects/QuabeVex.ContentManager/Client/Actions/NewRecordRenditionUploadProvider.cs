/*
 * Attaches a new rendition to an existing content-manager record by uploading a local file and
 * posting a record update. The host first calls GetBuiltinUploadFields to declare the Record,
 * Rendition Type and Description fields, and BrowseStaticFieldValue to let the user pick a
 * rendition type. UploadDocument then runs in a fixed order. It resolves the target record, builds
 * the rendition from the built-in and custom fields, uploads the file, and posts the record with
 * that rendition as its child. Any failure while resolving or building returns Failure before the
 * file is opened or sent.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Windows;

using IXVEVO.GARROLOR.ServiceModel;

using PriraTor.Connectors.QuabeVex.ContentManager.Library;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using PriraTor.Connectors.Sdk.Core;

using static PriraTor.Connectors.QuabeVex.ContentManager.Library.TrimClientHelper;

namespace PriraTor.Connectors.QuabeVex.ContentManager.Client.Actions
{
    /// <summary>
    /// Registered under the "NewRecordRendition" action name. It holds no state besides the
    /// connector, so each call builds its own service client and requests.
    /// </summary>
    [ActionDescriptor("NewRecordRendition", "New Record Rendition", Description = "Creates a new rendition of a record.")]
    internal class NewRecordRenditionUploadProvider : IUploadDocument
    {
        #region Constructors
        /// <summary>
        /// The connector supplies the service client for every upload.
        /// </summary>
        public NewRecordRenditionUploadProvider(Connector connector)
        {
            // A null connector is rejected here, so later calls can use _connector without
            // checking it.
            _connector = connector ?? throw new ArgumentNullException(nameof(connector));
        }

        #endregion

        #region IUploadDocument

        #region Fields

        /// <summary>
        /// Names of the built-in fields. They are the keys used both when declaring the fields and
        /// when reading them back from the field set.
        /// </summary>
        private const string RECORD = "Record";
        private const string RENDITION_TYPE = "Rendition Type";
        private const string DESCRIPTION = "Description";
        
        /// <summary>
        /// Selectable types for the Record field. The chosen one decides whether the value is
        /// treated as a record number or as a numeric URI.
        /// </summary>
        private const string RECORD_NUMBER_FIELD_TYPE = "Record Number";
        private const string RECORD_URI_FIELD_TYPE = "Record Uri";

        /// <summary>
        /// Type names a custom field may carry. ParseCustomFields switches on these exact strings
        /// to choose how to convert the value.
        /// </summary>
        private const string BOOLEAN_FIELD_TYPE = "Boolean";
        private const string DATE_FIELD_TYPE = "Date";
        private const string DATE_TIME_FIELD_TYPE = "DateTime";
        private const string DECIMAL_FIELD_TYPE = "Decimal";
        private const string INTEGER_FIELD_TYPE = "Integer";
        private const string LONG_FIELD_TYPE = "Long";
        private const string STRING_FIELD_TYPE = "String";

        /// <summary>
        /// The only rendition type values MakeRecordRenditionCreateRequest accepts. Any other value
        /// fails the upload.
        /// </summary>
        private const string OCR_RENDITION_TYPE = "OCR";
        private const string ORIGINAL_RENDITION_TYPE = "Original";
        private const string REDACTED_RENDITION_TYPE = "Redacted";

        private readonly Connector _connector;
        /// <summary>
        /// Custom field types offered to the user: Boolean, Date, DateTime, Decimal, Long and
        /// String.
        /// </summary>
        private readonly string[] CUSTOM_FIELD_TYPES = new string[] { BOOLEAN_FIELD_TYPE, DATE_FIELD_TYPE, DATE_TIME_FIELD_TYPE, DECIMAL_FIELD_TYPE, LONG_FIELD_TYPE, STRING_FIELD_TYPE };
        private readonly string[] RECORD_IDENTIFIER_TYPES = new string[] { RECORD_NUMBER_FIELD_TYPE, RECORD_URI_FIELD_TYPE };
        private readonly string[] STRING_FIELD_TYPES = new string[] { STRING_FIELD_TYPE };
        /// <summary>
        /// The choices shown by the rendition type picker. They are the same three values accepted
        /// when the request is built.
        /// </summary>
        private readonly string[] RENDITION_TYPES = new string[] { OCR_RENDITION_TYPE, ORIGINAL_RENDITION_TYPE, REDACTED_RENDITION_TYPE };

        #endregion

        /// <summary>
        /// Browses static field value.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="connection_settings">The connection settings.</param>
        /// <param name="upload_settings">The upload settings.</param>
        /// <param name="current_field_set">The current field set.</param>
        /// <param name="field_name">Name of the field.</param>
        /// <param name="field_value">The field value.</param>
        /// <returns></returns>
        public ActionResult BrowseStaticFieldValue(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, string field_name, ref string field_value)
        {
            // Only the Rendition Type field gets a picker. Every other field returns Success and
            // keeps its value unchanged.
            if (field_name == RENDITION_TYPE)
            {
                // The current value is passed in as the preselected item. The user's choice is
                // written back through the same ref parameter, and the form's own result is
                // returned.
                return context.FormTools.ShowChooseFromListForm("Rendition Types", "Selct rendition type", RENDITION_TYPES, field_value, out field_value, default, context.OwnerWindow);
            }

            return ActionResult.Success;
        }

        /// <summary>
        /// Gets the built-in upload fields.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="connection_settings">The connection settings.</param>
        /// <param name="upload_settings">The upload settings.</param>
        /// <param name="upload_field_set">The upload field set.</param>
        /// <returns></returns>
        public ActionResult GetBuiltinUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSetDefinition upload_field_set)
        {
            // The Record field defaults to the Record Number type. Its value is required and has
            // no default value.
            upload_field_set.AddField(RECORD, "", true, RECORD_IDENTIFIER_TYPES, RECORD_NUMBER_FIELD_TYPE, 0, 0, ValueRequiredTypes.Required, false);
            // Rendition Type defaults to "OCR". Its values are the ones BrowseStaticFieldValue
            // offers through the picker.
            upload_field_set.AddField(RENDITION_TYPE, OCR_RENDITION_TYPE, false, STRING_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.Required, true);
            upload_field_set.AddField(DESCRIPTION, "", false, STRING_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.Required, false);

            // With arbitrary names turned off, the user can only map values onto the three
            // declared fields.
            upload_field_set.AllowArbitraryFieldNameEntry = false; // set to 'false' to use only the configured builtin fields.

            // Eight type names in all: the six custom types followed by the two record identifier
            // types.
            upload_field_set.AvailableFieldTypes = CUSTOM_FIELD_TYPES.Concat(RECORD_IDENTIFIER_TYPES).ToList();

            return ActionResult.Success;
        }

        /// <summary>
        /// Must be implimented if the IUploadDocument interface is implimented. (Even when not required).
        /// </summary>
        /// <param name="context">Provides context to the action</param>
        /// <param name="connection_settings">The settings configured for the connection</param>
        /// <param name="upload_settings">The settings for the upload</param>
        /// <param name="current_field_set">The current Index Fields to be populated</param>
        /// <param name="custom_fields">Collection of user added custom fields.</param>
        /// <returns>
        /// Action result status
        /// </returns>
        public ActionResult GetCustomUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, ICustomFields custom_fields)
        {
            // No custom fields are supplied here. Custom fields the user adds still reach
            // ParseCustomFields through the upload field set.
            return ActionResult.Success;
        }

        /// <summary>
        /// Called to request the settings required by the SendDocument Task
        /// </summary>
        /// <param name="context">Provides context to the task</param>
        /// <param name="setting_definitions">The setting definitions.</param>
        /// <returns></returns>
        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            // No additional settings required
            return true;
        }

        /// <summary>
        /// Upload a document into System
        /// </summary>
        /// <param name="context">Provides context to the task</param>
        /// <param name="connection_settings">The settings configured for the connection</param>
        /// <param name="upload_settings">The settings for the upload</param>
        /// <param name="upload_field_set">Indexing information gathered from the user and/or the document</param>
        /// <param name="document_path">The path to the document</param>
        /// <param name="index_file_path">The path to the index file</param>
        /// <param name="document_references">Collection of document references</param>
        /// <param name="document_info">Information about the document</param>
        /// <returns>
        /// Action result status
        /// </returns>
        public ActionResult UploadDocument(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet upload_field_set, string document_path, string index_file_path, IDocumentReferenceCollection document_references, IDocumentInfo document_info)
        {
            // Only ArgumentException is turned into a logged Failure. Any other exception
            // propagates to the caller.
            try
            {
                // The client is disposed when the using block ends. That happens on every return
                // path, including the early failures.
                using (var client = _connector.CreateServiceClient(context, connection_settings))
                {
                    // Both requests are built before the file is opened. Bad record or rendition
                    // input therefore stops the action without uploading anything.
                    if (!MakeRecordUpdateRequest(
                        context, 
                        client, 
                        upload_field_set, 
                        out var update_request))
                    {
                        return ActionResult.Failure;
                    }

                    if (!MakeRecordRenditionCreateRequest(
                        context, 
                        client, 
                        upload_field_set, 
                        out var record_rendition_request))
                    {
                        return ActionResult.Failure;
                    }
                
                    context.LogDebugMessage(LogLevel.Flow, $"Opening file stream '{document_path}'");

                    // The file is opened read-only with FileShare.Read. Other readers can keep it
                    // open, but a writer holding it open makes this open throw.
                    using (FileStream file_stream = new FileStream(document_path, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        var file_name = Path.GetFileName(document_path);
                        var file_extension = Path.GetExtension(document_path);
                        // The MIME type comes from the file extension alone, not from the file's
                        // content.
                        var file_content_type = context.DocumentTools.ExtensionToMimeType(file_extension);

                        // The async upload is waited on synchronously. Its returned server-side
                        // path is what links the uploaded file to the rendition below.
                        var upload_file_response = client.UploadFile(file_stream, file_name, file_content_type).GetAwaiter().GetResult();

                        context.LogDebugMessage(LogLevel.Flow, $"File uploaded to '{upload_file_response.FilePath}'");

                        // The rendition points at the already uploaded file by path rather than
                        // carrying the file content.
                        record_rendition_request.FromFileName = upload_file_response.FilePath;
                        // The update request carries just this one rendition as a child of the
                        // target record.
                        update_request.ChildRenditions = new List<RecordRendition> { record_rendition_request };

                        context.LogDebugMessage(LogLevel.Flow, $"Creating rendition");

                        var response = client.PostRecordAsync(update_request).GetAwaiter().GetResult();
                        // A null or empty error list counts as success. Any entry at all makes the
                        // whole action fail.
                        if (response.UpdateErrorResults == null || !response.UpdateErrorResults.Any())
                        {
                            context.LogDebugMessage(LogLevel.Flow, $"Create rendition was successful");
                            return ActionResult.Success;
                        }

                        context.LogDebugMessage(LogLevel.Error, $"Create new rendition failed");
                        context.LogUserErrorMessage($"Create new rendition failed");

                        // Each error's code and message go to both the debug log and the
                        // user-facing error log.
                        response.UpdateErrorResults.ForEach(e =>
                        {
                            context.LogDebugMessage(LogLevel.Error, $"[{e.ErrorCode}] {e.Message}");
                            context.LogUserErrorMessage($"[{e.ErrorCode}] {e.Message}");
                        });

                        return ActionResult.Failure;
                    }
                }
            }
            catch (ArgumentException ex)
            {
                context.LogException(LogLevel.Exception, ex, true);
                context.LogUserErrorMessage($"Create record rendition failed, Error=" + ex.Message);
                return ActionResult.Failure;
            }
        }

        /// <summary>
        /// Resolves the Record field to a record and builds an update request that carries only
        /// that record's URI. It returns false only when a URI value is not numeric.
        /// </summary>
        private static bool MakeRecordUpdateRequest(
            IContext context, 
            TrimClientHelper client,
            IFieldSet upload_field_set,
            out Record update_request)
        {
            var record_field_value = upload_field_set.BuiltinFields[RECORD].Value;

            Record record_info = null;
            // A Record Number selection and a Record Uri selection call the same helper with the
            // raw value. Any other selected type is handled like Record Uri.
            switch (upload_field_set.BuiltinFields[RECORD].SelectedType)
            {
                case RECORD_NUMBER_FIELD_TYPE:
                    context.LogDebugMessage(LogLevel.Flow, $"Getting record info: Number={record_field_value}");
                    record_info = GetRecordUriAndCheckoutInfo(client, record_field_value);
                    break;

                case RECORD_URI_FIELD_TYPE:
                default:
                    // A URI must parse as a long, such as "123"; a value like "REC-12" fails here.
                    // The parsed number is discarded, and the original string is passed on.
                    if (!long.TryParse(record_field_value, out var _))
                    {
                        context.LogDebugMessage(LogLevel.Error, $"Record is not a valid URI: Value={record_field_value}");
                        context.LogUserErrorMessage($"Record is not a valid URI: Value={record_field_value}.");

                        // The out parameter must be assigned before returning. The caller ignores
                        // it when the result is false.
                        update_request = null;
                        return false;

                    }

                    context.LogDebugMessage(LogLevel.Flow, $"Getting record info: Uri={record_field_value}");
                    record_info = GetRecordUriAndCheckoutInfo(client, record_field_value);
                    break;
            }

            context.LogDebugMessage(LogLevel.Flow, $"Record to update URI={record_info.Uri}");

            // Only the URI is copied into the new Record. The child rendition is attached later in
            // UploadDocument.
            update_request = new Record();
            update_request.Uri = record_info.Uri;

            return true;
        }

        /// <summary>
        /// Fills a new rendition from the built-in fields, then from the custom fields. It returns
        /// false only for an unrecognised rendition type.
        /// </summary>
        private static bool MakeRecordRenditionCreateRequest(
            IContext context,
            TrimClientHelper client,
            IFieldSet upload_field_set,
            out RecordRendition request)
        {
            request = new RecordRendition();

            foreach (var builtin_field in upload_field_set.BuiltinFields)
            {
                // An ignored Rendition Type field leaves TypeOfRendition unset, and an ignored
                // Description leaves Description unset.
                if (builtin_field.IsIgnored)
                {
                    continue;
                }

                // The Record field matches no case here and passes through untouched, because
                // MakeRecordUpdateRequest handles it.
                switch (builtin_field.Name)
                {
                    case RENDITION_TYPE:
                        // The match is exact and case-sensitive. For example, "ocr" falls to the
                        // default case and fails the whole upload.
                        switch (builtin_field.Value)
                        {
                            case OCR_RENDITION_TYPE:
                                var ocr_type = RenditionType.OCR;
                                context.LogDebugMessage(LogLevel.Flow, $"Setting 'TypeOfRendition' = '{ocr_type}'");
                                request.TypeOfRendition = new TrimProperty<RenditionType> { Value = ocr_type };
                                break;
                            case ORIGINAL_RENDITION_TYPE:
                                var original_type = RenditionType.Original;
                                context.LogDebugMessage(LogLevel.Flow, $"Setting 'TypeOfRendition' = '{original_type}'");
                                request.TypeOfRendition = new TrimProperty<RenditionType> { Value = original_type };
                                break;
                            case REDACTED_RENDITION_TYPE:
                                var redacted_type = RenditionType.Redacted;
                                context.LogDebugMessage(LogLevel.Flow, $"Setting 'TypeOfRendition' = '{redacted_type}'");
                                request.TypeOfRendition = new TrimProperty<RenditionType> { Value = redacted_type };
                                break;
                            default:
                                context.LogDebugMessage(LogLevel.Error, $"Rendition type '{builtin_field.Value}' is not supported");
                                context.LogUserErrorMessage($"Rendition type '{builtin_field.Value}' is not supported.");
                                return false;
                        }
                        // This break only ends the outer switch, so the loop goes on to the next
                        // built-in field.
                        break;

                    case DESCRIPTION:
                        context.LogDebugMessage(LogLevel.Flow, $"Setting 'Description' = '{builtin_field.Value}'");
                        request.Description = builtin_field.Value;
                        break;
                }
            }

            context.LogDebugMessage(LogLevel.Flow, $"Parsing rendition custom fields");
            // A new FieldDictionary is assigned to request.Fields and passed in in the same step.
            // The custom fields therefore land directly on the rendition.
            ParseCustomFields(context, upload_field_set.CustomFields, request.Fields = new FieldDictionary());

            return true;
        }

        /// <summary>
        /// Converts each custom field's text into a typed property and adds it under the field's
        /// name. A value that cannot be parsed is skipped with a debug error only; it neither fails
        /// the upload nor shows a user message.
        /// </summary>
        private static void ParseCustomFields(IContext context, IFieldsView<ITargetField> custom_fields, FieldDictionary rendition_request)
        {
            foreach (var custom_field in custom_fields)
            {
                if (custom_field.IsIgnored)
                {
                    continue;
                }

                context.LogDebugMessage(LogLevel.Flow, $"Updating field: Name='{custom_field.Name}' SelectedType='{custom_field.SelectedType}' Value='{custom_field.Value}'");

                ITrimProperty trim_property = null;

                switch (custom_field.SelectedType)
                {
                    case BOOLEAN_FIELD_TYPE:
                        // An empty value is not skipped. It adds a property with a null Value, so
                        // the field is still sent.
                        if (string.IsNullOrEmpty(custom_field.Value))
                        {
                            trim_property = new TrimProperty<bool> { Value = null };
                            break;
                        }

                        // bool.TryParse accepts only "true" or "false", in any letter case and
                        // with surrounding white space allowed. Values such as "1" or "yes" are
                        // skipped.
                        if (bool.TryParse(custom_field.Value, out var result_boolean_value))
                        {
                            trim_property = new TrimProperty<bool> { Value = result_boolean_value };
                        }
                        else
                        {
                            context.LogDebugMessage(LogLevel.Error, $"Could not parse Boolean value '{custom_field.Value}'");
                            // The continue bypasses the Add at the end of the loop, so the field
                            // is left out of the rendition entirely.
                            continue;
                        }
                        break;

                    case DATE_FIELD_TYPE:
                        if (string.IsNullOrEmpty(custom_field.Value))
                        {
                            // An empty Date is sent as a cleared date with no time, rather than
                            // being omitted.
                            trim_property = new TrimDateTime
                            {
                                IsClear = true,
                                IsTimeClear = true,
                            };
                            break;
                        }

                        // The input must match year-month-day exactly, such as four digits, a
                        // dash, two digits, a dash and two digits. AssumeLocal marks the result as
                        // local time, and the time part is flagged as cleared.
                        if (DateTime.TryParseExact(custom_field.Value, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeLocal, out var result_date_value))
                        {
                            trim_property = new TrimDateTime
                            {
                                IsClear = false,
                                IsTimeClear = true,
                                DateTime = result_date_value,
                            };
                        }
                        else
                        {
                            context.LogDebugMessage(LogLevel.Error, $"Could not parse Date value '{custom_field.Value}'");
                            continue;
                        }
                        break;

                    case DATE_TIME_FIELD_TYPE:
                        if (string.IsNullOrEmpty(custom_field.Value))
                        {
                            trim_property = new TrimDateTime
                            {
                                IsClear = true,
                                IsTimeClear = true,
                                DateTime = null,
                            };
                            break;
                        }

                        // The input must include seconds and an offset, such as "T14:30:00+10:00".
                        // Because an offset is present, the parsed value is converted to local
                        // time.
                        if (DateTime.TryParseExact(custom_field.Value, "yyyy-MM-ddTHH:mm:sszzz", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeLocal, out var result_datetime_value))
                        {
                            trim_property = new TrimDateTime
                            {
                                IsClear = false,
                                IsTimeClear = false,
                                DateTime = result_datetime_value,
                            };
                        }
                        else
                        {
                            context.LogDebugMessage(LogLevel.Error, $"Could not parse DateTime value '{custom_field.Value}'");
                            continue;
                        }
                        break;

                    case DECIMAL_FIELD_TYPE:
                        if (string.IsNullOrEmpty(custom_field.Value))
                        {
                            trim_property = new TrimProperty<decimal> { Value = null };
                            break;
                        }

                        // No culture is passed, so the current culture decides the decimal
                        // separator. A value like "12,5" may parse or fail depending on the
                        // machine.
                        if (decimal.TryParse(custom_field.Value, out var result_decimal_value))
                        {
                            trim_property = new TrimProperty<decimal> { Value = result_decimal_value };
                        }
                        else
                        {
                            context.LogDebugMessage(LogLevel.Error, $"Could not parse Decimal value '{custom_field.Value}'");
                            continue;
                        }
                        break;

                    case INTEGER_FIELD_TYPE:
                        if (string.IsNullOrEmpty(custom_field.Value))
                        {
                            trim_property = new TrimProperty<int> { Value = null };
                            break;
                        }

                        // int.TryParse fails on anything outside the Int32 range, so such a value
                        // is skipped rather than wrapped. Like the decimal case, it uses the
                        // current culture.
                        if (int.TryParse(custom_field.Value, out var result_integer_value))
                        {
                            trim_property = new TrimProperty<int> { Value = result_integer_value };
                        }
                        else
                        {
                            context.LogDebugMessage(LogLevel.Error, $"Could not parse Integer value '{custom_field.Value}'");
                            continue;
                        }
                        break;

                    case LONG_FIELD_TYPE:
                        if (string.IsNullOrEmpty(custom_field.Value))
                        {
                            trim_property = new TrimProperty<long> { Value = null };
                            break;
                        }

                        // The Long case follows the Integer rules but with the Int64 range.
                        if (long.TryParse(custom_field.Value, out var result_long_value))
                        {
                            trim_property = new TrimProperty<long> { Value = result_long_value };
                        }
                        else
                        {
                            context.LogDebugMessage(LogLevel.Error, $"Could not parse Long value '{custom_field.Value}'");
                            continue;
                        }
                        break;

                    case STRING_FIELD_TYPE:
                    // Any unlisted type also ends up here, and the value is passed through as text
                    // without conversion. An empty or null value is sent as-is instead of being
                    // cleared.
                    default:
                        trim_property = new TrimStringProperty { Value = custom_field.Value };
                        break;
                }

                // Every field that was not skipped is added here, including the null and cleared
                // values from empty input.
                rendition_request.Add(custom_field.Name, trim_property);
            }
        }
        #endregion
    }
}
