using PriraTor.Connectors.MelriDex.Library;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PriraTor.Connectors.MelriDex.Client.Actions
{
    /// <summary>
    /// Importance field browser. With "Display As List" checked, the field is a drop-down filled
    /// from Importance.GetAll(); otherwise a button opens a choose-from-list dialog.
    /// </summary>
    internal class KfiBrowseImportance : IKfiBrowse
    {
        #region Constants

        /// <summary>
        /// Setting id of the check box. GetKfiFieldType and BrowseImportanceOptions both read it,
        /// so the three must agree.
        /// </summary>
        private const string DISPLAY_AS_LIST = "DisplayAsList";

        #endregion

        /// <summary>
        /// Setting definitions
        /// </summary>
        /// <param name="context">Action execution context</param>
        /// <param name="setting_definitions">Setting definitions to be added</param>
        /// <returns>true if setting definitions were set successfully otherwise false.</returns>
        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            setting_definitions.AddCheckBoxSetting(DISPLAY_AS_LIST, "Display As List", "Returns lookup items or document types as a drop down list.", "true", "false", false, "", "");

            return true;
        }

        /// <summary>
        /// Test if the field returns hidden (Lookup id, Document type Id, etc) or File type (PDF, Tiff, etc) data.
        /// </summary>
        /// <param name="context">Action execution context</param>
        /// <param name="kfi_field_settings">The KFI field</param>
        /// <param name="returns_hidden_data">Returns true if hidden data is returned otherwise false</param>
        /// <returns>Result of operation</returns>
        public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
        {
            // Always true because the hidden values carry the importance Id while the display
            // values carry its name.
            returns_hidden_data = true;

            return ActionResult.Success;
        }

        /// <summary>
        /// Gets the root KFI field type. This determines which front end KFI plugin will load.
        /// </summary>
        /// <param name="context">Action execution context</param>
        /// <param name="kfi_field_settings">The KFI field</param>
        /// <param name="field_type">The field type</param>
        /// <returns>Result of operation</returns>
        public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
        {
            // Checked gives a Select (drop-down) field and unchecked gives a ButtonBrowse field.
            // BrowseImportanceOptions branches on the same setting, so either field type gets
            // matching data.
            field_type = kfi_field_settings[DISPLAY_AS_LIST].Checked ? KfiFieldTypes.Select : KfiFieldTypes.ButtonBrowse;

            return ActionResult.Success;
        }

        /// <summary>
        /// Shows a browse dialog if available.
        /// </summary>
        /// <param name="context">Action execution context</param>
        /// <param name="kfi_field_settings">The KFI field</param>
        /// <param name="display_values">The display values. This is passed in for convenience. The action can modify this list if required.</param>
        /// <param name="hidden_values">The hidden values. This is passed in for convenience. The action can modify this list if required.</param>
        /// <returns>Result of operation.</returns>
        public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            return BrowseImportanceOptions(context, kfi_field_settings, display_values, hidden_values);
        }

        /// <summary>
        /// Gets the field values. Used by KFI fields that require lookup or list details.
        /// </summary>
        /// <param name="context">Action execution context</param>
        /// <param name="connection_settings">KFI connection settings.</param>
        /// <param name="kfi_field_settings">The KFI field.</param>
        /// <param name="display_values">The display values.</param>
        /// <param name="hidden_values">The hidden values.</param>
        /// <returns>Result of operation.</returns>
        public ActionResult GetFieldValues(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            return BrowseImportanceOptions(context, kfi_field_settings, display_values, hidden_values);
        }

        #region Private Methods
        
        /// <summary>
        /// The list and dialog branches write the same pairing: display value at index i is the
        /// Name and hidden value at index i is the Id as a string. Any exception is logged, shown
        /// to the user and returned as Error.
        /// </summary>
        private ActionResult BrowseImportanceOptions(IContext context, ISettings kfi_browse_settings, IList<string> values_out, IList<string> hidden_values_out)
        {
            try
            {
                if (kfi_browse_settings[DISPLAY_AS_LIST].Checked)
                {
                    context.Logger.LogInformation("Returning importance options list");

                    var importance_options = Importance.GetAll();
                    
                    // Both lists are cleared first so repeated calls replace the options instead
                    // of appending duplicates, and the name and id lists stay index-aligned.
                    values_out.Clear();
                    hidden_values_out.Clear();

                    foreach (var option in importance_options)
                    {
                        values_out.Add(option.Name);
                        hidden_values_out.Add(option.Id.ToString());
                    }

                    return ActionResult.Success;
                }
                else
                {
                    context.Logger.LogInformation("Browsing importance options list");

                    var importance_options = Importance.GetAll();

                    var doc_option_names = importance_options.Select(i => i.Name).ToArray();

                    // The first current display value, if any, becomes the preselected item in the
                    // dialog. An empty list gives null, so nothing is preselected.
                    string selected_name = values_out?.FirstOrDefault();

                    var result = context.GetService<Sdk.UI.IFormTools>().ShowChooseFromListForm("Importance", "Choose an item", doc_option_names, selected_name, out selected_name, null, context.OwnerWindowHandle);
                    if (result == ActionResult.Success)
                    {
                        // Match on name ignoring case to recover the Id. First throws if no option
                        // matches, and the catch below turns that into an Error result. If two
                        // options share a name, the first one wins.
                        var selected_importance = importance_options.First(i => i.Name.Equals(selected_name, StringComparison.InvariantCultureIgnoreCase));

                        values_out.Clear();
                        values_out.Add(selected_importance.Name);

                        hidden_values_out.Clear();
                        hidden_values_out.Add(selected_importance.Id.ToString());
                    }

                    // Non-success results from the dialog, such as a cancel, are passed through
                    // unchanged and leave both lists as they were.
                    return result;
                }
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());

                context.LogUserErrorMessage($"Browse importance options failed. Error = " + ex.Message);

                return ActionResult.Error;
            }
        }

        #endregion
    }
}
