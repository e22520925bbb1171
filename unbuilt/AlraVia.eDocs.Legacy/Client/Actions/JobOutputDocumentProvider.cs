/*
 * Runs the output action: it saves a document into eDocs through a profile form, with the profile
 * fields taken from action settings. The settings are declared in SettingDefinitions, whose browse
 * buttons are routed through OnSettingBrowsing to client lookup dialogs. OutputDocument resolves
 * placeholders, builds the user-defined field list and, when asked, shows a location form. It then
 * saves either a new version of a previously linked document or a new document, and records the
 * resulting DOCNUMBER. Four instance fields keep the last chosen library, profile form and
 * location between calls, so later prompts start from earlier choices.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.AlraVia.eDocs.Legacy.Client.Actions;
using PriraTor.Connectors.AlraVia.eDocs.Legacy.UI.WinForms;
using System.Windows.Forms;

namespace PriraTor.Connectors.AlraVia.eDocs.Legacy.Client.Actions
{
    [ActionDescriptor("OutputDocument", "Output Document", Description = "Output document.")]
    class JobOutputDocumentProvider : IJobOutputDocument
    {
        /// <summary>
        /// These ids name the settings in SettingDefinitions, are read back in OutputDocument and
        /// are switched on in OnSettingBrowsing, so every use of an id must stay identical.
        /// </summary>
        private const string APPLICATION_ID = "ApplicationId";
        private const string PROFILE_FORM = "ProfileForm";
        private const string HIDE_PROFILE = "HideProfile";
        private const string PROMPT_FOR_LOCATION = "PromptForLocation";
        private const string DOCNAME = "Docname";
        private const string AUTHOR_ID = "AuthorId";
        private const string TYPE_ID = "TypeId";
        private const string TYPIST_ID = "TypistId";
        private const string STORAGE = "Storage";
        private const string UDF_NAME_1 = "UdfName1";
        private const string UDF_VALUE_1 = "UdfValue1";
        private const string UDF_NAME_2 = "UdfName2";
        private const string UDF_VALUE_2 = "UdfValue2";
        private const string UDF_NAME_3 = "UdfName3";
        private const string UDF_VALUE_3 = "UdfValue3";
        private const string UDF_NAME_4 = "UdfName4";
        private const string UDF_VALUE_4 = "UdfValue4";
        private const string FORM_POSITION = "FormPosition";

        /// <summary>
        /// These fields live for the life of the provider instance and are passed by ref into the
        /// location form, which can overwrite them. The library and profile form are only seeded
        /// when they are still empty.
        /// </summary>
        string _lastLibraryName = null;
        string _lastProfileForm = null;
        string _lastLocationId = null;
        string _lastLocationName = null;
        readonly IClientConnector _connector;

        public JobOutputDocumentProvider(IClientConnector connector)
        {
            _connector = connector ?? throw new ArgumentNullException(nameof(connector));
        }

        /// <summary>
        /// Registers every action setting in display order, then subscribes OnSettingBrowsing so
        /// the browse buttons open eDocs lookups.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            setting_definitions.AddBrowseSetting(APPLICATION_ID, "APP_ID", "Enter the name of the eDocs application (e.g. PriraTor) that displays TIF documents.", ConnectorBrowseButtons.ExistingValue, ConnectorEditModes.NotReadOnly, "ACROBAT", "");
            setting_definitions.AddBrowseSetting(PROFILE_FORM, "PROFILE_FORM", "Enter the name of the eDocs Profile Form to use to save this document.", ConnectorBrowseButtons.ExistingValue, ConnectorEditModes.NotReadOnly, "DEF_PROF", "");
            setting_definitions.AddCheckBoxSetting(HIDE_PROFILE, "Hide Profile", "Choose Yes to hide the eDocs profile form when saving this document.", "Yes", "No", false);
            setting_definitions.AddCheckBoxSetting(PROMPT_FOR_LOCATION, "Prompt For Location", "Choose Yes to desiplay the Select Location form when saving this document.", "Yes", "No", false);
            setting_definitions.AddTextSetting(DOCNAME, "DOCNAME", "Enter a default DOCNAME, or use any of %AUTHOR_ID% %BARCODE% %DATE% %FILENAME% %TIME%, or leave blank.");
            setting_definitions.AddBrowseSetting(AUTHOR_ID, "AUTHOR_ID", "Enter a valid AUHTOR_ID (e.g. ADMINISTRATOR), or use %AUTHOR_ID%, or use %IMPORT_DIRNAME%, or leave blank.", ConnectorBrowseButtons.ExistingValue, ConnectorEditModes.NotReadOnly, "%AUTHOR_ID%");
            setting_definitions.AddBrowseSetting(TYPE_ID, "TYPE_ID", "Enter a valid document TYPE_ID (e.g. DEFAULT), or leave blank.", ConnectorBrowseButtons.ExistingValue, ConnectorEditModes.NotReadOnly);
            setting_definitions.AddBrowseSetting(TYPIST_ID, "TYPIST_ID", "Enter a valid TYPIST_ID (e.g. ADMINISTRATOR), or use %AUTHOR_ID%, or use %IMPORT_DIRNAME%, or leave blank.", ConnectorBrowseButtons.ExistingValue, ConnectorEditModes.NotReadOnly);
            setting_definitions.AddBrowseSetting(STORAGE, "STORAGE", "Enter a valid STORAGE type (e.g. KEEP), or leave blank.", ConnectorBrowseButtons.ExistingValue, ConnectorEditModes.NotReadOnly);
            setting_definitions.AddBrowseSetting(UDF_NAME_1, "UDF Name 1", "Enter a valid User Defined Field name.", ConnectorBrowseButtons.ExistingValue, ConnectorEditModes.NotReadOnly);
            setting_definitions.AddTextSetting(UDF_VALUE_1, "UDF Value 1", "Enter the User Defined Field value.");
            setting_definitions.AddBrowseSetting(UDF_NAME_2, "UDF Name 2", "Enter a valid User Defined Field name.", ConnectorBrowseButtons.ExistingValue, ConnectorEditModes.NotReadOnly);
            setting_definitions.AddTextSetting(UDF_VALUE_2, "UDF Value 2", "Enter the User Defined Field value.");
            setting_definitions.AddBrowseSetting(UDF_NAME_3, "UDF Name 3", "Enter a valid User Defined Field name.", ConnectorBrowseButtons.ExistingValue, ConnectorEditModes.NotReadOnly);
            setting_definitions.AddTextSetting(UDF_VALUE_3, "UDF Value 3", "Enter the User Defined Field value.");
            setting_definitions.AddBrowseSetting(UDF_NAME_4, "UDF Name 4", "Enter a valid User Defined Field name.", ConnectorBrowseButtons.ExistingValue, ConnectorEditModes.NotReadOnly);
            setting_definitions.AddTextSetting(UDF_VALUE_4, "UDF Value 4", "Enter the User Defined Field value.");
            // The form position setting is never shown to the user; OutputDocument hands it to the
            // location form as its position setting.
            setting_definitions.AddTextSetting(FORM_POSITION, "Form Position", "");
            setting_definitions[FORM_POSITION].Visible = false;
            setting_definitions.SettingBrowsing += OnSettingBrowsing;
            return true;
        }

        /// <summary>
        /// Every browse event first gets or creates a client and returns quietly if that fails.
        /// Each lookup writes e.NewValue only when the dialog returns Success, so a cancelled
        /// lookup leaves the proposed value unchanged.
        /// </summary>
        private void OnSettingBrowsing(object sender, SettingBrowsingEventArgs e)
        {
            try
            {
                if (!_connector.GetOrCreateClient(e.Context, e.ConnectionSettings, out var client)) return;
                switch (e.CurrentSetting.Id)
                {
                    case PROFILE_FORM:
                        var lookup_result = e.NewValue;
                        if (client.ShowProfileFormLookup(e.Context, e.Context.OwnerWindow, ref lookup_result) == EdocsResult.Success)
                        {
                            e.NewValue = lookup_result;
                        }
                        break;

                    // The four UDF name settings share one lookup that lists the columns of the
                    // chosen profile form, so PROFILE_FORM must already be filled in.
                    case UDF_NAME_1:
                    case UDF_NAME_2:
                    case UDF_NAME_3:
                    case UDF_NAME_4:
                        var udf_profile_form = e.ActionSettings[PROFILE_FORM].Value;
                        if (string.IsNullOrEmpty(udf_profile_form))
                        {
                            e.Context.LogUserErrorMessage("PROFILE_FORM is required to display this lookup.");
                            return;
                        }
                        var columns_lookup_result = e.NewValue;
                        if (client.ShowProfileFormColumnsLookup(e.Context, e.Context.OwnerWindow, udf_profile_form, "", ref columns_lookup_result) == EdocsResult.Success)
                        {
                            e.NewValue = columns_lookup_result;
                        }
                        break;

                    // The standard profile fields look up values from fixed column names on the
                    // chosen profile form.
                    case APPLICATION_ID: SelectColumnValue(client, "APP_ID"); break;
                    case AUTHOR_ID: SelectColumnValue(client, "AUTHOR_ID"); break;
                    case TYPE_ID: SelectColumnValue(client, "TYPE_ID"); break;
                    case TYPIST_ID: SelectColumnValue(client, "TYPIST_ID"); break;
                    case STORAGE: SelectColumnValue(client, "STORAGE"); break;

                    // A UDF value lookup uses the column name entered in the matching UDF name
                    // setting. If that name is empty, SelectColumnValue reports it and does
                    // nothing else.
                    case UDF_VALUE_1: SelectColumnValue(client, e.ActionSettings[UDF_NAME_1].Value); break;
                    case UDF_VALUE_2: SelectColumnValue(client, e.ActionSettings[UDF_NAME_2].Value); break;
                    case UDF_VALUE_3: SelectColumnValue(client, e.ActionSettings[UDF_NAME_3].Value); break;
                    case UDF_VALUE_4: SelectColumnValue(client, e.ActionSettings[UDF_NAME_4].Value); break;
                }

                // This local function captures e and reads PROFILE_FORM from the current action
                // settings. Either missing input logs a user error and leaves e.NewValue
                // untouched.
                void SelectColumnValue(IEdocsClient edocs_client, string column_name)
                {
                    var profile_form = e.ActionSettings[PROFILE_FORM].Value;
                    if (string.IsNullOrEmpty(profile_form))
                    {
                        e.Context.LogUserErrorMessage("Profile Form is required to display this lookup.");
                        return;
                    }
                    if (string.IsNullOrEmpty(column_name))
                    {
                        e.Context.LogUserErrorMessage("Column Name is required to display this lookup.");
                        return;
                    }
                    var column_value = e.NewValue;
                    EdocsResult result = edocs_client.ShowProfileFormColumnValueLookup(profile_form, column_name, ref column_value);
                    if (result == EdocsResult.Success)
                    {
                        e.NewValue = column_value;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures in a lookup are only logged, so the setting keeps its previous value.
                e.Context.LogException(LogLevel.Error, ex, false);
            }
        }

        /// <summary>
        /// Reads all profile settings, optionally shows the location form, saves through the client
        /// and maps the client result to an ActionResult. Any exception is logged and returns
        /// Error.
        /// </summary>
        public ActionResult OutputDocument(IContext context, ISettings connection_settings, ISettings output_settings, string document_path, IDocumentReferenceCollection document_references, IDocumentInfo document_info)
        {
            try
            {
                if (!_connector.GetOrCreateClient(context, connection_settings, out var client)) return ActionResult.Error;

                // Takes the file name without its extension, for example "C:\scan\inv01.tif"
                // becomes "inv01". It is fed to placeholder replacement and is the fallback
                // DOCNAME.
                var document_name = Path.GetFileNameWithoutExtension(document_path);
                var document_info_username = client.CurrentUser;
                var application_id = output_settings[APPLICATION_ID].Value;
                // Only AUTHOR_ID, DOCNAME and TYPIST_ID go through ProfilePlaceholderReplacer with
                // the client's current user and the document name. APP_ID, PROFILE_FORM, STORAGE
                // and TYPE_ID are passed through literally.
                var author_id = ProfilePlaceholderReplacer.ReplacePlaceholders(context, output_settings[AUTHOR_ID].Value, document_info_username, document_name);
                var docname = ProfilePlaceholderReplacer.ReplacePlaceholders(context, output_settings[DOCNAME].Value, document_info_username, document_name);
                var profile_form = output_settings[PROFILE_FORM].Value;
                var storage = output_settings[STORAGE].Value;
                var type_id = output_settings[TYPE_ID].Value;
                var typist_id = ProfilePlaceholderReplacer.ReplacePlaceholders(context, output_settings[TYPIST_ID].Value, document_info_username, document_name);

                var hide_profile_form = output_settings[HIDE_PROFILE].Checked;
                var prompt_for_location = output_settings[PROMPT_FOR_LOCATION].Checked;

                // Pairs with an empty name are dropped, and the remaining values go through
                // context.ReplacePlaceholders, keeping the setting order. For example, if only
                // names 1 and 3 are set, two pairs are passed in that order, whatever their
                // values.
                List<(string id, string value)> user_defined_fields = new List<(string id, string value)>
                {
                    (output_settings[UDF_NAME_1].Value, output_settings[UDF_VALUE_1].Value),
                    (output_settings[UDF_NAME_2].Value, output_settings[UDF_VALUE_2].Value),
                    (output_settings[UDF_NAME_3].Value, output_settings[UDF_VALUE_3].Value),
                    (output_settings[UDF_NAME_4].Value, output_settings[UDF_VALUE_4].Value)
                };
                user_defined_fields = user_defined_fields.Where(udf => !string.IsNullOrEmpty(udf.id)).ToList();
                user_defined_fields = user_defined_fields.Select(udf => (udf.id, value: context.ReplacePlaceholders(udf.value))).ToList();

                // A blank DOCNAME setting, or one whose placeholders resolve to empty, falls back
                // to the file name.
                if (string.IsNullOrEmpty(docname)) docname = document_name;

                // Both branches below overwrite this initial Cancelled before it is inspected.
                EdocsResult result = EdocsResult.Cancelled;
                string saved_document_id = "";
                if (prompt_for_location)
                {
                    context.LogDebugMessage(LogLevel.Misc, "Prompting for location");
                    // Only the first prompt on this instance takes the client's current library
                    // and the PROFILE_FORM setting. Later prompts start from the previous choices,
                    // so changing the setting does not move an instance that has already prompted.
                    if (string.IsNullOrEmpty(_lastLibraryName))
                    {
                        _lastLibraryName = client.CurrentLibrary;
                    }
                    if (string.IsNullOrEmpty(_lastProfileForm))
                    {
                        _lastProfileForm = profile_form;
                    }
                    string existing_link_id = null;
                    string existing_link_name = null;
                    // When the previous references contain a version link, as the import action
                    // adds, the form is preset to that document and the remembered location is
                    // overwritten. The existing link id is kept so the new-version choice can be
                    // detected after the form closes.
                    if (context.PreviousDocumentReferences.Any(i => i.ReferenceType == DocumentReferenceTypes.DocumentAndVersionLink))
                    {
                        context.LogDebugMessage(LogLevel.Misc, "Setting location to last imported document Id");
                        _lastLocationId = existing_link_id = context.PreviousDocumentReferences["DOCNUMBER"].InternalValue;
                        _lastLocationName = existing_link_name = context.PreviousDocumentReferences["DOCNAME"].InternalValue;
                    }

                    // The form can change all four remembered values through ref, and it returns
                    // Success only when the dialog closes with OK.
                    result = ShowSelectLocationForm(context, output_settings[FORM_POSITION], client, ref _lastLocationName, ref _lastLocationId, ref _lastLibraryName, ref _lastProfileForm);
                    switch (result)
                    {
                        case EdocsResult.Success:
                            // The client is switched to the library chosen in the form before
                            // saving, and a failure shows the client's error text.
                            if (!client.SetCurrentLibrary(_lastLibraryName, out string error))
                            {
                                context.LogUserErrorMessage(error);
                                return ActionResult.Error;
                            }
                            profile_form = _lastProfileForm;
                            var location_id = _lastLocationId;
                            // If the chosen location matches the linked document id, compared
                            // case-insensitively in the current culture, the file is saved as a
                            // new version of that document and its id becomes the result.
                            // Otherwise a new document is saved with the location id as its
                            // location.
                            if (!string.IsNullOrEmpty(location_id) && string.Equals(existing_link_id, location_id, StringComparison.CurrentCultureIgnoreCase))
                            {
                                result = client.SaveVersionUsingProfileForm(document_path, hide_profile_form, existing_link_id, existing_link_name, profile_form, application_id, author_id, typist_id);
                                saved_document_id = existing_link_id;
                            }
                            else
                            {
                                result = client.SaveDocumentUsingProfileForm(document_path, hide_profile_form, location_id, docname, profile_form, application_id, author_id, type_id, typist_id, storage, user_defined_fields, out saved_document_id);
                            }
                            break;

                        case EdocsResult.Cancelled:
                            context.LogDebugMessage(LogLevel.Misc, "User cancelled");
                            return ActionResult.Cancel;

                        default:
                            context.LogDebugMessage(LogLevel.Warning, "Select location error");
                            return ActionResult.Error;
                    }
                }
                else
                {
                    context.LogDebugMessage(LogLevel.Misc, "Not prompting for location");
                    // Without a prompt, the save uses an empty location and the PROFILE_FORM
                    // setting as configured.
                    result = client.SaveDocumentUsingProfileForm(document_path, hide_profile_form, "", docname, profile_form, application_id, author_id, type_id, typist_id, storage, user_defined_fields, out saved_document_id);
                }
                // After a successful save, DOCNUMBER is recorded as a plain Document reference
                // rather than a version link.
                switch (result)
                {
                    case EdocsResult.Success:
                        document_references.Add("DOCNUMBER", "Document Number", saved_document_id, saved_document_id, saved_document_id, DocumentReferenceTypes.Document);
                        return ActionResult.Success;

                    case EdocsResult.Cancelled:
                        return ActionResult.Cancel;

                    default:
                        return ActionResult.Error;
                }
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex, false);
                return ActionResult.Error;
            }
        }

        /// <summary>
        /// Shows the location dialog and disposes it through using. OK maps to Success and any
        /// other dialog result to Cancelled, while an exception is logged as a warning and returns
        /// Error, which OutputDocument treats as a location error.
        /// </summary>
        public EdocsResult ShowSelectLocationForm(IContext context, ISetting position_setting, IEdocsClient client, ref string location_name, ref string location_id, ref string library_name, ref string profile_form)
        {
            try
            {
                using (SelectLocation_Form form = new SelectLocation_Form(context, client))
                {
                    DialogResult ret = form.ShowSelectLocationForm(context, position_setting, context.OwnerWindow, ref location_name, ref location_id, ref library_name, ref profile_form);
                    switch (ret)
                    {
                        case DialogResult.OK: return EdocsResult.Success;
                        default: return EdocsResult.Cancelled;
                    }
                }
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Warning, ex, false);
                return EdocsResult.Error;
            }
        }
    }
}
