/*
 * Holds the shared logic for KFI browse actions that let a user pick a Dropbox item starting from
 * a configured root folder. ShowBrowseDialog loads the settings, creates a client and hands both
 * to the abstract ShowWindow, which each subclass implements to show its own browser and fill the
 * value lists. The nested Settings class declares a hidden form position setting and a root folder
 * browse setting, and OnBrowseSetting serves the root folder's browse button with a folder
 * browser. Field type is fixed as String and no hidden data is reported.
 */
using System;
using System.Collections.Generic;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Dropbox.Library;
using PriraTor.Connectors.Dropbox.UI;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters;
using File = Dropbox.Api.Files.FileMetadata;
using Folder = Dropbox.Api.Files.FolderMetadata;
using PriraTor.Connectors.Sdk.UI;

namespace PriraTor.Connectors.Dropbox.Client.Actions
{
    internal abstract class KfiBrowseBaseProvider
    {
        /// <summary>
        /// Internal so subclasses and other types in the assembly can reach it; used here only to
        /// create a client per call.
        /// </summary>
        internal readonly Connector _connector;

        public KfiBrowseBaseProvider(Connector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// Virtual so a subclass can add settings, but the base version must still run to attach
        /// OnBrowseSetting and declare the root folder setting.
        /// </summary>
        public virtual bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
        {
            kfi_field_settings.SettingBrowsing += OnBrowseSetting;
            return Settings.SettingDefinitions(context, kfi_field_settings);
        }

        /// <summary>
        /// Always reports no hidden data, so callers need not expect hidden_values to be filled.
        /// </summary>
        public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
        {
            returns_hidden_data = false;
            return ActionResult.Success;
        }

        /// <summary>
        /// The picked value is always treated as a string.
        /// </summary>
        public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
        {
            field_type = KfiFieldTypes.String;
            return ActionResult.Success;
        }

        /// <summary>
        /// Client creation failure returns Error before ShowWindow runs. Exceptions thrown by
        /// ShowWindow are also caught here, logged and turned into Error.
        /// </summary>
        public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            try
            {
                var settings = new Settings();
                settings.Load(kfi_field_settings);
                if (!_connector.CreateClient(context, connection_settings, out IDropboxClient client))
                {
                    return ActionResult.Error;
                }
                return ShowWindow(context, settings, client, display_values, hidden_values);
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Errors, ex);
                context.LogUserErrorMessage("ShowBrowseDialog Ex: " + ex.Message);
                return ActionResult.Error;
            }
        }

        /// <summary>
        /// Receives settings already loaded and a working client, and decides how the chosen item
        /// is written into display_values and hidden_values.
        /// </summary>
        protected abstract ActionResult ShowWindow(IContext context, Settings settings, IDropboxClient client, List<string> display_values, List<string> hidden_values);

        /// <summary>
        /// Only the Root Folder setting is served. A chosen folder's Id becomes the new value and
        /// the event stays uncancelled. Any other setting, a dismissed dialog, a missing client or
        /// an exception ends with Cancel set.
        /// </summary>
        internal virtual void OnBrowseSetting(object sender, SettingBrowsingEventArgs e)
        {
            try
            {
                var settings = new Settings();
                settings.Load(e.ActionSettings);
                if (!_connector.CreateClient(e.Context, e.ConnectionSettings, out IDropboxClient client))
                {
                    e.Cancel = true;
                    return;
                }
                var id = e.CurrentSetting.Id;
                switch (id)
                {
                    // The browser opens in FOLDER mode at the current root folder, so the user
                    // picks a folder rather than a document.
                    case Settings.ROOT_FOLDER:
                        var browse_window_presenter = new BrowseWindowPresenter(new DropboxBrowseWindowMediator(client, BrowseTypes.FOLDER), settings.RootFolder);
                        Folder selected_folder = null;
                        e.Context.LogDebugMessage(LogLevel.Diagnostic, "Showing Browse Form");
                        var result = DialogUtil.ShowBrowseWindow(browse_window_presenter, e.Context, settings.FormPosition, out selected_folder);
                        if (result == true)
                        {
                            e.NewValue = selected_folder.Id;    // set the value of the setting
                            e.Context.LogDebugMessage(LogLevel.Diagnostic, "Item returned = " + selected_folder.Id);
                            return;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                e.Context.LogException(LogLevel.Errors, ex);
                e.Context.LogUserErrorMessage("OnBrowseSetting Ex: " + ex.Message);
            }
            // cancel the event - we'll take if from here on
            e.Cancel = true;
        }

        /// <summary>
        /// Protected so ShowWindow overrides in subclasses can take it as a parameter.
        /// </summary>
        protected class Settings
        {
            public const string FORM_POSITION = "FormPosition";
            public const string ROOT_FOLDER = "RootFolder";

            public ISetting FormPosition { get; private set; }
            public string RootFolder { get; private set; }

            public void Load(ISettings action_settings)
            {
                FormPosition = action_settings[FORM_POSITION];
                var value = action_settings[ROOT_FOLDER].Value;
                // An empty value is stored as null rather than as an empty string before being
                // handed to the browser.
                RootFolder = string.IsNullOrEmpty(value) ? null : value;
            }

            public static bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
            {
                kfi_field_settings.AddTextSetting(FORM_POSITION, "Form Position", "");
                    // The key ROOT_FOLDER must match the case in OnBrowseSetting and the lookup in
                    // Load.
                    kfi_field_settings.AddBrowseSetting(ROOT_FOLDER, "Start at folder", "Select the folder to start at when browsing for a document");
                kfi_field_settings[FORM_POSITION].Visible = false;
                return true;
            }
        }
    }
}
