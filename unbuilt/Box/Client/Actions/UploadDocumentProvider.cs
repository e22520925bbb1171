/*
 * Provides the Box "Upload Document" action: it declares the action's hidden setting and its
 * fields, fills in field values through browse dialogs, and uploads a local file into a Box folder
 * with optional enterprise metadata. The nested Settings and Fields classes hold the setting and
 * field names and turn the host's ISettings and IFieldSet into typed values, and the provider
 * methods delegate to them. GetCustomUploadFields builds a custom field set named after the chosen
 * metadata template's key. ReadActionFields later picks that same set back out by comparing its
 * name with the Metadata Type field. Every method that talks to Box first obtains a client from
 * the connector and then blocks on the async client calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Box.V2.Models;
using PriraTor.Connectors.Box.Library;
using PriraTor.Connectors.Box.UI;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters;
using PriraTor.Connectors.Sdk.UI.Shared.Common;

namespace PriraTor.Connectors.Box.Client.Actions
{
    [ActionDescriptor("UploadDocument", "Upload Document", Description = "Upload a New Document or Revised Document.")]
    internal class UploadDocumentProvider : IUploadDocument
    {
        /// <summary>
        /// Connector that every Box-facing method uses to obtain a client from the connection
        /// settings; the provider holds no other state between calls.
        /// </summary>
        private readonly Connector _connector;


        public UploadDocumentProvider(Connector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// Delegates to the nested Settings class, which declares the single hidden Form Position
        /// setting and always reports success.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings upload_settings)
        {
            return Settings.SettingDefinitions(context, upload_settings);
        }

        /// <summary>
        /// Get Upload Fields Definitions
        /// </summary>
        public ActionResult GetBuiltinUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSetDefinition upload_field_set)
        {
            // Delegates to Fields, which declares the three built-in fields Folder, Name and
            // Metadata Type on the given definition.
            return Fields.GetBuiltinUploadFields(context, connection_settings, upload_settings, upload_field_set);
        }
        
        /// <summary>
        /// Get OutputSetttings
        /// </summary>
        public ActionResult GetCustomUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, ICustomFields custom_fields)
        {
            // Reads the chosen template key from the current field set, not from its root as
            // Fields.Load does. First throws if the field is missing, and because this line sits
            // outside the try block, that exception leaves the method. A null value is replaced
            // with an empty string.
            var metadataType = current_field_set.Fields.First(x => x.Name == Fields.FIELD_NAME_METADATA_TYPE)?.Value ?? "";

            try
            {
                context.LogDebugMessage(LogLevel.Trace, "Loading output settings");
                // A client that cannot be created gives Error, while a failed template lookup
                // below gives only SoftError.
                if (!_connector.CreateClient(context, connection_settings, out IBoxClient client))
                {
                    return ActionResult.Error;
                }

                // Blocks on the async lookup of one enterprise metadata template by key; the
                // template's fields become the custom upload fields.
                var result = client.GetEnterpriseMetadataTemplateAsync(metadataType).GetAwaiter().GetResult();
                if (!result.Success)
                {
                    return ActionResult.SoftError;
                }

                // Create FieldSetDefinition for the metadata template
                var fieldSetDefinition = custom_fields.AddFieldSet(result.Value.TemplateKey, Fields.FIELD_TYPES, false, ValueRequiredTypes.NotRequired);
           
                // The custom set is named by the template key, so ReadActionFields later matches
                // it against the Metadata Type field value; every field type in FIELD_TYPES may be
                // chosen for it.
                fieldSetDefinition.AvailableFieldTypes = Fields.FIELD_TYPES;

                // Maps a Box template field type, case-insensitively, to a field type name: for
                // example "Enum" becomes SingleSelect and "float" becomes Float. Any other type
                // falls back to String, so Integer is never produced here even though FIELD_TYPES
                // offers it. The returned strings must stay equal to the FIELD_TYPE constants,
                // because BrowseStaticFieldValue and ReadActionFields switch on them.
                string GetType(BoxMetadataTemplateField prop)
                {
                    switch (prop.Type.ToLower())
                    {
                        case "date":
                            return "DateTime";
                        case "enum":
                            return "SingleSelect";
                        case "float":
                            return "Float";
                        case "multiselect":
                            return "MultiSelect";
                        case "string":
                            return "String";
                        default:
                            return "String";
                    }
                }

                foreach (var prop in result.Value.Fields)
                {
                    // Add simple fields
                    var type = GetType(prop);
                    // Only the two select types get the final AddField flag set; these are the
                    // types for which BrowseStaticFieldValue offers a list of template options.
                    var en = new[] { "SingleSelect", "MultiSelect" }.Contains(type);
                    // Each field is keyed by the Box field key, not its display name, because the
                    // upload sends values keyed by field name and BrowseStaticFieldValue looks
                    // options up by that key.
                    fieldSetDefinition.AddField(prop.Key, "", false, Fields.FIELD_TYPES, type, 0, 0, ValueRequiredTypes.NotRequired, en);
                    context.LogDebugMessage(LogLevel.Trace, "Added custom field: " + prop.DisplayName);
                }

                return ActionResult.OK;
            }
            catch (Exception ex)
            {
                // Any exception from the template lookup or field creation is logged and shown to
                // the user, and the action reports Error.
                context.LogException(LogLevel.Error, ex);
                context.LogUserErrorMessage("GetCustomUploadFields Ex: " + ex.Message);
                return ActionResult.Error;
            }
        }
        
        /// <summary>
        /// Invoked when a field has a "browse button" and the button is clicked
        /// </summary>
        public ActionResult BrowseStaticFieldValue(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, string field_name, ref string field_value)
        {
            try
            {
                // Load settings
                var uploadSettings = new Settings();
                uploadSettings.Load(upload_settings);

                // Load fields
                var fields = new Fields();
                // Fields.Load reads the built-in values from the root field set, so
                // fields.MetadataType is available even when current_field_set is a nested set.
                fields.Load(current_field_set);

                // Box client
                if (!_connector.CreateClient(context, connection_settings, out IBoxClient client))
                {
                    return ActionResult.Error;
                }

                // Chooses the dialog by field name. Fields with no case of their own, including
                // Name, fall to the default branch, which handles only the two select types.
                switch (field_name)
                {
                    case Fields.FIELD_NAME_FOLDER:
                        var boxBrowseWindowMediator = new BoxBrowseWindowMediator(client, new BrowseObjectDefinition[] { BrowseTypes.FOLDER });
                        // Opens the folder browser on the folder id currently stored in the field,
                        // or with no starting id when Folder loaded as null.
                        var browseWindowPresenter = new BrowseWindowPresenter(boxBrowseWindowMediator, fields.Folder != null ? fields.Folder.Id : null);
                        // The form position setting is handed to the dialog helper; the browse
                        // counts as accepted only when the helper returns true.
                        var browseWindowPresenterOkay = DialogUtil.ShowBrowseWindow<BrowseWindowPresenter, BoxFolder>(browseWindowPresenter, context, uploadSettings.FormPosition, out BoxFolder folder) == true;
                        if (browseWindowPresenterOkay)
                        {
                            var itemMoniker = new ItemMoniker
                            {
                                Id = folder.Id,
                                Name = folder.Name
                            };

                            // Stores the chosen folder as a serialised ItemMoniker of id and name,
                            // the same form that Fields.Load reads back with DeserialiseOrNull.
                            field_value = itemMoniker.Serialise();
                            context.LogDebugMessage(LogLevel.Trace, "Item returned = " + field_value);
                            return ActionResult.OK;
                        }

                        // A cancelled folder browse falls through to SoftError.
                        break;
                    case Fields.FIELD_NAME_METADATA_TYPE:

                        // Lists every enterprise metadata template. A failed listing is logged as
                        // a warning and returns Error, unlike the SoftError of a failed
                        // single-template lookup.
                        var scopeResult = client.GetEnterpriseMetadataTemplatesAsync().GetAwaiter().GetResult();
                        if (!scopeResult.Success)
                        {
                            context.LogDebugMessage(LogLevel.Warn, scopeResult.ErrorMessage);
                            return ActionResult.Error;
                        }
                        
                        // Template keys and display names come from the same sequence in the same
                        // order, so an index chosen in the name list selects the matching key; for
                        // example, choosing the second name stores the second key. The keys are
                        // wrapped in a one-element outer array, hence the [0] below.
                        var editionIds = new[] { scopeResult.Value.Select(x => x.TemplateKey).ToArray() };
                        var files = scopeResult.Value.Select(x => x.DisplayName).ToList();
                        var result = context.FormTools.ShowChooseFromListForm("Choose Metadata Type", "", files, null, false, out var results, null, context.OwnerWindow);
                        if (result == ActionResult.OK)
                        {
                            // Only the first selected index is used, since the list form is opened
                            // with multiple selection off; the field stores the key, not the
                            // display name.
                            field_value = editionIds[0][results.First()];
                            context.LogDebugMessage(LogLevel.Trace, "Item returned = " + field_value);
                            return ActionResult.OK;
                        }
                        break;
                    default:
                        // Reads the field's chosen type from the current set by name; any type
                        // other than the two select types leaves the switch and returns SoftError.
                        switch (current_field_set.Fields[field_name].SelectedType)
                        {
                            case "SingleSelect":
                                // Loads the template named in the root set's Metadata Type field;
                                // a failure breaks out and ends in SoftError.
                                var metadata = client.GetEnterpriseMetadataTemplateAsync(fields.MetadataType).GetAwaiter().GetResult();
                                if (!metadata.Success)
                                {
                                    break;
                                }

                                // First throws when the template has no field with this key, which
                                // the catch turns into Error; the null test below therefore only
                                // guards a null entry.
                                var optionToSearch = metadata.Value
                                    .Fields
                                    .Where(x => x.Key == field_name)
                                    .First();

                                if (optionToSearch != null && optionToSearch.Options?.Any() == true)
                                {
                                    var options = optionToSearch.Options.Select(x => x.Key).ToArray();
                                    // Offers the option keys for a single choice; a cancelled form
                                    // or a field without options ends in SoftError.
                                    result = context.FormTools.ShowChooseFromListForm("Choose Enum value", "", options, null, false, out var selectedIndexes, null, context.OwnerWindow);
                                    if (result == ActionResult.OK)
                                    {
                                        field_value = options[selectedIndexes.First()];
                                        context.LogDebugMessage(LogLevel.Trace, "Item returned = " + field_value);
                                        return ActionResult.OK;
                                    }
                                }
                                break;

                            case "MultiSelect":
                                // Same lookup as the SingleSelect case, but the list form below
                                // allows several selections.
                                metadata = client.GetEnterpriseMetadataTemplateAsync(fields.MetadataType).GetAwaiter().GetResult();
                                if (metadata.Success)
                                {
                                    var optionsToSearch = metadata.Value
                                        .Fields
                                        .Where(x => x.Key == field_name)
                                        .First();

                                    if (optionsToSearch != null && optionsToSearch.Options?.Any() == true)
                                    {
                                        var options = optionsToSearch.Options.Select(x => x.Key).ToArray();
                                        result = context.FormTools.ShowChooseFromListForm("Choose Multi Select value", "", options, null, true, out var selectedIndexes, null, context.OwnerWindow);

                                        if (result == ActionResult.OK)
                                        {
                                            var selectedValues = selectedIndexes.Select(x => options[x]);
                                            // Joins the picked option keys with the upload
                                            // delimiter, in the order the form returns the
                                            // indexes; picking A and C gives A, the delimiter,
                                            // then C. ReadActionFields splits on the same
                                            // delimiter at upload time.
                                            field_value = string.Join(BoxConstants.UPLOAD_MULTI_FIELD_DELIMITER, selectedValues);
                                            context.LogDebugMessage(LogLevel.Trace, "Item returned = " + field_value);
                                            return ActionResult.OK;
                                        }
                                    }
                                }

                                break;
                        }

                        break;
                }

                // Reached on every cancel or unhandled case, so a browse that sets no value
                // reports SoftError rather than OK.
                return ActionResult.SoftError;
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex);
                context.LogUserErrorMessage("BrowseStaticFieldValue Ex: " + ex.Message);
                return ActionResult.Error;
            }
        }

        /// <summary>
        /// Upload Document to Box
        /// </summary>
        public ActionResult UploadDocument(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet upload_field_set,
                                           string document_path, string index_file_path, IDocumentReferenceCollection document_references, IDocumentInfo document_info)
        {
            try
            {
                // Box client
                if (!_connector.CreateClient(context, connection_settings, out IBoxClient client))
                {
                    return ActionResult.Error;
                }

                // Declared outside the using block so that the success check after the block can
                // read the result.
                ClientResult<BoxFile> result = null;

                // Load settings
                var uploadSettings = new Settings();
                uploadSettings.Load(upload_settings);

                // Load fields
                var fields = new Fields();
                fields.Load(upload_field_set);

                // The progress item is disposed on every exit from this block, including the early
                // Error return in the failure branch and any exception.
                using (var progressItem = context.ProgressItems.CreateItem("Uploading file to Box ... Please wait", "", 2, 0, context.OwnerWindow))
                {
                    progressItem.StatusMessage = "Uploading document to Box";

                    // Builds the request that holds the file name and the parent folder id; both
                    // may be null when the fields were left empty.
                    var metadataParams = fields.LoadDocument();
                   
                    // Collects the metadata values. This throws FormatException for unparsable
                    // values or ArgumentException for a repeated field name, which the outer catch
                    // reports as Error before anything is uploaded.
                    var customFields = fields.ReadActionFields(upload_field_set);

                    // Blocks on the upload, passing the folder id, template key and metadata
                    // dictionary, any of which may be null.
                    result = client.UploadFileAsync(document_path, metadataParams, fields.Folder?.Id, fields.MetadataType, customFields).GetAwaiter().GetResult();
                    if (result?.Success == true)
                    {
                        progressItem.Complete("Uploading document completed");

                        // Add document references
                        context.LogDebugMessage(LogLevel.Debug, "Adding document reference: DocumentId=" + result.Value.Id);
                        // Records the new Box file id as the DOCID reference, using the id for all
                        // three value arguments.
                        document_references.Add("DOCID", "Document ID", result.Value.Id, result.Value.Id, result.Value.Id, DocumentReferenceTypes.Text);
                    }
                    else
                    {
                        // A null result or a failed upload shows the client's error message, which
                        // is null when the result itself is null, and returns Error.
                        context.LogUserErrorMessage(result?.ErrorMessage);
                        return ActionResult.Error;
                    }
                }

                if (result?.Success == true)
                {
                    return ActionResult.OK;
                }

                return ActionResult.SoftError;
                
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex);
                context.LogUserErrorMessage("UploadDocument Ex: " + ex.Message);
                return ActionResult.Error;
            }
        }



        /// <summary>
        /// Box Upload Settings for UploadDocument actions
        /// </summary>
        private class Settings
        {
            /// <summary>
            /// Key of the only upload setting; Load and SettingDefinitions must use the same name.
            /// </summary>
            private const string FORM_POSITION = "FormPosition";


            // Properties
            public ISetting FormPosition { get; private set; }


            public void Load(ISettings action_settings)
            {
                // Holds the ISetting object itself rather than its value; BrowseStaticFieldValue
                // passes it on to the folder browse dialog.
                FormPosition = action_settings[FORM_POSITION];
            }

            public static bool SettingDefinitions(IContext context, ISettings upload_settings)
            {
                // Declares Form Position as a plain text setting with empty defaults, then hides
                // it from the settings form.
                upload_settings.AddTextSetting(FORM_POSITION, "Form Position", "", ConnectorTextBoxValidations.None, "", "", "");
                upload_settings[FORM_POSITION].Visible = false;
                
                return true;
            }
        }

        /// <summary>
        /// Fields for UploadDocument actions
        /// </summary>
        private class Fields
        {
            // Field names
            internal const string FIELD_NAME_FOLDER = "Folder";
            /// <summary>
            /// Names are matched exactly by the field set indexers and by the
            /// BrowseStaticFieldValue switch, so renaming one changes which stored values are
            /// found.
            /// </summary>
            internal const string FIELD_NAME_NAME = "Name";
            internal const string FIELD_NAME_METADATA_TYPE = "Metadata Type";

            // Field types
            internal const string FIELD_TYPE_STRING = "String";
            /// <summary>
            /// These type names must equal the strings that GetType returns and the SingleSelect
            /// and MultiSelect literals in BrowseStaticFieldValue, because fields are compared by
            /// these strings.
            /// </summary>
            internal const string FIELD_TYPE_DATETIME = "DateTime";
            internal const string FIELD_TYPE_FLOAT = "Float";
            internal const string FIELD_TYPE_INTEGER = "Integer";
            internal const string FIELD_TYPE_SINGLE_SELECT = "SingleSelect";
            internal const string FIELD_TYPE_MULTI_SELECT = "MultiSelect";

            // Arrays
            internal static readonly string[] FIELD_TYPES = new string[] { FIELD_TYPE_STRING, FIELD_TYPE_DATETIME, FIELD_TYPE_FLOAT, FIELD_TYPE_INTEGER, FIELD_TYPE_SINGLE_SELECT, FIELD_TYPE_MULTI_SELECT };
            internal static readonly string[] SYSTEM_FIELD_TYPES = new string[] { FIELD_TYPE_STRING};


            // Properties
            public ItemMoniker Folder { get; private set; }
            public string Name { get; private set; }
            public string MetadataType { get; private set; }

            /// <summary>
            /// Walks up the Parent chain to the outermost field set and reads the three built-in
            /// fields from there, so the result is the same whichever nested set is passed in.
            /// </summary>
            public void Load(IFieldSet action_field_set)
            {
                // Load field values
                IFieldSet root_field_set = action_field_set;
                while (root_field_set.Parent != null)
                {
                    root_field_set = root_field_set.Parent;
                }

                // Treats a null or empty value like a missing one and returns the default, so
                // blank fields load as null.
                string GetFieldValue(string field_name, string default_value)
                {
                    string value = root_field_set.Fields[field_name].Value;
                    if (string.IsNullOrEmpty(value))
                    {
                        value = default_value;
                    }

                    return value;
                }

                // Values are trimmed of surrounding spaces. When Folder ends up null, LoadDocument
                // sends a null parent id and the folder browse opens with no starting id.
                var folderString = GetFieldValue(FIELD_NAME_FOLDER, null)?.Trim();

                Folder = ItemMoniker.DeserialiseOrNull(folderString);
                Name = GetFieldValue(FIELD_NAME_NAME, null)?.Trim();
                MetadataType = GetFieldValue(FIELD_NAME_METADATA_TYPE, null)?.Trim();
            }

            public static ActionResult GetBuiltinUploadFields(
                    IContext context,
                    ISettings connection_settings,
                    ISettings upload_settings,
                    IFieldSetDefinition upload_field_set)
            {
                // Allows every type in FIELD_TYPES and lets users add fields with names of their
                // own besides the three built-ins declared below.
                upload_field_set.AvailableFieldTypes = FIELD_TYPES;
                upload_field_set.AllowArbitraryFieldNameEntry = true;

                // All three built-ins are String fields with the same flags. Folder and Metadata
                // Type get their values from the browse cases in BrowseStaticFieldValue, while
                // Name has no browse case.
                upload_field_set.AddField(FIELD_NAME_FOLDER, "", true, FIELD_TYPES, FIELD_TYPE_STRING, 0, 0, ValueRequiredTypes.NotRequired, true);
                upload_field_set.AddField(FIELD_NAME_NAME, "", true, FIELD_TYPES, FIELD_TYPE_STRING, 0, 0, ValueRequiredTypes.NotRequired, true);
                upload_field_set.AddField(FIELD_NAME_METADATA_TYPE, "", true, FIELD_TYPES, FIELD_TYPE_STRING, 0, 0, ValueRequiredTypes.NotRequired, true);
                
                return ActionResult.OK;
            }

            /// <summary>
            /// Builds the upload request from the loaded Name and Folder, so Load must run first;
            /// with no folder, the parent entity is still created but its id is null.
            /// </summary>
            public BoxFileRequest LoadDocument()
            {
                var metadataParams = new BoxFileRequest();
                metadataParams.Name = Name;
                metadataParams.Parent = new BoxRequestEntity { Id = Folder?.Id };
                return metadataParams;
            }
            /// <summary>
            /// Returns the values of the non-ignored custom field set whose name equals
            /// MetadataType, each converted by its field's chosen type.
            /// </summary>
            public Dictionary<string, object> ReadActionFields(IFieldSet field_set)
            {
                // Stays null unless a matching set is found; a matching set whose fields are all
                // empty yields an empty dictionary instead.
                Dictionary<string, object> customFields = null;

                foreach (var fs in field_set.CustomFieldSets)
                {
                    if (fs.IsIgnored || fs.Name != MetadataType)
                    {
                        continue;
                    }

                    // A fresh dictionary per matching set means that if several sets share the
                    // template name, only the last one's values are returned.
                    customFields = new Dictionary<string, object>();
                    foreach (var field in fs.Fields)
                    {
                        // Empty values are left out entirely instead of being sent as blanks.
                        if (!string.IsNullOrEmpty(field.Value))
                        {
                            switch (field.SelectedType)
                            {
                                case FIELD_TYPE_DATETIME:
                                    if (TryConvertToDate(field.Value, out DateTime dateValue))
                                    {
                                        // Writes the parsed date as year-month-day, T,
                                        // hours-minutes-seconds and a literal Z, with no time zone
                                        // conversion; for example, a date-only input becomes
                                        // midnight followed by Z. The exception text names this
                                        // output format, not the inputs that TryConvertToDate
                                        // accepts.
                                        customFields.Add(field.Name, dateValue.ToString("yyyy'-'MM'-'dd'T'HH':'mm':'ssZ"));
                                    }
                                    else
                                    {
                                        throw new FormatException(field.Value + " is not in the valid format of yyyy-MM-dd'T'HH:mm:ssZ");
                                    }
                                    break;
                                case FIELD_TYPE_MULTI_SELECT:
                                    // Splits on the delimiter used by the MultiSelect browse and
                                    // keeps empty entries, so A, the delimiter, then B gives a
                                    // two-item list, and a trailing delimiter adds an empty item.
                                    var multiValue = field.Value.Split(new[] { BoxConstants.UPLOAD_MULTI_FIELD_DELIMITER }, StringSplitOptions.None).ToList();
                                    customFields.Add(field.Name, multiValue);
                                    break;
                                case FIELD_TYPE_FLOAT:
                                    // Float fields are parsed as decimal using the current
                                    // culture's number format; for instance, 3.5 parses where that
                                    // culture uses a dot as the decimal separator.
                                    if (decimal.TryParse(field.Value, out decimal floatValue))
                                    {
                                        customFields.Add(field.Name, floatValue);
                                    }
                                    else
                                    {
                                        throw new FormatException(field.Value + " is not readable as a floating point number");
                                    }
                                    break;
                                case FIELD_TYPE_INTEGER:
                                    // Integer fields become 64-bit values; text with a fraction or
                                    // outside the long range fails to parse and throws.
                                    if (long.TryParse(field.Value, out long intValue))
                                    {
                                        customFields.Add(field.Name, intValue);
                                    }
                                    else
                                    {
                                        throw new FormatException(field.Value + " is not readable as an integer number");
                                    }
                                    break;
                                default:
                                    // String values and any other type are passed through
                                    // unchanged as text.
                                    customFields.Add(field.Name, field.Value);
                                    break;
                            }
                        }
                    }
                }

                return customFields;
            }

            /// <summary>
            /// Tries two exact invariant formats, compact yyyyMMdd and dashed yyyy-MM-dd, before a
            /// general parse, so date-only inputs in these forms read the same on every machine.
            /// </summary>
            private bool TryConvertToDate(string input_value, out DateTime date)
            {
                if (DateTime.TryParseExact(input_value, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeLocal, out date))
                {
                    return true;
                }

                if (DateTime.TryParseExact(input_value, "yyyy'-'MM'-'dd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeLocal, out date))
                {
                    return true;
                }

                // Falls back to the current culture's parsing rules, which also accept times and
                // other layouts.
                if (DateTime.TryParse(input_value, out date))
                {
                    return true;
                }
                
                // Resets the output to the default DateTime before reporting failure.
                date = new DateTime();
                return false;
            }
        }
    }
}
