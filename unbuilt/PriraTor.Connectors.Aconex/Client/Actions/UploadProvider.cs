/*
 * Registers or supersedes documents in an Aconex project as an upload action, turning field values
 * into a registration request. Built-in fields such as project, number, type, revision and the
 * supersede options are fixed. Custom fields come from the project's registration schema, read
 * through an AconexHttpClient that each public method builds from the connection settings, so a
 * Project ID must be chosen before any schema lookup. The browse methods write display values back
 * as text, joining several picks with " || ", and UploadDocument later maps that text onto schema
 * identifiers or IDs. Each public method catches its own exceptions, logs them and returns
 * ActionResult.Error.
 */
using PriraTor.Connectors.Aconex.Http;
using PriraTor.Connectors.Aconex.Library;
using PriraTor.Connectors.Aconex.Library.Schema;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace PriraTor.Connectors.Aconex.Client.Actions
{
    /// <summary>
    /// Holds no state between calls apart from the connector; each public method creates its own
    /// HTTP client and fetches the schema it needs again.
    /// </summary>
    [ActionDescriptor("", "")]
    class UploadProvider : IUploadDocument
    {
        #region Fields

        /// <summary>
        /// Single-type lists for the built-in fields, so each of those fields can only be typed as
        /// String or Boolean.
        /// </summary>
        private static readonly string[] STRING_FIELD_TYPES = new[] { STRING_FIELD_TYPE };
        private static readonly string[] BOOLEAN_FIELD_TYPES = new[] { BOOLEAN_FIELD_TYPE };
        /// <summary>
        /// Types offered for every custom field and for arbitrarily named fields;
        /// AppendDocumentFieldValue converts a value according to which of these the user selected.
        /// </summary>
        private static readonly string[] FIELD_TYPES = new[] { STRING_FIELD_TYPE, BOOLEAN_FIELD_TYPE, DATE_FIELD_TYPE, DOUBLE_FIELD_TYPE, INTEGER_FIELD_TYPE, LONG_FIELD_TYPE };

        /// <summary>
        /// Schema identifiers already covered elsewhere: DocumentTypeId comes from Document Type
        /// and HasFile from the attach-file checkbox. GetCustomUploadFields leaves these out so
        /// they are not set twice.
        /// </summary>
        private static readonly string[] RESERVED_SCHEMA_FIELDS = new[] { "DocumentNumber", "DocumentTypeId", "Revision", "HasFile" };

        /// <summary>
        /// Supplies the HTTP client for every call; set once in the constructor.
        /// </summary>
        private readonly Connector _connector;

        #endregion
        #region Constructors

        public UploadProvider(Connector connector)
        {
            _connector = connector;
        }

        #endregion
        #region Methods

        /// <summary>
        /// Adds one checkbox, which UploadDocument reads through its Checked value to set
        /// document.HasFile. When it is unchecked, the register or supersede call gets an empty
        /// file path. Returns true unconditionally.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings upload_settings)
        {
            upload_settings.AddCheckBoxSetting(
                ATTACH_FILE_DOCUMENT_PARAM_ID, 
                "Attach File To Document", 
                "Uncheck this option to register a document in Aconex without attaching the upload file.",
                "true", 
                "false", 
                true, 
                "", 
                "");

            return true;
        }

        /// <summary>
        /// Declares the fixed fields of every upload. Document Number is only required when visible
        /// and is dropped from the request on supersede. Project ID, Document Type and Revision are
        /// always required.
        /// </summary>
        public ActionResult GetBuiltinUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSetDefinition upload_field_set)
        {
            upload_field_set.AddField(PROJECT_ID_FIELD_NAME, "", true, STRING_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.Required, true);
            upload_field_set.AddField(SUPERSEDE_DOCUMENT_FIELD_NAME, "", false, STRING_FIELD_TYPES, STRING_FIELD_TYPE, 0, 50, ValueRequiredTypes.NotRequired, false);
            upload_field_set.AddField(DOCUMENT_NUMBER_FIELD_NAME, "", true, STRING_FIELD_TYPES, STRING_FIELD_TYPE, 0, 50, ValueRequiredTypes.RequiredIfVisible, false);
            upload_field_set.AddField(DOCUMENT_TYPE_FIELD_NAME, "", true, STRING_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.Required, true);
            upload_field_set.AddField(REVISION_FIELD_NAME, "", true, STRING_FIELD_TYPES, STRING_FIELD_TYPE, 0, 15, ValueRequiredTypes.Required, false);
            upload_field_set.AddField(AUTO_SUPERSEDE_DOCUMENTS, "", false, BOOLEAN_FIELD_TYPES, BOOLEAN_FIELD_TYPE, 0, 0, ValueRequiredTypes.NotRequired, false);

            // Lets users type field names that are not in the schema list. At upload, each such
            // name must still match a schema identifier case-insensitively, or
            // AppendDocumentFieldValue throws and the upload returns Error.
            upload_field_set.AllowArbitraryFieldNameEntry = true;
            upload_field_set.AvailableFieldTypes = FIELD_TYPES;

            return ActionResult.Success;
        }

        /// <summary>
        /// Fills field_value from a pick list chosen by field name. Project ID lists projects and
        /// needs no project, while Document Type lists the values of the schema field
        /// DocumentTypeId. Any other name is treated as a schema identifier, and Cancel is returned
        /// for fields that have no list.
        /// </summary>
        public ActionResult BrowseStaticFieldValue(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, string field_name, ref string field_value)
        {
            try
            {
                AconexHttpClient http_client;
                
                // A failed client creation ends the browse with Error before any field is read.
                if (!_connector.CreateHttpClient(context, connection_settings, out http_client))
                    return ActionResult.Error;

                // Read before the switch because the schema lookups below need it. It may be empty
                // when the user is browsing Project ID itself, which BrowseProjectList does not
                // use.
                string project_id = current_field_set.BuiltinFields[PROJECT_ID_FIELD_NAME].Value;

                switch (field_name)
                {
                    case PROJECT_ID_FIELD_NAME:
                        return BrowseProjectList(context, http_client, field_name, ref field_value);

                    case DOCUMENT_TYPE_FIELD_NAME:
                        // The picked display value stays as text here and is converted to a schema
                        // value ID only at upload, by GetIdForSchemaValue.
                        return BrowseFieldSchemaValues(context, http_client, project_id, "DocumentTypeId", ref field_value);

                    case DOCUMENT_NUMBER_FIELD_NAME:
                    case REVISION_FIELD_NAME:
                    case AUTO_SUPERSEDE_DOCUMENTS:
                        // These built-in fields are free text or boolean and have no value list,
                        // so the browse is cancelled and field_value is left unchanged.
                        return ActionResult.Cancel;

                    default:
                        // Custom field names are passed through as schema identifiers.
                        return BrowseFieldSchemaValues(context, http_client, project_id, field_name, ref field_value);
                }
            }
            catch (Exception ex)
            {
                // Any exception, including client or schema errors, is logged in full and its
                // message is shown to the user.
                context.LogException(LogLevel.Error, ex);
                context.LogUserErrorMessage(ex.Message);

                return ActionResult.Error;
            }
        }

        /// <summary>
        /// Rebuilds the custom field list from the current project's registration schema. Reserved
        /// identifiers are skipped, and each schema data type is mapped to one of the FIELD_TYPES
        /// names. Fields with an unknown data type are left out.
        /// </summary>
        public ActionResult GetCustomUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, 
            IFieldSet current_field_set, ICustomFields custom_fields)
        {
            try
            {
                AconexHttpClient http_client;

                if (!_connector.CreateHttpClient(context, connection_settings, out http_client))
                    return ActionResult.Error;

                string project_id = current_field_set.BuiltinFields[PROJECT_ID_FIELD_NAME].Value;

                // The schema is per project, so nothing can be listed until a project is chosen.
                if (string.IsNullOrWhiteSpace(project_id))
                {
                    context.LogDebugMessage(LogLevel.Warning, "Project ID is required to lookup document schema");
                    context.LogUserErrorMessage("Project ID is required to lookup document schema");

                    return ActionResult.Error;
                }

                // Fetched again on each call, so the list always follows the project ID currently
                // entered.
                var registration_schema = http_client.GetRegisterSchema(project_id);

                foreach (var field in registration_schema.EntityCreationSchemaFields)
                {
                    // Reserved identifiers are filled from built-in fields or settings instead.
                    if (ArrayUtil.Contains(RESERVED_SCHEMA_FIELDS, field.Identifier))
                        continue;

                    context.LogDebugMessage(LogLevel.Trace, "Processing schema field: Id=" + field.Identifier + "; Title=" + field.FieldName 
                        + "; DataType=" + field.DataType);

                    bool supported_type = true;
                    // Mandatory status is read from the first attribute only, cast to EntityField.
                    // An empty attribute list or a different attribute type raises an exception,
                    // which the catch below turns into Error. MANDATORY maps to RequiredIfVisible
                    // and any other status to NotRequired.
                    var required_type = (field.Attributes[0] as EntityField).MandatoryStatus == "MANDATORY" ? ValueRequiredTypes.RequiredIfVisible : ValueRequiredTypes.NotRequired;
                    // Fields backed by a value list may hold several values.
                    bool supports_multiple_values = field is MultiValueSchemaField;
                    string field_type = STRING_FIELD_TYPE;

                    // Schema data types map one-to-one onto the connector's type names, e.g.
                    // "LONG" becomes Long. "STRING" is listed even though String is already the
                    // starting value.
                    switch (field.DataType)
                    {
                        case "BOOLEAN":
                            field_type = BOOLEAN_FIELD_TYPE;
                            break;

                        case "DATE":
                            field_type = DATE_FIELD_TYPE;
                            break;

                        case "DOUBLE":
                            field_type = DOUBLE_FIELD_TYPE;
                            break;

                        case "INTEGER":
                            field_type = INTEGER_FIELD_TYPE;
                            break;

                        case "LONG":
                            field_type = LONG_FIELD_TYPE;
                            break;

                        case "STRING":
                            field_type = STRING_FIELD_TYPE;
                            break;

                        // An unknown data type is logged and the field is not added to the list.
                        default:
                            context.LogDebugMessage(LogLevel.Warning, "Field data type '" + field.DataType + "' is not supported");
                            supported_type = false;
                            break;
                    }

                    if (supported_type)
                    {
                        if (!custom_fields.Contains(field.Identifier)) // Skip duplicate fields
                            custom_fields.AddField(field.Identifier, "", false, FIELD_TYPES, field_type, 0, 0, required_type, supports_multiple_values);
                    }
                }

                return ActionResult.Success;
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex);
                context.LogUserErrorMessage("Get document schema error.\n\n" + ex.Message);

                return ActionResult.Error;
            }
        }

        /// <summary>
        /// Performs the upload in a fixed order: client, project check, schema, built-in fields,
        /// custom fields, progress hook, optional auto-supersede search, register or supersede,
        /// then the returned ID. A failure after the progress item is opened completes it with a
        /// failure message before the outer catch logs the error and returns Error.
        /// </summary>
        public ActionResult UploadDocument(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet upload_field_set, string document_path, string index_file_path, IDocumentReferenceCollection document_references, IDocumentInfo document_info)
        {
            try
            {
                AconexHttpClient http_client;

                if (!_connector.CreateHttpClient(context, connection_settings, out http_client))
                    return ActionResult.Error;

                // Read from Fields here, whereas the browse and schema methods read BuiltinFields.
                string project_id = upload_field_set.Fields[PROJECT_ID_FIELD_NAME].Value;

                if (string.IsNullOrWhiteSpace(project_id))
                {
                    context.LogDebugMessage(LogLevel.Warning, "Project ID is required to register a document");
                    context.LogUserErrorMessage("Project ID is required to register a document");

                    return ActionResult.Error;
                }

                // The using disposes the progress item on every exit path, including the early
                // Error returns inside the auto-supersede check.
                using (IProgressItem progress = context.ProgressItems.CreateItem("Uploading document to Aconex", "Uploading document", 100, 0, context.OwnerWindow))
                {
                    try
                    {
                        // Fetched once and reused for the document type lookup and for every
                        // custom field.
                        var registration_schema = http_client.GetRegisterSchema(project_id);
                        var document = new RegisterDocumentFields();
                        // Empty means a new registration. It is filled either from the Supersede
                        // Document field or by the auto-supersede search below.
                        string supersede_document_id = "";
                        bool auto_supersede_documents = false;

                        // Reads the checkbox added in SettingDefinitions.
                        document.HasFile = upload_settings[ATTACH_FILE_DOCUMENT_PARAM_ID].Checked;

                        foreach (var field in upload_field_set.BuiltinFields)
                        {
                            // Empty values are skipped, so an empty built-in field leaves the
                            // matching document property at its default.
                            if (string.IsNullOrEmpty(field.Value))
                                continue;

                            context.LogDebugMessage(LogLevel.Trace, "Upload field '" + field.Name + "' = '" + field.Value + "'");

                            switch (field.Name)
                            {
                                // Already read above, so nothing is copied into the document.
                                case PROJECT_ID_FIELD_NAME:
                                    break;

                                case SUPERSEDE_DOCUMENT_FIELD_NAME:
                                    supersede_document_id = field.Value;
                                    break;

                                case DOCUMENT_NUMBER_FIELD_NAME:
                                    document.DocumentNumber = field.Value;
                                    break;

                                case DOCUMENT_TYPE_FIELD_NAME:
                                    // The user picks the type by its display value, and this turns
                                    // it into that entry's schema Id. A value with no
                                    // case-insensitive match throws, which ends the upload with
                                    // Error.
                                    document.DocumentTypeId = GetIdForSchemaValue(registration_schema, "DocumentTypeId", field.Value);
                                    break;

                                case REVISION_FIELD_NAME:
                                    document.Revision = field.Value;
                                    break;

                                case AUTO_SUPERSEDE_DOCUMENTS:
                                    auto_supersede_documents = PriraTor.Connectors.Sdk.Common.StringConverter.ConvertToBoolean(field.Value);
                                    break;
                            }
                        }

                        foreach (var field in upload_field_set.CustomFields)
                        {
                            if (string.IsNullOrEmpty(field.Value))
                                continue;

                            context.LogDebugMessage(LogLevel.Trace, "Upload field '" + field.Name + "' = '" + field.Value + "'");

                            // A field backed by a value list is matched against its schema values.
                            // Any other field is converted by the type the user selected, not by
                            // the schema's data type.
                            AppendDocumentFieldValue(context, document, registration_schema, field.Name, field.Value, field.SelectedType);
                        }

                        // The client reports a percentage, which is rounded to two decimals for
                        // the message and truncated for the bar. For example, 42.678 shows
                        // "42.68%" and passes 42.
                        HttpClient.ProgressDelegate progress_delegate = (percent_completed) =>
                            {
                                percent_completed = Math.Round(percent_completed, 2);

                                progress.Update("Uploading document (" + percent_completed.ToString("0.00") + "%)", (int)Math.Truncate(percent_completed));
                            };

                        // Hooked before any register or supersede call, so the transfer below
                        // reports progress.
                        http_client.UploadProgress += progress_delegate;

                        RegisterDocumentResult register_result = null;

                        // The search runs only when no explicit Supersede Document was given, so
                        // an explicit ID always takes precedence.
                        if (string.IsNullOrEmpty(supersede_document_id) && auto_supersede_documents) // check whether we should supersede an existing doc by document number
                        {
                            // Such numbers are refused before searching, and the upload ends with
                            // Error without registering anything.
                            if (document.DocumentNumber.Contains(" ") || document.DocumentNumber.Contains(":"))
                            {
                                context.LogDebugMessage(LogLevel.Warning, "API does not support searching for Document Numbers containing spaces or colons");
                                context.LogUserErrorMessage("API does not support searching for Document Numbers containing spaces or colons.");

                                return ActionResult.Error;
                            }

                            string query_phrase = LuceneUtil.FormatPhraseQuery("docno", document.DocumentNumber, true);

                            // Only number, revision and title are requested; DocumentId is read
                            // from each result below.
                            string[] return_fields = { "docno", "revision", "title" };

                            context.LogDebugMessage(LogLevel.Trace, "Executing search query '" + query_phrase + "'");

                            var register_search = http_client.SearchDocuments(project_id, query_phrase, return_fields);

                            context.LogDebugMessage(LogLevel.Trace, string.Format("{0} document(s) returned", (register_search.SearchResults?.Count ?? 0)));

                            // No results, or no exact number match, leaves supersede_document_id
                            // empty, so the document is registered as new.
                            if (register_search.SearchResults != null)
                            {
                                foreach (var existing_document in register_search.SearchResults)
                                {
                                    // The first result whose number matches case-insensitively
                                    // decides the outcome: it is either superseded or the upload
                                    // stops with Error. Later results are not checked.
                                    if (string.Equals(existing_document.DocumentNumber, document.DocumentNumber, StringComparison.CurrentCultureIgnoreCase))
                                    {
                                        context.LogDebugMessage(LogLevel.Trace, "Found existing document with number '" + existing_document.DocumentNumber 
                                            + "': DocumentId=" + existing_document.DocumentId + " Revision=" + existing_document.Revision + " Title=" + existing_document.Title);

                                        // Two numeric revisions are compared as numbers, so "10"
                                        // supersedes "9". Other revisions are compared ordinally,
                                        // character by character, so "B" against "A" supersedes,
                                        // and an equal revision also supersedes.
                                        if (CompareRevisions(document.Revision, existing_document.Revision) >= 0)
                                        {
                                            context.LogDebugMessage(LogLevel.Trace, "Superseding current revision " + existing_document.Revision + " with " + document.Revision);                                            
                                            supersede_document_id = existing_document.DocumentId;
                                            break;
                                        }
                                        else
                                        {
                                            context.LogDebugMessage(LogLevel.Warning, "Cannot supersede existing document, current revision " + existing_document.Revision + " is greater than upload revision " + document.Revision);
                                            context.LogUserErrorMessage("Cannot supersede existing document, current revision " + existing_document.Revision + " is greater than upload revision " + document.Revision + ".");

                                            // An upload revision lower than the existing one ends
                                            // the upload with Error, and nothing is registered.
                                            return ActionResult.Error;
                                        }
                                    }
                                }
                            }
                        }

                        // HasFile decides whether document_path or an empty path is sent, and the
                        // same choice is made when superseding.
                        if (string.IsNullOrEmpty(supersede_document_id))
                        {
                            if (document.HasFile)
                            {
                                context.LogDebugMessage(LogLevel.Trace, "Registering document with file attachment '{0}'", document_path);

                                register_result = http_client.RegisterDocument(project_id, document, document_path);
                            }
                            else
                            {
                                context.LogDebugMessage(LogLevel.Trace, "Registering document without file attachment");

                                register_result = http_client.RegisterDocument(project_id, document, "");
                            }
                        }
                        else
                        {
                            document.ExcludeDocumentNumber = true; // remove document number when superseding a document (because the number can already exist)
                                                    
                            if (document.HasFile)
                            {
                                context.LogDebugMessage(LogLevel.Trace, "Superseding document with file attachment '{0}'", document_path);

                                register_result = http_client.SupersedeDocument(project_id, supersede_document_id, document, document_path);
                            }
                            else
                            {
                                context.LogDebugMessage(LogLevel.Trace, "Superseding document without file attachment");

                                register_result = http_client.SupersedeDocument(project_id, supersede_document_id, document, "");
                            }
                        }

                        // The single ID returned by register or supersede is stored under the key
                        // DOCID for every value of the reference.
                        document_references.Add("DOCID", "Document Id", register_result.RegisterDocument, register_result.RegisterDocument, register_result.RegisterDocument, DocumentReferenceTypes.Id);

                        progress.Complete("Upload document completed");
                    }
                    catch
                    {
                        progress.Complete("Upload document failed");
                        throw;
                    }
                }

                return ActionResult.Success;
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex);
                context.LogUserErrorMessage(ex.Message);

                return ActionResult.Error;
            }
        }

        #endregion
        #region Private Methods

        /// <summary>
        /// Lists projects by short name for a single choice and writes back the ProjectId of the
        /// picked row. Select keeps the order of SearchResults, so the picked index points at the
        /// same project in that list. Cancelling the form returns Cancel and leaves field_value
        /// unchanged.
        /// </summary>
        private static ActionResult BrowseProjectList(IContext context, AconexHttpClient http_client, string field_name, ref string field_value)
        {
            var project_results = http_client.GetProjects();

            var project_names = project_results.SearchResults.Select(project => project.ProjectShortName);

            IEnumerable<int> picked_indices;

            if (context.FormTools.ShowChooseFromListForm(field_name, field_name, project_names, null, false, out picked_indices, "Select an item", context.OwnerWindow) != ActionResult.Success)
            {
                return ActionResult.Cancel;
            }

            // Multiple selection is off, so the first picked index is the choice.
            var selected_project = project_results.SearchResults[picked_indices.First()];

            context.LogDebugMessage(LogLevel.Trace, "User select value '" + selected_project.ProjectShortName + "'");

            field_value = selected_project.ProjectId;

            return ActionResult.Success;
        }

        /// <summary>
        /// Shows the values of one list-backed schema field and writes the picks back as text. The
        /// field must exist and be a MultiValueSchemaField; otherwise the user is told and Error is
        /// returned.
        /// </summary>
        private static ActionResult BrowseFieldSchemaValues(IContext context, AconexHttpClient http_client, string project_id, string field_name, ref string field_value)
        {
            if (string.IsNullOrWhiteSpace(project_id))
            {
                context.LogDebugMessage(LogLevel.Warning, "Project ID is required to browse field values");
                context.LogUserErrorMessage("Project ID is required to browse field values");

                return ActionResult.Error;
            }

            var registration_schema = http_client.GetRegisterSchema(project_id);
            // The identifier match here is case-sensitive, unlike the case-insensitive lookups
            // used at upload, so a name typed in a different case is not found here.
            var schema_field = registration_schema.EntityCreationSchemaFields.FirstOrDefault(field => string.Equals(field.Identifier, field_name, StringComparison.CurrentCulture));

            if (schema_field == null)
            {
                context.LogDebugMessage(LogLevel.Warning, "Could not find field '" + field_name + "' in registration schema");
                context.LogUserErrorMessage("Could not find field '" + field_name + "' in registration schema");

                return ActionResult.Error;
            }

            if (!(schema_field is MultiValueSchemaField))
            {
                context.LogDebugMessage(LogLevel.Warning, "Field '" + field_name + "' does not support lookup values");
                context.LogUserErrorMessage("Field '" + field_name + "' does not support lookup values");

                return ActionResult.Error;
            }

            var multi_value_field = schema_field as MultiValueSchemaField;
            var values = (schema_field as MultiValueSchemaField).SchemaValues.Select(i => i.Value);
            var data_type = multi_value_field.DataType;
            // Only STRING list fields accept several picks. For other data types,
            // AppendDocumentFieldValue maps exactly one value to its ID.
            bool allow_multiple = data_type == "STRING";

            IEnumerable<string> picked_values;

            if (context.FormTools.ShowChooseFromListForm(schema_field.FieldName, schema_field.FieldName, values, null, allow_multiple, out picked_values, "Select an item", context.OwnerWindow) != ActionResult.Success)
            {
                return ActionResult.Cancel;
            }

            context.LogDebugMessage(LogLevel.Trace, "User select value(s) '" + string.Join(";", picked_values) + "'");

            // Multiple picks are joined with " || ", so "A" and "B" give "A || B", which
            // AppendDocumentFieldValue splits back into separate values.
            field_value = string.Join(" || ", picked_values);

            return ActionResult.Success;
        }

        /// <summary>
        /// Returns a negative, zero or positive result as the upload revision is lower than, equal
        /// to or higher than the existing one. NumberStyles.None accepts digits only, so a sign,
        /// spaces or separators force the ordinal path, and both revisions must parse for a numeric
        /// compare. For example, "10" against "9A" compares ordinally; '1' sorts before '9', so the
        /// result is negative.
        /// </summary>
        private static int CompareRevisions(string upload_revision, string existing_revision)
        {
            if (long.TryParse(upload_revision, NumberStyles.None, CultureInfo.InvariantCulture, out long upload_number) &&
                long.TryParse(existing_revision, NumberStyles.None, CultureInfo.InvariantCulture, out long existing_number))
                return upload_number.CompareTo(existing_number);
            return string.CompareOrdinal(upload_revision, existing_revision);
        }

        /// <summary>
        /// Returns the Id of the value whose display text matches schema_value_string in the named
        /// list field, matching both identifier and value case-insensitively in the current
        /// culture. A missing field, a field without a value list or an unknown value throws, which
        /// UploadDocument turns into Error.
        /// </summary>
        private static string GetIdForSchemaValue(RegisterSchema registration_schema, string field_name, string schema_value_string)
        {
            var schema_field = registration_schema.EntityCreationSchemaFields.FirstOrDefault(i => string.Equals(i.Identifier, field_name, StringComparison.CurrentCultureIgnoreCase));

            if (schema_field == null)
            {
                throw new Exception("Could not find field '" + field_name + "' in project's registration schema");
            }

            if (!(schema_field is MultiValueSchemaField))
            {
                throw new Exception("Field '" + field_name + "' does not have schema values");
            }

            var document_type = (schema_field as MultiValueSchemaField).SchemaValues.FirstOrDefault(i => string.Equals(i.Value, schema_value_string, StringComparison.CurrentCultureIgnoreCase));

            if (document_type == null)
                throw new Exception("Could not find schema value '" + schema_value_string + "' for field '" + field_name + "'");

            return document_type.Id;
        }

        /// <summary>
        /// Adds one custom field value to the document. List-backed fields are checked against
        /// their schema values, while plain fields are first normalized by data_type, the type the
        /// user selected.
        /// </summary>
        private static void AppendDocumentFieldValue(IContext context, RegisterDocumentFields document, RegisterSchema registration_schema, string field_name, string field_value, string data_type)
        {
            var schema_field = registration_schema.EntityCreationSchemaFields.FirstOrDefault(i => string.Equals(i.Identifier, field_name, StringComparison.CurrentCultureIgnoreCase));

            if (schema_field == null)
            {
                throw new Exception("Could not find field '" + field_name + "' in registration schema");
            }

            if (schema_field is MultiValueSchemaField)
            {
                context.LogDebugMessage(LogLevel.Trace, "Detected multi-value field, looking up id for value(s)");

                var multi_value_field = schema_field as MultiValueSchemaField;

                if (multi_value_field.DataType == "STRING")
                {
                    // Splits on "||" with an optional single space on each side, so "A||B" and "A
                    // || B" both give "A" and "B".
                    var split_values = System.Text.RegularExpressions.Regex.Split(field_value, " ?\\|\\| ?");

                    for (int i = 0; i < split_values.Length; i++)
                    {
                        var current_value = split_values[i];
                        // For STRING list fields, the text itself rather than the value's Id is
                        // added, once per piece, so the same field name can be added several
                        // times.
                        var schema_value = multi_value_field.SchemaValues.Any(j => string.Equals(j.Value, current_value, StringComparison.CurrentCultureIgnoreCase));

                        if (!schema_value)
                        {
                            throw new Exception("Could not find schema value '" + current_value + "' for field '" + field_name + "'");
                        }
                        else
                        {
                            document.Add(field_name, current_value);
                        }
                    }
                }
                else
                {
                    // Non-STRING list fields take a single value, matched case-insensitively and
                    // sent as its schema Id.
                    var schema_value = multi_value_field.SchemaValues.FirstOrDefault(i => string.Equals(i.Value, field_value, StringComparison.CurrentCultureIgnoreCase));

                    if (schema_value == null)
                    {
                        throw new Exception("Could not find schema value '" + field_value + "' for field '" + field_name + "'");
                    }

                    document.Add(field_name, schema_value.Id);
                }
            }
            else
            {
                // String and any type not listed here pass through unchanged.
                switch (data_type)
                {
                    case BOOLEAN_FIELD_TYPE:
                        // Normalized to lowercase "true" or "false".
                        field_value = (StringConverter.ConvertToBoolean(field_value) ? "true" : "false");
                        break;

                    case DATE_FIELD_TYPE:
                        // Converted to universal time and written with the round-trip "o" format.
                        field_value = StringConverter.ConvertToDate(field_value).ToUniversalTime().ToString("o");
                        break;

                    case DOUBLE_FIELD_TYPE:
                        // DOUBLE values are parsed as decimal and written with the invariant
                        // culture's ToString.
                        field_value = StringConverter.ConvertToDecimal(field_value).ToString(CultureInfo.InvariantCulture);
                        break;

                    case INTEGER_FIELD_TYPE:
                        // Parsed by the SDK converter and written again with ToString in the
                        // current culture.
                        field_value = StringConverter.ConvertToInteger(field_value).ToString();
                        break;

                    // With NumberStyles.Integer, the trimmed text may carry a leading sign, so "
                    // -42 " becomes "-42". Text outside the 64-bit range throws OverflowException,
                    // and non-numeric text throws FormatException; both end the upload with Error.
                    case LONG_FIELD_TYPE:
                        // Long values are parsed as a 64-bit integer, the same way Integer values are parsed.
                        field_value = long.Parse(field_value.Trim(), NumberStyles.Integer, CultureInfo.CurrentCulture).ToString();
                        break;

                    default:
                        break;
                }

                // Reached for every field without a value list, after any conversion.
                document.Add(field_name, field_value);
            }
        }

        #endregion
        #region Constants

        /// <summary>
        /// Setting ID that links the checkbox in SettingDefinitions to the HasFile lookup in
        /// UploadDocument.
        /// </summary>
        private const string ATTACH_FILE_DOCUMENT_PARAM_ID = "AttachFileToDocument";
        /// <summary>
        /// Display names of the built-in fields; BrowseStaticFieldValue and UploadDocument switch
        /// on these exact strings.
        /// </summary>
        private const string PROJECT_ID_FIELD_NAME = "Project ID";
        private const string SUPERSEDE_DOCUMENT_FIELD_NAME = "Supersede Document";
        private const string DOCUMENT_NUMBER_FIELD_NAME = "Document Number";
        private const string DOCUMENT_TYPE_FIELD_NAME = "Document Type";
        private const string REVISION_FIELD_NAME = "Revision";
        private const string AUTO_SUPERSEDE_DOCUMENTS = "Auto Supersede Documents";

        /// <summary>
        /// Type names shared by the field definitions, the schema type mapping and the conversion
        /// switch in AppendDocumentFieldValue.
        /// </summary>
        private const string BOOLEAN_FIELD_TYPE = "Boolean";
        private const string DATE_FIELD_TYPE = "Date";
        private const string DOUBLE_FIELD_TYPE = "Double";
        private const string INTEGER_FIELD_TYPE = "Integer";
        private const string LONG_FIELD_TYPE = "Long";
        private const string STRING_FIELD_TYPE = "String";

        #endregion
    }
}
