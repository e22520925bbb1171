/*
 * Provides an upload action that registers documents in a project register through the connector's
 * HTTP client. Field discovery runs in two steps: a fixed set of builtin fields is declared, then
 * the project's registration schema is read to add a custom field for each supported schema field
 * that is not reserved. At upload time the same schema is fetched again. Builtin values fill the
 * fixed request properties, custom values are checked and converted against the schema, and the
 * document is either registered new or supersedes an existing one. The Project ID field drives
 * both schema lookups, so it must be filled before custom fields or uploads can work.
 */
using PriraTor.Connectors.Aconex.Library;
using PriraTor.Connectors.Aconex.Library.Schema;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Upload;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.Connectors.Aconex.Service.Actions
{
    /// <summary>
    /// Implements the upload contract. The only state is the connector, which builds a fresh HTTP
    /// client on each discovery or upload call.
    /// </summary>
    [ActionDescriptor("UploadDocument", "Upload Document", Description = "Upload document to project.")]
    class UploadDocumentProvider : IUpload
    {
        /// <summary>
        /// Single-element type lists restrict each builtin field to one type, while custom fields
        /// get the full FIELD_TYPES list.
        /// </summary>
        private static readonly string[] STRING_FIELD_TYPES = new[] { STRING_FIELD_TYPE };
        private static readonly string[] BOOLEAN_FIELD_TYPES = new[] { BOOLEAN_FIELD_TYPE };
        /// <summary>
        /// Every type the action accepts, also advertised as the field set's available types.
        /// AppendDocumentFieldValue switches on these names when it converts values.
        /// </summary>
        private static readonly string[] FIELD_TYPES = { STRING_FIELD_TYPE, BOOLEAN_FIELD_TYPE, DATE_FIELD_TYPE, DOUBLE_FIELD_TYPE, INTEGER_FIELD_TYPE, LONG_FIELD_TYPE };
        /// <summary>
        /// Schema identifiers already covered by builtin fields or by the attach setting.
        /// GetCustomUploadFieldsAsync skips any schema field whose identifier is in this list.
        /// </summary>
        private static readonly string[] RESERVED_SCHEMA_FIELDS = new[] { "DocumentNumber", "DocumentTypeId", "Revision", "HasFile" };

        /// <summary>
        /// Setting key that UploadDocumentAsync reads back to fill HasFile, so it must match the
        /// key added in SettingDefinitions.
        /// </summary>
        private const string ATTACH_FILE_DOCUMENT_PARAM_ID = "AttachFileToDocument";
        /// <summary>
        /// Builtin field names also serve as the switch labels in UploadDocumentAsync, so renaming
        /// one changes both the field shown and how its value is routed.
        /// </summary>
        private const string PROJECT_ID_FIELD_NAME = "Project ID";
        private const string SUPERSEDE_DOCUMENT_FIELD_NAME = "Supersede Document";
        private const string DOCUMENT_NUMBER_FIELD_NAME = "Document Number";
        private const string DOCUMENT_TYPE_FIELD_NAME = "Document Type";
        private const string REVISION_FIELD_NAME = "Revision";
        private const string AUTO_SUPERSEDE_DOCUMENTS = "Auto Supersede Documents";
        /// <summary>
        /// Field type names are compared directly with each custom field's selected type, so they
        /// must match the entries in FIELD_TYPES.
        /// </summary>
        private const string BOOLEAN_FIELD_TYPE = "Boolean";
        private const string DATE_FIELD_TYPE = "Date";
        private const string DOUBLE_FIELD_TYPE = "Double";
        private const string INTEGER_FIELD_TYPE = "Integer";
        private const string LONG_FIELD_TYPE = "Long";
        private const string STRING_FIELD_TYPE = "String";

        /// <summary>
        /// Source of the HTTP client and its connection status. No other state is held between
        /// calls.
        /// </summary>
        private readonly Connector _connector;

        public UploadDocumentProvider(Connector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// Adds the one upload setting, the attach-file checkbox. UploadDocumentAsync reads its
        /// Checked state into HasFile.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings upload_settings)
        {
            upload_settings.AddCheckBoxSetting(ATTACH_FILE_DOCUMENT_PARAM_ID, "Attach File To Document", "Uncheck this option to register a document in Aconex without attaching the upload file.", "true", "false", true);
            return true;
        }

        /// <summary>
        /// Declares the fixed fields. Project ID, Document Type and Revision are always mandatory.
        /// Supersede Document and Auto Supersede are always optional. Document Number is mandatory
        /// only when populated.
        /// </summary>
        public async Task<ActionResult> GetBuiltinUploadFieldsAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings upload_settings, IFieldSetDefinition upload_field_set, CancellationToken cancellation_token)
        {
            upload_field_set.AddField(PROJECT_ID_FIELD_NAME, "", true, STRING_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.AlwaysMandatory);
            upload_field_set.AddField(SUPERSEDE_DOCUMENT_FIELD_NAME, "", false, STRING_FIELD_TYPES, STRING_FIELD_TYPE, 0, 50, ValueRequiredTypes.AlwaysOptional);
            upload_field_set.AddField(DOCUMENT_NUMBER_FIELD_NAME, "", true, STRING_FIELD_TYPES, STRING_FIELD_TYPE, 0, 50, ValueRequiredTypes.MandatoryWhenPopulated);
            upload_field_set.AddField(DOCUMENT_TYPE_FIELD_NAME, "", true, STRING_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.AlwaysMandatory);
            upload_field_set.AddField(REVISION_FIELD_NAME, "", true, STRING_FIELD_TYPES, STRING_FIELD_TYPE, 0, 15, ValueRequiredTypes.AlwaysMandatory);
            upload_field_set.AddField(AUTO_SUPERSEDE_DOCUMENTS, "", false, BOOLEAN_FIELD_TYPES, BOOLEAN_FIELD_TYPE, 0, 0, ValueRequiredTypes.AlwaysOptional);
            // Allowing arbitrary names lets users map fields that the schema lookup did not
            // return. Such names must still exist in the schema at upload time, or
            // AppendDocumentFieldValue throws.
            upload_field_set.AllowArbitraryFieldNameEntry = true;
            upload_field_set.AvailableFieldTypes = FIELD_TYPES;
            return new ActionResult(StatusCodes.S_OK);
        }

        /// <summary>
        /// Reads the project's registration schema and turns each usable schema field into a custom
        /// field. The schema is per project, so the Project ID builtin must already be filled;
        /// otherwise the method fails before the schema is requested. Any exception is logged and
        /// returned as E_FAIL with its message.
        /// </summary>
        public async Task<ActionResult> GetCustomUploadFieldsAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings upload_settings, IFieldSet current_field_set, ICustomFields custom_fields, CancellationToken cancellation_token)
        {
            try
            {
                // A client is built on each call, and a non-OK status is returned directly with
                // its message.
                StatusCodes status_code = _connector.CreateHttpClient(context, connection_settings, out AconexHttpClient client, out string status_message);
                if (status_code != StatusCodes.S_OK) return new ActionResult(status_code, status_message);

                string project_id = current_field_set.BuiltinFields[PROJECT_ID_FIELD_NAME].Value;
                if (string.IsNullOrWhiteSpace(project_id))
                {
                    context.LogDebugMessage(LogLevel.LOG_LEVEL_NON_FATAL_ERROR, "Project ID is required to lookup document schema");
                    return new ActionResult(StatusCodes.E_FAIL, "Project ID is required to lookup document schema");
                }

                RegisterSchema registration_schema = client.GetRegisterSchema(project_id);
                foreach (SchemaFieldBase schema_field in registration_schema.EntityCreationSchemaFields)
                {
                    // Skip field if it's reserved as these are added by default as file field(s) and we don't need to include them again as custom fields
                    if (ArrayUtil.Contains(RESERVED_SCHEMA_FIELDS, schema_field.Identifier)) continue;

                    context.LogDebugMessage(LogLevel.LOG_LEVEL_TRACE, $"Processing schema field: Id={schema_field.Identifier}; Title={schema_field.FieldName}; DataType={schema_field.DataType}");

                    bool supported_field_type = true;
                    // Mandatory status comes from the first attribute, read as an EntityField.
                    // Only the exact text "MANDATORY" gives MandatoryWhenPopulated; any other
                    // value makes the field optional.
                    ValueRequiredTypes field_required = (schema_field.Attributes[0] as EntityField).MandatoryStatus == "MANDATORY" ? ValueRequiredTypes.MandatoryWhenPopulated : ValueRequiredTypes.AlwaysOptional;
                    // Schema data types map one to one to field type names; for example, "DATE"
                    // becomes "Date". Unknown types are logged and skipped, so they do not fail
                    // the whole lookup.
                    string eze_field_type = STRING_FIELD_TYPE;
                    switch (schema_field.DataType)
                    {
                        case "BOOLEAN":
                            eze_field_type = BOOLEAN_FIELD_TYPE;
                            break;
                        case "DATE":
                            eze_field_type = DATE_FIELD_TYPE;
                            break;
                        case "DOUBLE":
                            eze_field_type = DOUBLE_FIELD_TYPE;
                            break;
                        case "INTEGER":
                            eze_field_type = INTEGER_FIELD_TYPE;
                            break;
                        case "LONG":
                            eze_field_type = LONG_FIELD_TYPE;
                            break;
                        case "STRING":
                            eze_field_type = STRING_FIELD_TYPE;
                            break;
                        default:
                            context.LogDebugMessage(LogLevel.LOG_LEVEL_NON_FATAL_ERROR, $"Field data type '{schema_field.DataType}' is not supported");
                            supported_field_type = false;
                            break;
                    }

                    // Identifiers already in the custom set are not added again, so repeated
                    // lookups create no duplicates. The schema identifier is used as the field
                    // name so AppendDocumentFieldValue can find the field again.
                    if (supported_field_type && !custom_fields.Contains(schema_field.Identifier))
                    {
                        custom_fields.AddField(schema_field.Identifier, "", false, FIELD_TYPES, eze_field_type, 0, 0, field_required);
                    }
                }
                return new ActionResult(StatusCodes.S_OK);
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.LOG_LEVEL_ERROR, ex);
                return new ActionResult(StatusCodes.E_FAIL, "GetCustomUploadFieldsAsync Ex: " + ex.Message);
            }
        }

        /// <summary>
        /// Builds a registration request from the field set and sends it either as a new document
        /// or as a supersede. Builtin fields are routed by name, custom fields are validated
        /// against the freshly fetched schema, and an optional search can pick a document to
        /// supersede. The returned register-document value is recorded as the DOCID reference. Any
        /// exception from lookups, conversions or the client is logged and returned as E_FAIL.
        /// </summary>
        public async Task<ActionResult> UploadDocumentAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings upload_settings, IFieldSet upload_field_set, string document_path, string index_file_path, IDocumentReferenceCollection document_references, CancellationToken cancellation_token)
        {
            try
            {
                StatusCodes status_code = _connector.CreateHttpClient(context, connection_settings, out AconexHttpClient client, out string status_message);
                if (status_code != StatusCodes.S_OK) return new ActionResult(status_code, status_message);

                string project_id = upload_field_set.BuiltinFields[PROJECT_ID_FIELD_NAME].Value;
                if (string.IsNullOrWhiteSpace(project_id))
                {
                    context.LogDebugMessage(LogLevel.LOG_LEVEL_NON_FATAL_ERROR, "Project ID is required to register a document");
                    return new ActionResult(StatusCodes.E_FAIL, "Project ID is required to register a document");
                }

                RegisterSchema registration_schema = client.GetRegisterSchema(project_id);
                RegisterDocumentFields register_document_fields = new RegisterDocumentFields();
                // HasFile follows the checkbox and later decides whether the document path or an
                // empty path is sent.
                register_document_fields.HasFile = upload_settings[ATTACH_FILE_DOCUMENT_PARAM_ID].Checked;

                // An explicit Supersede Document value takes precedence; auto supersede runs only
                // while this value stays empty.
                string supersede_document_id = "";
                bool auto_supersede_documents = false;
                foreach (ITargetField field in upload_field_set.BuiltinFields)
                {
                    // Empty values are skipped, so an unset builtin leaves the matching request
                    // property at its default.
                    if (string.IsNullOrEmpty(field.Value)) continue;

                    context.LogDebugMessage(LogLevel.LOG_LEVEL_TRACE, $"Upload field '{field.Name}' = '{field.Value}'");

                    switch (field.Name)
                    {
                        // Project ID is used for the client calls and is not sent as a request
                        // field. Names that are not listed here are ignored.
                        case PROJECT_ID_FIELD_NAME:
                            break;
                        case SUPERSEDE_DOCUMENT_FIELD_NAME:
                            supersede_document_id = field.Value;
                            break;
                        case DOCUMENT_NUMBER_FIELD_NAME:
                            register_document_fields.DocumentNumber = field.Value;
                            break;
                        case DOCUMENT_TYPE_FIELD_NAME:
                            // The document type is given by its display value and converted to the
                            // schema's id. An unknown value throws and ends the upload with
                            // E_FAIL.
                            register_document_fields.DocumentTypeId = GetIdForSchemaValue(registration_schema, "DocumentTypeId", field.Value);
                            break;
                        case REVISION_FIELD_NAME:
                            register_document_fields.Revision = field.Value;
                            break;
                        case AUTO_SUPERSEDE_DOCUMENTS:
                            auto_supersede_documents = StringConverter.ConvertToBoolean(field.Value);
                            break;
                    }
                }

                foreach (ITargetField field in upload_field_set.CustomFields)
                {
                    if (string.IsNullOrEmpty(field.Value)) continue;

                    context.LogDebugMessage(LogLevel.LOG_LEVEL_TRACE, $"Upload field '{field.Name}' = '{field.Value}'");

                    // SelectedType is the type name chosen for the mapped field, and it controls
                    // value conversion for schema fields that are not multi-value.
                    AppendDocumentFieldValue(context, register_document_fields, registration_schema, field.Name, field.Value, field.SelectedType);
                }

                RegisterDocumentResult result = null;
                // If the client wants us to auto supersede documents, make sure we don't have a supersede document id
                if (string.IsNullOrEmpty(supersede_document_id) && auto_supersede_documents)
                {
                    // Document numbers that contain a space or a colon are refused before any
                    // search, and the upload fails instead of registering a document.
                    if (register_document_fields.DocumentNumber.Contains(" ") || register_document_fields.DocumentNumber.Contains(":"))
                    {
                        context.LogDebugMessage(LogLevel.LOG_LEVEL_NON_FATAL_ERROR, "API does not support searching for Document Numbers containing spaces or colons");
                        return new ActionResult(StatusCodes.E_FAIL, "API does not support searching for Document Numbers containing spaces or colons.");
                    }
                    // Builds a phrase query on the docno field. The search returns the number,
                    // revision and title for each hit.
                    var query = LuceneUtil.FormatPhraseQuery("docno", register_document_fields.DocumentNumber, true);
                    var search_fields = new[] { "docno", "revision", "title" };

                    context.LogDebugMessage(LogLevel.LOG_LEVEL_TRACE, $"Executing search query '{query}'");

                    RegisterSearch search_results = client.SearchDocuments(project_id, query, search_fields);
                    // SearchResults may be null. In that case the count is logged as 0 and the
                    // loop below is skipped.
                    context.LogDebugMessage(LogLevel.LOG_LEVEL_TRACE, $"{search_results.SearchResults?.Count ?? 0} document(s) returned");
                    if (search_results.SearchResults != null)
                    {
                        foreach (Document document in search_results.SearchResults)
                        {
                            // Each hit is checked for an exact number match, ignoring case. The
                            // first match decides the outcome: the document supersedes it or the
                            // upload fails. If no hit matches, the document is registered new.
                            if (string.Equals(document.DocumentNumber, register_document_fields.DocumentNumber, StringComparison.CurrentCultureIgnoreCase))
                            {
                                context.LogDebugMessage(LogLevel.LOG_LEVEL_TRACE, $"Found existing document with number '{document.DocumentNumber}': DocumentId={document.DocumentId} Revision={document.Revision} Title={document.Title}");
                                // Two numeric revisions are compared as numbers, so "10" supersedes
                                // "9". Other revisions are compared ordinal character by character,
                                // so "B" supersedes "A". An equal revision also supersedes the
                                // existing document rather than failing.
                                if (CompareRevisions(register_document_fields.Revision, document.Revision) >= 0)
                                {
                                    context.LogDebugMessage(LogLevel.LOG_LEVEL_TRACE, $"Superseding current revision {document.Revision} with {register_document_fields.Revision}");
                                    supersede_document_id = document.DocumentId;
                                    break;
                                }
                                context.LogDebugMessage(LogLevel.LOG_LEVEL_NON_FATAL_ERROR, $"Cannot supersede existing document, current revision {document.Revision} is greater than upload revision {register_document_fields.Revision}");
                                return new ActionResult(StatusCodes.E_FAIL, $"Cannot supersede existing document, current revision {document.Revision} is greater than upload revision {register_document_fields.Revision}.");
                            }
                        }
                    }
                }

                // With no supersede id the document is registered new. An empty path is passed
                // when no file is attached.
                if (string.IsNullOrEmpty(supersede_document_id))
                {
                    if (register_document_fields.HasFile)
                    {
                        context.LogDebugMessage(LogLevel.LOG_LEVEL_TRACE, "Registering document with file attachment '{0}'", document_path);
                        result = client.RegisterDocument(project_id, register_document_fields, document_path);
                    }
                    else
                    {
                        context.LogDebugMessage(LogLevel.LOG_LEVEL_TRACE, $"Registering document without file attachment");
                        result = client.RegisterDocument(project_id, register_document_fields, "");
                    }
                }
                else
                {
                    // ExcludeDocumentNumber is set only on the supersede path; the
                    // new-registration path sends the number.
                    register_document_fields.ExcludeDocumentNumber = true;
                    if (register_document_fields.HasFile)
                    {
                        context.LogDebugMessage(LogLevel.LOG_LEVEL_TRACE, "Superseding document with file attachment '{0}'", document_path);
                        result = client.SupersedeDocument(project_id, supersede_document_id, register_document_fields, document_path);
                    }
                    else
                    {
                        context.LogDebugMessage(LogLevel.LOG_LEVEL_TRACE, $"Superseding document without file attachment");
                        result = client.SupersedeDocument(project_id, supersede_document_id, register_document_fields, "");
                    }
                }

                // The same register-document value fills all three value slots of the reference,
                // which is stored under the DOCID key as an internal reference.
                document_references.Add("DOCID", "Document Id", result.RegisterDocument, result.RegisterDocument, result.RegisterDocument, DocumentReferenceTypes.Internal);
                return new ActionResult(StatusCodes.S_OK);
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.LOG_LEVEL_ERROR, ex);
                return new ActionResult(StatusCodes.E_FAIL, "UploadDocumentAsync Ex: " + ex.Message);
            }
        }

        /// <summary>
        /// Returns a negative, zero or positive value, like CompareTo. Both revisions must parse as
        /// plain digits under NumberStyles.None (no sign, spaces or separators) to be compared as
        /// numbers; for example, "10" against "9" gives 1. If either parse fails, ordinal
        /// comparison runs instead. For example, "10" against "9A" is negative because '1' sorts
        /// before '9'. Digit strings beyond the 64-bit range also fall back to ordinal comparison.
        /// </summary>
        private static int CompareRevisions(string upload_revision, string existing_revision)
        {
            if (long.TryParse(upload_revision, NumberStyles.None, CultureInfo.InvariantCulture, out long upload_number) &&
                long.TryParse(existing_revision, NumberStyles.None, CultureInfo.InvariantCulture, out long existing_number))
                return upload_number.CompareTo(existing_number);
            return string.CompareOrdinal(upload_revision, existing_revision);
        }

        /// <summary>
        /// Finds the schema field by identifier, ignoring case, then finds the schema value whose
        /// display text matches, also ignoring case, and returns that value's id. It throws if the
        /// field is missing, is not multi-value, or has no matching value. The catch in
        /// UploadDocumentAsync turns that exception into E_FAIL.
        /// </summary>
        private static string GetIdForSchemaValue(RegisterSchema registration_schema, string field_name, string schema_value_string)
        {
            SchemaFieldBase schema_field = registration_schema.EntityCreationSchemaFields.FirstOrDefault((i) => string.Equals(i.Identifier, field_name, StringComparison.CurrentCultureIgnoreCase));
            if (schema_field == null) throw new Exception($"Could not find field '{field_name}' in project's registration schema");
            if (!(schema_field is MultiValueSchemaField)) throw new Exception($"Field '{field_name}' does not have schema values");
            MultiValueSchemaField multi_value_schema_field = schema_field as MultiValueSchemaField;
            SchemaValue schema_value = multi_value_schema_field.SchemaValues.FirstOrDefault((i) => string.Equals(i.Value, schema_value_string, StringComparison.CurrentCultureIgnoreCase));
            if (schema_value == null) throw new Exception($"Could not find schema value '{schema_value_string}' for field '{field_name}'");
            return schema_value.Id;
        }

        /// <summary>
        /// Adds one custom value to the request under its field name. Multi-value schema fields are
        /// resolved against their listed values. Other fields are converted according to the
        /// selected type name and written as text. A field name that is not in the schema throws.
        /// </summary>
        private static void AppendDocumentFieldValue(IContext context, RegisterDocumentFields document, RegisterSchema registration_schema, string field_name, string field_value, string data_type)
        {
            SchemaFieldBase schema_field = registration_schema.EntityCreationSchemaFields.FirstOrDefault((i) => string.Equals(i.Identifier, field_name, StringComparison.CurrentCultureIgnoreCase));
            if (schema_field == null) throw new Exception($"Could not find field '{field_name}' in registration schema");
            if (schema_field is MultiValueSchemaField)
            {
                context.LogDebugMessage(LogLevel.LOG_LEVEL_TRACE, $"Detected multi-value field, looking up id for value(s)");

                MultiValueSchemaField multi_value_schema_field = schema_field as MultiValueSchemaField;
                // Multi-value STRING fields accept several values. Each value is added as its own
                // entry, using the value text rather than an id.
                if (multi_value_schema_field.DataType == "STRING")
                {
                    // Values are separated by double pipes; a value that itself contains a double pipe
                    // needs a space put between the two pipes
                    foreach (string current_value in Regex.Split(field_value, @" ?\|\| ?"))
                    {
                        // Each part must match a listed value, ignoring case; an unmatched part
                        // throws and ends the upload.
                        if (!multi_value_schema_field.SchemaValues.Any((i) => string.Equals(i.Value, current_value, StringComparison.CurrentCultureIgnoreCase)))
                        {
                            throw new Exception($"Could not find schema value '{current_value}' for field '{field_name}'");
                        }
                        document.Add(field_name, current_value);
                    }
                    return;
                }
                // Multi-value fields of other data types take a single value and send its id, the
                // same way GetIdForSchemaValue resolves it.
                SchemaValue schema_value = multi_value_schema_field.SchemaValues.FirstOrDefault((i) => string.Equals(i.Value, field_value, StringComparison.CurrentCultureIgnoreCase));
                if (schema_value == null) throw new Exception($"Could not find schema value '{field_value}' for field '{field_name}'");
                document.Add(field_name, schema_value.Id);
                return;
            }
            // The conversion is chosen by the selected type, not by the schema's data type.
            // Unmatched names, including String, pass the text through unchanged.
            switch (data_type)
            {
                case BOOLEAN_FIELD_TYPE:
                    // Booleans are written as lowercase "true" or "false".
                    field_value = StringConverter.ConvertToBoolean(field_value) ? "true" : "false";
                    break;
                case DATE_FIELD_TYPE:
                    // Dates are converted to UTC and written in the round-trip "o" format. For
                    // example, 2:30 pm local time in a UTC+1 zone becomes 13:30 with a Z suffix.
                    field_value = StringConverter.ConvertToDate(field_value).ToUniversalTime().ToString("o");
                    break;
                case DOUBLE_FIELD_TYPE:
                    // Double fields go through decimal conversion and are written back with the
                    // invariant culture's formatting.
                    field_value = StringConverter.ConvertToDecimal(field_value).ToString(CultureInfo.InvariantCulture);
                    break;
                case INTEGER_FIELD_TYPE:
                    // Long below is parsed the same way as a 64-bit integer. The result is
                    // written with the current culture's ToString.
                    field_value = StringConverter.ConvertToInteger(field_value).ToString();
                    break;
                case LONG_FIELD_TYPE:
                    // Long values are trimmed and parsed with the current culture's integer rules,
                    // which allow a leading sign. Text that is not an integer throws
                    // FormatException, and a value outside the 64-bit range throws
                    // OverflowException.
                    field_value = long.Parse(field_value.Trim(), NumberStyles.Integer, CultureInfo.CurrentCulture).ToString();
                    break;
                case STRING_FIELD_TYPE:
                    break;
                default:
                    break;
            }
            document.Add(field_name, field_value);
        }
    }
}
