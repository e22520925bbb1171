/*
 * Turns an upload field set into a new document, a new version or a metadata change on the ECM
 * server, and supplies the builtin field definitions, browse pickers and settings the host uses to
 * fill that field set. The browse, custom field and upload methods each get a fresh API client
 * from the injected factory and report through ActionResult, catching exceptions and logging them
 * as user errors instead of throwing. UploadDocumentAsync first reads every non-empty builtin
 * field into local options, then lets the Ralrotro handler override name and parent when that
 * feature is on. If the parent is a document it updates that document; otherwise it resolves or
 * creates a parent container and creates a document or electronic object there, following the
 * duplicate names policy. After the content step, aliases, the OBR file and a workflow run in that
 * fixed order.
 */
using PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro;
using PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.Upload;
using PriraTor.Connectors.ObjectiveWebTalkPlus.Common;
using PriraTor.Connectors.ObjectiveWebTalkPlus.Upload;
using PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Forms.Settings;
using PriraTor.Connectors.Sdk;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.UI;
using PriraTor.Connectors.Shared.Core;
using PriraTor.Connectors.Shared.Core.Environment;
using PriraTor.ObjectiveEcmApi;
using PriraTor.ObjectiveEcmApi.Models.Options;
using PriraTor.ObjectiveEcmApi.Models.Requests;
using PriraTor.ObjectiveEcmApi.Models.Responses;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Client.Actions
{
    /// <summary>
    /// Keeps no per-upload state: every value read from the fields lives in locals of
    /// UploadDocumentAsync, and the only fields are the client factory and the feature flag holder
    /// set in the constructor, so one instance can serve successive calls.
    /// </summary>
    internal class DocumentUpload : IAsyncUploadDocument
    {
        /// <summary>
        /// These names are matched exactly by the case-sensitive string switches in
        /// BrowseStaticFieldValue and UploadDocumentAsync, so renaming one changes which branch a
        /// field reaches; a name that matches no case is ignored on upload and treated as a custom
        /// field name when browsed.
        /// </summary>
        private const string UPLOAD_FIELD_NAME = "Name";
        private const string UPLOAD_FIELD_DOCUMENT_TYPE = "Document Type";
        private const string UPLOAD_FIELD_CATALOGUE_ID = "Catalogue ID";
        private const string UPLOAD_FIELD_CLASSIFICATION = "Classification";
        private const string UPLOAD_FIELD_COMMENT = "Comment";
        private const string UPLOAD_FIELD_CORPORATE_VALUE = "Corporate Value";
        private const string UPLOAD_FIELD_CREATE_SUB_FOLDER = "Create Sub Folder";
        private const string UPLOAD_FIELD_CREATE_SUB_FILE = "Create Sub File";
        private const string UPLOAD_FIELD_CREATE_FILE_SUB_FOLDER = "Create File Sub Folder";
        private const string UPLOAD_FIELD_FILE_SERIES_ID = "File Series ID";
        private const string UPLOAD_FIELD_NOTE = "Note";
        private const string UPLOAD_FIELD_PARENT_DOCUMENT = "Parent Document";
        private const string UPLOAD_FIELD_UPDATE_METADATA_ONLY = "Update Metadata Only";
        private const string UPLOAD_FIELD_REPLACE_DOCUMENT = "Replace Document";
        private const string UPLOAD_FIELD_APPEND_DOCUMENT = "Append To Document";
        private const string UPLOAD_FIELD_PARENT_DOCUMENT_OR_FOLDER = "Parent Document/Parent Folder";
        private const string UPLOAD_FIELD_PARENT_FOLDER = "Parent Folder";
        private const string UPLOAD_FIELD_PARENT_FOLDER_NEW = "Parent Folder New";
        private const string UPLOAD_FIELD_PARENT_FOLDER_NEW_FIELDS = "Parent Folder New Fields";
        private const string UPLOAD_FIELD_PARENT_FILE_NEW = "Parent File New";
        private const string UPLOAD_FIELD_PARENT_FILE_NEW_FIELDS = "Parent File New Fields";
        private const string UPLOAD_FIELD_PARENT_FILE_NUMBER = "Parent File Number";
        private const string UPLOAD_FIELD_PARENT_FILE_NUMBER_OR_FOLDER = "Parent File Number/Parent Folder";
        private const string UPLOAD_FIELD_REASON_FOR_CHANGE = "Reason For Change";
        private const string UPLOAD_FIELD_RUN_WORKFLOW = "Run Workflow";
        private const string UPLOAD_FIELD_STATUS = "Status";
        private const string UPLOAD_FIELD_OBR_FILENAME = "OBR File Name";
        private const string UPLOAD_FIELD_OBR_PATH = "OBR Output Path";
        private const string UPLOAD_FIELD_ALIAS_PARENT_FOLDER = "Alias Parent Folder";
        private const string UPLOAD_FIELD_ALIAS_NAME = "Alias Name";

        /// <summary>
        /// These five fields are only offered when the Ralrotro feature is enabled, but the upload
        /// switch handles them whenever a field of that name carries a value.
        /// </summary>
        private const string UPLOAD_FIELD_RALROTRO_DOCUMENT_TYPE = "RALROTRO DOCUMENT TYPE";
        private const string UPLOAD_FIELD_RALROTRO_SCANNER_BATCH = "RALROTRO SCANNER BATCH";
        private const string UPLOAD_FIELD_ELRILIO_CENTRAL = "ELRILIO CENTRAL";
        private const string UPLOAD_FIELD_ELRILIO_DMB = "ELRILIO DMB";
        private const string UPLOAD_FIELD_ELRILIO_FILE = "ELRILIO FILE";

        /// <summary>
        /// The same strings serve as setting key and display name in SettingDefinitions, and
        /// UploadDocumentAsync reads them back with ItemByName.
        /// </summary>
        private const string UPLOAD_PARAM_DUPLICATE_NAMES = "Duplicate Names";
        private const string UPLOAD_PARAM_BYPASS_DOCUMENT = "Bypass Document Upload";
        private const string UPLOAD_PARAM_CREATE_MISSING_FOLDER = "Create Missing Folder/File";
        /// <summary>
        /// UploadDocumentAsync compares the stored policy with these strings using ==, so a stored
        /// value that differs in case or spelling matches neither branch and behaves like Ignore.
        /// </summary>
        private const string DUPLICATE_NAMES_OPTION_IGNORE = "Ignore";
        private const string DUPLICATE_NAMES_OPTION_KEEP_ORIGINAL = "Keep Original";
        private const string DUPLICATE_NAMES_OPTION_ADD_VERSION = "Add Version";

        /// <summary>
        /// Two delimiters with different spacing: the bare one splits custom field names, so
        /// "Cat||Field" gives "Cat" and "Field", while the spaced one joins several chosen list
        /// values and splits Alias Parent Folder entries, so choosing A and C gives "A || C".
        /// </summary>
        private const string CUSTOM_UPLOAD_FIELD_DELIMITER = "||";
        private const string MULTIVALUE_DELIMITER = " || ";

        /// <summary>
        /// Built as a new array on each read, so no caller can change the option list another
        /// caller sees; the order here is the order the selection setting offers.
        /// </summary>
        public static IList<string> DUPLICATE_NAMES_OPTIONS => new[]
        {
            DUPLICATE_NAMES_OPTION_IGNORE,
            DUPLICATE_NAMES_OPTION_KEEP_ORIGINAL,
            DUPLICATE_NAMES_OPTION_ADD_VERSION
        };

        /// <summary>
        /// A client is created per call through this factory, so no connection or session is held
        /// between calls.
        /// </summary>
        private readonly IApiClientFactory _clientFactory;
        /// <summary>
        /// Its IsEnabled flag is read both when builtin fields are defined and during an upload,
        /// where it decides whether the Ralrotro handler runs at all.
        /// </summary>
        private readonly RalrotroFeature _ralrotroFeature;

        /// <summary>
        /// Stores both dependencies as given; neither is checked for null here.
        /// </summary>
        public DocumentUpload(IApiClientFactory client_factory, RalrotroFeature ralrotro_feature)
        {
            _clientFactory = client_factory;
            _ralrotroFeature = ralrotro_feature;
        }

        /// <summary>
        /// Shows a picker suited to the named field and writes the choice into field_value only
        /// when the picker reports Success, so a cancelled or failed browse leaves the value the
        /// user had. Builtin names get dedicated server or folder dialogs, and any other name is
        /// handled as a custom catalogue field.
        /// </summary>
        public ActionResult BrowseStaticFieldValue(IContext context, ISettings connection_settings, ISettings upload_settings, PriraTor.Connectors.Sdk.Client.Actions.Upload.IFieldSet current_field_set, string field_name, ref string field_value)
        {
            try
            {
                // A failed client creation is returned unchanged, so the host sees the factory's
                // own result code rather than a generic failure.
                var create_client_result = _clientFactory.CreateApiClient(context, connection_settings, out var objective_client, out var connection_result);
                if (create_client_result != ActionResult.Success)
                {
                    return create_client_result;
                }

                // These start as empty and Cancelled, so a dialog closed without OK (the OBR path
                // case) falls through as Cancelled and field_value is not touched.
                var browse_value = String.Empty;
                var browse_result = ActionResult.Cancelled;

                // Both values are read before the switch because the workflow browser filters by
                // the current document type and custom fields fall back to the catalogue.
                var document_type = current_field_set.BuiltinFields[UPLOAD_FIELD_DOCUMENT_TYPE].Value;
                var catalogue_id = current_field_set.BuiltinFields[UPLOAD_FIELD_CATALOGUE_ID].Value;

                switch (field_name)
                {
                    // Document Type is returned as a plain name string; UploadDocumentAsync later
                    // splits the field with SplitObjectIdString, and GetTypeDefinitionByIdOrName
                    // falls back to the name when no id part is present.
                    case UPLOAD_FIELD_DOCUMENT_TYPE:
                        var document_type_browse_settings = new DocTypeBrowseFormSettings
                        {
                            BrowseMode = DocumentTypeBrowseModes.DocumentTypes,
                            FormPosition = new WindowPosition()
                        };

                        (browse_result, browse_value) = ObjectiveHelper.ShowDocumentTypesForm(context, objective_client, document_type_browse_settings, ReturnValueTypeEnum.ObjectNameString);
                        break;

                    // Catalogue ID is returned as an id string, which GetCustomUploadFieldsAsync
                    // passes to the catalogue lookup as it stands.
                    case UPLOAD_FIELD_CATALOGUE_ID:
                        var catalogue_browse_settings = new DocTypeBrowseFormSettings
                        {
                            BrowseMode = DocumentTypeBrowseModes.CatalogueTypes,
                            FormPosition = new WindowPosition()
                        };

                        (browse_result, browse_value) = ObjectiveHelper.ShowDocumentTypesForm(context, objective_client, catalogue_browse_settings, ReturnValueTypeEnum.ObjectIdString);
                        break;

                    // These four fields all need a document as target, so documents are shown in
                    // the folder browser; the chosen object's type is not checked here but only
                    // when UploadDocumentAsync validates the id.
                    case UPLOAD_FIELD_PARENT_DOCUMENT:
                    case UPLOAD_FIELD_REPLACE_DOCUMENT:
                    case UPLOAD_FIELD_APPEND_DOCUMENT:
                    case UPLOAD_FIELD_PARENT_DOCUMENT_OR_FOLDER:
                        var parent_document_settings = new FolderBrowseFormSettings
                        {
                            DisplayDocuments = true,
                            FormPosition = new WindowPosition()
                        };

                        (browse_result, browse_value) = ObjectiveHelper.ShowObjectiveFolderBrowseForm(context, objective_client, parent_document_settings, ReturnValueTypeEnum.ObjectIdNameString);
                        break;

                    // Documents are hidden because both fields must name a container;
                    // UploadDocumentAsync still accepts only folders or files for Parent Folder.
                    case UPLOAD_FIELD_PARENT_FOLDER:
                    case UPLOAD_FIELD_ALIAS_PARENT_FOLDER:
                        var folder_settings = new FolderBrowseFormSettings
                        {
                            DisplayDocuments = false,
                            FormPosition = new WindowPosition()
                        };

                        (browse_result, browse_value) = ObjectiveHelper.ShowObjectiveFolderBrowseForm(context, objective_client, folder_settings, ReturnValueTypeEnum.ObjectIdNameString);
                        break;

                    // The workflow picker is limited to the current Document Type value, so
                    // choosing a workflow before setting the type passes an empty or stale type to
                    // the form.
                    case UPLOAD_FIELD_RUN_WORKFLOW:
                        var workflow_settings = new WorkflowBrowseFormSettings
                        {
                            FormPosition = new WindowPosition(),
                            WorkflowObjectTypes = new[]
                            {
                                document_type
                            }
                        };

                        (browse_result, browse_value) = ObjectiveHelper.ShowObjectiveWorkflowSlipForm(context, objective_client, workflow_settings);
                        break;

                    // The OBR path is a local folder chosen with a standard Windows dialog, not a
                    // server object, so no API client is involved in this case.
                    case UPLOAD_FIELD_OBR_PATH:
                        using (var dialog = new FolderBrowserDialog())
                        {
                            dialog.Description = "Select a destination folder";

                            if (dialog.ShowDialog() == DialogResult.OK)
                            {
                                browse_value = dialog.SelectedPath;
                                browse_result = ActionResult.Success;
                            }
                        }
                        break;

                    // Names that are not builtin are treated as custom "catalogue||field" names.
                    default:
                        (browse_result, browse_value) = BrowseCustomField(context, objective_client, catalogue_id, field_name);
                        break;
                }

                // If successful, return value
                if (browse_result == ActionResult.Success)
                {
                    // Only a successful browse replaces the ref value; Cancelled and Failed
                    // results leave it as it was.
                    field_value = browse_value;
                }

                return browse_result;
            }
            catch (Exception ex)
            {
                // Both server errors and UI errors from the forms end here, and the user sees the
                // exception message while the full exception goes to the log.
                context.LogUserErrorMessage($"Browse static field value failed. Ex={ex.Message}");
                context.Logger.LogWarning(ex, ex.ToString());

                return ActionResult.Failed;
            }
        }

        /// <summary>
        /// Resolves the catalogue named in a "catalogue||field" name, or the Catalogue ID field
        /// when the name has no catalogue part, and finds the field view by name. A field with list
        /// values gets a choose-from-list form, a field whose base type is an object type gets a
        /// search form limited to that type, and any other field returns Cancelled with no value.
        /// </summary>
        private static (ActionResult action_result, string field_value) BrowseCustomField(IContext context, EcmHttpClient objective_client, string? default_catalogue_id, string field_name)
        {
            var (catalogue_id_or_name, catalogue_field_name) = SplitCustomUploadFieldName(field_name);
            var catalogue_repository = new CatalogueRepository(objective_client);
            // The lookup is awaited synchronously because this browse path is not async;
            // GetAwaiter().GetResult() rethrows the original exception, which the caller's catch
            // turns into Failed.
            var catalogue = GetCatalogueForCustomField(catalogue_repository, catalogue_id_or_name, default_catalogue_id).GetAwaiter().GetResult();

            context.Logger.LogInformation("Searching for field definition '{Name}' in catalogue", catalogue_field_name);
            // Field names match case-insensitively in the current culture. If no catalogue was
            // found, catalogue is null and this line throws; the outer catch then reports a
            // failure.
            var field_def = catalogue.FieldViews.FirstOrDefault(f => f.Name.Equals(catalogue_field_name, StringComparison.CurrentCultureIgnoreCase));
            if (field_def == null)
            {
                context.LogUserErrorMessage($"Could not find field view with name '{catalogue_field_name}'");
                return (ActionResult.Failed, null);
            }

            // If field has list of values, show a selection window
            if (field_def.ListValues != null && field_def.ListValues.Any())
            {
                // The display strings and their positions in this array are what the list form
                // returns as indices, so the mapping back to values relies on this array not
                // changing between the form and the join below.
                var valid_values = field_def.ListValues
                    .Select(v => v.ToString())
                    .ToArray();

                // Nothing is preselected, so the form does not reflect any value already typed
                // into the field.
                var current_values = Enumerable.Empty<int>();
                // Multiple selection is offered only when the field definition is multivalue;
                // single-value fields can yield at most one index.
                var browse_result = context.GetService<IFormTools>().ShowChooseFromListForm(
                    "Valid Values",
                    "Select an Item",
                    valid_values,
                    current_values,
                    field_def.Multivalue,
                    out var result_values,
                    null!,
                    context.OwnerWindowHandle);

                if (browse_result == ActionResult.Success)
                {
                    // Selected indices map back to strings, so indices 0 and 2 of ["A", "B", "C"]
                    // give "A || C" after the join with the spaced delimiter.
                    var value_builder = result_values
                        .Select(i => valid_values[i]);

                    var field_value = string.Join(MULTIVALUE_DELIMITER, value_builder);
                    return (browse_result, field_value);
                }
                else
                {
                    // A cancelled list form returns a null value, which BrowseStaticFieldValue
                    // ignores because it only copies values on Success.
                    return (browse_result, null);
                }
            }

            // If field is of Object type, show object search form with restrictions where possible
            if (ObjectIdentifiers.IsAny(field_def.BaseObjectType))
            {
                // The type definition is fetched only for its name, which both sets and limits the
                // searchable object type in the form.
                var type_definition_repository = new TypeDefinitionRepository(objective_client);
                var type_definition = type_definition_repository.GetDefinitionById(field_def.BaseObjectType)
                    .GetAwaiter().GetResult();

                var settings = new SearchFormSettings
                {
                    FormPosition = new WindowPosition(),
                    DefaultObjectType = type_definition.Name,
                    SearchableObjectTypes = new[]
                    {
                        type_definition.Name
                    },
                };

                // The search form's result and id-and-name string are returned as they stand, so
                // the field value has the same shape as the folder browser fields.
                return ObjectiveHelper.ShowObjectiveSearchForm(context, objective_client, settings, ReturnValueTypeEnum.ObjectIdNameString);
            }
            else
            {
                // Fields with neither list values nor an object base type have no picker;
                // Cancelled keeps whatever the user typed.
                return (ActionResult.Cancelled, null);
            }
        }

        /// <summary>
        /// With no catalogue part, the Catalogue ID field is used, and null is returned if that is
        /// empty too. A value recognised as a catalogue id is looked up by id, and anything else by
        /// name.
        /// </summary>
        private static Task<ResponseCatalogue?> GetCatalogueForCustomField(
            CatalogueRepository catalogue_repository,
            string? catalogue_name_or_id,
            string? default_catalogue_id)
        {
            // Example: for "Status" alone the catalogue part is null, so the Catalogue ID field's
            // value is used; for "Letters||Status" the text "Letters" is not recognised as an id
            // and is looked up by name.
            if (string.IsNullOrEmpty(catalogue_name_or_id))
            {
                if (!string.IsNullOrEmpty(default_catalogue_id))
                {
                    return catalogue_repository.GetCatalogueById(default_catalogue_id);
                }

                return Task.FromResult<ResponseCatalogue?>(null);
            }

            if (ObjectIdentifiers.IsCatalogue(catalogue_name_or_id))
            {
                return catalogue_repository.GetCatalogueById(catalogue_name_or_id);
            }

            return catalogue_repository.GetCatalogueByName(catalogue_name_or_id);
        }

        /// <summary>
        /// Load the built-in upload fields
        /// </summary>
        public ActionResult GetBuiltinUploadFields(
            IContext context,
            ISettings connection_settings,
            ISettings upload_settings,
            PriraTor.Connectors.Sdk.Client.Actions.Upload.IFieldSetDefinition upload_field_set)
        {
            // Name and Document Type are the only builtin fields marked Optional and the only ones
            // passing a non-empty second argument; every other builtin field is marked None and
            // passes an empty string.
            upload_field_set.AddField(
                UPLOAD_FIELD_NAME,
                "New Document",
                false,
                UploadFieldTypes.All,
                "String",
                0,
                0,
                PriraTor.Connectors.Sdk.Client.Actions.Upload.ValueRequiredTypes.Optional,
                false);

            upload_field_set.AddField(
                UPLOAD_FIELD_DOCUMENT_TYPE,
                "document",
                true,
                UploadFieldTypes.All,
                "String",
                0,
                0,
                PriraTor.Connectors.Sdk.Client.Actions.Upload.ValueRequiredTypes.Optional,
                true);

            // Catalogue ID outranks Document Type when GetCustomUploadFieldsAsync decides which
            // catalogue fields to load.
            upload_field_set.AddField(
                UPLOAD_FIELD_CATALOGUE_ID,
                string.Empty,
                false,
                UploadFieldTypes.All,
                "String",
                0,
                0,
                PriraTor.Connectors.Sdk.Client.Actions.Upload.ValueRequiredTypes.None,
                true);

            upload_field_set.AddField(
                UPLOAD_FIELD_CLASSIFICATION,
                string.Empty,
                false,
                UploadFieldTypes.All,
                "String",
                0,
                0,
                PriraTor.Connectors.Sdk.Client.Actions.Upload.ValueRequiredTypes.None,
                false);

            upload_field_set.AddField(
                UPLOAD_FIELD_COMMENT,
                string.Empty,
                false,
                UploadFieldTypes.All,
                "String",
                0,
                0,
                PriraTor.Connectors.Sdk.Client.Actions.Upload.ValueRequiredTypes.None,
                false);

            upload_field_set.AddField(
                UPLOAD_FIELD_CORPORATE_VALUE,
                string.Empty,
                false,
                UploadFieldTypes.All,
                "String",
                0,
                0,
                PriraTor.Connectors.Sdk.Client.Actions.Upload.ValueRequiredTypes.None,
                false);

            upload_field_set.AddField(
                UPLOAD_FIELD_CREATE_SUB_FOLDER,
                string.Empty,
                false,
                UploadFieldTypes.All,
                "String",
                0,
                0,
                PriraTor.Connectors.Sdk.Client.Actions.Upload.ValueRequiredTypes.None,
                false);

            upload_field_set.AddField(
                UPLOAD_FIELD_CREATE_SUB_FILE,
                string.Empty,
                false,
                UploadFieldTypes.All,
                "String",
                0,
                0,
                PriraTor.Connectors.Sdk.Client.Actions.Upload.ValueRequiredTypes.None,
                false);

            upload_field_set.AddField(
                UPLOAD_FIELD_CREATE_FILE_SUB_FOLDER,
                string.Empty,
                false,
                UploadFieldTypes.All,
                "String",
                0,
                0,
                PriraTor.Connectors.Sdk.Client.Actions.Upload.ValueRequiredTypes.None,
                false);

            upload_field_set.AddField(
                UPLOAD_FIELD_FILE_SERIES_ID,
                string.Empty,
                false,
                UploadFieldTypes.All,
                "String",
                0,
                0,
                PriraTor.Connectors.Sdk.Client.Actions.Upload.ValueRequiredTypes.None,
                false);

            upload_field_set.AddField(
                UPLOAD_FIELD_NOTE,
                string.Empty,
                false,
                UploadFieldTypes.All,
                "String",
                0,
                0,
                PriraTor.Connectors.Sdk.Client.Actions.Upload.ValueRequiredTypes.None,
                false);

            upload_field_set.AddField(
                UPLOAD_FIELD_PARENT_DOCUMENT,
                string.Empty,
                false,
                UploadFieldTypes.All,
                "String",
                0,
                0,
                PriraTor.Connectors.Sdk.Client.Actions.Upload.ValueRequiredTypes.None,
                true);

            // Update Metadata Only is the only builtin field declared as "Boolean";
            // UploadDocumentAsync reads its text through StringConverter.ConvertToBoolean.
            upload_field_set.AddField(
                UPLOAD_FIELD_UPDATE_METADATA_ONLY,
                string.Empty,
                false,
                UploadFieldTypes.All,
                "Boolean",
                0,
                0,
                PriraTor.Connectors.Sdk.Client.Actions.Upload.ValueRequiredTypes.None,
                false);

            upload_field_set.AddField(
                UPLOAD_FIELD_REPLACE_DOCUMENT,
                string.Empty,
                false,
                UploadFieldTypes.All,
                "String",
                0,
                0,
                PriraTor.Connectors.Sdk.Client.Actions.Upload.ValueRequiredTypes.None,
                true);

            upload_field_set.AddField(
                UPLOAD_FIELD_APPEND_DOCUMENT,
                string.Empty,
                false,
                UploadFieldTypes.All,
                "String",
                0,
                0,
                PriraTor.Connectors.Sdk.Client.Actions.Upload.ValueRequiredTypes.None,
                true);

            upload_field_set.AddField(
                UPLOAD_FIELD_PARENT_DOCUMENT_OR_FOLDER,
                string.Empty,
                false,
                UploadFieldTypes.All,
                "String",
                0,
                0,
                PriraTor.Connectors.Sdk.Client.Actions.Upload.ValueRequiredTypes.None,
                true);

            upload_field_set.AddField(
                UPLOAD_FIELD_PARENT_FOLDER,
                string.Empty,
                false,
                UploadFieldTypes.All,
                "String",
                0,
                0,
                PriraTor.Connectors.Sdk.Client.Actions.Upload.ValueRequiredTypes.None,
                true);

            upload_field_set.AddField(
                UPLOAD_FIELD_PARENT_FOLDER_NEW,
                string.Empty,
                false,
                UploadFieldTypes.All,
                "String",
                0,
                0,
                PriraTor.Connectors.Sdk.Client.Actions.Upload.ValueRequiredTypes.None,
                true);

            upload_field_set.AddField(
                UPLOAD_FIELD_PARENT_FOLDER_NEW_FIELDS,
                string.Empty,
                false,
                UploadFieldTypes.All,
                "String",
                0,
                0,
                PriraTor.Connectors.Sdk.Client.Actions.Upload.ValueRequiredTypes.None,
                true);

            upload_field_set.AddField(
                UPLOAD_FIELD_PARENT_FILE_NEW,
                string.Empty,
                false,
                UploadFieldTypes.All,
                "String",
                0,
                0,
                PriraTor.Connectors.Sdk.Client.Actions.Upload.ValueRequiredTypes.None,
                true);

            upload_field_set.AddField(
                UPLOAD_FIELD_PARENT_FILE_NEW_FIELDS,
                string.Empty,
                false,
                UploadFieldTypes.All,
                "String",
                0,
                0,
                PriraTor.Connectors.Sdk.Client.Actions.Upload.ValueRequiredTypes.None,
                true);

            upload_field_set.AddField(
                UPLOAD_FIELD_PARENT_FILE_NUMBER,
                string.Empty,
                false,
                UploadFieldTypes.All,
                "String",
                0,
                0,
                PriraTor.Connectors.Sdk.Client.Actions.Upload.ValueRequiredTypes.None,
                false);

            upload_field_set.AddField(
                UPLOAD_FIELD_PARENT_FILE_NUMBER_OR_FOLDER,
                string.Empty,
                false,
                UploadFieldTypes.All,
                "String",
                0,
                0,
                PriraTor.Connectors.Sdk.Client.Actions.Upload.ValueRequiredTypes.None,
                true);

            upload_field_set.AddField(
                UPLOAD_FIELD_REASON_FOR_CHANGE,
                string.Empty,
                false,
                UploadFieldTypes.All,
                "String",
                0,
                0,
                PriraTor.Connectors.Sdk.Client.Actions.Upload.ValueRequiredTypes.None,
                false);

            upload_field_set.AddField(
                UPLOAD_FIELD_RUN_WORKFLOW,
                string.Empty,
                false,
                UploadFieldTypes.All,
                "String",
                0,
                0,
                PriraTor.Connectors.Sdk.Client.Actions.Upload.ValueRequiredTypes.None,
                true);

            upload_field_set.AddField(
                UPLOAD_FIELD_STATUS,
                string.Empty,
                false,
                UploadFieldTypes.All,
                "String",
                0,
                0,
                PriraTor.Connectors.Sdk.Client.Actions.Upload.ValueRequiredTypes.None,
                false);

            upload_field_set.AddField(
                UPLOAD_FIELD_OBR_FILENAME,
                string.Empty,
                false,
                UploadFieldTypes.All,
                "String",
                0,
                0,
                PriraTor.Connectors.Sdk.Client.Actions.Upload.ValueRequiredTypes.None,
                false);

            upload_field_set.AddField(
                UPLOAD_FIELD_OBR_PATH,
                string.Empty,
                false,
                UploadFieldTypes.All,
                "String",
                0,
                0,
                PriraTor.Connectors.Sdk.Client.Actions.Upload.ValueRequiredTypes.None,
                true);

            upload_field_set.AddField(
                UPLOAD_FIELD_ALIAS_PARENT_FOLDER,
                string.Empty,
                false,
                UploadFieldTypes.All,
                "String",
                0,
                0,
                PriraTor.Connectors.Sdk.Client.Actions.Upload.ValueRequiredTypes.None,
                true);

            upload_field_set.AddField(
                UPLOAD_FIELD_ALIAS_NAME,
                string.Empty,
                false,
                UploadFieldTypes.All,
                "String",
                0,
                0,
                PriraTor.Connectors.Sdk.Client.Actions.Upload.ValueRequiredTypes.None,
                false);

            // The Ralrotro fields are offered only when the feature is on, but the upload still
            // reads them if they are present.
            if (_ralrotroFeature.IsEnabled)
            {
                // The Ralrotro and ELRILIO fields are restricted to StringOnly field types, while
                // every other builtin field allows all types.
                upload_field_set.AddField(
                    UPLOAD_FIELD_RALROTRO_DOCUMENT_TYPE,
                    string.Empty,
                    false,
                    UploadFieldTypes.StringOnly,
                    "String",
                    0,
                    0,
                    PriraTor.Connectors.Sdk.Client.Actions.Upload.ValueRequiredTypes.None,
                    false);

                upload_field_set.AddField(
                    UPLOAD_FIELD_RALROTRO_SCANNER_BATCH,
                    string.Empty,
                    false,
                    UploadFieldTypes.StringOnly,
                    "String",
                    0,
                    0,
                    PriraTor.Connectors.Sdk.Client.Actions.Upload.ValueRequiredTypes.None,
                    false);

                upload_field_set.AddField(
                    UPLOAD_FIELD_ELRILIO_CENTRAL,
                    string.Empty,
                    false,
                    UploadFieldTypes.StringOnly,
                    "String",
                    0,
                    0,
                    PriraTor.Connectors.Sdk.Client.Actions.Upload.ValueRequiredTypes.None,
                    false);

                upload_field_set.AddField(
                    UPLOAD_FIELD_ELRILIO_DMB,
                    string.Empty,
                    false,
                    UploadFieldTypes.StringOnly,
                    "String",
                    0,
                    0,
                    PriraTor.Connectors.Sdk.Client.Actions.Upload.ValueRequiredTypes.None,
                    false);

                upload_field_set.AddField(
                    UPLOAD_FIELD_ELRILIO_FILE,
                    string.Empty,
                    false,
                    UploadFieldTypes.StringOnly,
                    "String",
                    0,
                    0,
                    PriraTor.Connectors.Sdk.Client.Actions.Upload.ValueRequiredTypes.None,
                    false);
            }

            // Arbitrary names are allowed so that custom "catalogue||field" names can be typed in.
            upload_field_set.AllowArbitraryFieldNameEntry = true;
            // All field types are allowed for fields added by the user, including custom catalogue
            // fields.
            upload_field_set.AvailableFieldTypes = UploadFieldTypes.All;

            return ActionResult.Success;
        }

        /// <summary>
        /// Fills the host's custom field list from catalogue definitions, either from the one
        /// catalogue in the Catalogue ID field or from every catalogue of the document type named
        /// in Document Type. Returns Failed for an unknown type name, Cancelled when neither field
        /// has a value, and Success otherwise, even when the type has no catalogues.
        /// </summary>
        public async Task<ActionResult> GetCustomUploadFieldsAsync(IContext context, ISettings connection_settings, ISettings upload_settings, PriraTor.Connectors.Sdk.Client.Actions.Upload.IFieldSet current_field_set, PriraTor.Connectors.Sdk.Client.Actions.Upload.ICustomFields custom_fields, CancellationToken cancellation_token)
        {
            try
            {
                var create_client_result = _clientFactory.CreateApiClient(context, connection_settings, out var objective_client, out var connection_result);
                if (create_client_result != ActionResult.Success)
                {
                    return create_client_result;
                }

                var catalogue_field_value = current_field_set.BuiltinFields[UPLOAD_FIELD_CATALOGUE_ID].Value;
                var document_type_name = current_field_set.BuiltinFields[UPLOAD_FIELD_DOCUMENT_TYPE].Value;

                // Prioritise catalogue field value for backwards compatibility,
                // but otherwise users should expect the document type field value to be used.
                if (!string.IsNullOrEmpty(catalogue_field_value))
                {
                    var catalogue_repository = new CatalogueRepository(objective_client);
                    var fields_manager = new DocumentCatalogueFieldsManager(context.Logger, catalogue_repository);
                    var custom_fields_appender = new CustomFieldsAppender(custom_fields);

                    // The Catalogue ID value is passed as it stands, without the name and id split
                    // that UploadDocumentAsync applies to the same field.
                    await fields_manager.PopulateCustomFieldsFromCatalogue(catalogue_field_value, custom_fields_appender).ConfigureAwait(false);
                    return ActionResult.Success;
                }

                // If only Document Type is given, get a list of Catalogues for Document Type
                if (!string.IsNullOrEmpty(document_type_name))
                {
                    var type_definition_repository = new TypeDefinitionRepository(objective_client);
                    // The OrNull lookup lets an unknown type name be reported to the user as a
                    // clear message instead of surfacing as an exception from the repository.
                    var document_type = await type_definition_repository.GetDefinitionByNameOrNull(document_type_name).ConfigureAwait(false);

                    if (document_type == null)
                    {
                        context.LogUserErrorMessage($"Could not find document type '{document_type_name}'");
                        context.Logger.LogWarning("Could not find document type '{DocumentTypeName}'", document_type_name);
                        return ActionResult.Failed;
                    }

                    var catalogue_repository = new CatalogueRepository(objective_client);
                    var fields_manager = new DocumentCatalogueFieldsManager(context.Logger, catalogue_repository);
                    var custom_fields_appender = new CustomFieldsAppender(custom_fields);
                    // Only the catalogue names are expanded, since the loop needs just the ids;
                    // each catalogue is populated in turn through the same appender, so fields
                    // from all of the type's catalogues end up in one list.
                    var catalogues = await objective_client.GetDefinitionsAllcataloguesByIdAsync(document_type.Id, new ExpandOptions("name")).ConfigureAwait(false);
                    if (catalogues?.Any() == true)
                    {
                        foreach (var catalogue in catalogues)
                        {
                            await fields_manager.PopulateCustomFieldsFromCatalogue(catalogue.Id, custom_fields_appender).ConfigureAwait(false);
                        }
                    }

                    return ActionResult.Success;
                }

                // With neither value there is nothing to load, so this counts as Cancelled rather
                // than Failed.
                context.LogUserErrorMessage($"A valid Catalogue ID or Document Type is required to auto populate fields");
                context.Logger.LogWarning($"A valid Catalogue ID or Document Type is required to auto populate fields");
                return ActionResult.Cancelled;
            }
            catch (Exception ex)
            {
                context.LogUserErrorMessage($"Get custom upload fields failed. Ex={ex.Message}");
                context.Logger.LogWarning(ex, ex.ToString());

                return ActionResult.Failed;
            }
        }

        /// <summary>
        /// Creates the parameters configured in each instance of the connector
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            // The policy defaults to Ignore, which makes UploadDocumentAsync create a new document
            // even when a child with the same name exists.
            setting_definitions.AddListSetting(
                UPLOAD_PARAM_DUPLICATE_NAMES,
                UPLOAD_PARAM_DUPLICATE_NAMES,
                "Use this to set the policy that should apply when a duplicate document name is detected in the upload folder/file",
                PriraTor.Connectors.Sdk.Client.ConnectorEditModes.selection,
                DUPLICATE_NAMES_OPTION_IGNORE,
                DUPLICATE_NAMES_OPTIONS,
                "",
                "");

            // Defaults to No; when Yes, UploadDocumentAsync returns Success without uploading
            // content, after the parent container is resolved on the container path or before
            // anything is read on the document path.
            setting_definitions.AddCheckBoxSetting(
                UPLOAD_PARAM_BYPASS_DOCUMENT,
                UPLOAD_PARAM_BYPASS_DOCUMENT,
                "Set this option to Yes to not upload the document. This option is intended for chaining together Uploads for creating sub folders",
                "Yes",
                "No",
                false,
                "",
                "");

            // Defaults to Yes; UploadDocumentAsync copies it onto the TargetContainerResolver,
            // which is what decides whether a missing folder or file may be created.
            setting_definitions.AddCheckBoxSetting(
                UPLOAD_PARAM_CREATE_MISSING_FOLDER,
                UPLOAD_PARAM_CREATE_MISSING_FOLDER,
                "Set this option to No to prevent upload from creating a new folder/file when 'Parent Folder New' or 'Parent File New' fails to find a match",
                "Yes",
                "No",
                true,
                "",
                "");

            return true;
        }

        /// <summary>
        /// Reads every non-empty builtin field into local options, lets the Ralrotro handler
        /// override name and parent when enabled, and then picks one of two paths by the parent's
        /// object type. A document parent updates that document (append, replace, metadata only or
        /// new version); any other parent is resolved to a container where the duplicate names
        /// policy may reuse an item, or a new document or electronic object is created. Each path
        /// then runs aliases, the OBR file and a workflow, and reports references to the host.
        /// </summary>
        public async Task<ActionResult> UploadDocumentAsync(IContext context, ISettings connection_settings, ISettings upload_settings, PriraTor.Connectors.Sdk.Client.Actions.Upload.IFieldSet upload_field_set, string document_path, string index_file_path, IDocumentReferenceCollection document_references, IDocumentInfo document_info, CancellationToken cancellation_token)
        {
            try
            {
                var create_client_result = _clientFactory.CreateApiClient(context, connection_settings, out var objective_client, out var connection_result);
                if (create_client_result != ActionResult.Success)
                {
                    return create_client_result;
                }

                // The current user id is needed to build the connection info that the shared
                // services use.
                var currentUser = await objective_client.GetCurrentUserAsync().ConfigureAwait(false);
                // The service collection and the shared services inside it need the server address
                // and the signed-in user's id together.
                var connection_info = new ConnectionInfo(objective_client.BaseAddress, currentUser.Id);
                // The using declaration disposes the service collection when the method returns,
                // on every path, so the repositories taken from it below must not be kept past
                // this call.
                using var service_collection = new ServiceCollection(context.Logger, objective_client, connection_info);

                var catalogue_repository = service_collection.CatalogueRepository;
                var type_definition_repository = service_collection.TypeDefinitionRepository;

                context.Logger.LogInformation("Extracting upload parameter values");

                // An empty string in these locals means "not given": later code tests for empty
                // values to decide, for example, whether a parent id, OBR path or version check
                // applies. Classification stays 0 and status stays Draft unless a field sets them.
                var document_name = string.Empty;
                var document_type_name = string.Empty;
                var document_type_id = String.Empty;
                var catalogue_name = string.Empty;
                var catalogue_id = String.Empty;
                var classification_id = 0;
                bool? is_corporate_value = null;
                var comment = string.Empty;
                var document_status = DocumentStates.Draft;
                var note = string.Empty;
                var reason_for_change_msg = string.Empty;
                // Stays null unless Run Workflow has a value, and a null here skips the workflow
                // step on both paths.
                CreateWorkflowSlipOptions? create_workflow_options = null;
                // Collects sub folder, sub file, file series, file number and new parent settings;
                // it is only passed on when the target is not a document, so these fields have no
                // effect on document updates.
                var parent_container_options = new ParentContainerOptions();
                RalrotroUploadOptions? ralrotro_upload_options = null;
                // Every field that names a parent, and a Ralrotro result with a parent, sets this
                // flag; if it is still false after the field loop the upload fails without any
                // server change.
                var search_for_related_parent_container = false;
                var parent_name = string.Empty;
                var parent_id = string.Empty;
                // Only Parent Document, Append To Document and Parent Document/Parent Folder are
                // split into three parts, so only those can set a target version for the check in
                // update mode.
                var parent_document_version_id = string.Empty;
                var document_id = String.Empty;
                var replace_document = false;
                var append_document = false;
                var update_metadata_only = false;
                var obr_filename = string.Empty;
                var obr_path = String.Empty;
                // Null means no aliases; Alias Parent Folder creates the list even when every
                // entry splits into nothing.
                List<string>? alias_parent_ids = null;
                var alias_name = string.Empty;

                // A policy value outside the three options acts like "Ignore", so a new document
                // is always created.
                var duplicate_names_policy = upload_settings.ItemByName(UPLOAD_PARAM_DUPLICATE_NAMES).Value;
                // Read once here and tested at two points: before any work in update mode, and
                // after the container is resolved in container mode.
                var ignore_document_upload = upload_settings.ItemByName(UPLOAD_PARAM_BYPASS_DOCUMENT).Checked;

                // The resolver is handed to DocumentUploadProcessor below and, with its creation
                // flag, only used on the container path.
                var target_container_resolver = new TargetContainerResolver(context.Logger, objective_client, catalogue_repository, type_definition_repository)
                {
                    CreateMissingFilesOrFolders = upload_settings.ItemByName(UPLOAD_PARAM_CREATE_MISSING_FOLDER).Checked
                };

                foreach (var builtin_field in upload_field_set.BuiltinFields)
                {
                    // Empty fields are skipped, so defaults such as Draft status and a null
                    // corporate value stay in place.
                    if (!string.IsNullOrEmpty(builtin_field.Value))
                    {
                        context.Logger.LogInformation($"Setting '{builtin_field.Name}' = '{builtin_field.Value}'");

                        // An exact-name switch, so custom fields and builtin names not listed here
                        // pass through the loop with only a log line.
                        switch (builtin_field.Name)
                        {
                            case UPLOAD_FIELD_CLASSIFICATION:
                                context.Logger.LogDebug("Parsing classification id to integer");
                                // A non-numeric classification fails the whole upload before any
                                // server change is made.
                                if (!int.TryParse(builtin_field.Value, out classification_id))
                                {
                                    context.Logger.LogWarning($"Classification '{builtin_field.Value}' is not a valid number");
                                    context.LogUserErrorMessage($"Classification '{builtin_field.Value}' is not a valid number");
                                    return ActionResult.Failed;
                                }
                                break;

                            // Comment, Note and Reason For Change are copied as they stand and
                            // used only when a document is updated or a new version is added; Note
                            // and Reason For Change are not sent when a new document or electronic
                            // object is created.
                            case UPLOAD_FIELD_COMMENT:
                                comment = builtin_field.Value;
                                break;

                            case UPLOAD_FIELD_CORPORATE_VALUE:
                                is_corporate_value = StringConverter.ConvertToBoolean(builtin_field.Value);
                                break;

                            case UPLOAD_FIELD_DOCUMENT_TYPE:
                                // The field may hold a name, an id or both;
                                // GetTypeDefinitionByIdOrName later prefers the id part and falls
                                // back to the name.
                                ObjectiveHelper.SplitObjectIdString(context.Logger, builtin_field.Value, out document_type_name, out document_type_id);
                                break;

                            case UPLOAD_FIELD_NAME:
                                document_name = builtin_field.Value;
                                break;

                            case UPLOAD_FIELD_CATALOGUE_ID:
                                ObjectiveHelper.SplitObjectIdString(context.Logger, builtin_field.Value, out catalogue_name, out catalogue_id);
                                break;

                            // Create Sub Folder and Create File Sub Folder share a parser but use
                            // ParseMany and Parse respectively, so only Create Sub Folder takes
                            // several folders; all three sub container values are trimmed first.
                            case UPLOAD_FIELD_CREATE_SUB_FOLDER:
                                var sub_folder_options = new CreateSubFolderOptionsParser().ParseMany(builtin_field.Value.Trim());
                                parent_container_options.SubFolders = sub_folder_options;
                                break;

                            case UPLOAD_FIELD_CREATE_SUB_FILE:
                                var sub_file_options = new CreateSubFileOptionsParser().Parse(builtin_field.Value.Trim());
                                parent_container_options.SubFile = sub_file_options;
                                break;

                            case UPLOAD_FIELD_CREATE_FILE_SUB_FOLDER:
                                var sub_file_folder_options = new CreateSubFolderOptionsParser().Parse(builtin_field.Value.Trim());
                                parent_container_options.SubFileFolder = sub_file_folder_options;
                                break;

                            case UPLOAD_FIELD_FILE_SERIES_ID:
                                parent_container_options.FileSeriesId = builtin_field.Value;
                                break;

                            case UPLOAD_FIELD_NOTE:
                                note = builtin_field.Value ?? string.Empty;
                                break;

                            case UPLOAD_FIELD_REASON_FOR_CHANGE:
                                reason_for_change_msg = builtin_field.Value;
                                break;

                            // The workflow slip options are deserialised from the text the
                            // workflow picker produced.
                            case UPLOAD_FIELD_RUN_WORKFLOW:
                                var create_workflow_serialiser = new CreateWorkflowSlipOptionsSerialiser();
                                create_workflow_options = create_workflow_serialiser.Deserialise(builtin_field.Value);
                                break;

                            case UPLOAD_FIELD_STATUS:
                                // The mapped status also decides the Publish flag, but only when a
                                // new document is created; updates pass it on through
                                // UpdateDocumentOptions.
                                document_status = new DocumentStatesMapper().Map(builtin_field.Value);
                                break;

                            case UPLOAD_FIELD_UPDATE_METADATA_ONLY:
                                update_metadata_only = StringConverter.ConvertToBoolean(builtin_field.Value);
                                break;

                            case UPLOAD_FIELD_PARENT_DOCUMENT:
                                context.Logger.LogInformation($"Checking '{UPLOAD_FIELD_PARENT_DOCUMENT}' field has a valid value");
                                ObjectiveHelper.SplitObjectIdString(context.Logger, builtin_field.Value, out parent_name, out parent_id, out parent_document_version_id);
                                // This resets a replace set by an earlier field, so the field read
                                // last decides the mode.
                                replace_document = false;
                                if (ObjectiveHelper.GetObjectTypeFromObjectId(parent_id) != ObjectTypeEnum.ObjectTypeDocument)
                                {
                                    context.Logger.LogWarning("The specified parent Document is invalid");
                                    context.LogUserErrorMessage("The specified parent Document is invalid");
                                    return ActionResult.Failed;
                                }

                                search_for_related_parent_container = true;
                                break;

                            // Replace is split into two parts only, so it never sets a target
                            // version and skips the version check in update mode.
                            case UPLOAD_FIELD_REPLACE_DOCUMENT:
                                context.Logger.LogInformation($"Checking '{UPLOAD_FIELD_REPLACE_DOCUMENT}' field has a valid value");
                                ObjectiveHelper.SplitObjectIdString(context.Logger, builtin_field.Value, out parent_name, out parent_id);
                                replace_document = true;
                                if (ObjectiveHelper.GetObjectTypeFromObjectId(parent_id) != ObjectTypeEnum.ObjectTypeDocument)
                                {
                                    context.Logger.LogWarning("The specified parent Document is invalid");
                                    context.LogUserErrorMessage("The specified parent Document is invalid");
                                    return ActionResult.Failed;
                                }

                                search_for_related_parent_container = true;
                                break;

                            case UPLOAD_FIELD_APPEND_DOCUMENT:
                                context.Logger.LogInformation("Checking 'Append Document' field has a valid value");
                                ObjectiveHelper.SplitObjectIdString(context.Logger, builtin_field.Value, out parent_name, out parent_id, out parent_document_version_id);
                                // Append is never reset by a later field, so once any Append To
                                // Document value is read the update path appends, whatever else
                                // follows.
                                append_document = true;
                                if (ObjectiveHelper.GetObjectTypeFromObjectId(parent_id) != ObjectTypeEnum.ObjectTypeDocument)
                                {
                                    context.Logger.LogWarning("The specified parent Document is invalid");
                                    context.LogUserErrorMessage("The specified parent Document is invalid");
                                    return ActionResult.Failed;
                                }

                                search_for_related_parent_container = true;
                                break;

                            case UPLOAD_FIELD_PARENT_DOCUMENT_OR_FOLDER:
                                context.Logger.LogInformation($"Checking '{UPLOAD_FIELD_PARENT_DOCUMENT_OR_FOLDER}' field has a valid value");
                                ObjectiveHelper.SplitObjectIdString(context.Logger, builtin_field.Value, out parent_name, out parent_id, out parent_document_version_id);
                                var object_type_doc_or_folder = ObjectiveHelper.GetObjectTypeFromObjectId(parent_id);
                                // A document, electronic or physical object, or file is accepted
                                // here, but later only the document type enters update mode; the
                                // other types are passed on as a parent container.
                                if (object_type_doc_or_folder == ObjectTypeEnum.ObjectTypeDocument
                                    || object_type_doc_or_folder == ObjectTypeEnum.ObjectTypeElectronicObject
                                    || object_type_doc_or_folder == ObjectTypeEnum.ObjectTypePhysicalObject
                                    || object_type_doc_or_folder == ObjectTypeEnum.ObjectTypeFile)
                                {
                                    search_for_related_parent_container = true;
                                    break;
                                }

                                context.Logger.LogWarning("The specified parent object is invalid");
                                context.LogUserErrorMessage("The specified parent object is invalid");
                                return ActionResult.Failed;

                            // Unlike Parent Document/Parent Folder, this field accepts only
                            // folders and files; a document id here fails the upload.
                            case UPLOAD_FIELD_PARENT_FOLDER:
                                context.Logger.LogInformation($"Checking '{UPLOAD_FIELD_PARENT_FOLDER}' field has a valid value");
                                ObjectiveHelper.SplitObjectIdString(context.Logger, builtin_field.Value, out parent_name, out parent_id);
                                var object_type_folder = ObjectiveHelper.GetObjectTypeFromObjectId(parent_id);
                                switch (object_type_folder)
                                {
                                    case ObjectTypeEnum.ObjectTypeFolder:
                                    case ObjectTypeEnum.ObjectTypeFile:
                                        search_for_related_parent_container = true;
                                        break;
                                    default:
                                        context.Logger.LogWarning("The specified parent Folder/File is invalid");
                                        context.LogUserErrorMessage("The specified parent Folder/File is invalid");
                                        return ActionResult.Failed;
                                }
                                break;

                            // Only a file number is stored and parent_id is left as it was, so
                            // when no other field gave an id the target is later treated as a file
                            // found by number.
                            case UPLOAD_FIELD_PARENT_FILE_NUMBER:
                                parent_container_options.FileNumber = builtin_field.Value;
                                search_for_related_parent_container = true;
                                break;

                            case UPLOAD_FIELD_PARENT_FILE_NUMBER_OR_FOLDER:
                                context.Logger.LogInformation($"Checking '{UPLOAD_FIELD_PARENT_FILE_NUMBER_OR_FOLDER}' field has a valid value");
                                // A value that parses as an object id must be a folder or file.
                                // Any other value is taken as a file number to search for.
                                if (ObjectiveHelper.IsObjectIdString(builtin_field.Value))
                                {
                                    ObjectiveHelper.SplitObjectIdString(context.Logger, builtin_field.Value, out parent_name, out parent_id);
                                    var object_type_file_number_or_folder = ObjectiveHelper.GetObjectTypeFromObjectId(parent_id);
                                    if (object_type_file_number_or_folder == ObjectTypeEnum.ObjectTypeFolder
                                        || object_type_file_number_or_folder == ObjectTypeEnum.ObjectTypeFile)
                                    {
                                        search_for_related_parent_container = true;
                                        break;
                                    }
                                    else
                                    {
                                        context.Logger.LogWarning($"Invalid parent folder specified for upload field {builtin_field.Name}");
                                        context.LogUserErrorMessage($"Invalid parent folder specified for upload field {builtin_field.Name}");
                                        return ActionResult.Failed;
                                    }
                                }
                                else
                                {
                                    parent_container_options.FileNumber = builtin_field.Value;
                                    search_for_related_parent_container = true;
                                    break;
                                }

                            case UPLOAD_FIELD_PARENT_FOLDER_NEW:
                                // The with expression copies the parsed options and replaces only
                                // their catalogue field values, so the parsed name and other
                                // settings are kept.
                                parent_container_options.ParentFolder = new CreateParentFolderOptionsParser().Parse(builtin_field.Value);

                                // The "New Fields" value is read directly from its own field, so
                                // it applies whichever field comes first in the loop. It is
                                // ignored when the matching "New" field is empty.
                                if (!string.IsNullOrEmpty(upload_field_set.BuiltinFields[UPLOAD_FIELD_PARENT_FOLDER_NEW_FIELDS].Value))
                                {
                                    var value = upload_field_set.BuiltinFields[UPLOAD_FIELD_PARENT_FOLDER_NEW_FIELDS].Value;
                                    parent_container_options.ParentFolder = parent_container_options.ParentFolder with
                                    {
                                        CatalogueFieldValues = new CatalogueFieldValueParser().ParseMany(value)
                                    };
                                }
                                break;

                            case UPLOAD_FIELD_PARENT_FILE_NEW:
                                // Works like Parent Folder New: the parsed file options get
                                // catalogue values from Parent File New Fields when that field is
                                // non-empty.
                                parent_container_options.ParentFile = new CreateParentFileOptionsParser().Parse(builtin_field.Value);

                                if (!string.IsNullOrEmpty(upload_field_set.BuiltinFields[UPLOAD_FIELD_PARENT_FILE_NEW_FIELDS].Value))
                                {
                                    var value = upload_field_set.BuiltinFields[UPLOAD_FIELD_PARENT_FILE_NEW_FIELDS].Value;
                                    parent_container_options.ParentFile = parent_container_options.ParentFile with
                                    {
                                        CatalogueFieldValues = new CatalogueFieldValueParser().ParseMany(value)
                                    };
                                }
                                break;

                            // Both OBR fields must be non-empty for the OBR file step to run;
                            // either one alone has no effect.
                            case UPLOAD_FIELD_OBR_FILENAME: obr_filename = builtin_field.Value; break;
                            case UPLOAD_FIELD_OBR_PATH: obr_path = builtin_field.Value; break;

                            case UPLOAD_FIELD_ALIAS_PARENT_FOLDER:
                                // Each multi-value entry is split into name and id, and only the
                                // id is kept. Empty entries between delimiters are dropped.
                                var alias_parent_folder_ids_value = builtin_field.Value.Split(new[] { MULTIVALUE_DELIMITER }, StringSplitOptions.RemoveEmptyEntries);
                                alias_parent_ids = new List<string>();

                                foreach (var alias_parent_folder in alias_parent_folder_ids_value)
                                {
                                    // Example: "A || B" gives entries "A" and "B", and each is
                                    // split on its own; the name part is discarded and only the id
                                    // part is added.
                                    ObjectiveHelper.SplitObjectIdString(context.Logger, alias_parent_folder, out _, out var alias_folder_id_builder);
                                    alias_parent_ids.Add(alias_folder_id_builder);
                                }
                                break;

                            case UPLOAD_FIELD_ALIAS_NAME:
                                alias_name = builtin_field.Value;
                                break;

                            case UPLOAD_FIELD_RALROTRO_DOCUMENT_TYPE:
                                // The Ralrotro options are created on first use, so every Ralrotro
                                // or ELRILIO field read afterwards fills the same object.
                                ralrotro_upload_options ??= new RalrotroUploadOptions();
                                ralrotro_upload_options.DocumentTypeName = builtin_field.Value;
                                break;

                            case UPLOAD_FIELD_RALROTRO_SCANNER_BATCH:
                                ralrotro_upload_options ??= new RalrotroUploadOptions();
                                // Surrounding parentheses are stripped, so "(Batch1)" becomes
                                // "Batch1".
                                ralrotro_upload_options.ScannerBatchName = builtin_field.Value.Trim('(', ')');
                                break;

                            case UPLOAD_FIELD_ELRILIO_CENTRAL:
                                context.Logger.LogInformation("Using ELRILIO workgroup distribution '{FieldValue}'", builtin_field.Value);
                                ralrotro_upload_options ??= new RalrotroUploadOptions();
                                ralrotro_upload_options.WorkgroupName = builtin_field.Value;
                                // Central and DMB each fix the batch name and overwrite a batch
                                // name set by the scanner batch field, or are overwritten by it,
                                // depending on field order.
                                ralrotro_upload_options.ScannerBatchName = "Central";
                                search_for_related_parent_container = true;
                                break;

                            // DMB stores its value as a transaction reference, whereas Central
                            // stores it as a workgroup name; each fixes its own scanner batch
                            // name.
                            case UPLOAD_FIELD_ELRILIO_DMB:
                                context.Logger.LogInformation("Using ELRILIO file distribution '{FieldValue}'", builtin_field.Value);
                                ralrotro_upload_options ??= new RalrotroUploadOptions();
                                ralrotro_upload_options.TransactionReference = builtin_field.Value;
                                ralrotro_upload_options.ScannerBatchName = "DMB";
                                search_for_related_parent_container = true;
                                break;

                            case UPLOAD_FIELD_ELRILIO_FILE:
                                context.Logger.LogInformation("Parsing ELRILIO file number and folder '{FieldValue}'", builtin_field.Value);
                                ralrotro_upload_options ??= new RalrotroUploadOptions();
                                // The ELRILIO file value is parsed into file search options, and a
                                // parse failure throws into the outer catch as a failed upload.
                                ralrotro_upload_options.FileNumber = ElrilioFileSearchOptions.Parse(builtin_field.Value);
                                search_for_related_parent_container = true;
                                break;
                        }
                    }
                }

                // Custom fields are wrapped as read-only views but held in a mutable list, so the
                // Ralrotro step below can append a Document Type value.
                var custom_fields = upload_field_set.CustomFields
                    .Select(f => (IReadOnlyCustomField)new ReadOnlyCustomFieldAdapter(f))
                    .ToList();

                // Ralrotro handling runs after all fields are read, so it can override the
                // document name and parent that the fields supplied. It also sets the search flag
                // when it returns a parent.
                if (_ralrotroFeature.IsEnabled)
                {
                    // The options exist even when no Ralrotro field was set, and the Name field's
                    // value is handed over as free text.
                    ralrotro_upload_options ??= new RalrotroUploadOptions();
                    ralrotro_upload_options.DocumentNameFreeText = document_name;
                    // The shared cancellation token is not passed here, so this step cannot be
                    // cancelled through it.
                    var ralrotro_result = await service_collection.RalrotroUploadHandler.Execute(ralrotro_upload_options, default(CancellationToken)).ConfigureAwait(false);

                    // When the feature is enabled, the name used from here on is always the
                    // handler's result, so the Name field only reaches the server through it.
                    document_name = ralrotro_result.DocumentName;

                    if (ralrotro_result.Parent != null)
                    {
                        parent_id = ralrotro_result.Parent.Id;
                        search_for_related_parent_container = true;
                    }

                    if (ralrotro_result.DocumentType != null)
                    {
                        // The type is resolved from the Document Type field, not from the type
                        // Ralrotro returned. The Ralrotro type is only written as an object value
                        // into that type's catalogue "Document Type" field.
                        var document_type = await GetTypeDefinitionByIdOrName(type_definition_repository, document_type_id, document_type_name).ConfigureAwait(false);
                        // The catalogue is taken from the resolved type's own catalogue, and its
                        // name prefixes the added custom field name.
                        var catalogue = await catalogue_repository.GetCatalogueById(document_type.TypeCatalogue.Id).ConfigureAwait(false);

                        // The name follows the "catalogue||field" form of custom fields, and the
                        // value is built as an id-and-name string so it is written as an object
                        // reference.
                        custom_fields.Add(new ReadOnlyCustomField
                        {
                            Name = $"{catalogue.Name}||Document Type",
                            SelectedType = "Object",
                            Value = ObjectiveHelper.BuildObjectIdString(
                                context.Logger,
                                ReturnValueTypeEnum.ObjectIdNameString,
                                ralrotro_result.DocumentType.Name,
                                ralrotro_result.DocumentType.Id)
                        });
                    }
                }

                // Every upload path needs some parent: a document, folder, file number or a
                // Ralrotro result. Without one nothing is attempted.
                if (!search_for_related_parent_container)
                {
                    context.Logger.LogError("Unable to upload document. No parent document, folder, or file has been specified.");
                    context.LogUserErrorMessage("Unable to upload document. No parent document, folder, or file has been specified.");
                    return ActionResult.Failed;
                }

                // The processor shares the client, catalogue repository and resolver with the rest
                // of this call, and serves both the document path and the container path.
                var document_uploader = new DocumentUploadProcessor(context.Logger, objective_client, catalogue_repository, target_container_resolver);

                ObjectTypeEnum target_container_type;
                // When no parent id was given but a file number was, the target is treated as a
                // file so the resolver searches by number; otherwise the type comes from the
                // parent id itself, and an empty id yields whatever type the helper returns for
                // it.
                if (search_for_related_parent_container && string.IsNullOrEmpty(parent_id) && !string.IsNullOrEmpty(parent_container_options.FileNumber))
                {
                    target_container_type = ObjectTypeEnum.ObjectTypeFile;
                }
                else
                {
                    target_container_type = ObjectiveHelper.GetObjectTypeFromObjectId(parent_id);
                }

                // Document is target = Update Mode
                if (target_container_type == ObjectTypeEnum.ObjectTypeDocument)
                {
                    // In update mode bypass returns Success before the existing document is even
                    // fetched, so nothing is changed on the server.
                    if (ignore_document_upload)
                    {
                        context.Logger.LogInformation("Ignore Document mode detected. Exiting upload");
                        return ActionResult.Success;
                    }

                    document_id = parent_id;
                    // Definition and versions are expanded here because the version check below
                    // walks the version list.
                    var existing_doc = await objective_client.GetDocumentsByIdAsync(document_id, new ExpandOptions("definition", "versions")).ConfigureAwait(false);

                    // Only fields that carry a third id part set a target version; when it is set,
                    // the upload goes ahead only if it matches the highest revision on the server,
                    // so an upload against a stale version is refused.
                    if (!string.IsNullOrEmpty(parent_document_version_id))
                    {
                        context.Logger.LogInformation($"Getting current version number of document {document_id}");
                        ResponseDocumentVersion? current_version = null;

                        // Each version is fetched one by one to read its revision, so the cost
                        // grows with the version count. The -1 seed lets revision 0 win on the
                        // first pass.
                        foreach (var version in existing_doc.Versions!)
                        {
                            var doc_version = await objective_client.GetDocumentversionsByIdAsync(version.Id).ConfigureAwait(false);
                            // Example: revisions 0, 2, 1 give 0 on the first pass (beating the -1
                            // seed), then 2, which 1 does not beat, so "2" is the current version
                            // number.
                            if (doc_version.Revision > (current_version?.Revision ?? -1))
                            {
                                current_version = doc_version;
                            }
                        }
                        // If the document has no versions, current_version stays null and this
                        // line throws; the outer catch then reports the failure.
                        var current_version_number = $"{current_version!.Revision}";

                        // The comparison is between strings, so the target version must be written
                        // exactly as the revision number prints, such as "2".
                        if (parent_document_version_id != current_version_number)
                        {
                            context.Logger.LogWarning($"Current document version '{current_version_number}' does not match target version '{parent_document_version_id}', aborting upload");
                            context.LogUserErrorMessage($"Current document version '{current_version_number}' does not match target version '{parent_document_version_id}', aborting upload");
                            return ActionResult.Failed;
                        }
                    }

                    context.Logger.LogInformation($"Resolving document type id and name for document {document_id}");
                    // One updater serves all four update modes; each mode receives the same update
                    // options.
                    var document_updater = new DocumentUpdater(context.Logger, objective_client, catalogue_repository);
                    var update_options = new UpdateDocumentOptions
                    {
                        CatalogueFields = await document_uploader.BuildCatalogueFieldValuesForExistingDocument(parent_id, custom_fields).ConfigureAwait(false),
                        Comment = comment,
                        CorporateValue = is_corporate_value,
                        NewName = document_name,
                        Note = note,
                        ReasonForChange = reason_for_change_msg,
                        Status = document_status
                    };

                    ResponseDocumentVersion? version_result = null;
                    // Append wins over replace, replace over metadata-only, and a new version is
                    // the fallback. Because the builtin fields are read in order, a later Parent
                    // Document field resets replace_document but leaves append_document set.
                    if (append_document)
                    {
                        // The document combiner comes from the host's services, and only append
                        // and new-version modes return a version for the references below.
                        var doc_combiner = context.GetService<IDocumentCombiner>();
                        var (success, response_version, error_msg) = await document_updater.AppendDocument(doc_combiner, document_path, parent_id, update_options).ConfigureAwait(false);

                        if (success)
                        {
                            version_result = response_version;
                        }
                        else
                        {
                            context.LogUserErrorMessage($"Append document failed. Error = {error_msg}");
                            return ActionResult.Failed;
                        }
                    }
                    else if (replace_document)
                    {
                        // Replace reports only success and a message, so no version reference is
                        // added for it.
                        var (replaced_succesfully, replace_document_error_msg) = await document_updater.ReplaceDocument(document_path, parent_id, update_options).ConfigureAwait(false);

                        if (!replaced_succesfully)
                        {
                            context.LogUserErrorMessage($"Replace document failed. Error = {replace_document_error_msg}");
                            return ActionResult.Failed;
                        }
                    }
                    else if (update_metadata_only)
                    {
                        var (updated_succesfully, update_metadata_error_msg) = await document_updater.UpdateDocumentMetadata(parent_id, update_options).ConfigureAwait(false);

                        if (!updated_succesfully)
                        {
                            context.LogUserErrorMessage($"Update document metadata failed. Error = {update_metadata_error_msg}");
                            return ActionResult.Failed;
                        }
                    }
                    else
                    {
                        // A new version is the fallback when no append, replace or metadata-only
                        // flag is set, which is the default for a document target.
                        var (added_successfully, response_version, error_msg) = await document_updater.AddNewVersion(document_path, parent_id, update_options).ConfigureAwait(false);

                        if (added_successfully)
                        {
                            version_result = response_version;
                        }
                        else
                        {
                            context.LogUserErrorMessage($"Add new document version failed. Error = {error_msg}");
                            return ActionResult.Failed;
                        }
                    }

                    // Replace and metadata-only updates leave version_result null, so only append
                    // and new-version uploads report version references.
                    document_references.Add("DocumentId", "Document Id", parent_id, parent_id, parent_id, DocumentReferenceTypes.ClientReference);

                    if (version_result != null)
                    {
                        document_references.Add("VersionId", "Version ID", version_result.Id, version_result.Id, version_result.Id, DocumentReferenceTypes.Information);
                        document_references.Add("VersionLabel", "Version Label", version_result.VersionLabel, version_result.VersionLabel, version_result.VersionLabel, DocumentReferenceTypes.Information);
                    }

                    // Here document_id equals the parent id read from the field, so aliases are
                    // created for the document that was just updated.
                    if (alias_parent_ids?.Any() == true)
                    {
                        var upload_result = await document_uploader.CreateAliases(document_id, alias_parent_ids, alias_name, cancellation_token).ConfigureAwait(false);
                        if (!upload_result.Succeeded)
                        {
                            return HandleUploadResult(context, upload_result);
                        }
                    }
                    // Aliases, the archive export file and the workflow run in a fixed order after
                    // the content is saved. A failure in one stops the rest, but the document
                    // change already made is kept.
                    if (!string.IsNullOrEmpty(obr_path) && !string.IsNullOrEmpty(obr_filename) && !string.IsNullOrEmpty(document_id))
                    {
                        var upload_result = await document_uploader.CreateObrFile(document_id, obr_path, obr_filename, cancellation_token, context.Logger).ConfigureAwait(false);
                        if (!upload_result.Succeeded)
                        {
                            return HandleUploadResult(context, upload_result);
                        }
                    }

                    // The workflow runs last, after content, aliases and the OBR file; it only
                    // starts when all of those succeeded.
                    if (create_workflow_options != null)
                    {
                        var upload_result = await document_uploader.RunWorkflow(create_workflow_options, document_id, cancellation_token).ConfigureAwait(false);
                        if (!upload_result.Succeeded)
                        {
                            return HandleUploadResult(context, upload_result);
                        }
                    }
                    return ActionResult.Success;
                }

                context.Logger.LogInformation("Performing tasks for parent folder/parent file upload method");

                // The resolved container id replaces parent_id, which may now point to a newly
                // created folder or file. Creation depends on the "Create Missing Folder/File"
                // setting.
                parent_container_options.ParentId = parent_id;
                // All accumulated container options go to the processor together with the parent
                // id, which may be empty when only a file number was given.
                var container_result = await document_uploader.FindOrCreateParentContainer(parent_container_options, cancellation_token).ConfigureAwait(false);
                if (container_result.Status == Upload.UploadStatus.Success)
                {
                    parent_id = container_result.Value;
                }
                else
                {
                    // A failed resolution stops the upload before any content is sent, and its
                    // status is mapped to the host's result code.
                    return HandleUploadResult(context, container_result);
                }

                // Bypass is checked only after the container is resolved, so chained uploads still
                // create sub folders without uploading content.
                if (ignore_document_upload)
                {
                    context.Logger.LogInformation("Ignore Document mode detected. Exiting upload");
                    return ActionResult.Success;
                }

                // Catalogue values are built only now because they depend on the final parent id,
                // which may be a folder or file created just above.
                var catalogue_fields = await document_uploader.BuildCatalogueFieldValues(parent_id, custom_fields).ConfigureAwait(false);

                context.Logger.LogInformation($"Attempting to add document to parent '{parent_id}'");
                context.Logger.LogDebug($"Duplicate Names Policy set to: {duplicate_names_policy}");

                // Names match case-insensitively against the direct children of the parent only.
                // "Keep Original" reports the existing item as the result and uploads nothing.
                if (duplicate_names_policy == DUPLICATE_NAMES_OPTION_KEEP_ORIGINAL)
                {
                    var folder_items = await objective_client.GetFoldersChildrenByIdAsync(parent_id).ConfigureAwait(false);
                    // The third argument of string.Compare ignores case, so "report.pdf" matches
                    // an existing "Report.PDF".
                    if (folder_items.Exists(item => string.Compare(item.Name, document_name, true) == 0))
                    {
                        var matched_item = folder_items.FirstOrDefault(item => string.Compare(item.Name, document_name, true) == 0);
                        document_references.Add("DocumentId", "Document ID", matched_item.Id, matched_item.Id, matched_item.Id, DocumentReferenceTypes.ClientReference);

                        return ActionResult.Success;
                    }
                    // With no match the method falls through and creates a new document as Ignore
                    // would.
                    context.Logger.LogInformation("No matching items found in target folder");
                }

                // "Add Version" adds a version to a matched document. A matched item of any other
                // root type only gets its catalogue values merged and updated, and its content is
                // not uploaded.
                if (duplicate_names_policy == DUPLICATE_NAMES_OPTION_ADD_VERSION)
                {
                    var folder_items = await objective_client.GetFoldersChildrenByIdAsync(parent_id).ConfigureAwait(false);
                    // matched_item ends up either as the first case-insensitive name match or
                    // null, and null falls through to normal creation.
                    var matched_item = new ResponseFolderItem();
                    if (folder_items.Exists(item => string.Compare(item.Name, document_name, true) == 0))
                    {
                        matched_item = folder_items.FirstOrDefault(item => string.Compare(item.Name, document_name, true) == 0);
                        document_references.Add("DocumentId", "Document ID", matched_item.Id, matched_item.Id, matched_item.Id, DocumentReferenceTypes.ClientReference);
                    }
                    else
                    {
                        matched_item = null;
                    }

                    if (matched_item != null)
                    {
                        context.Logger.LogInformation("Found duplicate document name in upload file/folder");

                        document_id = matched_item.Id;
                        var existing_doc = await objective_client.GetDocumentsByIdAsync(document_id, new ExpandOptions("definition")).ConfigureAwait(false);
                        // document_type_id is replaced by the matched item's own definition, so a
                        // later creation uses that type instead of the Document Type field.
                        document_type_id = existing_doc?.Definition?.Id;
                        var current_document_type = await objective_client.GetDefinitionsByIdAsync(document_type_id, new ExpandOptions("superType")).ConfigureAwait(false);

                        var root_type_id = current_document_type?.SuperType?.Id;
                        // A type without a super type is its own root.
                        root_type_id = !string.IsNullOrEmpty(root_type_id) ? root_type_id : document_type_id;

                        // This root type id is compared as a literal; the same literal marks
                        // documents in the create switch below, so the two must stay in step.
                        if (root_type_id == "dotdA9")
                        {
                            // The catalogue values built for the container are sent as an array,
                            // together with the text fields read from the builtin fields.
                            var update_options = new UpdateDocumentOptions
                            {
                                CatalogueFields = catalogue_fields?.ToArray(),
                                Comment = comment,
                                CorporateValue = is_corporate_value,
                                NewName = document_name,
                                Note = note,
                                ReasonForChange = reason_for_change_msg,
                                Status = document_status
                            };

                            var document_updater = new DocumentUpdater(context.Logger, objective_client, catalogue_repository);
                            // The new version is added under the matched document's id, so the
                            // upload file becomes that document's next version.
                            var (complete_successfully, version, error_msg) = await document_updater.AddNewVersion(document_path, document_id, update_options).ConfigureAwait(false);

                            if (complete_successfully)
                            {
                                document_references.Add("DocumentId", "Document ID", document_id, document_id, document_id, DocumentReferenceTypes.ClientReference);
                                document_references.Add("VersionId", "Version ID", version.Id, version.Id, version.Id, DocumentReferenceTypes.Information);
                                document_references.Add("VersionLabel", "Version Label", version.VersionLabel, version.VersionLabel, version.VersionLabel, DocumentReferenceTypes.Information);
                                return ActionResult.Success;
                            }
                            else
                            {
                                context.LogUserErrorMessage($"Add new document version failed. Error = {error_msg}");
                                return ActionResult.Failed;
                            }
                        }
                        else
                        {
                            context.Logger.LogInformation($"Updating catalogue fields of existing electronic object {document_id}");
                            var electronicobject = await objective_client.GetElectronicobjectsByIdAsync(document_id, new ExpandOptions("parent")).ConfigureAwait(false);
                            var parent_object_id = electronicobject?.Parent?.Id;
                            // parent_id is reassigned here but not used again on this path.
                            parent_id = parent_object_id;

                            // Incoming values are merged with the stored ones so that fields the
                            // upload leaves out keep their current values.
                            if (catalogue_fields?.Any() == true)
                            {
                                context.Logger.LogInformation("Getting current catalogue values for electronic object {ObjectId}", document_id);
                                // Current values are fetched only when there is something to
                                // apply, so an upload with no catalogue values only reports the
                                // matched id.
                                var current_catalogue_values = await objective_client.GetDocumentCatalogueValues(document_id).ConfigureAwait(false);

                                context.Logger.LogInformation("Merging upload field values with current catalogue values");
                                catalogue_fields = await new RequestCatalogueCombiner(context.Logger, catalogue_repository)
                                    .MergeWithExistingValues(catalogue_fields, current_catalogue_values)
                                    .ConfigureAwait(false);

                                context.Logger.LogInformation("Applying catalogue values to electronic object {ObjectId}", document_id);
                                // The merged list is what gets sent, so it carries both the
                                // upload's values and the stored values it left out.
                                await objective_client.UpdateElectronicObjectCatalogueValuesAsync(document_id, null, catalogue_fields).ConfigureAwait(false);
                            }
                            document_references.Add("DocumentId", "Document ID", document_id, document_id, document_id, DocumentReferenceTypes.ClientReference);
                            return ActionResult.Success;
                        }
                    }
                }

                // The id wins over the name when both are known. In Add Version mode the id may
                // already have been replaced by the matched item's definition.
                var type_definition = await GetTypeDefinitionByIdOrName(type_definition_repository, document_type_id, document_type_name).ConfigureAwait(false);
                // The resolved definition replaces both the id and the name, so everything after
                // this uses the server's values rather than the field text.
                var type_definition_id = type_definition.Id;
                document_type_name = type_definition.Name;
                document_type_id = type_definition_id;
                // A type with no root definition counts as its own root; the root id picks between
                // a document with content and an electronic object with no content.
                var new_root_type_id = type_definition.RootDefinition?.Id ?? document_type_id;

                switch (new_root_type_id)
                {
                    case "dotdA9": // Is document
                        context.Logger.LogInformation($"Opening read-only file stream '{document_path}'");
                        // The stream stays open until CreateDocument finishes, since the request
                        // reads the content from it.
                        using (var document_stream = File.OpenRead(document_path))
                        {
                            // FileName comes from the local path while Name comes from
                            // document_name, so "C:\scan\a.pdf" is sent as file "a.pdf" under
                            // whatever name was resolved.
                            var document = new RequestDocument
                            {
                                Name = document_name,
                                Catalogues = catalogue_fields,
                                Classification = classification_id,
                                CorporateValue = is_corporate_value,
                                Comment = comment,
                                Content = document_stream,
                                DefinitionId = document_type_id,
                                FileName = Path.GetFileName(document_path),
                                ParentId = parent_id,
                                Publish = document_status == DocumentStates.Publish
                            };

                            // The cast to int overflows for streams over 2 GB, which affects only
                            // the logged size.
                            context.Logger.LogInformation($"Creating new document. FileLength={ByteFormatter.FormatValue((int)document_stream.Length, ByteFormats.Auto, "#,##0", "#,##0.0")}");

                            // Only the new id is kept; it feeds the alias, OBR and workflow steps
                            // and the final reference.
                            var doc = await objective_client.CreateDocument(document).ConfigureAwait(false);

                            document_id = doc.Id;
                        }
                        break;

                    // Electronic objects carry no file content, corporate value or publish flag.
                    case "dotdA81": // Is electronic object
                        // Build post object for new electronic object
                        var electronic_object = new RequestElectronicObject
                        {
                            Name = document_name,
                            Catalogue = catalogue_fields,
                            Classification = classification_id,
                            Comment = comment,
                            DefinitionId = document_type_id,
                            ParentId = parent_id,
                        };
                        // The created electronic object's id takes the place of a document id for
                        // the steps that follow.
                        var obj_doc = await objective_client.PostElectronicobjectsAsync(electronic_object).ConfigureAwait(false);

                        document_id = obj_doc.Id;
                        break;

                    // A root type that is neither literal fails the upload before any alias,
                    // export file or workflow step runs.
                    default:
                        context.Logger.LogWarning("Document type is not supported");
                        context.LogUserErrorMessage("Document type is not supported");
                        return ActionResult.Failed;
                }

                // The same post-creation steps as in update mode run here against the newly
                // created object.
                if (alias_parent_ids?.Any() == true)
                {
                    var upload_result = await document_uploader.CreateAliases(document_id, alias_parent_ids, alias_name, cancellation_token).ConfigureAwait(false);
                    if (!upload_result.Succeeded)
                    {
                        return HandleUploadResult(context, upload_result);
                    }
                }
                // The non-empty id check is met on this path because both creation branches set
                // document_id before breaking.
                if (!string.IsNullOrEmpty(obr_path) && !string.IsNullOrEmpty(obr_filename) && !string.IsNullOrEmpty(document_id))
                {
                    var upload_result = await document_uploader.CreateObrFile(document_id, obr_path, obr_filename, cancellation_token, context.Logger).ConfigureAwait(false);
                    if (!upload_result.Succeeded)
                    {
                        return HandleUploadResult(context, upload_result);
                    }
                }

                if (create_workflow_options != null)
                {
                    var upload_result = await document_uploader.RunWorkflow(create_workflow_options, document_id, cancellation_token).ConfigureAwait(false);
                    if (!upload_result.Succeeded)
                    {
                        return HandleUploadResult(context, upload_result);
                    }
                }
                // The document reference is added only after every post-creation step succeeded,
                // so a failed alias, OBR or workflow step returns without it even though the
                // object already exists.
                document_references.Add("DocumentId", "Document ID", document_id, document_id, document_id, DocumentReferenceTypes.ClientReference);

                return ActionResult.Success;
            }
            catch (Exception ex)
            {
                context.LogUserErrorMessage($"Upload document failed. Error={ex.Message}");
                context.Logger.LogWarning(ex, ex.ToString());

                return ActionResult.Failed;
            }
        }

        /// <summary>
        /// Prefers the id over the name, so an id and the name "Letter" together resolve by id
        /// alone; the name is only used when the id is empty.
        /// </summary>
        private static async Task<ResponseObjectType> GetTypeDefinitionByIdOrName(TypeDefinitionRepository type_definition_repository, string document_type_id, string document_type_name)
        {
            if (!string.IsNullOrEmpty(document_type_id))
            {
                return await type_definition_repository.GetDefinitionById(document_type_id).ConfigureAwait(false);
            }

            return await type_definition_repository.GetDefinitionByName(document_type_name).ConfigureAwait(false);
        }

        /// <summary>
        /// Unauthorised maps to PasswordNotSpecified, presumably so the host asks for credentials
        /// again. All other non-success statuses report the error and fail.
        /// </summary>
        private static ActionResult HandleUploadResult(IContext context, UploadResult result)
        {
            switch (result.Status)
            {
                // Success and Cancelled are passed through without a message; every other status
                // logs the result's error message for the user first.
                case Upload.UploadStatus.Success:
                    return ActionResult.Success;
                case Upload.UploadStatus.Cancelled:
                    return ActionResult.Cancelled;
                case Upload.UploadStatus.Unauthorised:
                    context.LogUserErrorMessage(result.ErrorMessage);
                    return ActionResult.PasswordNotSpecified;
                default:
                    context.LogUserErrorMessage(result.ErrorMessage);
                    return ActionResult.Failed;
            }
        }

        /// <summary>
        /// "Cat||Field" gives ("Cat", "Field"), and "Field" alone gives (null, "Field"). Three or
        /// more parts throw, and so does a null or empty input.
        /// </summary>
        private static (string? SplitType, string FieldName) SplitCustomUploadFieldName(string input_value)
        {
            if (string.IsNullOrEmpty(input_value))
            {
                throw new ArgumentNullException(nameof(input_value));
            }

            // StringSplitOptions.None keeps empty parts, so "||Field" gives ("", "Field"), which
            // GetCatalogueForCustomField treats as having no catalogue part, and "A||B||C" gives
            // three parts and throws.
            var name_parts = input_value.Split(new[] { CUSTOM_UPLOAD_FIELD_DELIMITER }, StringSplitOptions.None);
            return name_parts.Length switch
            {
                1 => (null, name_parts[0]),
                2 => (name_parts[0], name_parts[1]),
                _ => throw new Exception($"Unable to split custom upload field name. Invalid number of parts found. FieldName='{input_value}'"),
            };
        }
    }
}
