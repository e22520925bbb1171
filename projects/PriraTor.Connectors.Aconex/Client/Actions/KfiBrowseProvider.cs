/*
 * Supplies an Aconex-backed KFI field with its settings, its value lists and its selection
 * dialogs. SettingDefinitions registers the field's settings and hooks OnBrowsingFieldSetting,
 * which fills in a project ID or a multi-value field name while the field is being configured. At
 * run time GetFieldValues and ShowBrowseDialog each create an HTTP client from the connection
 * settings, read the same settings and resolve placeholders, then switch on the browse mode to
 * BrowseProjectList, BrowseFieldSchemaValues or SearchDocuments. Every route writes its results
 * into the caller's display and hidden value lists and joins multiple selections with " || ".
 * Exceptions are logged, shown to the user and turned into an error or a cancel.
 */
using PriraTor.Connectors.Aconex.Forms;
using PriraTor.Connectors.Aconex.Library;
using PriraTor.Connectors.Aconex.Library.Schema;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.UI;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

namespace PriraTor.Connectors.Aconex.Client.Actions
{
    /// <summary>
    /// Keeps no state between calls apart from the connector, so every entry point re-reads the
    /// settings and builds a new HTTP client.
    /// </summary>
    internal class KfiBrowseProvider : IKfiBrowse, IActionProvider
    {
        /// <summary>
        /// Used only for CreateHttpClient, which each browse and lookup path calls before it
        /// touches the server.
        /// </summary>
        private readonly Connector _connector;
        public KfiBrowseProvider(Connector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// Setting IDs act as keys into kfi_field_settings in every method, so renaming one breaks
        /// the lookups that use it.
        /// </summary>
        private const string BROWSE_MODE = "BrowseMode";
        /// <summary>
        /// The array may name constants declared below it because const values are fixed at compile
        /// time, and its order sets the order of the options in the Browse Mode list.
        /// </summary>
        private readonly static string[] BROWSE_MODES = { PROJECTS_BROWSE_MODE, FIELD_LOOKUP_BROWSE_MODE, SEARCH_DOCUMENTS };
        private const string PROJECT_ID = "ProjectId";
        private const string FIELD_NAME = "FieldName";
        private const string ALLOW_MULTI_SELECT = "AllowMultiSelect";
        private const string DISPLAY_AS_LIST = "DisplayAsList";
        private const string FORM_POSITION = "DocumentSearchFormPosition";
        /// <summary>
        /// The switches in GetFieldValues and ShowBrowseDialog compare mode values by exact string.
        /// Because the Browse Mode setting also accepts typed input, any other text falls through
        /// to Cancel.
        /// </summary>
        private const string PROJECTS_BROWSE_MODE = "Projects";
        private const string FIELD_LOOKUP_BROWSE_MODE = "Field Lookup";
        private const string SEARCH_DOCUMENTS = "Search Documents";

        /// <summary>
        /// Registers six settings on the field and attaches the browse handler. It always reports
        /// success.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
        {
            // definitions for this field

            kfi_field_settings.AddListSetting(
                setting_id: BROWSE_MODE,
                display_name: "Browse Mode",
                description: "Select the browse mode to use when F3 is pressed on the KFI Field.",
                edit_mode: ConnectorEditModes.SelectAndInput,
                default_value: FIELD_LOOKUP_BROWSE_MODE,
                options: BROWSE_MODES,
                category: string.Empty,
                associated_function: string.Empty);
            // Browsing this setting goes through OnBrowsingFieldSetting, which stores the chosen
            // project's ID and not its short name.
            kfi_field_settings.AddBrowseSetting(
                setting_id: PROJECT_ID,
                display_name: "Project ID",
                description: "Select the project to use when looking up field values.",
                buttons: ConnectorBrowseButtons.Field,
                edit_mode: ConnectorEditModes.Input,
                default_value: string.Empty,
                category: string.Empty,
                associated_function: string.Empty);
            // The browse handler for this setting reads the Project ID setting and cancels when
            // that is blank, so the project must be set first.
            kfi_field_settings.AddBrowseSetting(
                setting_id: FIELD_NAME,
                display_name: "Field Name",
                description: "Select the document field to retrieve a list of values for.",
                buttons: ConnectorBrowseButtons.Field,
                edit_mode: ConnectorEditModes.Input,
                default_value: string.Empty,
                category: string.Empty,
                associated_function: string.Empty
                );
            // Later code reads only the Checked state, so the "true"/"false" strings matter only
            // to how the setting is stored.
            kfi_field_settings.AddCheckBoxSetting(
                setting_id: ALLOW_MULTI_SELECT,
                display_name: "Allow Multi select",
                description: "Check this option to allow multiple values to be selected",
                checked_value: "true",
                unchecked_value: "false",
                default_value: false,
                category: string.Empty,
                associated_function: string.Empty);
            // When checked, this makes the field restricted in GetKfiFieldType and makes the
            // browse paths fill the value lists instead of opening a dialog.
            kfi_field_settings.AddCheckBoxSetting(
                setting_id: DISPLAY_AS_LIST,
                display_name: "Display As List",
                description: "Check this option display values in a drop down list",
                checked_value: "true",
                unchecked_value: "false",
                default_value: false,
                category: string.Empty,
                associated_function: string.Empty);
            // Carries the document search form's position. It is handed to DocumentSearch_Form as
            // a setting object and is never shown to the user.
            kfi_field_settings.AddTextSetting(
                setting_id: FORM_POSITION,
                display_name: "Form Position",
                description: string.Empty,
                validations: ConnectorTextBoxValidations.None,
                default_value: string.Empty,
                category: string.Empty,
                associated_function: string.Empty);
            kfi_field_settings[FORM_POSITION].Visible = false;

            // Browse buttons on both the Project ID and Field Name settings are routed through
            // this handler.
            kfi_field_settings.SettingBrowsing += OnBrowsingFieldSetting;

            return true;
        }

        /// <summary>
        /// Handles the browse buttons of the configuration settings. It sets e.NewValue on a
        /// selection and sets e.Cancel on any failure or dismissal, and ignores setting IDs other
        /// than Project ID and Field Name.
        /// </summary>
        private void OnBrowsingFieldSetting(object sender, SettingBrowsingEventArgs e)
        {
            try
            {
                // Without an HTTP client nothing can be listed, so the browse is cancelled before
                // any setting is inspected.
                if (!_connector.CreateHttpClient(e.Context, e.ConnectionSettings, out var httpClient))
                {
                    e.Cancel = true;
                    return;
                }

                var currentSetting = e.CurrentSetting.Id;
                switch (currentSetting)
                {
                    case PROJECT_ID:
                        {
                            var allProjects = httpClient.GetProjects();

                            // The sort is deferred and runs again when ElementAt is called. Both
                            // passes order the same results by short name, so the index chosen in
                            // the list, such as 0 for the alphabetically first name, maps back to
                            // the same project.
                            var projects = allProjects.SearchResults.OrderBy(project => project.ProjectShortName);
                            var projectShortNames = projects.Select(i => i.ProjectShortName);

                            // Multi-select is passed as false here, so only the first selected
                            // index is used.
                            if(e.Context.GetService<IFormTools>()
                                .ShowChooseFromListForm(
                                    PROJECTS_BROWSE_MODE,
                                    "Select a Project",
                                    projectShortNames,
                                    null,
                                    false,
                                    out IEnumerable<int> selectedIndices,
                                    "Select a Project",
                                    e.Context.OwnerWindowHandle) == ActionResult.Success)
                            {
                                // The project ID is stored while the short name is only logged,
                                // and BrowseFieldSchemaValues and SearchDocuments later pass that
                                // ID to the server.
                                var project = projects.ElementAt(selectedIndices.First());
                                e.Context.Logger.LogInformation("User select value '" + project.ProjectShortName + "'");
                                e.NewValue = project.ProjectId;
                            }
                            else
                            {
                                e.Cancel = true;
                            }
                        }
                        break;

                    case FIELD_NAME:
                        {
                            // Uses the Project ID as currently configured, with placeholders
                            // resolved, so a placeholder-based project still lists its fields.
                            var projectId = e.ActionSettings[PROJECT_ID].Value;
                            projectId = e.Context.ReplacePlaceholders(projectId);
                            if (string.IsNullOrWhiteSpace(projectId))
                            {
                                e.Context.Logger.LogWarning("Project ID is required to browse field values");
                                e.Context.LogUserErrorMessage("Project ID is required to browse field values");
                                e.Cancel = true;
                                break;
                            }

                            var registerSchema = httpClient.GetRegisterSchema(projectId);
                            // Only multi-value fields are offered because BrowseFieldSchemaValues
                            // rejects any other field type with an error.
                            var fields = registerSchema.EntityCreationSchemaFields.OfType<MultiValueSchemaField>()
                                .OrderBy(
                                    field => field.Identifier)
                                .Select(
                                    item => item.Identifier);
                            // This overload returns the chosen string itself rather than an index,
                            // so no mapping back to the sorted list is needed.
                            if (e.Context.GetService<IFormTools>().ShowChooseFromListForm("Project Fields", "Select a Field", fields, null, out string selectedField,
                                "Select a Field", e.Context.OwnerWindowHandle) == ActionResult.Success)
                            {
                                e.Context.Logger.LogInformation("User select value '" + selectedField + "'");
                                e.NewValue = selectedField;
                            }
                            else
                            {
                                e.Cancel = true;
                            }
                        }
                        break;

                }
            }
            catch(Exception ex)
            {
                // Any exception from the server calls or the forms is logged in full, reported to
                // the user by its message, and the browse is cancelled.
                e.Context.Logger.LogWarning(ex, ex.ToString());
                e.Context.LogUserErrorMessage(ex.Message);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Only BrowseProjectList fills hidden_values, with project IDs, so hidden data is reported
        /// only for the Projects mode.
        /// </summary>
        public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
        {
            returns_hidden_data = (kfi_field_settings[BROWSE_MODE].Value == PROJECTS_BROWSE_MODE);

            return ActionResult.Success;
        }

        public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
        {
            // A restricted field limits input to the listed values, which pairs with the
            // list-filling branch that runs when Display As List is checked.
            field_type = (kfi_field_settings[DISPLAY_AS_LIST].Checked ? KfiFieldTypes.NonContentDrivenRestricted : KfiFieldTypes.NonContentDriven);
            return ActionResult.Success;
        }

        /// <summary>
        /// Mirrors ShowBrowseDialog except that Search Documents is refused here, since it can only
        /// work through its dialog. An unrecognised mode returns Cancel.
        /// </summary>
        public ActionResult GetFieldValues(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            try
            {
                if (!_connector.CreateHttpClient(context, connection_settings, out var httpClient))
                    return ActionResult.Error;

                var browseMode = kfi_field_settings[BROWSE_MODE].Value;
                var projectId = kfi_field_settings[PROJECT_ID].Value;
                var fieldName = kfi_field_settings[FIELD_NAME].Value;
                bool allowMultiSelect = kfi_field_settings[ALLOW_MULTI_SELECT].Checked;
                bool displayAsList = kfi_field_settings[DISPLAY_AS_LIST].Checked;

                // Placeholders are resolved on every call, so the project and field can vary with
                // the context in which the field is used.
                projectId = context.ReplacePlaceholders(projectId);
                fieldName = context.ReplacePlaceholders(fieldName);

                switch (browseMode)
                {
                    case PROJECTS_BROWSE_MODE:
                        return BrowseProjectList(context, httpClient, allowMultiSelect, displayAsList, display_values, hidden_values);
                    case FIELD_LOOKUP_BROWSE_MODE:
                        return BrowseFieldSchemaValues(context, httpClient, projectId, fieldName, allowMultiSelect, displayAsList, display_values, hidden_values);
                    case SEARCH_DOCUMENTS:
                        {
                            // The message is both logged and shown so that the misconfigured mode
                            // is visible to the user.
                            context.Logger.LogWarning($"{SEARCH_DOCUMENTS} is not supported in this context");
                            context.LogUserErrorMessage($"{SEARCH_DOCUMENTS} is not supported in this context");
                            return ActionResult.Error;
                        }
                    default:
                        return ActionResult.Cancel;
                }
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage(ex.Message);
                return ActionResult.Error;
            }
        }

        /// <summary>
        /// The interactive entry point. It shares its setup and dispatch with GetFieldValues and
        /// adds the document search, which needs the saved form position.
        /// </summary>
        public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            try
            {
                if (!_connector.CreateHttpClient(context, connection_settings, out var httpClient))
                    return ActionResult.Error;

                var browseMode = kfi_field_settings[BROWSE_MODE].Value;
                var projectId = kfi_field_settings[PROJECT_ID].Value;
                var fieldName = kfi_field_settings[FIELD_NAME].Value;
                bool allowMultiSelect = kfi_field_settings[ALLOW_MULTI_SELECT].Checked;
                bool displayAsList = kfi_field_settings[DISPLAY_AS_LIST].Checked;

                projectId = context.ReplacePlaceholders(projectId);
                fieldName = context.ReplacePlaceholders(fieldName);

                switch (browseMode)
                {
                    case PROJECTS_BROWSE_MODE:
                        return BrowseProjectList(context, httpClient, allowMultiSelect, displayAsList, display_values, hidden_values);
                    case FIELD_LOOKUP_BROWSE_MODE:
                        return BrowseFieldSchemaValues(context, httpClient, projectId, fieldName, allowMultiSelect, displayAsList, display_values, hidden_values);
                    case SEARCH_DOCUMENTS:
                        {
                            // The form position setting is passed as the setting object itself
                            // rather than its value, so the form receives the setting directly.
                            return SearchDocuments(context, httpClient, projectId, fieldName, allowMultiSelect, displayAsList, kfi_field_settings[FORM_POSITION], display_values, hidden_values);
                        }
                    default:
                        return ActionResult.Cancel;
                }
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage(ex.Message);
                return ActionResult.Error;
            }
        }

        /// <summary>
        /// Lists the projects sorted by short name and then either fills the value lists or asks
        /// the user to choose from them.
        /// </summary>
        private ActionResult BrowseProjectList(IContext context, AconexHttpClient http_client, bool allow_multi_select, bool display_as_list, List<string> display_values, List<string> hidden_values)
        {
            var allProjects = http_client.GetProjects();

            // The results are materialised into an array so that the indices returned by the
            // chooser address exactly the order the user saw.
            Project[]
                projects = allProjects
                    .SearchResults
                    .OrderBy(project => project.ProjectShortName)
                    .ToArray();

            // In list mode the display and hidden lists run in parallel, so index n of each
            // describes the same project's short name and ID.
            if (display_as_list)
            {
                context.Logger.LogInformation("Displaying projects as drop down list");

                display_values.Clear();
                display_values.AddRange(projects.Select(project => project.ProjectShortName));

                hidden_values.Clear();
                hidden_values.AddRange(projects.Select(project => project.ProjectId));

                return ActionResult.Success;
            }
            else
            {

                var projectNames = projects.Select(project => project.ProjectShortName);
                // With multi-select on, for example, picking indices 0 and 2 from ALPHA, BETA,
                // GAMMA gives the display value "ALPHA || GAMMA" and a hidden value holding the
                // two IDs in the same order.
                if (context.GetService<IFormTools>().ShowChooseFromListForm(PROJECTS_BROWSE_MODE, "Select a Project", projectNames, null,
                    allow_multi_select, out IEnumerable<int> selectedIndices,
                    "Select a Project",
                    context.OwnerWindowHandle) == ActionResult.Success)
                {
                    context.Logger.LogInformation("User select indices '" + string.Join(";", selectedIndices) + "'");

                    var selectedProjects = selectedIndices.Select(i => projects[i]).ToArray();

                    display_values.Clear();
                    display_values.Add(string.Join(" || ", selectedProjects.Select(project => project.ProjectShortName)));

                    hidden_values.Clear();
                    hidden_values.Add(string.Join(" || ", selectedProjects.Select(project => project.ProjectId)));

                    return ActionResult.Success;
                }
            }

            // Reached only when the chooser does not return Success.
            return ActionResult.Cancel;
        }

        /// <summary>
        /// Looks up the named field in the project's register schema and offers its fixed values.
        /// It checks for a project, then a field name, then that the field exists, then that it is
        /// multi-value, and each failed check logs, tells the user and returns Error.
        /// </summary>
        private ActionResult BrowseFieldSchemaValues(IContext context, AconexHttpClient http_client, string project_id, string field_name,
            bool allow_multi_select, bool display_as_list, List<string> display_values, List<string> hidden_values)
        {
            if (string.IsNullOrWhiteSpace(project_id))
            {
                context.Logger.LogWarning("Project ID is required to browse field values");
                context.LogUserErrorMessage("Project ID is required to browse field values");
                return ActionResult.Error;
            }

            if(string.IsNullOrWhiteSpace(field_name))
            {
                context.Logger.LogWarning("Field Name is required to browse field values");
                context.LogUserErrorMessage("Field Name is required to browse field values");
                return ActionResult.Error;
            }

            var registerSchema = http_client.GetRegisterSchema(project_id);

            // CurrentCulture comparison is case-sensitive, so the field name must match the schema
            // identifier's casing, and the first match wins.
            var field = registerSchema.EntityCreationSchemaFields.FirstOrDefault(
                 schemaField => string.Equals(schemaField.Identifier, field_name, StringComparison.CurrentCulture));

            if (field == null)
            {
                context.Logger.LogWarning("Could not find field '" + field_name + "' in registration schema");
                context.LogUserErrorMessage("Could not find field '" + field_name + "' in registration schema");
                return ActionResult.Error;
            }

            // Only multi-value fields carry SchemaValues, so any other field type is refused here.
            if (!(field is MultiValueSchemaField multiField))
            {
                context.Logger.LogWarning("Field '" + field_name + "' does not support lookup values");
                context.LogUserErrorMessage("Field '" + field_name + "' does not support lookup values");
                return ActionResult.Error;
            }

            var schemaValues = multiField.SchemaValues;

            if (display_as_list)
            {
                context.Logger.LogInformation("Displaying projects as drop down list");

                display_values.Clear();
                // hidden_values is left unchanged in this mode, in line with
                // FieldReturnsHiddenData returning false for Field Lookup.
                display_values.AddRange(schemaValues.Select(item => item.Value));

                return ActionResult.Success;
            }
            else
            {
                var values = schemaValues.Select(item => item.Value);

                // The string overload returns the chosen values themselves, so no index mapping is
                // needed.
                if (context.GetService<IFormTools>().ShowChooseFromListForm("Field Values", "Select an item", values, null,
                    allow_multi_select, out IEnumerable<string> selectedValues,
                    "Select an item",
                    context.OwnerWindowHandle) == ActionResult.Success)
                {
                    context.Logger.LogInformation("User select value(s) '" + string.Join("; ", selectedValues) + "'");

                    display_values.Clear();
                    // Selecting "A" and "C" stores the single display entry "A || C".
                    display_values.Add(string.Join(" || ", selectedValues));

                    return ActionResult.Success;
                }
            }

            return ActionResult.Cancel;
        }

        /// <summary>
        /// Opens the document search form for the configured project and returns the IDs of the
        /// documents chosen. Only the project ID is validated before the form opens.
        /// </summary>
        private ActionResult SearchDocuments(IContext context, AconexHttpClient http_client, string project_id, string field_name,
            bool allow_multi_select, bool display_as_list, ISetting form_position, List<string> display_values, List<string> hidden_values)
        {
            if (string.IsNullOrWhiteSpace(project_id))
            {
                context.Logger.LogWarning("Project ID is required to browse field values");
                context.LogUserErrorMessage("Project ID is required to browse field values");
                return ActionResult.Error;
            }

            // The using block disposes the form once it closes, whatever the result.
            using (var form = new DocumentSearch_Form
            {
                AllowMultiSelect = allow_multi_select
            })
            {
                if (form.ShowDialog(context, http_client, project_id, form_position, context.OwnerWindow) == DialogResult.OK)
                {
                    // The selection is enumerated twice, once for the log and once for the join,
                    // and both passes read the form's SelectedDocuments.
                    var documentIds = form.SelectedDocuments.Select(document => document.DocumentId);

                    context.Logger.LogInformation("User selected document(s) '" + string.Join("; ", documentIds) + "'");

                    display_values.Clear();
                    // Only display_values is filled, so the document IDs become the field's
                    // visible value.
                    display_values.Add(string.Join(" || ", documentIds));

                    return ActionResult.Success;
                }
                return ActionResult.Cancel;
            }
        }
    }
}
