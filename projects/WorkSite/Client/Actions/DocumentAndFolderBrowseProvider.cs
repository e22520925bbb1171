/*
 * Supplies a lookup-table field that lets the user pick documents, folders or workspaces through
 * the connection's browse dialog, and writes the chosen path into the field's display value.
 * SettingDefinitions registers the checkbox, start-folder and multi-select settings and hooks
 * OnSettingBrowsing, which fills the start-folder setting when it is browsed. At run time
 * ShowBrowseDialog opens a connection, builds the object-type filter from the checkboxes and
 * starts the browse at the start folder. It then passes a successful selection to
 * AppendOrOverwriteFieldValue, which either replaces the field's value or, after asking the user,
 * joins the selection to the existing value with the delimiter.
 */
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.WorkSite.Library;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PriraTor.Connectors.WorkSite.Client.Actions
{
    class DocumentAndFolderBrowseProvider : IKfiBrowse
    {
        /// <summary>
        /// These setting ids are shared by SettingDefinitions, OnSettingBrowsing and
        /// ShowBrowseDialog, so every lookup by id must match the id the setting was registered
        /// under.
        /// </summary>
        private const string BROWSE_DOCUMENTS = "BrowseDocuments";
        private const string BROWSE_FOLDERS = "BrowseFolders";
        private const string BROWSE_WORKSPACES = "BrowseWorkspaces";
        private const string ROOT_FOLDER = "RootFolder";
        private const string ALLOW_MULTI_SELECT = "AllowMultiSelect";
        private const string DELIMITER = " || ";

        private readonly Connector _connector;

        public DocumentAndFolderBrowseProvider(Connector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// Registers the field's settings and subscribes OnSettingBrowsing, so browse requests on
        /// these settings are routed through this provider; it always returns true.
        /// </summary>
        bool IActionProvider.SettingDefinitions(IContext context, ISettings kfi_field_settings)
        {
            kfi_field_settings.AddCheckBoxSetting(BROWSE_DOCUMENTS, "Browse Documents", "Browse for Documents to select", "true", "false", true);
            kfi_field_settings.AddCheckBoxSetting(BROWSE_FOLDERS, "Browse Folders", "Browse for Folders to select", "true", "false", false);
            kfi_field_settings.AddCheckBoxSetting(BROWSE_WORKSPACES, "Browse Workspaces", "Browse for Workspaces to select", "true", "false", false);

            kfi_field_settings.AddBrowseSetting(ROOT_FOLDER, "Start at folder", "Select the workspace/folder to start at when browsing for a folder, or to search within when using a lookup query", ConnectorBrowseButtons.Browse, ConnectorEditModes.Editable);
            kfi_field_settings.AddCheckBoxSetting(ALLOW_MULTI_SELECT, "Allow Multiple Selections", "Allow multiple selections when browsing files or folders", "true", "false", true);

            kfi_field_settings.SettingBrowsing += OnSettingBrowsing;

            return true;
        }

        private void OnSettingBrowsing(object sender, SettingBrowsingEventArgs e)
        {
            try
            {
                // Without a connection nothing can be browsed, so the event is cancelled and the
                // method returns before any dialog opens.
                if (!_connector.CreateConnection(e.Context, e.ConnectionSettings, out var connection)) { e.Cancel = true; return; }

                // Only the start-folder setting is handled here; browsing any other setting leaves
                // NewValue and Cancel untouched.
                if (e.CurrentSetting.Id == ROOT_FOLDER)
                {
                    // Files are left out of the filter, so only a folder or a workspace can be
                    // chosen as the start point.
                    var objects_to_show = new[] { BrowseObjectType.Folder, BrowseObjectType.Workspace };

                    // The library result is mapped onto the event: success stores the selected
                    // path as the new setting value, cancel and error both cancel the event, and
                    // any other result leaves the event unchanged.
                    switch (connection.BrowseFolders(objects_to_show, "", out var folder_selected, out var user_message))
                    {
                        case ActionResults.Success:
                            e.Context.Logger.LogInformation($"User selected folder: {folder_selected}");
                            e.NewValue = folder_selected;
                            break;

                        case ActionResults.Cancelled:
                            e.Cancel = true;
                            break;

                        case ActionResults.Error:
                            e.Context.LogUserErrorMessage(user_message);
                            e.Cancel = true;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged with its full text, shown to the user and turned into a
                // cancelled browse instead of being rethrown.
                e.Context.Logger.LogWarning(ex, $"{ex}");
                e.Context.LogUserErrorMessage($"OnSettingBrowsing Ex: {ex.Message}");
                e.Cancel = true;
            }
        }
        
        /// <summary>
        /// The field stores only display values, so it reports that it returns no hidden data.
        /// </summary>
        ActionResult IKfiBrowse.FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
        {
            returns_hidden_data = false;

            return ActionResult.Success;
        }

        public ActionResult GetFieldValues(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            throw new NotSupportedException();
        }

        ActionResult IKfiBrowse.GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
        {
            field_type = KfiFieldTypes.LookupTable;

            return ActionResult.Success;
        }

        /// <summary>
        /// Returns Error when no connection can be made, when the browse reports an error or when
        /// an exception is thrown. Returns Cancelled for any other non-success browse result;
        /// otherwise it returns whatever AppendOrOverwriteFieldValue returns, which can also be
        /// Cancelled.
        /// </summary>
        ActionResult IKfiBrowse.ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            // Text settings go through this helper so that placeholders in them are resolved; a
            // null or empty value skips replacement but is still logged. Checkbox settings are
            // read through Checked instead.
            string GetSettingValue(string setting_id)
            {
                // get the setting value
                var value = kfi_field_settings[setting_id].Value;

                // replace any placeholders
                if (!string.IsNullOrEmpty(value))
                {
                    value = context.ReplacePlaceholders(value);
                }

                // debug
                context.Logger.LogDebug($"Setting '{setting_id}' = '{value}'");

                return value;
            }

            try
            {
                if (!_connector.CreateConnection(context, connection_settings, out var connection))
                {
                    return ActionResult.Error;
                }

                // get setting values
                var root_folder = GetSettingValue(ROOT_FOLDER);
                bool allow_multiple_selections = kfi_field_settings[ALLOW_MULTI_SELECT].Checked;

                // The filter holds one entry per checked box, in the order file, folder,
                // workspace; if no box is checked, the array passed on is empty.
                var objects_to_show = new List<BrowseObjectType>();
                if (kfi_field_settings[BROWSE_DOCUMENTS].Checked)
                {
                    objects_to_show.Add(BrowseObjectType.File);
                }
                if (kfi_field_settings[BROWSE_FOLDERS].Checked)
                {
                    objects_to_show.Add(BrowseObjectType.Folder);
                }
                if (kfi_field_settings[BROWSE_WORKSPACES].Checked)
                {
                    objects_to_show.Add(BrowseObjectType.Workspace);
                }

                // The start folder is the setting value after placeholder replacement; the chosen
                // path comes back in folder_selected and a user-facing message comes back in
                // user_message.
                var result = connection.BrowseFolders(objects_to_show.ToArray(), root_folder, out var folder_selected, out var user_message);
                switch (result)
                {
                    case ActionResults.Success:
                        return AppendOrOverwriteFieldValue(context, display_values, folder_selected, DELIMITER, allow_multiple_selections);

                    case ActionResults.Error:
                        context.LogUserErrorMessage(user_message);
                        return ActionResult.Error;

                    // Any result other than success or error, including a cancelled browse, is
                    // reported as Cancelled and leaves display_values untouched.
                    default:
                        return ActionResult.Cancelled;
                }
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, $"{ex}");
                context.LogUserErrorMessage($"ShowBrowseDialog Ex: {ex.Message}");
                return ActionResult.Error;
            }
        }

        /// <summary>
        /// Writes new_value into the first display value. If multi-select is off, the list is empty
        /// or the first value is empty, the list ends up holding only new_value. Otherwise the user
        /// chooses: with an existing "A" and a new "B", Append gives "A || B", Overwrite gives "B",
        /// and any other index returns Cancelled and leaves the value unchanged.
        /// </summary>
        private static ActionResult AppendOrOverwriteFieldValue(IContext context, List<string> display_values, string new_value, string delimiter, bool allow_multi_select)
        {
            // a KFI field holds a single value, so when multi-select is allowed ask the user whether to append or overwrite
            if (allow_multi_select && display_values.Any() && !string.IsNullOrEmpty(display_values[0]))
            {
                var buttons = new List<PriraTor.Connectors.Sdk.UI.CustomMessageBoxButton>();
                buttons.Add(new PriraTor.Connectors.Sdk.UI.CustomMessageBoxButton("_Append To", "", true));
                buttons.Add(new PriraTor.Connectors.Sdk.UI.CustomMessageBoxButton("_Overwrite", "", true));
                buttons.Add(new PriraTor.Connectors.Sdk.UI.CustomMessageBoxButton("_Cancel", "", true));

                var icon = PriraTor.Connectors.Sdk.UI.CustomMessageBoxIcons.QuestionIcon;

                // The returned index is matched against the order in which the buttons were added
                // above, so reordering the buttons changes which action each case performs.
                int selectedIndex_Result = context.GetService<PriraTor.Connectors.Sdk.UI.IFormTools>().ShowCustomMessageBox("", "Existing value detected", buttons, icon, 0, 2, context.OwnerWindowHandle);

                switch (selectedIndex_Result)
                {
                    case 0: // Append
                        display_values[0] = $"{display_values[0]}{delimiter}{new_value}";
                        return ActionResult.Success;

                    case 1: // Overwrite
                        display_values[0] = new_value;
                        return ActionResult.Success;

                    default: // Cancel
                        return ActionResult.Cancelled;
                }
            }
            else
            {
                // Clearing first guarantees that the field ends with exactly one entry, even if
                // the list held several.
                display_values.Clear();
                display_values.Add(new_value);
                return ActionResult.Success;
            }
        }
    }
}
