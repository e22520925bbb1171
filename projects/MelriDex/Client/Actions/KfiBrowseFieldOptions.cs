/*
 * Lets a KFI field take its values from the options of a lookup field inside a property set.
 * SettingDefinitions registers the settings and hooks OnSettingBrowsing, whose folder and lookup
 * dialogs fill Folder Path, Property Set and Lookup Field. ShowBrowseDialog and GetFieldValues
 * both call BrowsePropertySetFieldOptions, differing only in whether multi-select is possible.
 * That method either returns every option at once when "Display As List" is checked, or shows
 * LookupList_Form and builds one value from the selection, offering to append to or overwrite an
 * existing multi-select value. FormatFieldOption turns each option into text, joining columns with
 * "||", while multiple selections are joined with "##".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PriraTor.Connectors.MelriDex.Common;
using PriraTor.Connectors.MelriDex.UI.Forms;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.UI;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.MelriDex.Client.Actions
{
    internal class KfiBrowseFieldOptions : IKfiBrowse
    {
        /// <summary>
        /// Setting keys shared by the definitions, the browsing handler and the value methods; each
        /// must match the id used when the setting is added.
        /// </summary>
        private const string ALLOW_MULTI_SELECT = "AllowMultiSelect";
        private const string FOLDER_PATH = "FolderPath";
        private const string PROPERTY_SET = "PropertySet";
        private const string LOOKUP_FIELD = "LookupField";
        private const string RETURN_ALL_COLUMNS = "ReturnAllColumns";
        private const string DISPLAY_AS_LIST = "DisplayAsList";
        private const string PREFIX_FIELD_NAMES = "PrefixFieldNames";
        private const string LOOKUP_FORM_POSITION = "LookupFormPosition";
        private readonly ConnectorBase _connector;

        public KfiBrowseFieldOptions(ConnectorBase connector)
        {
            _connector = connector ?? throw new ArgumentNullException(nameof(connector));
        }


        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            setting_definitions.AddBrowseSetting(FOLDER_PATH, "Folder Path", "Sets the folder path that the property set belongs to.",
                ConnectorBrowseButtons.BROWSE);
            setting_definitions.AddBrowseSetting(PROPERTY_SET, "Property Set", "The property set the lookup/combo field belongs to.",
                ConnectorBrowseButtons.BROWSE, ConnectorEditModes.READ_ONLY);
            // This setting is now read only all the time as users should select lookup fields via the "ChooseLookupField_Form" 
            setting_definitions.AddBrowseSetting(LOOKUP_FIELD, "Lookup Field", "The name of the lookup/combo field browse.",
                ConnectorBrowseButtons.BROWSE, ConnectorEditModes.READ_ONLY);
            setting_definitions.AddCheckBoxSetting(RETURN_ALL_COLUMNS, "Return All Columns From Lookup", "Returns all columns for a specified lookup, rather than a single value.", "true", "false", false);
            setting_definitions.AddCheckBoxSetting(DISPLAY_AS_LIST, "Display As List", "Returns lookup items or document types as a drop down list.", "true", "false", false);
            setting_definitions.AddCheckBoxSetting(ALLOW_MULTI_SELECT, "Allow Multiple Selections", "Allow multiple selections when selecting fields", "true", "false", false);
            setting_definitions.AddCheckBoxSetting(PREFIX_FIELD_NAMES, "Prefix Field Names", "Prefix field names to values.", "true", "false", false);
            setting_definitions.AddTextSetting(LOOKUP_FORM_POSITION, "Lookup Form Position", "", ConnectorTextBoxValidations.NONE);
            // Hidden from the user; the setting object itself, not just its text, is handed to
            // LookupList_Form.
            setting_definitions[LOOKUP_FORM_POSITION].Visible = false;

            // Handle setting browsing event
            setting_definitions.SettingBrowsing -= OnSettingBrowsing;
            // Removing the handler before adding it keeps it subscribed once even if
            // SettingDefinitions runs again on the same settings object.
            setting_definitions.SettingBrowsing += OnSettingBrowsing;

            return true;
        }


        /// <summary>
        /// Opens the dialog matching the setting being browsed. A confirmed choice becomes
        /// e.NewValue, and in every other case e.Cancel is set, so the setting keeps its old value.
        /// </summary>
        private void OnSettingBrowsing(object sender, SettingBrowsingEventArgs e)
        {
            try
            {
                var (connect_old, client) = _connector.GetOrCreateClient(e.Context, e.ConnectionSettings);

                if (connect_old != ActionResult.SUCCESS)
                {
                    // Without a working client no dialog can be filled, so the browse is
                    // cancelled.
                    e.Cancel = true;
                    return;
                }

                using (client)
                {
                    switch (e.CurrentSetting.Id)
                    {
                        case FOLDER_PATH:
                        {
                            // Only folders can be chosen, starting from the empty root path.
                            var options = new ChooseFolderDialogOptions
                            {
                                CanSelectDocument = false,
                                CanSelectFolder = true,
                                FilterFileTypes = null,
                                RootFolderPath = "",
                                ForAssociations = false,
                            };
                            using (var form = new ChooseFolder_Form(e.Context, client, options))
                            {
                                if (form.ShowDialog() == DialogResult.OK)
                                {
                                    e.NewValue = form.SelectedPath;
                                    // Returning here skips the e.Cancel at the end of the using
                                    // block.
                                    return;
                                }
                            }
                            break;
                        }
                        case PROPERTY_SET:
                        {
                            // The folder chosen earlier scopes which property sets and lookup
                            // fields the form offers.
                            var folder_path = e.ActionSettings[FOLDER_PATH].Value;
                            using (var form = new ChooseLookupField_Form(e.Context, client, folder_path))
                            {
                                if (form.ShowDialog() == DialogResult.OK)
                                {
                                    e.NewValue = form.SelectedPropertySet;
                                    // Property set and lookup field are picked together, so the
                                    // sibling setting is updated at the same time to keep the pair
                                    // consistent.
                                    e.ActionSettings[LOOKUP_FIELD].Value = form.SelectedLookupField;
                                    return;
                                }
                            }
                            break;
                        }
                        case LOOKUP_FIELD:
                        {
                            var folder_path = e.ActionSettings[FOLDER_PATH].Value;
                            using (var form = new ChooseLookupField_Form(e.Context, client, folder_path))
                            {
                                if (form.ShowDialog() == DialogResult.OK)
                                {
                                    e.NewValue = form.SelectedLookupField;
                                    // The mirror of the PROPERTY_SET case: the browsed setting
                                    // receives the field and the sibling receives its property
                                    // set.
                                    e.ActionSettings[PROPERTY_SET].Value = form.SelectedPropertySet;
                                    return;
                                }
                            }
                            break;
                        }
                    }
                    // Reached when a dialog is not confirmed or the setting id has no case.
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                e.Context.Logger.LogWarning(ex, ex.ToString());
                e.Context.LogUserErrorMessage(ex.Message);
                // Errors also cancel the browse, so a failed dialog never writes a value.
                e.Cancel = true;
            }
        }


        public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
        {
            // Values are formatted text only, so no hidden data is reported.
            returns_hidden_data = false;
            return ActionResult.SUCCESS;
        }

        public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
        {
            field_type = kfi_field_settings[DISPLAY_AS_LIST].Checked
                ? KfiFieldTypes.FIXED_LIST
                : KfiFieldTypes.FREE_TEXT;
            return ActionResult.SUCCESS;
        }


        public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, System.Collections.Generic.List<string> display_values, System.Collections.Generic.List<string> hidden_values)
        {
            // true lets the lookup form allow multiple selections when ALLOW_MULTI_SELECT is
            // checked.
            return BrowsePropertySetFieldOptions(context, connection_settings, kfi_field_settings, display_values, hidden_values, true);
        }

        public ActionResult GetFieldValues(IContext context, ISettings connection_settings, ISettings kfi_field_settings, System.Collections.Generic.List<string> display_values, System.Collections.Generic.List<string> hidden_values)
        {
            // false keeps the form single-select whatever ALLOW_MULTI_SELECT says.
            return BrowsePropertySetFieldOptions(context, connection_settings, kfi_field_settings, display_values, hidden_values, false);
        }


        /// <summary>
        /// browse_mode is true only for ShowBrowseDialog. Both required settings are checked before
        /// anything is fetched, and every failure returns FAILED_RELOGIN_REQUIRED after a message
        /// to the user.
        /// </summary>
        private ActionResult BrowsePropertySetFieldOptions(IContext context, ISettings connection_settings, ISettings kfi_field_settings, System.Collections.Generic.IList<string> values_out, System.Collections.Generic.IList<string> hidden_values_out, bool browse_mode)
        {
            try
            {
                var (connect_old, client) = _connector.GetOrCreateClient(context, connection_settings);

                if (connect_old != ActionResult.SUCCESS)
                {
                    return connect_old;
                }

                using (client)
                {
                    var allow_multi_select = kfi_field_settings[ALLOW_MULTI_SELECT].Checked;
                    var property_set = kfi_field_settings[PROPERTY_SET].Value;
                    var lookup_field = kfi_field_settings[LOOKUP_FIELD].Value;
                    var return_all_columns = kfi_field_settings[RETURN_ALL_COLUMNS].Checked;
                    var display_as_list = kfi_field_settings[DISPLAY_AS_LIST].Checked;
                    var prefix_field_names = kfi_field_settings[PREFIX_FIELD_NAMES].Checked;

                    // Without both names there is nothing to query, so the method stops before any
                    // server call.
                    if (string.IsNullOrEmpty(property_set))
                    {
                        context.Logger.LogWarning("Property Set is required");
                        context.LogUserErrorMessage("Property Set is required.");
                        return ActionResult.FAILED_RELOGIN_REQUIRED;
                    }

                    if (string.IsNullOrEmpty(lookup_field))
                    {
                        context.Logger.LogWarning("Lookup Field is required");
                        context.LogUserErrorMessage("Lookup Field is required.");
                        return ActionResult.FAILED_RELOGIN_REQUIRED;
                    }



                    if (display_as_list)
                    {
                        // Returning list of all lookup options
                        context.Logger.LogInformation("Returning property set field options list");

                        // Blocks synchronously on the async client call.
                        var result_field_options = client.GetPropertySetFieldOptionsAsync(property_set, lookup_field, "*").GetAwaiter().GetResult();

                        if (!result_field_options.Success)
                        {
                            context.Logger.LogWarning(result_field_options.ErrorMessage);
                            context.LogUserErrorMessage("Get property set field options failed. " + result_field_options.ErrorMessage);
                            return ActionResult.FAILED_RELOGIN_REQUIRED;
                        }

                        // Lists are cleared so that only the fetched options remain; each option
                        // becomes one display value.
                        values_out.Clear();
                        hidden_values_out.Clear();
                        foreach (var field_option in result_field_options.Value)
                        {
                            values_out.Add(FormatFieldOption(lookup_field, prefix_field_names, return_all_columns, field_option));
                        }
                        return ActionResult.SUCCESS;
                    }

                    // Otherwise do browse dialog

                    context.Logger.LogInformation("Browsing property set field options list");

                    // An existing value is used to preselect an item only when it is a plain
                    // option value, meaning no prefixes and no extra columns, because those
                    // formats would not match an item.
                    var selected_value = "";
                    var selected_field_values = values_out?.FirstOrDefault();
                    if (!string.IsNullOrEmpty(selected_field_values) && !return_all_columns && !prefix_field_names)
                    {
                        if (allow_multi_select)
                        {
                            // For multi-select values only the first item is preselected; for
                            // example "Red##Blue" or "Red||X" both give "Red".
                            selected_value = selected_field_values.Split(new string[] { "##", "||" }, StringSplitOptions.None)?.First();
                        }
                        else
                        {
                            selected_value = selected_field_values;
                        }
                    }

                    // & on two bools gives the same result as &&; multi-select is enabled only in
                    // browse mode with the setting checked.
                    using (var form = new LookupList_Form(context, client, allow_multi_select & browse_mode))
                    {
                        var lookup_form_position = kfi_field_settings[LOOKUP_FORM_POSITION];
                        var ok = form.ShowDialog(
                            "List of values for field: " + lookup_field,
                            property_set,
                            lookup_field,
                            selected_value,
                            lookup_form_position,
                            context.OwnerWindowHandle,
                            out var options);



                        if (ok == DialogResult.OK)
                        {
                            var new_data = "";
                            if (allow_multi_select & browse_mode)
                            {
                                // Each selected option is formatted the same way as in list mode,
                                // then the options are joined with "##", for example "Red##Blue".
                                var claims = options.Select(x => FormatFieldOption(lookup_field, prefix_field_names, return_all_columns, x));
                                new_data = String.Join("##", claims);

                                // Append or Overwrite selection:
                                if (!string.IsNullOrEmpty(new_data) && !string.IsNullOrEmpty(selected_field_values))
                                {
                                    var buttons = new System.Collections.Generic.List<CustomMessageBoxButton>();
                                    buttons.Add(new CustomMessageBoxButton("_Append To", "", true));
                                    buttons.Add(new CustomMessageBoxButton("_Overwrite", "", true));
                                    buttons.Add(new CustomMessageBoxButton("_Cancel", "", true));

                                    // Buttons are returned by index: 0 Append, 1 Overwrite, 2
                                    // Cancel; 0 is the default and 2 is the cancel button.
                                    var resultButton = context.GetService<IFormTools>().ShowCustomMessageBox(
                                        "",
                                        "Existing value detected",
                                        buttons,
                                        CustomMessageBoxIcons.QuestionIcon,
                                        0, // Default Button 1
                                        2,// Cancel Button 3
                                        context.OwnerWindowHandle
                                    );

                                    switch (resultButton)
                                    {
                                        case 0:
                                            // Append to
                                            new_data = selected_field_values + "##" + new_data;
                                            break;
                                        case 1:
                                            // Overwrite
                                            new_data = new_data;
                                            break;
                                        default:
                                            // Cancel, or any other index, aborts without touching
                                            // the lists.
                                            return ActionResult.TASK_CANCELLED;
                                    }
                                }
                                else if (!string.IsNullOrEmpty(new_data))
                                {
                                    new_data = new_data;
                                }
                                else
                                {
                                    // A confirmed dialog with nothing selected is treated as a
                                    // cancel.
                                    return ActionResult.TASK_CANCELLED;
                                }
                            }
                            else
                            {
                                // Single-select mode formats only the first chosen option.
                                new_data = FormatFieldOption(lookup_field, prefix_field_names, return_all_columns, options.FirstOrDefault());
                                new_data = new_data;
                            }

                            // The result replaces the current values with exactly one entry.
                            values_out.Clear();
                            values_out.Add(new_data);
                            hidden_values_out.Clear();
                            return ActionResult.SUCCESS;
                        }
                        else
                        {
                            // Anything but OK leaves the lists untouched and reports
                            // TASK_CANCELLED.
                            return ActionResult.TASK_CANCELLED;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the client or the forms are logged, shown to the user and
                // reported as FAILED_RELOGIN_REQUIRED.
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage($"Lookup field options failed. Error = {ex.Message}");
                return ActionResult.FAILED_RELOGIN_REQUIRED;
            }
        }


        /// <summary>
        /// Builds the text for one option from the columns of its parent. With return_all_columns
        /// every column is used; otherwise a single-column lookup uses that column, and a wider one
        /// uses the columns named like property_name, ignoring case.
        /// </summary>
        private static string FormatFieldOption(string property_name, bool prefix_field_names, bool return_all_columns, Library.FieldOption field_option)
        {
            var columns = field_option.Parent.Columns;
            IEnumerable<Library.FieldOptionColumn> found_columns;
            if (return_all_columns)
            {
                found_columns = columns;
            }
            else if (columns.Count() == 1)
            {
                found_columns = columns.Take(1);
            }
            else
            {
                // If no column has that name the result is an empty string; for columns [Code,
                // Name] and property_name "name", only Name is used.
                found_columns = columns.Where(c => c.Name.Equals(property_name, StringComparison.CurrentCultureIgnoreCase));
            }
            // Without prefixes, "|" inside a value becomes a space so it cannot be confused with
            // the "||" column separator; for example Code "X01" and Name "A|B" with all columns
            // give "X01||A B". With prefixes each column goes through
            // LookupDataFormatter.FormatNameAndValue instead.
            return String.Join("||", found_columns.Select(column => prefix_field_names ? LookupDataFormatter.FormatNameAndValue(column.Name, field_option.GetValue(column)) : field_option.GetValue(column)?.Replace("|", " ")));
        }
    }
}
