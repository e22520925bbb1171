/*
 * Provides a browse-box field for choosing folders or files. Its settings cover showing documents,
 * expanding search results, multi-select, a starting parent item and a hidden form position.
 * ShowBrowseDialog builds FolderBrowseFormSettings through LoadSettings, opens the folder browse
 * form with an API client, saves the form position back and sets the returned object id-and-name
 * string as the only display value. The start-parent setting is itself filled by OnBrowseSetting,
 * which opens the same form limited to single folders. LoadSettings later splits the stored string
 * to get the id.
 */
using PriraTor.Connectors.ObjectiveWebTalkPlus.Common;
using PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Forms;
using PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Forms.Settings;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Client.Actions
{
    internal class BrowseFoldersAndFiles : IKfiBrowse
    {
        private const string FORM_POSITION = "FormPosition";
        private const string DISPLAY_DOCUMENTS = "DisplayDocuments";
        private const string ALLOW_MULTI_SELECT = "AllowMultiSelect";
        private const string EXPAND_SEARCH_RESULTS = "ExpandSearchResults";
        /// <summary>
        /// Holds an object id-and-name string; LoadSettings replaces placeholders in it and keeps
        /// only the id as the parent folder.
        /// </summary>
        private const string START_AT_PARENT_ID = "StartAtParentId";

        private readonly IApiClientFactory _clientFactory;

        public BrowseFoldersAndFiles(IApiClientFactory client_factory)
        {
            _clientFactory = client_factory;
        }

        public bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
        {
            kfi_field_settings.AddCheckBoxSetting(
                DISPLAY_DOCUMENTS,
                "Display documents",
                "Select to display documents",
                "true",
                "false");

            kfi_field_settings.AddCheckBoxSetting(
                EXPAND_SEARCH_RESULTS,
                "Expand search results",
                "Expands the contents of the folder or file selected on the search form when returned to the browse window",
                "true",
                "false");

            kfi_field_settings.AddCheckBoxSetting(
                ALLOW_MULTI_SELECT,
                "Allow multi select",
                "Check this option to allow multiple values to be selected when browsing",
                "true",
                "false");

            kfi_field_settings.AddBrowseSetting(
                START_AT_PARENT_ID,
                "Start At Parent ID",
                "Specify or select the ID of the top most item to display",
                ConnectorBrowseButtons.Blank,
                ConnectorEditModes.Blank,
                "");

            kfi_field_settings.AddTextSetting(
                FORM_POSITION,
                "Search Form Position",
                "Search Form Position",
                ConnectorTextBoxValidations.None);

            // Hidden because it only stores where the form was placed, and only SaveSettings
            // writes it.
            kfi_field_settings[FORM_POSITION].Visible = false;

            // Routes the browse button of the start-parent setting to OnBrowseSetting.
            kfi_field_settings.SettingBrowsing += OnBrowseSetting;

            return true;
        }

        public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
        {
            // The chosen items are carried only in the display value, so no hidden values are
            // returned.
            returns_hidden_data = false;
            return ActionResult.Success;
        }

        public ActionResult GetFieldValues(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            throw new NotImplementedException();
        }

        public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
        {
            field_type = KfiFieldTypes.BrowseBox;
            return ActionResult.Success;
        }

        public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            try
            {
                var clientResult = _clientFactory.CreateApiClient(context, connection_settings, out var apiClient, out var errorMessage);
                // A non-success creation returns before the using block; only Error results are
                // shown to the user, and other results pass back quietly.
                if (clientResult != ActionResult.Success)
                {
                    if (clientResult == ActionResult.Error)
                    {
                        context.LogUserErrorMessage($"ShowBrowseDialog: {errorMessage}");
                    }

                    return clientResult;
                }

                using (apiClient)
                {
                    // Settings are read afresh on every browse, so edits to the start-parent
                    // setting and placeholder values from the context take effect on the next
                    // open.
                    var formSettings = LoadSettings(context, kfi_field_settings);

                    (ActionResult result, string objectIdNameString) = ObjectiveHelper.ShowObjectiveFolderBrowseForm(context, apiClient, formSettings, ReturnValueTypeEnum.ObjectIdNameString);
                    // A non-success form result returns before SaveSettings, leaving the stored
                    // position and the display values as they were.
                    if (result != ActionResult.Success)
                    {
                        return result;
                    }

                    SaveSettings(formSettings, kfi_field_settings);

                    // Clearing first keeps exactly one display value, holding the whole result
                    // string of the form.
                    if (display_values.Any())
                    {
                        display_values.Clear();
                    }

                    display_values.Add(objectIdNameString);

                    return ActionResult.Success;
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged with its stack trace and reported to the user, and the
                // browse returns Error.
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage($"ShowBrowseDialog Ex: {ex.Message}");
                return ActionResult.Error;
            }
        }

        /// <summary>
        /// Picks the start-parent item with documents hidden and single selection, so the stored
        /// value names one folder. A failed client or a non-Success form cancels the edit, and
        /// other setting ids are not handled.
        /// </summary>
        private void OnBrowseSetting(object sender, SettingBrowsingEventArgs e)
        {
            if (e.CurrentSetting.Id == START_AT_PARENT_ID)
            {
                var clientResult = _clientFactory.CreateApiClient(e.Context, e.ConnectionSettings, out var apiClient, out var errorMessage);
                if (clientResult != ActionResult.Success)
                {
                    if (clientResult == ActionResult.Error)
                    {
                        e.Context.LogUserErrorMessage($"OnBrowseSetting: {errorMessage}");
                    }

                    e.Cancel = true;
                    return;
                }

                using (apiClient)
                {
                    var formSettings = new FolderBrowseFormSettings
                    {
                        AllowMultiSelect = false,
                        DisplayDocuments = false,
                        FormPosition = new Sdk.UI.WindowPosition()
                    };

                    // ObjectIdNameString yields the same format that LoadSettings later passes to
                    // SplitObjectIdString.
                    var folderResult = ObjectiveHelper.ShowObjectiveFolderBrowseForm(e.Context, apiClient, formSettings, ReturnValueTypeEnum.ObjectIdNameString);

                    // The form position is saved into the action settings before the result is
                    // checked, so it is stored even when the pick does not succeed.
                    SaveSettings(formSettings, e.ActionSettings);

                    if (folderResult.result == ActionResult.Success)
                    {
                        e.NewValue = folderResult.result_value;
                        return;
                    }

                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Turns stored field values into form settings. An empty position string keeps a default
        /// WindowPosition, and a start-parent value that is empty after placeholder replacement
        /// leaves ParentFolderId null.
        /// </summary>
        private static FolderBrowseFormSettings LoadSettings(IContext context, ISettings action_settings)
        {
            var position = new Sdk.UI.WindowPosition();

            if (!string.IsNullOrEmpty(action_settings[FORM_POSITION].Value))
            {
                position.ReadFromString(action_settings[FORM_POSITION].Value);
            }
            
            string objectId = null;
            // Placeholders are replaced before the emptiness check, so a value whose placeholders
            // resolve to an empty string also leaves ParentFolderId null.
            var setting = context.ReplacePlaceholders(action_settings[START_AT_PARENT_ID].Value);
            if (!string.IsNullOrEmpty(setting))
            {
                // Only the id part of the split string is kept; the other part is discarded.
                ObjectiveHelper.SplitObjectIdString(context.Logger, setting, out _, out objectId);
            }

            return new FolderBrowseFormSettings
            {
                AllowMultiSelect = action_settings[ALLOW_MULTI_SELECT].Checked,
                DisplayDocuments = action_settings[DISPLAY_DOCUMENTS].Checked,
                ExpandSearchResults = action_settings[EXPAND_SEARCH_RESULTS].Checked,
                FormPosition = position,
                ParentFolderId = objectId
            };
        }

        /// <summary>
        /// Persists only the form position; the other form settings are never written back.
        /// </summary>
        private static void SaveSettings(FolderBrowseFormSettings form_settings, ISettings action_settings)
        {
            action_settings[FORM_POSITION].Value = form_settings.FormPosition.WriteToString();
        }
    }
}
