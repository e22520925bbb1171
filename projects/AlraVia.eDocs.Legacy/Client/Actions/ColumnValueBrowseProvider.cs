/*
 * Lets a user pick a value from one column of a profile form through the client that
 * IClientConnector.GetOrCreateClient returns. SettingDefinitions declares two browsable settings,
 * the profile form and the column, and hooks OnBrowseSetting so each has its own lookup dialog.
 * The column lookup reads the form setting's current value, so the form should be chosen first. At
 * run time ShowBrowseDialog reads both settings and opens a value lookup for that column. It
 * writes the chosen value back into display_values, and only the interactive dialog produces
 * values.
 */
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PriraTor.Connectors.AlraVia.eDocs.Legacy.Client.Actions
{
    internal class ColumnValueBrowseProvider : IKfiBrowse
    {
        #region Constants

        /// <summary>
        /// Setting ids shared by the setting definitions, the browse handler's switch and
        /// ShowBrowseDialog, so renaming one requires no other change but breaks previously saved
        /// settings.
        /// </summary>
        private const string PROFILE_FORM_NAME = @"ProfileFormName";
        private const string COLUMN_NAME       = @"ColumnName";

        #endregion

        #region Private members

        private readonly IClientConnector _connector;

        #endregion

        #region Constructor

        public ColumnValueBrowseProvider(IClientConnector connector)
        {
            _connector = connector ?? throw new ArgumentNullException(nameof(connector));
        }

        #endregion

        #region IActionProvider

        /// <summary>
        /// Registers both settings with their default values and subscribes OnBrowseSetting, so the
        /// Browse button of either setting is routed to the matching lookup dialog below.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            setting_definitions.AddBrowseSetting(PROFILE_FORM_NAME, @"Profile Form Name", "The profile form the column belongs to (i.e. DEF_PROF).", ConnectorBrowseButtons.Browse, ConnectorEditModes.ReadAndWrite, @"DEF_PROF");
            setting_definitions.AddBrowseSetting(COLUMN_NAME,       @"Column Name",       "The column to browse (i.e. AUTHOR_ID).",     ConnectorBrowseButtons.Browse, ConnectorEditModes.ReadAndWrite, @"AUTHOR_ID");
            setting_definitions.SettingBrowsing += OnBrowseSetting;
            return true;
        }

        /// <summary>
        /// Runs when a Browse button is pressed and updates e.NewValue only when the lookup reports
        /// success; on cancel or error the setting keeps its previous value.
        /// </summary>
        private void OnBrowseSetting(object sender, SettingBrowsingEventArgs e)
        {
            try
            {
                // If no client can be obtained, the connector overload has already logged a user
                // error message, so nothing else happens here.
                if (_connector.GetOrCreateClient(e.Context, e.ConnectionSettings, out var edocs_client))
                {
                    var setting_id = e.CurrentSetting.Id;
                    switch (setting_id)
                    {
                        case PROFILE_FORM_NAME:
                            {
                                var profile_form_name = e.NewValue;
                                // The current value is passed by ref so the dialog can start from
                                // it; the edited value is copied back only on EdocsResult.Success.
                                if (edocs_client.ShowProfileFormLookup(e.Context, e.Context.OwnerWindowHandle, ref profile_form_name) == EdocsResult.Success)
                                {
                                    e.NewValue = profile_form_name;
                                }
                                break;
                            }

                        case COLUMN_NAME:
                            {
                                // The column lookup is limited to the form currently entered in
                                // the form setting, which is read from the action settings rather
                                // than from the event's new value.
                                var profile_form_name = e.ActionSettings[PROFILE_FORM_NAME].Value;
                                var column_name = e.NewValue;
                                if (edocs_client.ShowProfileFormColumnsLookup(e.Context, e.Context.OwnerWindowHandle, profile_form_name, "", ref column_name) == EdocsResult.Success)
                                {
                                    e.NewValue = column_name;
                                }
                                break;
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged as warnings only; unlike ShowBrowseDialog, no user error
                // message is shown.
                e.Context.Logger.LogWarning(ex, ex.ToString());
            }
        }

        #endregion

        #region IKfiBrowse

        public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
        {
            // Browse results are always reported as plain text with no hidden companion data.
            field_type = KfiFieldTypes.Text;
            return ActionResult.Success;
        }

        public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
        {
            returns_hidden_data = false;
            return ActionResult.Success;
        }

        public ActionResult GetFieldValues(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Returns Success, Cancelled or Error to mirror the lookup's result, and maps any
        /// exception to Error after logging it and telling the user.
        /// </summary>
        public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            try
            {
                if (!_connector.GetOrCreateClient(context, connection_settings, out var edocs_client))
                    return ActionResult.Error;

                var profile_form_name = kfi_field_settings[PROFILE_FORM_NAME].Value;
                var column_name       = kfi_field_settings[COLUMN_NAME].Value;
                // An empty display_values list gives null here, so the lookup starts with no
                // preselected value.
                var selected_value    = display_values.FirstOrDefault();

                // On success the list is emptied and holds exactly the one value chosen, replacing
                // anything the caller passed in.
                switch (edocs_client.ShowProfileFormColumnValueLookup(profile_form_name, column_name, ref selected_value))
                {
                    case EdocsResult.Success:
                        display_values.Clear();
                        display_values.Add(selected_value);
                        return ActionResult.Success;
                    case EdocsResult.Cancelled:
                        return ActionResult.Cancelled;
                    default:
                        return ActionResult.Error;
                }
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage(@"Browse Column Values Error = " + ex.Message);
                return ActionResult.Error;
            }
        }

        #endregion
    }
}
