/*
 * Supplies a lookup-table field whose value is a document class or subclass chosen in a search
 * form. SettingDefinitions registers a parent class name, an auto-search flag and a hidden
 * form-position setting. ShowBrowseDialog opens a connection, fills SearchFormParameters from
 * those settings and shows the search form modally. When the form returns OK, it replaces the
 * field's display value with the selection.
 */
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PriraTor.Connectors.WorkSite.Client.Actions
{
    internal class DocumentClassSearchProvider : IKfiBrowse
    {
        private const string PARENT_DOCUMENT_CLASS_NAME = "ParentDocumentClassName";
        private const string AUTO_SEARCH = "AutoSearch";
        private const string FORM_POSITION = "FormPosition";

        private readonly Connector _connector;

        public DocumentClassSearchProvider(Connector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// The form-position setting is registered but hidden from the settings list;
        /// ShowBrowseDialog hands that setting object itself to the search form.
        /// </summary>
        bool IActionProvider.SettingDefinitions(IContext context, ISettings kfi_field_settings)
        {
            kfi_field_settings.AddTextSetting(PARENT_DOCUMENT_CLASS_NAME, "Parent document class name", "");
            kfi_field_settings.AddCheckBoxSetting(AUTO_SEARCH, "Auto Search", "Check this option to automatically run a search when this field is browsed", "true", "false", false);

            kfi_field_settings.AddTextSetting(FORM_POSITION, "Form Position", "");
            kfi_field_settings[FORM_POSITION].Visible = false;

            return true;
        }
        
        /// <summary>
        /// Only display values are produced, so the field reports that it returns no hidden data.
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
        /// Returns Error if no connection can be made or an exception is thrown. Returns Success
        /// with a single display value when the form closes with OK, and Cancelled for any other
        /// dialog result.
        /// </summary>
        ActionResult IKfiBrowse.ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            // Resolves placeholders in non-empty text settings and logs the resulting value; null
            // or empty values pass through unchanged.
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

                var search_params = new SearchFormParameters();
                // The search targets the database named in the connection parameters, not a
                // database taken from a field setting.
                search_params.DatabaseName = connection.ConnectionParams.Database;
                search_params.AutoSearch = kfi_field_settings[AUTO_SEARCH].Checked;
                search_params.ParentDocumentClassName = GetSettingValue(PARENT_DOCUMENT_CLASS_NAME);
                // The mode is chosen after placeholder replacement, so a parent name that resolves
                // to an empty string searches top-level classes. Any non-empty name switches to
                // subclass mode and changes the form title to match.
                if (string.IsNullOrEmpty(search_params.ParentDocumentClassName))
                {
                    search_params.FormTitle = $"PriraTor - WorkSite Class Lookup";
                    search_params.SearchMode = SearchModes.DocumentClasses;
                }
                else
                {
                    search_params.FormTitle = $"PriraTor - WorkSite SubClass Lookup";
                    search_params.SearchMode = SearchModes.DocumentSubClasses;
                }

                // The form is disposed when the using block ends, including on the return paths
                // inside it.
                using (var form = new WorkSiteSearch_Form())
                {
                    var form_position = kfi_field_settings[FORM_POSITION];
                    // Passed by ref so the form can write the chosen value back; it starts empty
                    // and is copied into display_values only on OK.
                    string selected_value = "";

                    if (form.ShowDialog(context, connection, form_position,
                                        context.OwnerWindowHandle, search_params,
                                        ref selected_value) == DialogResult.OK)
                    {
                        // Clearing first leaves exactly one display value, the selection.
                        display_values.Clear();
                        display_values.Add(selected_value);
                        return ActionResult.Success;
                    }
                    else
                    {
                        return ActionResult.Cancelled;
                    }
                }
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, $"{ex}");
                context.LogUserErrorMessage($"ShowBrowseDialog Ex: {ex.Message}");
                return ActionResult.Error;
            }
        }


    }
}
