/*
 * Defines the settings of a KFI field bound to Aconex and turns them into field values, either by
 * filling a drop-down list or by showing a chooser and returning the user's pick.
 * SettingDefinitions registers the settings and hooks OnBrowsingFieldSetting, which lets the user
 * pick a project ID or field name while editing those settings. GetFieldValues and
 * ShowBrowseDialog read the saved settings, resolve placeholders, open an AconexHttpClient through
 * the connector and dispatch on the browse mode to BrowseProjectList, BrowseFieldSchemaValues or
 * SearchDocuments. When the user picks in a chooser, the selected items are joined with " || "
 * into a single entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PriraTor.Connectors.Aconex.Forms;
using PriraTor.Connectors.Aconex.Library;
using PriraTor.Connectors.Aconex.Library.Schema;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.Connectors.Aconex.Client.Actions
{
    /// <summary>
    /// Every public member reads its configuration from the per-field settings registered in
    /// SettingDefinitions, looked up by the id constants below.
    /// </summary>
    [ActionDescriptor("", "")]
    internal class KfiBrowseProvider : IKfiBrowse
    {
        /// <summary>
        /// These ids register the settings and are later used with the ISettings indexer to read
        /// them back, so both uses must keep the same string.
        /// </summary>
        private const string BROWSE_MODE = "BrowseMode";
        private const string PROJECT_ID = "ProjectId";
        private const string FIELD_NAME = "FieldName";
        private const string ALLOW_MULTI_SELECT = "AllowMultiSelect";
        private const string DISPLAY_AS_LIST = "DisplayAsList";
        /// <summary>
        /// This setting is hidden from the user and is passed as a setting object, not as its
        /// value, to the document search dialog.
        /// </summary>
        private const string FORM_POSITION = "DocumentSearchFormPosition";

        /// <summary>
        /// These strings are both the entries shown in the Browse Mode list and the values compared
        /// in the switch statements, so changing a label also changes which branch matches.
        /// </summary>
        private const string PROJECTS_BROWSE_MODE = "Projects";
        private const string FIELD_LOOKUP_BROWSE_MODE = "Field Lookup";
        private const string SEARCH_DOCUMENTS = "Search Documents";

        private static readonly string[] BROWSE_MODES =
        {
            PROJECTS_BROWSE_MODE,
            FIELD_LOOKUP_BROWSE_MODE,
            SEARCH_DOCUMENTS
        };

        /// <summary>
        /// Used only to create a new AconexHttpClient at the start of each browse or value request;
        /// no client is kept between calls.
        /// </summary>
        private readonly Connector _connector;

        public KfiBrowseProvider(Connector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// Registers the six settings and subscribes the browse handler on the passed settings
        /// object, then always reports success; calling it again on the same object adds a second
        /// subscription.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
        {
            // Set up the list of values
            kfi_field_settings.AddListSetting
            (
                BROWSE_MODE,
                "Browse Mode",
                "Select the browse mode to use when F3 is pressed on the KFI Field.",
                ConnectorEditModes.ForcedBrowsing,
                FIELD_LOOKUP_BROWSE_MODE, 
                BROWSE_MODES
            );

            kfi_field_settings.AddBrowseSetting
            (
                PROJECT_ID,
                "Project ID",
                "Select the project to use when looking up field values."
            );

            kfi_field_settings.AddBrowseSetting
            (
                FIELD_NAME,
                "Field Name",
                "Select the document field to retrieve a list of values for."
            );

            kfi_field_settings.AddCheckBoxSetting
            (
                ALLOW_MULTI_SELECT,
                "Allow Multi select",
                "Check this option to allow multiple values to be selected",
                "true", "false", false
            );

            kfi_field_settings.AddCheckBoxSetting
            (
                DISPLAY_AS_LIST,
                "Display As List",
                "Check this option display values in a drop down list",
                "true", "false", false
            );

            kfi_field_settings.AddTextSetting
            (
                FORM_POSITION,
                "Form Position"
            );

            // Hidden so the form position can be stored without being edited in the settings UI.
            kfi_field_settings[FORM_POSITION].Visible = false;

            // Only the Project ID and Field Name settings are handled by this handler; browsing
            // any other setting leaves NewValue and Cancel untouched.
            kfi_field_settings.SettingBrowsing += OnBrowsingFieldSetting;

            return true;
        }

        /// <summary>
        /// Handles a browse request on a setting while it is being edited, writing the chosen value
        /// to e.NewValue or setting e.Cancel so the old value is kept.
        /// </summary>
        private void OnBrowsingFieldSetting(object sender, SettingBrowsingEventArgs e)
        {
            try
            {
                // No message is logged when the client cannot be created; the browse is just
                // cancelled.
                if (!_connector.CreateHttpClient(e.Context, e.ConnectionSettings, out var client))
                {
                    e.Cancel = true;
                    return;
                }

                switch (e.CurrentSetting.Id)
                {
                    case PROJECT_ID:
                    {
                        // The projects are sorted by short name once here, and the chooser's
                        // indices are mapped back into this same sorted sequence, so the list and
                        // the lookup must use the same ordering.
                        var projects =
                            client.GetProjects().SearchResults.OrderBy(project => project.ProjectShortName);
                        var kvpItems = from i in projects select i.ProjectShortName;

                        // Multi-select is off here, so only the first returned index is used.
                        if (e.Context.FormTools.ShowChooseFromListForm(
                                PROJECTS_BROWSE_MODE,
                                "Select a Project",
                                kvpItems,
                                null,
                                false,
                                out IEnumerable<int> indices,
                                "Select a Project",
                                e.Context.OwnerWindow
                            ) == ActionResult.OK
                        )
                        {
                            // For example, picking the third name in the list gives indices {2},
                            // which selects the third project in sorted order; the stored setting
                            // becomes its ProjectId, not its name.
                            var project = projects.ElementAt(indices.First());

                            e.Context.LogDebugMessage(LogLevel.Debug, $"User select value '{project.ProjectShortName}'");

                            e.NewValue = project.ProjectId;
                        }
                        else
                            e.Cancel = true;

                        break;
                    }

                    case FIELD_NAME:
                    {
                        // Takes the project from the setting being edited on the same field, so
                        // Project ID must be set before Field Name can be browsed.
                        var projectId = e.ActionSettings[PROJECT_ID].Value;

                        // Placeholders are resolved before the empty check, so a placeholder that
                        // resolves to blank is rejected too.
                        projectId = e.Context.ReplacePlaceholders(projectId);

                        if (string.IsNullOrWhiteSpace(projectId))
                        {
                            e.Context.LogDebugMessage(LogLevel.Error, $"Project ID is required to browse field values");
                            e.Context.LogUserErrorMessage($"Project ID is required to browse field values");
                            e.Cancel = true;
                            return;
                        }

                        var schema = client.GetRegisterSchema(projectId);

                        // Only multi-value fields are offered, which are the only kind
                        // BrowseFieldSchemaValues accepts later.
                        var kvpItems = from item in schema
                            .EntityCreationSchemaFields
                            .OfType<MultiValueSchemaField>()
                            .OrderBy(field => field.Identifier)
                            select item.Identifier;

                        // This overload has no multi-select flag and returns the chosen text
                        // through buttonPressed, which is stored as the setting's new value.
                        if (e.Context.FormTools.ShowChooseFromListForm(
                                "Project Fields",
                                "Select a Field",
                                kvpItems,
                                null,
                                out var buttonPressed,
                                "Select a Field",
                                e.Context.OwnerWindow
                            ) == ActionResult.OK
                        )
                        {
                            e.Context.LogDebugMessage(LogLevel.Debug, $"User select value '{buttonPressed}'");

                            e.NewValue = buttonPressed;
                        }
                        else
                            e.Cancel = true;

                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including HTTP errors, is logged, shown to the user, and cancels
                // the browse so the setting keeps its old value.
                e.Context.LogException(LogLevel.Exception, ex);
                e.Context.LogUserErrorMessage(ex.Message);

                e.Cancel = true;
            }
        }

        /// <summary>
        /// Reports hidden data only for the Projects mode, matching the fact that only the project
        /// paths fill hidden_values with project IDs.
        /// </summary>
        public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
        {
            // Only project IDs are hidden
            returns_hidden_data =
                kfi_field_settings[BROWSE_MODE].Value == PROJECTS_BROWSE_MODE;

            return ActionResult.OK;
        }

        public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
        {
            // A checked Display As List makes the field a CheckList that shows the filled display
            // values; otherwise it is a plain Text field.
            field_type =
                kfi_field_settings[DISPLAY_AS_LIST].Checked ? KfiFieldTypes.CheckList : KfiFieldTypes.Text;

            return ActionResult.OK;
        }

        /// <summary>
        /// Produces field values with the same dispatch as ShowBrowseDialog, except that Search
        /// Documents is refused with an error; an unknown mode returns Cancel without logging.
        /// </summary>
        public ActionResult GetFieldValues(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            try
            {
                if (!_connector.CreateHttpClient(context, connection_settings, out var client))
                    return ActionResult.Error;

                var browse_mode = kfi_field_settings[BROWSE_MODE].Value;
                var project_id = kfi_field_settings[PROJECT_ID].Value;
                var field_name = kfi_field_settings[FIELD_NAME].Value;
                var allow_multisearch = kfi_field_settings[ALLOW_MULTI_SELECT].Checked;
                var display_as_list = kfi_field_settings[DISPLAY_AS_LIST].Checked;

                // Placeholders in the stored project ID and field name are resolved before use, so
                // these settings may depend on other values in the context.
                project_id = context.ReplacePlaceholders(project_id);
                field_name = context.ReplacePlaceholders(field_name);

                switch (browse_mode)
                {
                    case PROJECTS_BROWSE_MODE:
                        return BrowseProjectList(context, client, allow_multisearch, display_as_list, display_values, hidden_values);

                    case FIELD_LOOKUP_BROWSE_MODE:
                        // When Display As List is off, this path still opens a chooser form even
                        // though the call is for field values.
                        return BrowseFieldSchemaValues(context, client, project_id, field_name, allow_multisearch, display_as_list, display_values, hidden_values);

                    case SEARCH_DOCUMENTS:
                        context.LogDebugMessage(LogLevel.Error, $"{SEARCH_DOCUMENTS} is not supported in this context");
                        context.LogUserErrorMessage($"{SEARCH_DOCUMENTS} is not supported in this context");
                        return ActionResult.Error;

                    default:
                        return ActionResult.Cancel;
                }
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Exception, ex);
                context.LogUserErrorMessage(ex.Message);
                return ActionResult.Error;
            }
        }

        /// <summary>
        /// Runs when the user browses the KFI field; unlike GetFieldValues it also supports the
        /// document search mode.
        /// </summary>
        public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            try
            {
                if (!_connector.CreateHttpClient(context, connection_settings, out var client))
                    return ActionResult.Error;

                var browse_mode = kfi_field_settings[BROWSE_MODE].Value;
                var project_id = kfi_field_settings[PROJECT_ID].Value;
                var field_name = kfi_field_settings[FIELD_NAME].Value;
                var allow_multi_search = kfi_field_settings[ALLOW_MULTI_SELECT].Checked;
                var display_as_list = kfi_field_settings[DISPLAY_AS_LIST].Checked;

                project_id = context.ReplacePlaceholders(project_id);
                field_name = context.ReplacePlaceholders(field_name);

                switch (browse_mode)
                {
                    case PROJECTS_BROWSE_MODE:
                        return BrowseProjectList(context, client, allow_multi_search, display_as_list, display_values, hidden_values);

                    case FIELD_LOOKUP_BROWSE_MODE:
                        return BrowseFieldSchemaValues(context, client, project_id, field_name, allow_multi_search, display_as_list, display_values, hidden_values);

                    case SEARCH_DOCUMENTS:
                        // The FORM_POSITION setting object is passed through so the dialog can
                        // work with the stored position.
                        return SearchDocuments(context, client, project_id, field_name, allow_multi_search, display_as_list, kfi_field_settings[FORM_POSITION], display_values, hidden_values);

                    default:
                        return ActionResult.Cancel;
                }
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Exception, ex);
                context.LogUserErrorMessage(ex.Message);
                return ActionResult.Error;
            }
        }

        /// <summary>
        /// In list mode it fills displayValues and hiddenValues in parallel, one entry per project;
        /// in chooser mode it adds a single joined entry to each list.
        /// </summary>
        private ActionResult BrowseProjectList(
            IContext context,
            AconexHttpClient httpClient,
            bool allowMultiSelect,
            bool displayAsList,
            List<string> displayValues,
            List<string> hiddenValues)
        {
            var projects =
                httpClient.GetProjects().SearchResults.OrderBy(project => project.ProjectShortName);

            if (displayAsList)
            {
                context.LogDebugMessage(LogLevel.Debug, $"Displaying projects as drop down list");
              
                displayValues.Clear();
                displayValues.AddRange(from project in projects select project.ProjectShortName);

                hiddenValues.Clear();
                // The same sorted sequence is enumerated for both lists, so index i of
                // displayValues pairs with index i of hiddenValues.
                hiddenValues.AddRange(from project in projects select project.ProjectId);

                return ActionResult.OK;
            }

            var kvpItems = from i in projects select i.ProjectShortName;

            // The chooser honours allowMultiSelect here, so indices may hold several entries.
            if (context.FormTools.ShowChooseFromListForm(
                    PROJECTS_BROWSE_MODE,
                    "Select a Project",
                    kvpItems,
                    null,
                    allowMultiSelect,
                    out IEnumerable<int> indices,
                    "Select a Project",
                    context.OwnerWindow
                ) == ActionResult.OK
            )
            {
                context.LogDebugMessage(LogLevel.Debug, $"User select indices '{string.Join(";", indices)}'");

                // Maps the chosen indices back onto the same sorted project sequence that was
                // shown.
                var selectedProjects = projects.GetItemsAtIndexes(indices);

                displayValues.Clear();
                // For example, picking projects named A and B with IDs 1 and 2 yields display "A
                // || B" and hidden "1 || 2".
                displayValues.Add(string.Join(" || ", from project in selectedProjects select project.ProjectShortName));

                hiddenValues.Clear();
                hiddenValues.Add(string.Join(" || ", from project in selectedProjects select project.ProjectId));

                return ActionResult.OK;
            }

            return ActionResult.Cancel;
        }

        /// <summary>
        /// Checks in turn that a project ID and a field name are set, that the field exists in the
        /// project's register schema and that it is multi-value; each failed check logs, tells the
        /// user and returns Error.
        /// </summary>
        private ActionResult BrowseFieldSchemaValues(
            IContext context,
            AconexHttpClient httpClient,
            string projectId,
            string fieldName,
            bool allowMultiSearch,
            bool displayAsList,
            List<string> displayValues,
            List<string> hiddenValues)
        {
            if (string.IsNullOrWhiteSpace(projectId))
            {
                context.LogDebugMessage(LogLevel.Error, $"Project ID is required to browse field values");
                context.LogUserErrorMessage($"Project ID is required to browse field values");
                return ActionResult.Error;
            }

            if (string.IsNullOrWhiteSpace(fieldName))
            {
                context.LogDebugMessage(LogLevel.Error, $"Field Name is required to browse field values");
                context.LogUserErrorMessage($"Field Name is required to browse field values");
                return ActionResult.Error;
            }

            var schema = httpClient.GetRegisterSchema(projectId);

            // The first field whose identifier matches exactly under current-culture comparison is
            // used.
            var schemaField = schema
                .EntityCreationSchemaFields
                .FirstOrDefault(field => string.Equals(field.Identifier, fieldName, StringComparison.CurrentCulture));

            if (schemaField == null)
            {
                context.LogDebugMessage(LogLevel.Error, $"Could not find field '{fieldName}' in registration schema");
                context.LogUserErrorMessage($"Could not find field '{fieldName}' in registration schema");
                return ActionResult.Error;
            }

            // A field that exists but is not multi-value gets its own message, distinct from the
            // not-found case.
            if (!(schemaField is MultiValueSchemaField multivalue))
            {
                context.LogDebugMessage(LogLevel.Error, $"Field '{fieldName}' does not support lookup values");
                context.LogUserErrorMessage($"Field '{fieldName}' does not support lookup values");
                return ActionResult.Error;
            }

            var schemaValues = multivalue.SchemaValues;

            // Only displayValues is filled on this path; hiddenValues is not touched.
            if (displayAsList)
            {
                context.LogDebugMessage(LogLevel.Debug, $"Displaying projects as drop down list");

                displayValues.Clear();
                displayValues.AddRange(from item in schemaValues select item.Value);
                return ActionResult.OK;
            }

            var kvpItems = from item in schemaValues select item.Value;

            // This overload returns the selected strings themselves rather than indices.
            if (context.FormTools.ShowChooseFromListForm(
                "Field Values",
                "Select an item",
                kvpItems,
                null,
                allowMultiSearch,
                out IEnumerable<string> selectedItems,
                "Select an item",
                context.OwnerWindow
            ) == ActionResult.OK
            )
            {
                context.LogDebugMessage(LogLevel.Debug, $"User select value(s) '{string.Join("; ", selectedItems)}'");

                displayValues.Clear();
                // Several picks are joined into one entry, for example "Red || Blue".
                displayValues.Add(string.Join(" || ", selectedItems));

                return ActionResult.OK;
            }

            // Any result other than OK from the chooser is reported as Cancel.
            return ActionResult.Cancel;
        }

        /// <summary>
        /// Opens the document search dialog for the given project and returns the chosen document
        /// IDs as one joined display entry.
        /// </summary>
        private ActionResult SearchDocuments(
            IContext context,
            AconexHttpClient httpClient,
            string projectId,
            string fieldName,
            bool allowMultiSearch,
            bool displayAsList,
            ISetting formPosition,
            List<string> displayValues,
            List<string> hiddenValues)
        {
            // Only the project ID is checked here; the search itself runs inside the dialog using
            // the HTTP client passed to it.
            if (string.IsNullOrWhiteSpace(projectId))
            {
                context.LogDebugMessage(LogLevel.Error, $"Project ID is required to browse field values");
                context.LogUserErrorMessage($"Project ID is required to browse field values");
                return ActionResult.Error;
            }

            // The using block disposes the form after the dialog closes, whether or not the user
            // confirmed.
            using (var form_documents = new DocumentSearch_Form())
            {
                form_documents.AllowMultiSelect = allowMultiSearch;

                if (form_documents.ShowDialog(context, httpClient, projectId, formPosition, context.OwnerWindow) ==
                    DialogResult.OK
                )
                {
                    // The query is deferred and is enumerated twice, once for the log and once for
                    // the result, both inside the using block before the form is disposed.
                    var documentIds = from document 
                        in form_documents.SelectedDocuments select document.DocumentId;

                    context.LogDebugMessage(
                        LogLevel.Debug,
                        $"User selected document(s) '{string.Join("; ", documentIds)}'"
                    );

                    displayValues.Clear();
                    // Only display values are filled; the document IDs are both what is shown and
                    // what is returned.
                    displayValues.Add(string.Join(" || ", documentIds));

                    return ActionResult.OK;
                }
            }

            // Reached when the dialog closes with any result other than OK.
            return ActionResult.Cancel;
        }
    }
}
