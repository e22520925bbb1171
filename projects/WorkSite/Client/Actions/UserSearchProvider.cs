/*
 * Browse action for a lookup field: it borrows a client connection, opens the WorkSite search form
 * in user mode and puts the chosen user's name into display_values. Two field settings shape the
 * form: AutoSearch starts a search as soon as the form appears, and the hidden FormPosition
 * setting is handed to the form as its position setting. The field reports no hidden data, so
 * hidden_values is never filled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;

namespace PriraTor.Connectors.WorkSite.Client.Actions
{
    /// <summary>
    /// Lookup field that opens the search form on WorkSite users and returns the chosen user's name.
    /// </summary>
    internal class UserSearchProvider : IKfiBrowse
    {
        /// <summary>
        /// Setting keys; SettingDefinitions declares them and ShowBrowseDialog reads them back by
        /// the same strings.
        /// </summary>
        private const string AUTO_SEARCH = "AutoSearch";
        private const string FORM_POSITION = "FormPosition";

        private readonly Connector _connector;

        public UserSearchProvider(Connector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// Declares the two field settings. FormPosition is hidden from the user and exists only to
        /// be passed to the form.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
        {
            kfi_field_settings.AddCheckBoxSetting(AUTO_SEARCH, "Auto Search", "Check this option to automatically run a search when this field is browsed", "true", "false", false);
            kfi_field_settings.AddTextSetting(FORM_POSITION, "Form Position", "");
            kfi_field_settings[FORM_POSITION].Visible = false;
            return true;
        }

        /// <summary>
        /// The field returns no hidden data, so only display values are ever produced.
        /// </summary>
        public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
        {
            returns_hidden_data = false;
            return ActionResult.Success;
        }

        public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
        {
            // Declares the field to the platform as a lookup table.
            field_type = KfiFieldTypes.LookupTable;
            return ActionResult.Success;
        }

        public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            try
            {
                // This bool overload of CreateConnection belongs to the client connector and gives
                // no message, so a failure returns Error with nothing logged here.
                if (!_connector.CreateConnection(context, connection_settings, out var connection))
                    return ActionResult.Error;

                // Users mode, in the connection's own database. The field's AutoSearch checkbox
                // decides whether the form searches on opening.
                var search_params = new SearchFormParameters
                {
                    SearchMode = SearchModes.Users,
                    DatabaseName = connection.ConnectionParams.Database,
                    AutoSearch = kfi_field_settings[AUTO_SEARCH].Checked,
                    FormTitle = "PriraTor - WorkSite User Lookup"
                };
                using (var form = new WorkSiteSearch_Form())
                {
                    // Starts empty. It is overwritten only when the form returns OK with a row
                    // selected.
                    string selected_value = "";
                    // Any result other than OK, including OK with nothing selected (which the form
                    // turns into Cancel), leaves display_values untouched.
                    if (form.ShowDialog(context, connection, kfi_field_settings[FORM_POSITION], context.OwnerWindowHandle, search_params, ref selected_value) != DialogResult.OK)
                        return ActionResult.Cancelled;
                    // Cleared first so the list holds exactly one value, the chosen user's name.
                    display_values.Clear();
                    display_values.Add(selected_value);
                    return ActionResult.Success;
                }
            }
            catch (Exception ex)
            {
                // The full exception text goes to the log, while the user sees only the message.
                context.Logger.LogWarning(ex, $"{ex}");
                context.LogUserErrorMessage($"ShowBrowseDialog Ex: {ex.Message}");
                return ActionResult.Error;
            }
        }
    }
}
