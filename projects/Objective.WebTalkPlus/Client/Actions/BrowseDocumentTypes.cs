/*
 * Provides a browse-box field that lets the user pick a document type. Its field settings restrict
 * which root object types are shown, choose whether top-level nodes start expanded, and keep a
 * hidden window position. SettingDefinitions registers these settings and hooks OnBrowseSetting so
 * the root-types setting is filled from a fixed pick list. At browse time ShowBrowseDialog creates
 * an API client and turns the stored settings into DocumentTypeBrowseSettings through
 * LoadSettings. It passes them to the injected browse handler, writes the form position back
 * through SaveSettings, and puts the returned object id string in as the only display value.
 */
using System;
using PriraTor.Connectors.ObjectiveWebTalkPlus.Common;
using PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Forms;
using PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Forms.Settings;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.UI;
using Microsoft.Extensions.Logging;
using System.Collections.Generic;
using System.Linq;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Client.Actions
{
    internal class BrowseDocumentTypes : IKfiBrowse
    {
        private const string FORM_POSITION = "FormPosition";
        private const string EXPAND_TOP_LEVEL_NODES = "ExpandTopLevelNodes";
        private const string ROOT_OBJECT_TYPES = "RootObjectTypes";
        /// <summary>
        /// Joins the chosen root types when the setting is browsed and splits them again in
        /// LoadSettings, so both uses must agree; for example, picking Document and Folder stores
        /// "Document,Folder".
        /// </summary>
        private const string OBJECT_TYPE_DELIMITER = ",";

        private readonly IApiClientFactory _clientFactory;
        private readonly IDocumentTypeBrowseHandler _browseHandler;

        public BrowseDocumentTypes(IApiClientFactory client_factory, IDocumentTypeBrowseHandler browse_handler)
        {
            _clientFactory = client_factory;
            _browseHandler = browse_handler;
        }

        public bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
        {
            kfi_field_settings.AddBrowseSetting(
                ROOT_OBJECT_TYPES,
                "Root object types",
                "Leave blank to show all root nodes (Document, Electronic Object, File, and Folder)",
                ConnectorBrowseButtons.Blank,
                ConnectorEditModes.Blank,
                "");

            kfi_field_settings.AddCheckBoxSetting(
                EXPAND_TOP_LEVEL_NODES,
                "Expand top level nodes",
                "Expands the top level nodes when the form is opened",
                "true", "false");

            kfi_field_settings.AddTextSetting(
                FORM_POSITION,
                "Browse Form Position",
                "Browse Form Position",
                ConnectorTextBoxValidations.None);

            // The position only records where the dialog was placed, so it is hidden from the user
            // and written only by SaveSettings.
            kfi_field_settings[FORM_POSITION].Visible = false;

            // After this subscription the browse button of the root-types setting runs
            // OnBrowseSetting, and browsing any other setting is cancelled there.
            kfi_field_settings.SettingBrowsing += OnBrowseSetting;

            return true;
        }

        public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
        {
            // The selected object id is returned only as a display value, so no hidden values are
            // produced.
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
                // The using block disposes the client on every path, including the early return
                // below; a using statement skips disposal when the variable is null.
                using (apiClient)
                {
                    if (clientResult != ActionResult.Success)
                    {
                        // Only Error results are reported to the user; other non-success results
                        // are passed back silently.
                        if (clientResult == ActionResult.Error)
                        {
                            context.LogUserErrorMessage($"ShowBrowseDialog: {errorMessage}");
                        }

                        return clientResult;
                    }

                    var documentTypeBrowseSettings = LoadSettings(kfi_field_settings);

                    (ActionResult result, string objectIdString) = _browseHandler.ShowDialog(context, apiClient, documentTypeBrowseSettings);
                    // A non-success dialog result returns before SaveSettings, so neither the
                    // stored position nor the display values change.
                    if (result != ActionResult.Success)
                    {
                        return result;
                    }

                    // Only FormPosition is copied back; ExpandTopLevelNodes and RootObjectTypes
                    // are never written from the settings object.
                    SaveSettings(documentTypeBrowseSettings, kfi_field_settings);

                    // Clearing first keeps exactly one display value, so the new object id string
                    // replaces whatever was there.
                    if (display_values.Any())
                    {
                        display_values.Clear();
                    }

                    display_values.Add(objectIdString);

                    return ActionResult.Success;
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged in full and shown to the user by its message, and the
                // field reports Error instead of throwing to its caller.
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage($"ShowBrowseDialog Ex: {ex.Message}");
                return ActionResult.Error;
            }
        }

        /// <summary>
        /// For the root-types setting this offers the four root types with multi-select and stores
        /// the chosen names joined by the delimiter. If the list form does not return Success,
        /// NewValue is left unset. Any other setting is cancelled, so its value stays unchanged.
        /// </summary>
        private static void OnBrowseSetting(object sender, SettingBrowsingEventArgs e)
        {
            if (e.CurrentSetting.Id == ROOT_OBJECT_TYPES)
            {
                var objectTypeOptions = new[] { "Document", "Electronic Object", "File", "Folder" };

                if (e.Context.GetService<IFormTools>().ShowChooseFromListForm("Select an Item", "Root Object Types", objectTypeOptions, null, true, out IEnumerable<string> selectedObjectTypes, null, e.Context.OwnerWindowHandle) == ActionResult.Success)
                {
                    e.NewValue = string.Join(OBJECT_TYPE_DELIMITER, selectedObjectTypes);
                }
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Builds the dialog settings from the stored field values. An empty position string leaves
        /// a default WindowPosition, and an empty root-types string leaves RootObjectTypes null.
        /// </summary>
        private static DocumentTypeBrowseSettings LoadSettings(ISettings action_settings)
        {
            var position = new Sdk.UI.WindowPosition();

            if (!string.IsNullOrEmpty(action_settings[FORM_POSITION].Value))
            {
                position.ReadFromString(action_settings[FORM_POSITION].Value);
            }

            string[] rootObjectTypes = null;

            if (!string.IsNullOrEmpty(action_settings[ROOT_OBJECT_TYPES].Value))
            {
                // RemoveEmptyEntries drops blanks left by stray delimiters, so "Document,,File"
                // gives ["Document", "File"]. Entries are not trimmed, so "Document, File" yields
                // " File" with a leading space.
                rootObjectTypes = action_settings[ROOT_OBJECT_TYPES].Value?.Split(new[] { OBJECT_TYPE_DELIMITER }, StringSplitOptions.RemoveEmptyEntries);
            }

            return new DocumentTypeBrowseSettings
            {
                ExpandTopLevelNodes = action_settings[EXPAND_TOP_LEVEL_NODES].Checked,
                FormPosition = position,
                RootObjectTypes = rootObjectTypes
            };
        }

        /// <summary>
        /// Serialises the window position so the next LoadSettings can restore it.
        /// </summary>
        private static void SaveSettings(DocumentTypeBrowseSettings form_settings, ISettings action_settings)
        {
            action_settings[FORM_POSITION].Value = form_settings.FormPosition.WriteToString();
        }
    }
}
