/*
 * Uploads a local document to a Box folder and attaches an enterprise metadata instance to it. The
 * host calls SettingDefinitions and GetBuiltinUploadFields to describe the action's options and
 * fixed fields, GetCustomUploadFieldsAsync to turn the chosen metadata template into a custom
 * field set, and BrowseStaticFieldValue when the user picks a field value through a dialog.
 * UploadDocumentAsync reads the root field set through LoadFields, finds or creates the optional
 * subfolder, builds the file request and converts the custom values with ReadActionFields, then
 * calls the client. Each entry point creates its own client from the connection settings, and the
 * connector is the only state kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Box.V2.Models;
using PriraTor.Connectors.Box.Library;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.UI;
using PriraTor.Integrations.UI.BrowseWindow;
using Microsoft.Extensions.Logging;
using IBrowseWindowService = PriraTor.Integrations.UI.BrowseWindow.IBrowseWindowService;

namespace PriraTor.Connectors.Box.Client.Actions
{
    class DocumentUpload : IAsyncUploadDocument
    {
        #region Constants

        /// <summary>
        /// The field names are also keys into the field set's Fields lookup, so changing one
        /// changes which stored value LoadFields reads and which case BrowseStaticFieldValue
        /// matches. The type strings are the values SelectedType is compared against in
        /// BrowseStaticFieldValue and ReadActionFields.
        /// </summary>
        private const string
            // Field Names
            FIELD_NAME_FOLDER = "Folder",
            FIELD_NAME_SUB_FOLDER_NAME = "Sub Folder Name",
            FIELD_NAME_NAME = "Name",
            FIELD_NAME_METADATA_TYPE = "Metadata Type",
            // Field Types
            FIELD_TYPE_STRING = "String",
            FIELD_TYPE_DATETIME = "DateTime",
            FIELD_TYPE_FLOAT = "Float",
            FIELD_TYPE_INTEGER = "Integer",
            FIELD_TYPE_SINGLE_SELECT = "SingleSelect",
            FIELD_TYPE_MULTI_SELECT = "MultiSelect",

            CREATE_MISSING_FOLDERS = "CreateMissingFolders";

        /// <summary>
        /// FIELD_TYPES lists every type a field may be given, while SYSTEM_FIELD_TYPES limits the
        /// sub folder name field to String only.
        /// </summary>
        private static readonly string[]
            FIELD_TYPES = { FIELD_TYPE_STRING, FIELD_TYPE_DATETIME, FIELD_TYPE_FLOAT, FIELD_TYPE_INTEGER, FIELD_TYPE_SINGLE_SELECT, FIELD_TYPE_MULTI_SELECT },
            SYSTEM_FIELD_TYPES = { FIELD_TYPE_STRING };

        #endregion

        /// <summary>
        /// Used only to create a fresh client in each call, so no client is kept between calls.
        /// </summary>
        private readonly Connector _connector;


        public DocumentUpload(Connector connector)
        {
            _connector = connector;
        }


        #region IAsyncUploadDocument Implementation

        /// <summary>
        /// The checkbox key must match the one LoadSettings reads. The browse window settings added
        /// here are later passed to the folder dialog in BrowseStaticFieldValue.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings upload_settings)
        {
            upload_settings
                .AddCheckBoxSetting(CREATE_MISSING_FOLDERS, "Create Missing Folders",
                    "Check this option to automatically create missing sub folders, or leave unchecked to force the upload to fail when a sub folder is missing");

            upload_settings.AddBrowseWindowSettings();

            return true;
        }

        /// <summary>
        /// Shared by BrowseStaticFieldValue and UploadDocumentAsync so both read the same two
        /// options from the action settings.
        /// </summary>
        private static DocumentUploadSettings LoadSettings(ISettings action_settings)
        {
            return new DocumentUploadSettings
            {
                BrowseWindowSettings = action_settings.LoadBrowseWindowSettings(""),
                CreateMissingFolders = action_settings[CREATE_MISSING_FOLDERS].Checked,
            };
        }

        /// <summary>
        /// Folder, Name and Metadata Type are declared with browse_value true, so the host can
        /// route them to BrowseStaticFieldValue, while Sub Folder Name is plain text limited to
        /// String. Allowing arbitrary field names lets users add fields that are not listed here.
        /// </summary>
        public ActionResult GetBuiltinUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSetDefinition upload_field_set)
        {
            upload_field_set.AvailableFieldTypes = FIELD_TYPES;
            upload_field_set.AllowArbitraryFieldNameEntry = true;

            upload_field_set.AddField(FIELD_NAME_FOLDER, "", true, FIELD_TYPES, FIELD_TYPE_STRING, browse_value: true);
            upload_field_set.AddField(FIELD_NAME_SUB_FOLDER_NAME, defaultType: FIELD_TYPE_STRING, fieldTypes: SYSTEM_FIELD_TYPES);
            upload_field_set.AddField(FIELD_NAME_NAME, "", true, FIELD_TYPES, FIELD_TYPE_STRING, browse_value: true);
            upload_field_set.AddField(FIELD_NAME_METADATA_TYPE, "", true, FIELD_TYPES, FIELD_TYPE_STRING, browse_value:  true);

            return ActionResult.Success;
        }

        public async Task<ActionResult> GetCustomUploadFieldsAsync(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set,
            ICustomFields custom_fields, CancellationToken cancellation_token)
        {
            // The Metadata Type value is the template key chosen earlier in
            // BrowseStaticFieldValue, and it falls back to an empty string when the value is null.
            var metadata_type = current_field_set.Fields.Where(x => x.Name == FIELD_NAME_METADATA_TYPE).First()?.Value ?? "";

            try
            {
                context.Logger.LogInformation("Loading output settings");

                // CreateClient reports its own failure through the out pattern, so this method
                // only returns Failed without adding a message.
                if (!_connector.CreateClient(context, connection_settings, out var client))
                {
                    return ActionResult.Failed;
                }

                ClientResult<BoxMetadataTemplate> result = await client.GetEnterpriseMetadataTemplateAsync(metadata_type).ConfigureAwait(false);
                if (result.Success)
                {
                    // The custom set is named after the template key, and ReadActionFields only
                    // reads a custom set whose Name equals the Metadata Type value, so the two
                    // must stay the same string.
                    var field_set = custom_fields.AddFieldSet(result.Value.TemplateKey, FIELD_TYPES);
                    field_set.AvailableFieldTypes = FIELD_TYPES;

                    foreach (var prop in result.Value.Fields)
                    {
                        // For example, a template field of type enum becomes SingleSelect, which
                        // turns on browsing so BrowseStaticFieldValue can offer that field's
                        // options.
                        var displayType = GetType(prop);
                        var hasOptions = displayType == FIELD_TYPE_SINGLE_SELECT || displayType == FIELD_TYPE_MULTI_SELECT;

                        // The template field's Key, not its display name, becomes the field name,
                        // because BrowseStaticFieldValue matches template fields by Key and
                        // ReadActionFields sends the field name as the metadata key.
                        field_set.AddField(prop.Key, "", false, FIELD_TYPES, displayType, browse_value: hasOptions);

                        context.Logger.LogInformation("Added custom field: " + prop.DisplayName);
                    }
                }
                else if (!result.Cancelled)
                {
                    // A cancelled result is neither logged nor shown to the user, but it still
                    // passes through ToActionResult below.
                    context.Logger.LogWarning(result.ErrorMessage);
                    context.LogUserErrorMessage("GetCustomUploadFieldsAsync: " + result.ErrorMessage);
                }

                return result.ToActionResult();
            }
            catch (Exception e)
            {
                context.Logger.LogWarning(e, e.ToString());
                context.LogUserErrorMessage("GetCustomUploadFieldsAsync Ex: " + e.Message);
                return ActionResult.Failed;
            }
        }

        /// <summary>
        /// Maps a Box metadata field type to this action's field types, lower-casing first so
        /// multiSelect matches the multiselect case. Integer is never returned here, so it is only
        /// used when a user picks it by hand.
        /// </summary>
        private static string GetType(BoxMetadataTemplateField prop)
        {
            //From the Box API documentation:
            //https://developer.box.com/docs/metadata-api-basics
            //Metadata instances must have a "type" field with a value of "date", "enum", "float", "multiSelect", or "string",
            switch (prop.Type.ToLower())
            {
                case "date":
                    return FIELD_TYPE_DATETIME;
                case "enum":
                    return FIELD_TYPE_SINGLE_SELECT;
                case "float":
                    return FIELD_TYPE_FLOAT;
                case "multiselect":
                    return FIELD_TYPE_MULTI_SELECT;
                case "string":
                    return FIELD_TYPE_STRING;
                //Otherwise default to: string
                default:
                    return FIELD_TYPE_STRING;
            }
        }

        /// <summary>
        /// Writes the value picked in a dialog into field_value and returns Success only when a
        /// value was written. A dismissed dialog, a failed template lookup in the custom cases, or
        /// a field type without a dialog all fall through to Cancelled. Exceptions return Failed.
        /// The method is synchronous, so each async client call is blocked on with
        /// GetAwaiter().GetResult().
        /// </summary>
        public ActionResult BrowseStaticFieldValue(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set,
            string field_name, ref string field_value)
        {
            try
            {
                var settings = LoadSettings(upload_settings);
                var fields = LoadFields(current_field_set);

                if (!_connector.CreateClient(context, connection_settings, out var client))
                {
                    return ActionResult.Failed;
                }

                switch (field_name)
                {
                    case FIELD_NAME_FOLDER:

                        {
                            var browser_service = context.GetService<IBrowseWindowService>();
                            // The mediator lists folders through this client, and the dialog opens
                            // on the folder id held in the current Folder field, or on null when
                            // none is set.
                            var mediator = new Connectors.Box.UI.BoxBrowseWindowMediator(context, client, Connectors.Box.UI.BrowseTypes.FOLDER);

                            (var result, var viewer_item) = browser_service.ShowBrowseWindow(mediator, fields.Folder?.Id, context.OwnerWindowHandle, settings.BrowseWindowSettings);
                            if (result == ActionResult.Success)
                            {
                                // Only a BoxFolder is accepted; any other returned item breaks out
                                // and the method returns Cancelled.
                                if (viewer_item?.BaseObject is BoxFolder folder_object)
                                {
                                    var moniker = new ItemMoniker
                                    {
                                        Id = folder_object.Id,
                                        Name = folder_object.Name
                                    };

                                    // The Folder field stores a serialised moniker holding both id
                                    // and name, and LoadFields reads it back through
                                    // ItemMoniker.DeserialiseOrNull, so both sides depend on the
                                    // same format.
                                    field_value = moniker.Serialise();

                                    context.Logger.LogInformation("Item returned = " + field_value);

                                    return ActionResult.Success;
                                }
                            }
                        }
                        break;

                    case FIELD_NAME_METADATA_TYPE:
                        {
                            ClientResult<List<BoxMetadataTemplate>> result = client.GetEnterpriseMetadataTemplatesAsync().GetAwaiter().GetResult();

                            if (!result.Success)
                            {
                                if (!result.Cancelled)
                                {
                                    context.Logger.LogWarning(result.ErrorMessage);
                                }

                                return result.ToActionResult();
                            }

                            // ids and names come from the same list in the same order, so the
                            // index picked from names gives the key at the same position; picking
                            // the second display name stores ids[1].
                            var ids = result.Value.Select(x => x.TemplateKey).ToArray();
                            var names = result.Value.Select(x => x.DisplayName).ToList();
                            var tool = context.GetService<IFormTools>();

                            // Single selection is asked for here, where the multi select case
                            // passes true, and only the first selected index is used.
                            if (tool.ShowChooseFromListForm("Choose Metadata Type", "", names, null, false,
                                    out IEnumerable<int> selected_indexes, null, context.OwnerWindowHandle) == ActionResult.Success)
                            {
                                field_value = ids[selected_indexes.First()];

                                context.Logger.LogInformation("Item returned = " + field_value);

                                return ActionResult.Success;
                            }
                        }
                        break;

                    default:

                        // Any other field is a custom metadata field, and the dialog depends on
                        // the type currently selected for it; types other than the two select
                        // types get no dialog.
                        switch (current_field_set.Fields[field_name].SelectedType)
                        {
                            case FIELD_TYPE_SINGLE_SELECT:
                                {
                                    // The template is loaded again on each call, using the
                                    // Metadata Type value from the root field set.
                                    ClientResult<BoxMetadataTemplate> template_result = client.GetEnterpriseMetadataTemplateAsync(fields.MetadataType).ConfigureAwait(false).GetAwaiter().GetResult();
                                    if (!template_result.Success)
                                    {
                                        // This break only leaves the inner switch; the outer break
                                        // then follows, so a failed lookup returns Cancelled
                                        // rather than Failed.
                                        break;
                                    }

                                    // Matches on Key, the same value GetCustomUploadFieldsAsync
                                    // used as the field name.
                                    var selected_field = template_result.Value.Fields.Where(x => x.Key == field_name).First();
                                    if (selected_field == null || selected_field.Options?.Any() != true)
                                    {
                                        break;
                                    }

                                    // Option keys are both shown in the list and stored as the
                                    // value.
                                    var options = selected_field.Options.Select(x => x.Key).ToArray();
                                    var tool = context.GetService<IFormTools>();

                                    if (tool.ShowChooseFromListForm("Choose Enum value", "", options, null, false, out IEnumerable<int> ids, null, context.OwnerWindowHandle) == ActionResult.Success)
                                    {
                                        field_value = options[ids.First()];

                                        context.Logger.LogInformation("Item returned = " + field_value);

                                        return ActionResult.Success;
                                    }
                                }
                                break;

                            case FIELD_TYPE_MULTI_SELECT:
                                {
                                    ClientResult<BoxMetadataTemplate> template_result = client.GetEnterpriseMetadataTemplateAsync(fields.MetadataType).ConfigureAwait(false).GetAwaiter().GetResult();
                                    if (template_result.Success)
                                    {
                                        var selected_field = template_result.Value.Fields.Where(x => x.Key == field_name).First();
                                        if (selected_field != null && selected_field.Options?.Any() == true)
                                        {
                                            var options = selected_field.Options.Select(x => x.Key).ToArray();
                                            var tool = context.GetService<IFormTools>();

                                            if (tool.ShowChooseFromListForm("Choose Multi Select value", "", options, null, true, out IEnumerable<int> ids, null, context.OwnerWindowHandle) == ActionResult.Success)
                                            {
                                                // For example, with options A, B and C and indexes 0
                                                // and 2 picked, the stored value is A, the
                                                // delimiter, then C. ReadActionFields splits on the
                                                // same delimiter.
                                                var values = ids.Select(x => options[x]);
                                                field_value = string.Join(BoxConstants.UPLOAD_MULTI_FIELD_DELIMITER, values);

                                                context.Logger.LogInformation("Item returned = " + field_value);

                                                return ActionResult.Success;
                                            }
                                        }
                                    }
                                }
                                break;
                        }
                        break;
                }

                return ActionResult.Cancelled;
            }
            catch (Exception e)
            {
                context.Logger.LogWarning(e, e.ToString());
                context.LogUserErrorMessage("BrowseStaticFieldValue Ex: " + e.Message);
                return ActionResult.Failed;
            }
        }

        /// <summary>
        /// Creates a client, works out the target folder, uploads the file with its metadata, and
        /// records the new file id as a document reference. The progress item is disposed by the
        /// using block whether the upload succeeds or not. Any exception, including a
        /// FormatException from ReadActionFields, is logged and returns Failed.
        /// </summary>
        public async Task<ActionResult> UploadDocumentAsync(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet upload_field_set,
            string document_path, string index_file_path, IDocumentReferenceCollection document_references, IDocumentInfo document_info, CancellationToken cancellation_token)
        {
            try
            {
                // Create a Box Client for the configuration
                if (!_connector.CreateClient(context, connection_settings, out var client))
                {
                    return ActionResult.Failed;
                }


                var result = null as ClientResult<BoxFile>;
                // Total step count given to the progress item.
                var progress_increments = 2;
                var settings = LoadSettings(upload_settings);
                var fields = LoadFields(upload_field_set);

                // Starts as the selected folder and is replaced by the subfolder's id when a sub
                // folder name is given.
                var parent_folder_id = fields.Folder.Id;

                // SubFolderName is null only when the field was empty. A value made only of spaces
                // trims to an empty string, which is not null, so the lookup still runs.
                if (fields.SubFolderName != null)
                {
                    // Only the direct children of the selected folder are searched.
                    var children_result = await client.GetFolderChildrenAsync(fields.Folder.Id).ConfigureAwait(false);
                    if (!children_result.Success)
                    {
                        if (!children_result.Cancelled)
                        {
                            context.LogUserErrorMessage(children_result?.ErrorMessage);
                        }
                        return children_result.ToActionResult();
                    }

                    // Picks the first folder whose name matches without regard to case, so an
                    // existing Reports folder is reused for a reports value. Files with that name
                    // are skipped.
                    var folder_item = children_result.Value.Where(x => x is BoxFolder).FirstOrDefault(x => string.Equals(x.Name, fields.SubFolderName, StringComparison.InvariantCultureIgnoreCase));
                    if (folder_item == null)
                    {
                        if (settings.CreateMissingFolders)
                        {
                            // Create the subfolder
                            var create_result = await client.CreateFolderAsync(fields.SubFolderName, fields.Folder.Id).ConfigureAwait(false);
                            if (!create_result.Success)
                            {
                                if (!create_result.Cancelled)
                                {
                                    context.LogUserErrorMessage(create_result?.ErrorMessage);
                                }
                                return create_result.ToActionResult();
                            }

                            parent_folder_id = create_result.Value.Id;
                        }
                        else
                        {
                            // With the option unchecked, the upload stops here and nothing is
                            // created.
                            context.LogUserErrorMessage("Unable to create the missing subfolder as 'Create Missing Folders' setting is not checked");
                            return ActionResult.Failed;
                        }
                    }
                    else
                    {
                        parent_folder_id = folder_item.Id;
                    }
                }

                using (var progress = context.ProgressItems.CreateItem("Uploading file to Box ... Please wait", "", progress_increments, 0))
                {
                    progress.StatusMessage = "Uploading document to Box";

                    var file_req = LoadDocument(fields, parent_folder_id);
                    // Returns null when no active custom set matches the metadata type. It throws
                    // a FormatException for an unreadable value, which the catch below turns into
                    // Failed.
                    var meta_items = ReadActionFields(fields.MetadataType, upload_field_set);

                    // The request carries the resolved parent, while the selected folder's id is
                    // also passed separately.
                    result = await client.UploadFileAsync(document_path, file_req, fields.Folder?.Id, fields.MetadataType, meta_items).ConfigureAwait(false);
                    if (result.Success)
                    {
                        progress.Complete("Uploading document completed");

                        context.Logger.LogDebug("Adding document reference: DocumentId=" + result.Value.Id);
                        // The Box file id is given three times, as every value of the reference
                        // stored under DOCID.
                        document_references.Add("DOCID", "Document ID", result.Value.Id, result.Value.Id, result.Value.Id, DocumentReferenceTypes.DocumentMoniker);
                    }
                    else if (!result.Cancelled)
                    {
                        context.LogUserErrorMessage(result.ErrorMessage);
                    }
                }

                return result.ToActionResult();
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage("UploadDocumentAsync Ex: " + ex.Message);
                return ActionResult.Failed;
            }
        }

        /// <summary>
        /// Climbs the Parent chain first, so values are always read from the top-level field set
        /// even when a custom set is passed in. Each value is trimmed, and an empty value becomes
        /// null.
        /// </summary>
        private static DocumentUploadFields LoadFields(IFieldSet action_field_set)
        {
            var root_field_set = action_field_set;
            while (root_field_set.Parent != null)
            {
                root_field_set = root_field_set.Parent;
            }

            var folder = GetFieldValue(root_field_set, FIELD_NAME_FOLDER, null)?.Trim();

            return new DocumentUploadFields
            {
                Folder = ItemMoniker.DeserialiseOrNull(folder),
                SubFolderName = GetFieldValue(root_field_set, FIELD_NAME_SUB_FOLDER_NAME, null)?.Trim(),
                Name = GetFieldValue(root_field_set, FIELD_NAME_NAME, null)?.Trim(),
                MetadataType = GetFieldValue(root_field_set, FIELD_NAME_METADATA_TYPE, null)?.Trim()
            };
        }

        /// <summary>
        /// Looks the field up by name and returns default_value when the stored value is null or
        /// empty; every caller here passes null.
        /// </summary>
        private static string GetFieldValue(IFieldSet root_field_set, string field_name, string default_value = "")
        {
            var field_value = root_field_set.Fields[field_name].Value;
            if (string.IsNullOrEmpty(field_value))
            {
                field_value = default_value;
            }

            return field_value;
        }

        /// <summary>
        /// Builds the metadata dictionary from the non-ignored custom set named after
        /// metadata_type, skipping empty values. A new dictionary is created for each matching set,
        /// so if more than one matches, only the last set's values are returned. With no match the
        /// result is null.
        /// </summary>
        private static Dictionary<string, object> ReadActionFields(string metadata_type, IFieldSet field_set)
        {
            Dictionary<string, object> action_fields = null;

            foreach (var custom_set in field_set.CustomFieldSets)
            {
                if (!custom_set.IsIgnored && custom_set.Name == metadata_type)
                {
                    action_fields = new Dictionary<string, object>();

                    foreach (var field in custom_set.Fields)
                    {
                        if (string.IsNullOrEmpty(field.Value))
                        {
                            continue;
                        }

                        switch (field.SelectedType)
                        {
                            case FIELD_TYPE_DATETIME:
                                // TryConvertToDate accepts several input shapes; the message names
                                // only the format that is written out.
                                if (!TryConvertToDate(field.Value, out var date))
                                {
                                    throw new FormatException(field.Value + " is not in the valid format of yyyy-MM-dd'T'HH:mm:ssZ");
                                }

                                // The date is written as parsed, to the second. Z is not a custom
                                // format specifier, so it is copied as a literal character.
                                action_fields.Add(field.Name, date.ToString("yyyy'-'MM'-'dd'T'HH':'mm':'ssZ"));
                                break;

                            case FIELD_TYPE_MULTI_SELECT:
                                // StringSplitOptions.None keeps empty entries, so two delimiters
                                // next to each other give an empty string in the list.
                                var values = field.Value.Split(new string[] { BoxConstants.UPLOAD_MULTI_FIELD_DELIMITER }, StringSplitOptions.None).ToList();
                                action_fields.Add(field.Name, values);
                                break;

                            case FIELD_TYPE_FLOAT:
                                // Float fields are sent as decimal values, parsed with the current
                                // culture.
                                if (!decimal.TryParse(field.Value, out var number_float))
                                {
                                    throw new FormatException(field.Value + " is not readable as a floating point number");
                                }

                                action_fields.Add(field.Name, number_float);
                                break;

                            case FIELD_TYPE_INTEGER:
                                // Integer fields are sent as long values, parsed with the current
                                // culture.
                                if (!long.TryParse(field.Value, out var number_int))
                                {
                                    throw new FormatException(field.Value + " is not readable as an integer number");
                                }

                                action_fields.Add(field.Name, number_int);
                                break;

                            case FIELD_TYPE_STRING:
                            // String and any unknown type are sent as the raw text.
                            default:
                                action_fields.Add(field.Name, field.Value);
                                break;
                        }
                    }
                }
            }

            return action_fields;
        }


        /// <summary>
        /// Tries the compact eight-digit form first, then the dashed form, both with the invariant
        /// culture, and only then a general parse with the current culture. An eight-digit string
        /// is therefore always read as year, month and day.
        /// </summary>
        private static bool TryConvertToDate(string input_value, out DateTime date)
        {
            if (DateTime.TryParseExact(input_value, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeLocal, out date))
            {
                return true;
            }

            if (DateTime.TryParseExact(input_value, "yyyy'-'MM'-'dd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeLocal, out date))
            {
                return true;
            }

            if (DateTime.TryParse(input_value, out date))
            {
                return true;
            }

            // Resets date on failure so callers never see a partly parsed value.
            date = default(DateTime);

            return false;
        }

        /// <summary>
        /// Builds the request from the Name field and the resolved parent id. The name is null if
        /// that field was left empty.
        /// </summary>
        private static BoxFileRequest LoadDocument(DocumentUploadFields fields, string parent_folder_id)
        {
            var file = new BoxFileRequest();
            file.Name = fields.Name;

            file.Parent = new BoxRequestEntity { Id = parent_folder_id };

            return file;
        }
        #endregion
    }
}
