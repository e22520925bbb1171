/*
 * Supplies a KFI browse action that lets a user pick one value from a profile form column's value
 * list. Defining settings adds two browse settings and hooks OnBrowseSetting to SettingBrowsing.
 * Browsing the form-name setting then opens a profile form lookup, and browsing the column-name
 * setting opens a columns lookup scoped to the chosen form. At run time ShowBrowseDialog reads
 * both stored settings and opens the column value lookup, seeded with the field's first display
 * value. On success it replaces the display values with the chosen one. All client access goes
 * through the injected IClientConnector.
 */
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PriraTor.Connectors.AlraVia.eDocs.Legacy.Client.Actions
{
    [ActionDescriptor("BrowseColumnValues", "Browse for Column Value", Description = "Browse a column's value list.")]
    internal class ColumnValueBrowseProvider : IKfiBrowse
    {
        #region private member variables

        /// <summary>
        /// Setting keys. The same strings define the settings, are matched against
        /// CurrentSetting.Id in OnBrowseSetting, and are used to read the values back in
        /// ShowBrowseDialog, so renaming one changes all three uses.
        /// </summary>
        private const string PROFILE_FORM_NAME = "ProfileFormName";
        private const string COLUMN_NAME = "ColumnName";

        private readonly IClientConnector _connector;

        #endregion

        #region constructor

        public ColumnValueBrowseProvider(IClientConnector connector)
        {
            _connector = connector ?? throw new ArgumentNullException(nameof(connector));
        }

        #endregion

        #region IKfiBrowse interface members

        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            setting_definitions.AddBrowseSetting(PROFILE_FORM_NAME, "Profile Form Name", "The profile form the column belongs to (i.e. DEF_PROF).", default, default, "DEF_PROF");
            setting_definitions.AddBrowseSetting(COLUMN_NAME, "Column Name", "The column to browse (i.e. AUTHOR_ID).", default, default, "AUTHOR_ID");

            // Without this subscription the browse buttons on the two settings above would not
            // reach OnBrowseSetting.
            setting_definitions.SettingBrowsing += OnBrowseSetting;
            return true;
        }


        /// <summary>
        /// Runs when a browse button on one of this action's settings is pressed. The setting's
        /// current NewValue seeds the lookup, and NewValue is overwritten only when the lookup
        /// returns Success, so a cancel or failure leaves the setting as it was. Exceptions are
        /// logged and not rethrown.
        /// </summary>
        private void OnBrowseSetting(object sender, SettingBrowsingEventArgs e)
        {
            try
            {
                IEdocsClient client;

                // When no connected client can be obtained the handler does nothing further;
                // GetOrCreateClient logs its own failure.
                if (_connector.GetOrCreateClient(e.Context, e.ConnectionSettings, out client))
                {
                    var id = e.CurrentSetting.Id;

                    switch (id)
                    {
                        case PROFILE_FORM_NAME:
                            var formName = e.NewValue;
                            var result = client.ShowProfileFormLookup(e.Context, e.Context.OwnerWindow, ref formName);
                            if (result == EdocsResult.Success)
                                e.NewValue = formName;
                            break;

                        case COLUMN_NAME:
                            // The columns lookup is scoped by the form name already stored in the
                            // action settings rather than by NewValue, so the form setting should
                            // be filled before the column is browsed.
                            var currentFormName = e.ActionSettings[PROFILE_FORM_NAME].Value;
                            var columnName = e.NewValue;
                            var result2 = client.ShowProfileFormColumnsLookup(e.Context, e.Context.OwnerWindow, currentFormName, string.Empty, ref columnName);
                            if (result2 == EdocsResult.Success)
                                e.NewValue = columnName;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                e.Context.LogException(ex);
            }
        }

        /// <summary>
        /// Values are display text only, and FieldReturnsHiddenData below reports false to match;
        /// ShowBrowseDialog never writes to hidden_values.
        /// </summary>
        public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
        {
            field_type = KfiFieldTypes.DisplayValueOnly;
            return ActionResult.Success;
        }


        public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
        {
            returns_hidden_data = false;
            return ActionResult.Success;
        }


        public ActionResult GetFieldValues(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            throw new NotSupportedException();
        }


        /// <summary>
        /// Opens the value lookup for the configured form and column. The first display value, or
        /// null when the list is empty, seeds the lookup. Success clears display_values and stores
        /// the single chosen value. Cancelled maps to Cancel and leaves the list untouched. A
        /// failed connection, any other lookup result or an exception gives Failed, and exceptions
        /// are also shown to the user.
        /// </summary>
        public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            try
            {
                IEdocsClient client;
                if (!_connector.GetOrCreateClient(context, connection_settings, out client))
                    return ActionResult.Failed;

                var form_name = kfi_field_settings[PROFILE_FORM_NAME].Value;
                var column_name = kfi_field_settings[COLUMN_NAME].Value;
                var value = display_values.FirstOrDefault();

                switch (client.ShowProfileFormColumnValueLookup(form_name, column_name, ref value))
                {
                    case EdocsResult.Success:
                        display_values.Clear();
                        display_values.Add(value);
                        return ActionResult.Success;

                    case EdocsResult.Cancelled:
                        return ActionResult.Cancel;
                }

                return ActionResult.Failed;
            }
            catch (Exception ex)
            {
                context.LogException(ex);
                context.LogUserErrorMessage("Browse Column Values Error = " + ex.Message);
                return ActionResult.Failed;
            }
        }

        #endregion
    }
}
