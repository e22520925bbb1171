/*
 * Lets a user pick one fundraising Package from a search window instead of a pre-filled list.
 * SettingDefinitions registers the same appeal, inactive and format settings as the lookup, plus a
 * hidden setting that holds the search window position. The same browse handler fills those
 * settings. ShowBrowseDialog reads the appeal filter and inactive flag, passes them to
 * PackageSearchWindow, and on confirmation formats the chosen package into the display and hidden
 * lists. The field reports ClientSearch, and GetFieldValues throws NotSupportedException.
 */
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client;
using System;
using System.Collections.Generic;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.RaisersEdgeNxt.Client.Windows;
using PriraTor.Connectors.Sdk.UI;
using PriraTor.Connectors.RaisersEdgeNxt.Library.Lookups.ModelReaders;
using System.Linq;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.RaisersEdgeNxt.Client.Actions
{
    /// <summary>
    /// Keeps only the connector; each dialog gets a fresh ApiClientFactory built from the
    /// connection settings passed to that call.
    /// </summary>
    internal class PackageSearch : IKfiBrowse
    {
        /// <summary>
        /// These ids link the registered settings, the browse switch and the reads in
        /// ShowBrowseDialog, so they must stay identical in all three places.
        /// </summary>
        private const string APPEAL_IDS = "AppealIds";
        private const string INCLUDE_INACTIVE = "IncludeInactive";
        private const string DISPLAY_VALUE_FORMAT = "DisplayValueFormat";
        private const string HIDDEN_VALUE_FORMAT = "HiddenValueFormat";
        /// <summary>
        /// Holds the search window's placement, which ShowDialog receives as a setting so the
        /// window can reopen where it was.
        /// </summary>
        private const string SEARCH_WINDOW_POSITION = "SearchWindowPosition";
        private readonly Connector _connector;

        public PackageSearch(Connector connector)
        {
            _connector = connector;
        }

        public bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
        {
            // Not editable by hand; the browse button appends appeal ids chosen in the appeal
            // search window.
            kfi_field_settings.AddBrowseSetting(
                APPEAL_IDS, "Appeal Ids", "Filter Packages using these comma delimited Appeal Ids",
                ConnectorBrowseButtons.OpenDialog, ConnectorEditModes.NotEditable,
                "", "",
                ""
            );

            kfi_field_settings.AddCheckBoxSetting(
                INCLUDE_INACTIVE, "Include Inactive", "Include inactive Packages",
                "true", "false", false,
                "",
                ""
            );

            kfi_field_settings.AddBrowseSetting(
                DISPLAY_VALUE_FORMAT, "Display Value Format", "Specify the format to use for the display value returned from the selected item (ie. \"{Id}\")",
                ConnectorBrowseButtons.OpenDialog, ConnectorEditModes.NotEditable,
                "{Id}"
            );

            kfi_field_settings.AddBrowseSetting(
                HIDDEN_VALUE_FORMAT, "Output Value Format", "Specify the format to use for the output value returned from the selected item (ie. \"{LookupId}\")",
                ConnectorBrowseButtons.OpenDialog, ConnectorEditModes.NotEditable,
                ""
            );

            // Registered as plain text with no validation, then hidden, so the user never edits
            // the stored window position directly.
            kfi_field_settings.AddTextSetting(SEARCH_WINDOW_POSITION, "Search Window Position", "", ConnectorTextBoxValidations.NoValidation, "", "", "");
            kfi_field_settings[SEARCH_WINDOW_POSITION].Visible = false;

            kfi_field_settings.SettingBrowsing += OnSettingBrowsing;

            return true;
        }

        private void OnSettingBrowsing(object sender, SettingBrowsingEventArgs e)
        {
            try
            {
                // Only the appeal and format settings are handled; other ids leave the value
                // unchanged.
                switch (e.CurrentSetting.Id)
                {
                    case APPEAL_IDS:
                        var client_factory = new ApiClientFactory(e.Context, this._connector, e.ConnectionSettings);
                        var dialog = new AppealSearchWindow(e.Context.Logger, client_factory);
                        // Only an explicit true from the nullable result appends an id; cancel or
                        // null leaves the value as it was.
                        if (e.Context.GetService<IWindowManager>().ShowDialog(dialog, e.Context.OwnerWindowHandle) == true)
                        {
                            // A comma goes in only after an existing value, e.g. "12" becomes
                            // "12,34" and an empty value becomes "34".
                            if (!string.IsNullOrEmpty(e.NewValue))
                                e.NewValue += ",";
                            e.NewValue += dialog.SelectedItem.Id;
                        }
                        break;
                    case DISPLAY_VALUE_FORMAT:
                    case HIDDEN_VALUE_FORMAT:
                        var model_reader = new PackageReader(e.Context.Logger);
                        if (e.Context.GetService<IFormTools>().ShowChooseFromListForm(
                            "Package Properties", "", model_reader.PropertyNames, null, true, out IEnumerable<string> selected_values, null, e.Context.OwnerWindowHandle) == ActionResult.Ok
                        )
                        {
                            // Each picked property becomes "{Name}"; the picks are joined with
                            // spaces and appended with no separator before them.
                            var values = selected_values.Select(n => $"{{{n}}}");
                            e.NewValue += string.Join(" ", values);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and shown to the user but swallowed, so the settings editor
                // stays open.
                e.Context.Logger.LogWarning(ex, ex.ToString(), Array.Empty<object>());
                e.Context.LogUserErrorMessage(ex.Message);
            }
        }

        public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
        {
            // Reports hidden data exactly when an output format is set.
            returns_hidden_data = !string.IsNullOrEmpty(kfi_field_settings[HIDDEN_VALUE_FORMAT].Value);
            return ActionResult.Ok;
        }

        public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
        {
            // ClientSearch makes the value come from ShowBrowseDialog, which is why GetFieldValues
            // is not supported.
            field_type = KfiFieldTypes.ClientSearch;
            return ActionResult.Ok;
        }

        public ActionResult GetFieldValues(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            throw new NotSupportedException();
        }

        public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            try
            {
                // Get the required settings
                var values = context.ReplacePlaceholders(kfi_field_settings[APPEAL_IDS].Value);
                // Null stays null through the null-conditional. Empty entries are dropped but
                // parts are not trimmed, e.g. "12,,34" gives ["12","34"].
                var appeal_ids = values?.Split(new String[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                var include_inactive = kfi_field_settings[INCLUDE_INACTIVE].Checked;
                // Unlike the lookup, the builder gets false here and formats a single selected
                // package rather than a collection.
                var value_builder = new KfiBrowseValueBuilder(false, kfi_field_settings[DISPLAY_VALUE_FORMAT].Value, kfi_field_settings[HIDDEN_VALUE_FORMAT].Value);

                // Create ApiClient
                var client_factory = new ApiClientFactory(context, this._connector, connection_settings);

                // Show Dialog
                var dialog = new PackageSearchWindow(context.Logger, client_factory)
                {
                    AppealIds = appeal_ids,
                    IncludeInactive = include_inactive
                };

                // This overload also gets the position setting. A true result means a package was
                // chosen; anything else returns Abort so no value is written.
                if (context.GetService<IWindowManager>().ShowDialog(dialog, kfi_field_settings[SEARCH_WINDOW_POSITION], context.OwnerWindowHandle) == true)
                {
                    // Logs only the selected Id; PopulateValues then applies both formats to that
                    // one package.
                    context.Logger.LogInformation("User selected package: " + dialog.SelectedItem.Id);
                    value_builder.PopulateValues(new PackageReader(context.Logger), dialog.SelectedItem, display_values, hidden_values);
                    return ActionResult.Ok;
                }
                else
                    return ActionResult.Abort;
            }
            catch (Exception ex)
            {
                // Any failure while reading settings, building the client or showing the dialog
                // becomes an Error result with a user message.
                context.Logger.LogWarning(ex, ex.ToString(), Array.Empty<object>());
                context.LogUserErrorMessage(ex.Message);
                return ActionResult.Error;
            }
        }
    }
}
