/*
 * Implements the upload connector action: it declares the built-in upload fields, builds custom
 * fields from a named property set on the remote system, and uploads a file using the values a
 * caller filled into those fields. GetBuiltinUploadFieldsAsync registers fixed field names from
 * the string constants, and UploadDocumentAsync switches on the same constants, so each name must
 * match in both places. GetCustomUploadFieldsAsync names each custom field with three '::'
 * segments, and the upload path splits custom field names on '::' to route their values into
 * property sets. The two methods that reach the remote system each get a connection from the
 * connector, dispose it when done, and turn any thrown exception into an error result.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

using PriraTor.Connectors.MelriDex.Service;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Core.Settings;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Upload;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using PriraTor.Connectors.MelriDex.Library;
using System.Collections.Generic;
using PriraTor.Connectors.MelriDex.Common;
using PriraTor.Connectors.Shared.Core;
using System.Linq;

namespace PriraTor.Connectors.MelriDex.Service.Actions
{
    /// <summary>
    /// Represents a connection action to upload documents.
    /// </summary>
    /// <seealso cref="PriraTor.Connectors.Sdk.Service.Actions.IUpload" />
    internal class UploadDocument : IUpload
    {
        #region private constants

        /// <summary>
        /// Source of the connection used by GetCustomUploadFieldsAsync and UploadDocumentAsync;
        /// each call asks it for a connection and disposes what it returns.
        /// </summary>
        private readonly ConnectorBase _connector;

        /// <summary>
        /// Built-in field names: GetBuiltinUploadFieldsAsync registers fields under these strings
        /// and UploadDocumentAsync matches incoming names against them in its switch, so changing
        /// one changes both the offered name and the name that is acted on.
        /// </summary>
        private const string FOLDER = "Folder";
        private const string AUTHOR = "Author";
        private const string IMPORTANCE = "Importance";
        private const string DOCUMENT_TYPE = "Document Type";
        private const string PERCENT_COMPLETE = "Percent Complete";
        private const string VERSION_COMMENTS = "Version Comments";
        private const string PROPERTY_SET = "Property Set";
        private const string COMPLETION_DATE = "Completion Date";
        private const string RETENTION_DATE = "Retention Date";
        private const string RETENTION_STATUS = "Retention Status";
        private const string DOCUMENT_NAME = "Document Name";
        private const string DESCRIPTION = "Description";
        private const string UPDATE_INSTRUCTIONS = "Update Instructions";
        private const string DOCUMENT_SOURCE = "Document Source";
        private const string DOCUMENT_LANGUAGE = "Document Language";
        private const string OWNER = "Owner";
        private const string KEYWORDS = "Keywords";
        private const string COMMENTS = "Comments";
        private const string RUN_WORKFLOW = "Run Workflow";
        private const string ALLOW_VERSION_CONTROL = "Allow Version Control";
        private const string PUBLISH = "Publish";
        private const string PARENT_DOCUMENT = "Parent Document";
        private const string PARENT_DOCUMENT_ID = "Parent Document ID";
        /// <summary>
        /// Its value is read as records joined by AssociateDocumentSerialiser, e.g. 'a.doc || 1 |||
        /// b.doc || 0'.
        /// </summary>
        private const string ASSOCIATIONS = "Document Associations";

        /// <summary>
        /// These arrays are built from type constants declared further down, which C# allows
        /// because those are const. FIELD_TYPES is the applicable-type list for most fields and for
        /// custom fields; the narrower arrays limit date, number and boolean fields to their single
        /// type.
        /// </summary>
        private readonly string[] FIELD_TYPES = { FIELD_TYPE_BOOLEAN, FIELD_TYPE_CHAR, FIELD_TYPE_DATE, FIELD_TYPE_NUMBER };
        private readonly string[] BOOLEAN_FIELD_TYPES = { FIELD_TYPE_BOOLEAN };
        private readonly string[] DATE_FIELD_TYPES = { FIELD_TYPE_DATE };
        private readonly string[] NUMBER_FIELD_TYPES = { FIELD_TYPE_NUMBER };
        #endregion

        public UploadDocument(ConnectorBase connector)
        {
            // A missing connector fails here at construction instead of on the first action.
            _connector = connector ?? throw new ArgumentNullException(nameof(connector));
        }

        /// <summary>
        /// Adds no setting definitions and always reports success.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            return true;
        }

        /// <summary>
        /// Registers the fixed list of core upload fields, all with empty default values, and
        /// completes synchronously with Success. Only Folder and Document Name are marked
        /// FilledInForImport, and Folder is the one enumerated field. Nothing here reads the
        /// settings or authorisation passed in.
        /// </summary>
        public Task<ActionResult> GetBuiltinUploadFieldsAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings upload_settings, IFieldSetDefinition upload_field_set, CancellationToken cancellation_token)
        {
            // Add core fields
            upload_field_set.AddField(
                name: FOLDER,
                value: "",
                enumerated: true,
                applicable_types: this.FIELD_TYPES,
                value_type: FIELD_TYPE_CHAR,
                value_length: 0,
                decimal_places: 0,
                value_required: ValueRequiredTypes.FilledInForImport); 

            // The expected value shape is 'Name::Id' as written by
            // DocumentTypeSelection.Serialise; UploadDocumentAsync reads only the id part and
            // ignores values starting with 'generic'.
            upload_field_set.AddField(
                name: DOCUMENT_TYPE,
                value: "",
                enumerated: false,
                applicable_types: this.FIELD_TYPES,
                value_type: FIELD_TYPE_CHAR,
                value_length: 0,
                decimal_places: 0,
                value_required: ValueRequiredTypes.Unspecified);

            upload_field_set.AddField(
                name: DOCUMENT_NAME,
                value: "",
                enumerated: false,
                applicable_types: this.FIELD_TYPES,
                value_type: FIELD_TYPE_CHAR,
                value_length: 0,
                decimal_places: 0,
                    value_required: ValueRequiredTypes.FilledInForImport);

            // UploadDocumentAsync hands this text to FlowStartPropertiesSerialiser.Deserialise.
            upload_field_set.AddField(
                name: RUN_WORKFLOW,
                value: "",
                enumerated: false,
                applicable_types: this.FIELD_TYPES,
                value_type: FIELD_TYPE_CHAR,
                value_length: 0,
                decimal_places: 0,
                value_required: ValueRequiredTypes.Unspecified);

            // Its value names the property set that GetCustomUploadFieldsAsync loads; the upload
            // switch has no case for it, so it only drives custom field discovery.
            upload_field_set.AddField(
                name: PROPERTY_SET,
                value: "",
                enumerated: false,
                applicable_types: this.FIELD_TYPES,
                value_type: FIELD_TYPE_CHAR,
                value_length: 0,
                decimal_places: 0,
                value_required: ValueRequiredTypes.Unspecified);

            upload_field_set.AddField(
                name: AUTHOR,
                value: "",
                enumerated: false,
                applicable_types: this.FIELD_TYPES,
                value_type: FIELD_TYPE_CHAR,
                value_length: 0,
                decimal_places: 0,
                value_required: ValueRequiredTypes.Unspecified);

            // Date fields take only the DATE type. UploadDocumentAsync parses them with
            // DateTime.Parse, so text it cannot parse ends in the catch block as an error result.
            upload_field_set.AddField(
                name: COMPLETION_DATE,
                value: "",
                enumerated: false,
                applicable_types: DATE_FIELD_TYPES,
                value_type: FIELD_TYPE_DATE,
                value_length: 0,
                decimal_places: 0,
                value_required: ValueRequiredTypes.Unspecified);

            upload_field_set.AddField(
                name: DESCRIPTION,
                value: "",
                enumerated: false,
                applicable_types: this.FIELD_TYPES,
                value_type: FIELD_TYPE_CHAR,
                value_length: 0,
                decimal_places: 0,
                value_required: ValueRequiredTypes.Unspecified);

            upload_field_set.AddField(
                name: DOCUMENT_LANGUAGE,
                value: "",
                enumerated: false,
                applicable_types: this.FIELD_TYPES,
                value_type: FIELD_TYPE_CHAR,
                value_length: 0,
                decimal_places: 0,
                value_required: ValueRequiredTypes.Unspecified);

            upload_field_set.AddField(
                name: DOCUMENT_SOURCE,
                value: "",
                enumerated: false,
                applicable_types: this.FIELD_TYPES,
                value_type: FIELD_TYPE_CHAR,
                value_length: 0,
                decimal_places: 0,
                value_required: ValueRequiredTypes.Unspecified);

            // Parsed with short.Parse on upload, so it must be a whole number in the Int16 range,
            // e.g. '3'; '70000' throws and the upload fails.
            upload_field_set.AddField(
                name: IMPORTANCE,
                value: "",
                enumerated: false,
                applicable_types: this.FIELD_TYPES,
                value_type: FIELD_TYPE_CHAR,
                value_length: 0,
                decimal_places: 0,
                value_required: ValueRequiredTypes.Unspecified);

            // Parsed with int.Parse on upload, so decimals such as '50.5' make the upload fail.
            upload_field_set.AddField(
                name: PERCENT_COMPLETE,
                value: "",
                enumerated: false,
                applicable_types: NUMBER_FIELD_TYPES,
                value_type: FIELD_TYPE_NUMBER,
                value_length: 0,
                decimal_places: 0,
                value_required: ValueRequiredTypes.Unspecified);

            upload_field_set.AddField(
                name: RETENTION_DATE,
                value: "",
                enumerated: false,
                applicable_types: DATE_FIELD_TYPES,
                value_type: FIELD_TYPE_DATE,
                value_length: 0,
                decimal_places: 0,
                value_required: ValueRequiredTypes.Unspecified);

            // Accepts '0', '1', '2' or the exact lower-case phrases matched in
            // UploadDocumentAsync; other text is ignored without error.
            upload_field_set.AddField(
                name: RETENTION_STATUS,
                value: "",
                enumerated: false,
                applicable_types: this.FIELD_TYPES,
                value_type: FIELD_TYPE_CHAR,
                value_length: 0,
                decimal_places: 0,
                value_required: ValueRequiredTypes.Unspecified);

            upload_field_set.AddField(
                name: UPDATE_INSTRUCTIONS,
                value: "",
                enumerated: false,
                applicable_types: this.FIELD_TYPES,
                value_type: FIELD_TYPE_CHAR,
                value_length: 0,
                decimal_places: 0,
                value_required: ValueRequiredTypes.Unspecified);

            upload_field_set.AddField(
                name: VERSION_COMMENTS,
                value: "",
                enumerated: false,
                applicable_types: this.FIELD_TYPES,
                value_type: FIELD_TYPE_CHAR,
                value_length: 0,
                decimal_places: 0,
                value_required: ValueRequiredTypes.Unspecified);

            upload_field_set.AddField(
                name: OWNER,
                value: "",
                enumerated: false,
                applicable_types: this.FIELD_TYPES,
                value_type: FIELD_TYPE_CHAR,
                value_length: 0,
                decimal_places: 0,
                value_required: ValueRequiredTypes.Unspecified);

            upload_field_set.AddField(
                name: KEYWORDS,
                value: "",
                enumerated: false,
                applicable_types: this.FIELD_TYPES,
                value_type: FIELD_TYPE_CHAR,
                value_length: 0,
                decimal_places: 0,
                value_required: ValueRequiredTypes.Unspecified);

            upload_field_set.AddField(
                name: COMMENTS,
                value: "",
                enumerated: false,
                applicable_types: this.FIELD_TYPES,
                value_type: FIELD_TYPE_CHAR,
                value_length: 0,
                decimal_places: 0,
                value_required: ValueRequiredTypes.Unspecified);

            // Read through StringConverter.ConvertToBoolean. It only affects uploads of new
            // documents into a folder, not new versions under a parent.
            upload_field_set.AddField(
                name: ALLOW_VERSION_CONTROL,
                value: "",
                enumerated: false,
                applicable_types: this.BOOLEAN_FIELD_TYPES,
                value_type: FIELD_TYPE_BOOLEAN,
                value_length: 0xFF,
                decimal_places: 0xFF,
                value_required: ValueRequiredTypes.Unspecified);

            // When left empty the upload keeps PublishingMode.Default; any value is converted to
            // Publish or DoNotPublish.
            upload_field_set.AddField(
                name: PUBLISH,
                value: "",
                enumerated: false,
                applicable_types: this.BOOLEAN_FIELD_TYPES,
                value_type: FIELD_TYPE_BOOLEAN,
                value_length: 0xFF,
                decimal_places: 0xFF,
                value_required: ValueRequiredTypes.Unspecified);

            // Parent Document (a path) and Parent Document ID both set the same parent; when both
            // are filled, the one enumerated later wins. A parent makes the upload a new version
            // and overrides Folder.
            upload_field_set.AddField(
                name: PARENT_DOCUMENT,
                value: "",
                enumerated: false,
                applicable_types: this.FIELD_TYPES,
                value_type: FIELD_TYPE_CHAR,
                value_length: 0,
                decimal_places: 0,
                value_required: ValueRequiredTypes.Unspecified);

            upload_field_set.AddField(
                name: PARENT_DOCUMENT_ID,
                value: "",
                enumerated: false,
                applicable_types: this.FIELD_TYPES,
                value_type: FIELD_TYPE_CHAR,
                value_length: 0,
                decimal_places: 0,
                value_required: ValueRequiredTypes.Unspecified);

            upload_field_set.AddField(
                name: ASSOCIATIONS,
                value: "",
                enumerated: false,
                applicable_types: this.FIELD_TYPES,
                value_type: FIELD_TYPE_CHAR,
                value_length: 0,
                decimal_places: 0,
                value_required: ValueRequiredTypes.Unspecified);

            // Set after all fields are added; AvailableFieldTypes reuses the same four type codes.
            upload_field_set.AllowArbitraryFieldNameEntry = true;
            upload_field_set.AvailableFieldTypes = FIELD_TYPES;
            return Task.FromResult(new ActionResult(StatusCodes.Success));
        }

        /// <summary>
        /// Type codes given to built-in fields; custom fields instead take their type straight from
        /// the property set definition's DataType.
        /// </summary>
        private const string FIELD_TYPE_CHAR = "CHAR";
        private const string FIELD_TYPE_DATE = "DATE";
        private const string FIELD_TYPE_NUMBER = "NUMBER";
        private const string FIELD_TYPE_BOOLEAN = "BOOLEAN";

        /// <summary>
        /// Used as the first '::' segment of the lookup field created per property set. On upload,
        /// a custom field whose first segment equals this text (ignoring case) is parsed by
        /// ParsePropertySetLookupData instead of being stored as a single value.
        /// </summary>
        private const string LOOKUP_DATA_FIELD_NAME = "[Lookup Data]";

        /// <summary>
        /// Loads the property set named by the built-in Property Set field and adds one lookup data
        /// field plus one custom field per field in the set, each ending in '::&lt;property
        /// set&gt;::0'. An empty Property Set value, a failed connection or a failed definition
        /// lookup returns an error before anything is added.
        /// </summary>
        public async Task<ActionResult> GetCustomUploadFieldsAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings upload_settings, IFieldSet current_field_set, ICustomFields custom_fields, CancellationToken cancellation_token)
        {
            try
            {
                // Returns a tuple of status, connection and error text; the connection is used
                // only after the status check passes.
                var getConnectionStatus = _connector.GetOrCreateConnection(context.Logger, connection_settings);
                var status = getConnectionStatus.Item1;
                var connection = getConnectionStatus.Item2;
                var error_message = getConnectionStatus.Item3;

                // Passes the connector's own status through, whereas UploadDocumentAsync reports
                // any connection failure as Error.
                if (status != StatusCodes.Success) return new ActionResult(status, error_message);

                // Disposing at the end of the block releases the connection on every return path,
                // including the early error returns.
                using (connection)
                {
                    string property_set_name = current_field_set.BuiltinFields[PROPERTY_SET].Value;

                    // Custom fields cannot be named without a property set, so an empty value
                    // stops here with a warning and an error result.
                    if (string.IsNullOrEmpty(property_set_name))
                    {
                        context.Logger.LogWarning("A valid property set is required to auto populate upload fields.");
                        return new ActionResult(StatusCodes.Error, "A valid property set is required to auto populate upload fields.");
                    }

                    var result = await connection.Instance.GetPropertySetDefinitionAsync(property_set_name).ConfigureAwait(false);
                    if (result.Success == false)
                    {
                        context.Logger.LogWarning("Get property set definition failed. Error = " + result.ErrorMessage);
                        return new ActionResult(StatusCodes.Error, "Get property set definition failed. Error = " + result.ErrorMessage + ".");
                    }

                    // always create the special case lookup data field
                    var lookupDataField = LOOKUP_DATA_FIELD_NAME + "::" + property_set_name + "::0";

                    // Should not exist as property sets cannot have duplicate names
                    if (!custom_fields.Contains(lookupDataField))
                    {
                        // Example: property set 'HR' gives the field '[Lookup Data]::HR::0'. It is
                        // created even when the set has no fields.
                        custom_fields.AddField(
                            name: lookupDataField,
                            value: "",
                            enumerated: false,
                            applicable_types: FIELD_TYPES,
                            value_type: FIELD_TYPE_CHAR,
                            value_length: 0,
                            decimal_places: 0,
                            value_required: ValueRequiredTypes.Unspecified);
                    }

                    foreach (PropertySetField field in result.Value.Fields)
                    {
                        // Example: field 'Dept' in set 'HR' becomes 'Dept::HR::0'. The Contains
                        // check also keeps a repeated discovery from adding the same name twice.
                        var fieldName = field.FieldName + "::" + property_set_name + "::0";

                        // Should not exist as fields cannot have duplicate names
                        if (!custom_fields.Contains(fieldName))
                        {
                            // Fields the property set marks as required must be filled in for
                            // import; all others stay Unspecified.
                            var required = field.Required ? ValueRequiredTypes.FilledInForImport : ValueRequiredTypes.Unspecified;
                            custom_fields.AddField(
                                name: fieldName,
                                value: "",
                                enumerated: false,
                                applicable_types: FIELD_TYPES,
                                value_type: field.DataType,
                                value_length: field.DataLength,
                                decimal_places: field.DataLength,
                                value_required: required);
                        }
                    }

                    return new ActionResult(StatusCodes.Success);
                }
            }
            catch (Exception ex)
            {
                // The full exception is logged, and only its message goes into the returned
                // result.
                context.Logger.LogWarning(ex, ex.ToString());
                return new ActionResult(StatusCodes.Error, "Browse static field value failed. Error = " + ex.Message);
            }
        }

        /// <summary>
        /// Collects built-in field values into UploadDocumentProperties and turns custom field
        /// values into property set entries. It then uploads either a new version under a parent
        /// document or a new document into a folder. Empty values are skipped, so unset properties
        /// keep their defaults, and any parse error or other exception is returned as an Error
        /// result.
        /// </summary>
        public async Task<ActionResult> UploadDocumentAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings upload_settings, IFieldSet upload_field_set, string document_path, string index_file_path, IDocumentReferenceCollection document_references, CancellationToken cancellation_token)
        {
            try
            {
                var getConnectionStatus = _connector.GetOrCreateConnection(context.Logger, connection_settings);
                var status = getConnectionStatus.Item1;
                var connection = getConnectionStatus.Item2;
                var error_message = getConnectionStatus.Item3;

                // Any connection failure is reported as Error with the connector's message.
                if (status != StatusCodes.Success) return new ActionResult(StatusCodes.Error, error_message);

                using (connection)
                {
                    var document_upload_info = new UploadDocumentProperties();
                    // Stays empty unless a Folder value is given; the empty string later means no
                    // folder.
                    var futureFolderPath = "";
                    var future_property_sets = new FieldValuesBuilder();
                    // Set by either parent field; when non-null it decides the upload path
                    // whatever the folder holds.
                    DocumentInfo parentDocument = null;
                    // Only consulted when uploading a new document into a folder.
                    var allowVersionControl = false;

                    // Default applies unless a non-empty Publish field overrides it.
                    document_upload_info.Publish = PublishingMode.Default;

                    // Core Fields
                    foreach (ITargetField fieldValue in upload_field_set.BuiltinFields)
                    {
                        // Skipping empty values means an empty Publish, Folder or parent field
                        // never changes the defaults set above.
                        if (string.IsNullOrEmpty(fieldValue.Value)) continue;

                        context.Logger.LogInformation("Setting '" + fieldValue.Name + "' = '" + fieldValue.Value + "'");

                        switch (fieldValue.Name)
                        {
                            case DOCUMENT_TYPE:
                                // Values starting with 'generic' in any case leave DocumentTypeID
                                // unset; continue moves straight to the next field.
                                if (fieldValue.Value.StartsWith("generic", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    continue;
                                }

                                // Example: 'Invoice::12' splits into 'Invoice' and '12', giving
                                // DocumentTypeID 12. A value without '::' or with a non-numeric id
                                // throws and ends in the catch block.
                                var split = fieldValue.Value.Split(new[] { "::" }, StringSplitOptions.None);
                                var typeId = split[1];

                                document_upload_info.DocumentTypeID = int.Parse(typeId);

                                break;

                            case FOLDER:
                                futureFolderPath = fieldValue.Value;
                                break;
                            case VERSION_COMMENTS:
                                document_upload_info.VersionComments = fieldValue.Value;
                                break;
                            case DOCUMENT_NAME:
                                document_upload_info.DocumentName = fieldValue.Value;
                                break;
                            case AUTHOR:
                                document_upload_info.Author = fieldValue.Value;
                                break;
                            case DESCRIPTION:
                                document_upload_info.Description = fieldValue.Value;
                                break;
                            case UPDATE_INSTRUCTIONS:
                                document_upload_info.UpdateInstructions = fieldValue.Value;
                                break;
                            case DOCUMENT_SOURCE:
                                document_upload_info.Source = fieldValue.Value;
                                break;
                            case DOCUMENT_LANGUAGE:
                                document_upload_info.Language = fieldValue.Value;
                                break;
                            case IMPORTANCE:
                                document_upload_info.Importance = short.Parse(fieldValue.Value);
                                break;
                            case PERCENT_COMPLETE:
                                document_upload_info.PercentComplete = int.Parse(fieldValue.Value);
                                break;
                            case COMPLETION_DATE:
                                document_upload_info.CompletionDate = DateTime.Parse(fieldValue.Value);
                                break;
                            case RETENTION_STATUS:
                                // Matches exact, case-sensitive text; an unknown value leaves
                                // RetentionStatus as it was without failing the upload.
                                switch (fieldValue.Value)
                                {
                                    case "0":
                                    case "no retention":
                                        document_upload_info.RetentionStatus = Constants.IX_DOCUMENT_RETENTION_NONE;
                                        break;
                                    case "1":
                                    case "forever":
                                        document_upload_info.RetentionStatus = Constants.IX_DOCUMENT_RETENTION_FOREVER;
                                        break;
                                    case "2":
                                    case "until the specified date":
                                        document_upload_info.RetentionStatus = Constants.IX_DOCUMENT_RETENTION_SPECIFIED;
                                        break;
                                }
                                break;
                            case RETENTION_DATE:
                                document_upload_info.RetentionDate = DateTime.Parse(fieldValue.Value);
                                break;
                            case OWNER:
                                document_upload_info.Owner = fieldValue.Value;
                                break;
                            case KEYWORDS:
                                document_upload_info.Keywords = fieldValue.Value;
                                break;
                            case COMMENTS:
                                document_upload_info.Comments = fieldValue.Value;
                                break;
                            case RUN_WORKFLOW:
                                document_upload_info.StartWorkflow = FlowStartPropertiesSerialiser.Deserialise(fieldValue.Value);
                                break;
                            case ALLOW_VERSION_CONTROL:
                                allowVersionControl = StringConverter.ConvertToBoolean(fieldValue.Value);
                                break;
                            case PUBLISH:
                                // Any non-empty value chooses Publish or DoNotPublish, so Default
                                // survives only when the field is empty.
                                document_upload_info.Publish = StringConverter.ConvertToBoolean(fieldValue.Value) ? PublishingMode.Publish : PublishingMode.DoNotPublish;
                                break;
                            case ASSOCIATIONS:
                                // Replaces the association list with every record in the field,
                                // e.g. 'a.doc || 1 ||| b.doc || 0' gives two associations.
                                document_upload_info.DocumentAssociations = AssociateDocumentSerialiser.DeserialiseMany(fieldValue.Value);
                                break;

                            case PARENT_DOCUMENT_ID:
                                // A non-numeric id such as '12a' stops the upload with an error
                                // before any lookup.
                                if (!int.TryParse(fieldValue.Value, out var parentDocumentId))
                                {
                                    context.Logger.LogWarning($"Parent document id '{fieldValue.Value}' is not valid number.");
                                    return new ActionResult(StatusCodes.Error, $"Parent document id '{fieldValue.Value}' is not valid number.");
                                }

                                context.Logger.LogInformation($"Getting parent document by id '{parentDocumentId}'");

                                // Blocks until the lookup completes; a failed lookup returns an
                                // error, otherwise the found document becomes the parent.
                                var get_parent_doc_by_id_result = connection.Instance.GetDocumentByIdAsync(parentDocumentId).GetAwaiter().GetResult();

                                if (false == get_parent_doc_by_id_result.Success)
                                {
                                    context.Logger.LogWarning("Get parent document failed. Error = " + get_parent_doc_by_id_result.ErrorMessage);
                                    return new ActionResult(StatusCodes.Error, "Get parent document failed. Error = " + get_parent_doc_by_id_result.ErrorMessage);
                                }

                                // Overwrites any parent already set by Parent Document.
                                parentDocument = get_parent_doc_by_id_result.Value;

                                break;
                            case PARENT_DOCUMENT:
                                context.Logger.LogInformation("Getting parent document by path '" + fieldValue.Value + "'");

                                // Looks up the parent by path. As in the id case, a failure
                                // returns an error and a success replaces any parent already set.
                                var get_parent_doc_by_path_result = connection.Instance.GetDocumentAsync(fieldValue.Value).GetAwaiter().GetResult();

                                if (false == get_parent_doc_by_path_result.Success)
                                {
                                    context.Logger.LogWarning("Get parent document failed. Error = " + get_parent_doc_by_path_result.ErrorMessage);
                                    return new ActionResult(StatusCodes.Error, "Get parent document failed. Error = " + get_parent_doc_by_path_result.ErrorMessage);
                                }

                                parentDocument = get_parent_doc_by_path_result.Value;

                                break;
                        }
                    }

                    // Each custom field name is split on '::': the first segment is used as the
                    // property set name and the second as the field name.
                    foreach (ITargetField itemField in upload_field_set.CustomFields)
                    {
                        if (string.IsNullOrEmpty(itemField.Value)) continue;

                        context.Logger.LogInformation("Setting '" + itemField.Name + "' = '" + itemField.Value + "'");

                        // For 'A::B::0', fieldName is 'B' and propertySetName is 'A', and the
                        // third segment is ignored. A name with no '::' has no second segment and
                        // throws IndexOutOfRangeException, which the catch block turns into an
                        // error.
                        var fieldName = itemField.Name.Split(new[] { "::" }, StringSplitOptions.None)[1];
                        var propertySetName = itemField.Name.Split(new[] { "::" }, StringSplitOptions.None)[0];

                        // Check for version numbers in property set names
                        // If found, strip version from name
                        var wasVersionFound = UploadDocumentHelper.TryExtractVersionFromPropertySetName(context.Logger, fieldName, out int version);

                        if (wasVersionFound)
                        {
                            // Example: with version 2 found, 'Invoices (2)' becomes 'Invoices',
                            // and Trim removes the space left before the bracket.
                            fieldName = fieldName.Replace($"({version})", "").Trim();
                        }

                        // For a lookup data field the first segment is '[Lookup Data]', so
                        // fieldName holds the property set name, and the helper turns the whole
                        // value into property set entries.
                        if (propertySetName.Equals(LOOKUP_DATA_FIELD_NAME, StringComparison.CurrentCultureIgnoreCase))
                        {
                            var list = UploadDocumentHelper.ParsePropertySetLookupData(context.Logger, fieldName, itemField.Value);
                            future_property_sets.PropertySets.AddRange(list);
                        }
                        else if (fieldName == "ZENSATEC_KEYWORDS")
                        {
                            // Split by comma to support multiple comma-separated categories in ZENSATEC_KEYWORDS
                            var categories = itemField.Value.Split(',');
                            // Example: 'Red, Blue' adds two entries, 'Red' and 'Blue', under the
                            // same field name and property set.
                            foreach (var category in categories)
                            {
                                future_property_sets.AddPropertySetField(fieldName, version, propertySetName, category.Trim());
                            }
                        }
                        else
                        {
                            // Every other custom field is added as one entry with its raw value.
                            future_property_sets.AddPropertySetField(fieldName, version, propertySetName, itemField.Value);
                        }
                    }

                    // Assigned only after both loops, replacing whatever PropertySets held, so the
                    // builder's full list is what gets uploaded.
                    document_upload_info.PropertySets = future_property_sets.PropertySets;

                    // A parent document takes precedence: a new version is uploaded, and Folder
                    // and Allow Version Control are not used.
                    if (parentDocument != null)
                    {
                        var uploadNewVersionResult = await UploadDocumentHelper.UploadNewVersion(context.Logger, connection.Instance, document_path, parentDocument, document_upload_info, document_references)
                            .ConfigureAwait(false);

                        if (uploadNewVersionResult.Success)
                        {
                            return new ActionResult(StatusCodes.Success);
                        }

                        return new ActionResult(StatusCodes.Error, uploadNewVersionResult.ErrorMessage);
                    }

                    // Without a parent, a non-empty folder path uploads a new document together
                    // with the version control choice.
                    if (!string.IsNullOrEmpty(futureFolderPath))
                    {
                        var uploadNewDocumentResult = await UploadDocumentHelper.UploadNewDocument(context.Logger, connection.Instance, document_path, futureFolderPath, document_upload_info, allowVersionControl, document_references)
                            .ConfigureAwait(false);

                        if (uploadNewDocumentResult.Success)
                        {
                            return new ActionResult(StatusCodes.Success);
                        }

                        return new ActionResult(StatusCodes.Error, uploadNewDocumentResult.ErrorMessage);
                    }

                    // Reached only when neither a parent nor a folder was supplied.
                    context.Logger.LogWarning("A valid folder path or parent document is required for upload.");

                    return new ActionResult(StatusCodes.Error, "A valid folder path or parent document is required for upload.");
                }
            }
            catch (Exception ex)
            {
                // Parse failures from the switch above, such as int.Parse or DateTime.Parse, land
                // here along with connection and upload errors.
                context.Logger.LogWarning(ex, ex.ToString());
                return new ActionResult(StatusCodes.Error, "Upload document failed. Error = " + ex.Message);
            }
        }
    }
}
