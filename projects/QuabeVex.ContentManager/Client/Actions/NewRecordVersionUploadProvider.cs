/*
 * Uploads a file as a new revision of an existing record through the connector's service client.
 * The host calls GetBuiltinUploadFields to declare the Record, Comments and Finalise fields and
 * the types that custom fields may use. UploadDocument then reads the filled field set and
 * resolves the target record to a numeric URI, looking it up when a record number is given. It
 * copies comments, custom field values and the finalise flag onto a Record request and posts it
 * with the file stream. On success the record number and URI are returned as document references;
 * any failure is logged, shown to the user and reported as ActionResult.Failure.
 */
using PriraTor.Connectors.QuabeVex.ContentManager.Client.Properties;
using PriraTor.Connectors.QuabeVex.ContentManager.Library;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using PriraTor.Connectors.Sdk.Core;
using IXVEVO.GARROLOR.ServiceModel;
using System;
using System.IO;
using System.Linq;
using System.Windows;

namespace PriraTor.Connectors.QuabeVex.ContentManager.Client.Actions
{
    /// <summary>
    /// Registers the provider under the action id NewRecordVersion; it keeps only the connector and
    /// builds a fresh service client for each upload.
    /// </summary>
    [ActionDescriptor("NewRecordVersion", "New Record Version", Description = "Creates a new version of a record.")]
    internal class NewRecordVersionUploadProvider : IUploadDocument
    {
        #region Private Members

        /// <summary>
        /// Names of the three built-in upload fields; UploadDocument looks them up in BuiltinFields
        /// by these exact strings.
        /// </summary>
        private const string RECORD = "Record";
        private const string COMMENTS = "Comments";
        private const string FINALISE = "Finalise";
        /// <summary>
        /// Field type labels compared against each field's SelectedType in UploadDocument and
        /// ParseCustomFields; types with no case there, such as Boolean and String, are sent as
        /// strings.
        /// </summary>
        private const string RECORD_NUMBER_FIELD_TYPE = "Record Number";
        private const string RECORD_URI_FIELD_TYPE = "Record Uri";
        private const string BOOLEAN_FIELD_TYPE = "Boolean";
        private const string DATE_FIELD_TYPE = "Date";
        private const string DATE_TIME_FIELD_TYPE = "DateTime";
        private const string DECIMAL_FIELD_TYPE = "Decimal";
        private const string INTEGER_FIELD_TYPE = "Integer";
        private const string LONG_FIELD_TYPE = "Long";
        private const string STRING_FIELD_TYPE = "String";

        private readonly Connector _connector;
        /// <summary>
        /// Type lists offered to fields: the Record field may be given by number or by URI, while
        /// custom fields may use any entry of CUSTOM_FIELD_TYPES or the two identifier types.
        /// </summary>
        private readonly string[] BOOLEAN_FIELD_TYPES = new string[] { BOOLEAN_FIELD_TYPE };
        private readonly string[] CUSTOM_FIELD_TYPES = new string[] { BOOLEAN_FIELD_TYPE, DATE_FIELD_TYPE, DATE_TIME_FIELD_TYPE, DECIMAL_FIELD_TYPE, LONG_FIELD_TYPE, STRING_FIELD_TYPE };
        private readonly string[] RECORD_IDENTIFIER_TYPES = new string[] { RECORD_NUMBER_FIELD_TYPE, RECORD_URI_FIELD_TYPE };
        private readonly string[] STRING_FIELD_TYPES = new string[] { STRING_FIELD_TYPE };

        #endregion Private Members

        #region Constructors

        public NewRecordVersionUploadProvider(Connector connector)
        {
            // A null connector fails at construction rather than at the first upload.
            _connector = connector ?? throw new ArgumentNullException("connector");
        }

        #endregion Constructors

        #region IUploadDocument Implementation

        /// <summary>
        /// Leaves field_value unchanged and reports success.
        /// </summary>
        public ActionResult BrowseStaticFieldValue(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, string field_name, ref string field_value)
        {
            return ActionResult.Success;
        }

        public ActionResult GetBuiltinUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSetDefinition upload_field_set)
        {
            // Record is declared with the identifier types and defaults to Record Number, so
            // UploadDocument looks the record up by number unless the user picks Record Uri.
            upload_field_set.AddField(RECORD, "", true, RECORD_IDENTIFIER_TYPES, RECORD_NUMBER_FIELD_TYPE, 0, 0, ValueRequiredTypes.Default, false);
            upload_field_set.AddField(COMMENTS, "", false, STRING_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.Optional, false);
            upload_field_set.AddField(FINALISE, "", false, BOOLEAN_FIELD_TYPES, BOOLEAN_FIELD_TYPE, 0, 0, ValueRequiredTypes.Optional, false);
            // Lets the user add fields under any name; each becomes a custom field that
            // ParseCustomFields writes to the request under that name.
            upload_field_set.AllowArbitraryFieldNameEntry = true;
            // The identifier types offered here have no case in ParseCustomFields, so custom
            // fields using them reach the request as strings.
            upload_field_set.AvailableFieldTypes = CUSTOM_FIELD_TYPES.Concat(RECORD_IDENTIFIER_TYPES).ToList();
            return ActionResult.Success;
        }

        public ActionResult GetCustomUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, ICustomFields custom_fields)
        {
            return ActionResult.Success;
        }

        /// <summary>
        /// Declares no extra settings and returns true.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            return true;
        }

        public ActionResult UploadDocument(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet upload_field_set, string document_path, string index_file_path, IDocumentReferenceCollection document_references, IDocumentInfo document_info)
        {
            try
            {
                // The client is disposed when the upload ends, on each return path and when an
                // exception leaves the block.
                using (var client = _connector.CreateServiceClient(context, connection_settings))
                {
                    var update_request = new Record();

                    // The record must be resolved to a numeric URI before the request is built,
                    // because the request is keyed by Uri.
                    var record_value = upload_field_set.BuiltinFields[RECORD].Value;
                    long record_uri;
                    switch (upload_field_set.BuiltinFields[RECORD].SelectedType)
                    {
                        case RECORD_NUMBER_FIELD_TYPE:
                            context.LogDebugMessage(LogLevel.Debug, "Getting record info: Number=" + record_value);
                            // Looks the record up by number and takes the first result; if no
                            // record matches, First throws and the catch reports the failure. The
                            // async call is blocked on because this method is synchronous.
                            var record_info = client.GetRecordAsync(record_value, (string[])null, null, "Both").GetAwaiter().GetResult().Results.First();
                            record_uri = record_info.Uri;
                            break;

                        default:
                            // For Record Uri the value must parse as a long: '4521' gives URI
                            // 4521, while 'REC/4521' fails here before any file is opened.
                            if (!long.TryParse(record_value, out record_uri))
                            {
                                context.LogDebugMessage(LogLevel.Warning, "Record is not a valid URI: Value=" + record_value);
                                context.LogUserErrorMessage("Record is not a valid URI: Value=" + record_value + ".");
                                return ActionResult.Failure;
                            }
                            break;
                    }

                    update_request.Uri = record_uri;
                    // Marks the request as a new revision of the record identified by Uri.
                    update_request.makeNewRevision = true;

                    // Returns a built-in field's value, or null when the user set that field to
                    // ignored, so callers treat ignored and empty alike.
                    string id(string field_name)
                    {
                        if (!upload_field_set.BuiltinFields[field_name].IsIgnored)
                            return upload_field_set.BuiltinFields[field_name].Value;

                        return null;
                    }

                    // Only Comments is copied here; Record was handled above and Finalise is
                    // handled below, so both fall through the switch.
                    foreach (var field in upload_field_set.BuiltinFields)
                    {
                        if (field.IsIgnored)
                            continue;

                        switch (field.Name)
                        {
                            case COMMENTS:
                                context.LogDebugMessage(LogLevel.Debug, "Setting 'Comments' = '" + field.Value + "'");
                                update_request.comments = field.Value;
                                break;
                        }
                    }

                    context.LogDebugMessage(LogLevel.Debug, "Parsing custom fields");
                    // Replaces update_request.Fields with the parsed custom field values.
                    ParseCustomFields(context, upload_field_set, update_request);

                    var finaliseValue = id(FINALISE);
                    // Finalise applies only when present and converting to true; an empty, ignored
                    // or false value leaves SetAsFinal unset.
                    if (!string.IsNullOrEmpty(finaliseValue) && StringConverter.ConvertToBoolean(finaliseValue))
                    {
                        context.LogDebugMessage(LogLevel.Debug, "Setting as final");
                        update_request.SetAsFinal = new SetAsFinal();
                    }

                    context.LogDebugMessage(LogLevel.Debug, "Opening file stream '" + document_path + "'");
                    // The file is opened read-only with shared read access and stays open until
                    // the post completes; a missing file throws and is reported by the catch.
                    using (var fileStream = new FileStream(document_path, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        context.LogDebugMessage(LogLevel.Debug, "Creating new version of record: Uri=" + record_uri + " FileSize=" + fileStream.Length);
                        var update_response = client.PostRecordWithFileAsync(update_request, fileStream, Path.GetFileName(document_path)).GetAwaiter().GetResult();
                        // A null or empty error list counts as success.
                        if (update_response.UpdateErrorResults == null || !update_response.UpdateErrorResults.Any())
                        {
                            context.LogDebugMessage(LogLevel.Debug, "Create new version was successful");
                            // Success expects the response to carry the updated record at index 0.
                            var record = update_response.Results[0];
                            // The record number is returned as a reference only when the service
                            // supplied one; the URI reference is added on each success since it
                            // was known before the post.
                            if (record.Number?.Value != null)
                            {
                                var value = record.Number.Value;
                                document_references.Add("RecordNumber", RECORD_NUMBER_FIELD_TYPE, value, value, value, DocumentReferenceTypes.ExportFile);
                            }
                            document_references.Add("Uri", "Record URI", record_uri.ToString(), record_uri.ToString(), record_uri.ToString(), DocumentReferenceTypes.System);

                            return ActionResult.Success;
                        }

                        context.LogDebugMessage(LogLevel.Warning, "Create new version failed");
                        context.LogUserErrorMessage("Create new version failed");
                        // Writes each error both to the debug log and to the user, as '[code]
                        // message'.
                        void output_errors(UpdateErrorResponse e)
                        {
                            context.LogDebugMessage(LogLevel.Warning, "[" + e.ErrorCode + "] " + e.Message);
                            context.LogUserErrorMessage("[" + e.ErrorCode + "] " + e.Message);
                        }

                        update_response.UpdateErrorResults.ForEach(output_errors);

                        return ActionResult.Failure;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, whether from the client, the lookup, the file or the post, ends
                // the upload as a failure and shows its message to the user.
                context.LogException(LogLevel.Error, ex, true);
                context.LogUserErrorMessage("Create record version failed, Error=" + ex.Message);
                return ActionResult.Failure;
            }
        }

        /// <summary>
        /// Builds the request's field dictionary from custom fields that are not ignored,
        /// converting each value by its selected type. An empty value becomes a clearing value for
        /// date and number types. A value that fails to parse is logged as a warning and that field
        /// is left out of the request instead of failing the upload.
        /// </summary>
        private static void ParseCustomFields(IContext context, IFieldSet upload_field_set, Record update_request)
        {
            // Starts from an empty dictionary, so only fields set in this upload are sent.
            update_request.Fields = new FieldDictionary();

            foreach (var field in upload_field_set.CustomFields)
            {
                if (field.IsIgnored)
                    continue;

                context.LogDebugMessage(LogLevel.Debug, "Updating field: Name='" + field.Name + "' SelectedType='" + field.SelectedType + "' Value='" + field.Value + "'");

                ITrimProperty trim_value = null;

                switch (field.SelectedType)
                {
                    case DATE_FIELD_TYPE:

                        if (string.IsNullOrEmpty(field.Value))
                        {
                            trim_value = new TrimDateTime() { IsClear = true, IsTimeClear = true };
                        }
                        else
                        {
                            // Dates must be exactly year-month-day with dashes and are taken as
                            // local time; any other layout is skipped.
                            if (DateTime.TryParseExact(field.Value, "yyyy'-'MM'-'dd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeLocal, out DateTime value))
                                trim_value = new TrimDateTime() { IsClear = false, IsTimeClear = false, DateTime = value };
                            else
                            {
                                context.LogDebugMessage(LogLevel.Warning, "Could not parse Date value '" + field.Value + "'");
                                continue;
                            }
                        }

                        break;

                    case DATE_TIME_FIELD_TYPE:

                        if (string.IsNullOrEmpty(field.Value))
                        {
                            trim_value = new TrimDateTime() { IsClear = true, IsTimeClear = true, DateTime = null };
                        }
                        else
                        {
                            // Date-times need a 'T' separator, seconds and an offset such as
                            // +10:00; the offset in the text sets the instant, and a value without
                            // one fails and is skipped.
                            if (DateTime.TryParseExact(field.Value, "yyyy'-'MM'-'dd'T'HH':'mm':'sszzz", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeLocal, out DateTime value))
                                trim_value = new TrimDateTime() { IsClear = false, IsTimeClear = false, DateTime = value };
                            else
                            {
                                context.LogDebugMessage(LogLevel.Warning, "Could not parse DateTime value '" + field.Value + "'");
                                continue;
                            }
                        }

                        break;

                    case DECIMAL_FIELD_TYPE:

                        if (string.IsNullOrEmpty(field.Value))
                        {
                            // An empty number clears the property by sending a null Value.
                            trim_value = new TrimProperty<decimal> { Value = null };
                        }
                        else
                        {
                            // Parses with the current culture, so '12.5' succeeds where the
                            // culture uses a dot separator but may fail or differ elsewhere.
                            if (decimal.TryParse(field.Value, out decimal value))
                                trim_value = new TrimProperty<decimal> { Value = value };
                            else
                            {
                                context.LogDebugMessage(LogLevel.Warning, "Could not parse Decimal value '" + field.Value + "'");
                                continue;
                            }
                        }

                        break;

                    case INTEGER_FIELD_TYPE:

                        if (string.IsNullOrEmpty(field.Value))
                        {
                            trim_value = new TrimProperty<int> { Value = null };
                        }
                        else
                        {
                            // Values outside the int range, such as '3000000000', fail to parse
                            // and are skipped; the Long case accepts them.
                            if (int.TryParse(field.Value, out int value))
                                trim_value = new TrimProperty<int> { Value = value };
                            else
                            {
                                context.LogDebugMessage(LogLevel.Warning, "Could not parse Integer value '" + field.Value + "'");
                                continue;
                            }
                        }

                        break;

                    case LONG_FIELD_TYPE:

                        if (string.IsNullOrEmpty(field.Value))
                        {
                            trim_value = new TrimProperty<long> { Value = null };
                        }
                        else
                        {
                            if (long.TryParse(field.Value, out long value))
                                trim_value = new TrimProperty<long> { Value = value };
                            else
                            {
                                context.LogDebugMessage(LogLevel.Warning, "Could not parse Long value '" + field.Value + "'");
                                continue;
                            }
                        }

                        break;

                    default:

                        // Each other type, including String, Boolean and the identifier types, is
                        // sent as text without conversion, so an empty value is passed through as
                        // it is.
                        trim_value = new TrimStringProperty { Value = field.Value };
                        break;
                }

                // Reached only when trim_value was set; parse failures continued to the next field
                // above.
                update_request.Fields.Add(field.Name, trim_value);
            }
        }

        #endregion IUploadDocument Implementation
    }
}
