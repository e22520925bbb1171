/*
 * Shared base for field-browse actions that let a user pick an item from Google Drive to fill a
 * field. It declares the field as free text with no hidden data and adds a hidden Form Position
 * setting and a Start at folder browse setting. It also handles browsing for that start folder.
 * ShowBrowseDialog loads the settings, creates a Drive client and passes both to the abstract
 * ShowWindow, which each derived class implements to show its own window and fill the value lists.
 * Any exception thrown from ShowWindow is caught and reported here.
 */
using System;
using System.Collections.Generic;
using PriraTor.Connectors.Google.Drive.Library;
using PriraTor.Connectors.Google.Drive.UI;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters;
using GoogleDrive = Google.Apis.Drive;

namespace PriraTor.Connectors.Google.Drive.Client.Actions
{
    /// <summary>
    /// Derived classes pair this base with IKfiBrowse, as KfiBrowsesDocumentProvider does.
    /// </summary>
    internal abstract class KfiBrowseBaseProvider
    {
        /// <summary>
        /// Internal rather than private, so any code in the assembly, derived providers included,
        /// can reach the connector.
        /// </summary>
        internal readonly Connector _connector;

        public KfiBrowseBaseProvider(Connector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// Derived classes may override this. This version attaches OnBrowseSetting first and then
        /// defines the two settings.
        /// </summary>
        public virtual bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
        {
            kfi_field_settings.SettingBrowsing += OnBrowseSetting;
            return Settings.SettingDefinitions(context, kfi_field_settings);
        }

        public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
        {
            // Always false, because fields built on this base supply display values only.
            returns_hidden_data = false;
            return ActionResult.Success;
        }

        public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
        {
            // Every field built on this base is free text.
            field_type = KfiFieldTypes.FreeText;
            return ActionResult.Success;
        }

        public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            try
            {
                var settings = new Settings();
                settings.Load(kfi_field_settings);

                IDriveClient client;
                // If the client cannot be created, an error is returned before ShowWindow is
                // reached.
                if (!_connector.CreateClient(context, connection_settings, out client))
                {
                    return ActionResult.Error;
                }

                // ShowWindow's result, Cancel included, is returned as it is; an exception it
                // throws is caught below.
                return ShowWindow(context, settings, client, display_values, hidden_values);
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex);
                context.LogUserErrorMessage("ShowBrowseDialog Ex: " + ex.Message);
                return ActionResult.Error;
            }
        }

        /// <summary>
        /// Implementations receive settings that are already loaded and a ready client, and they
        /// must place any selection into the given lists.
        /// </summary>
        protected abstract ActionResult ShowWindow(IContext context, Settings settings, IDriveClient client, List<string> display_values, List<string> hidden_values);

        internal virtual void OnBrowseSetting(object sender, SettingBrowsingEventArgs e)
        {
            try
            {
                var settings = new Settings();
                settings.Load(e.ActionSettings);

                IDriveClient client;
                if (!_connector.CreateClient(e.Context, e.ConnectionSettings, out client))
                {
                    e.Cancel = true;
                    return;
                }

                // Only Start at folder has a browse action; any other id ends in cancel.
                switch (e.CurrentSetting.Id)
                {
                    case Settings.ROOT_FOLDER:
                        {
                            // Folder mode, starting at the saved root, which Load sets to null
                            // when no folder is stored.
                            var pathPresenter = new BrowseWindowPresenter(new GoogleDriveBrowseWindowMediator(client, BrowseTypes.FOLDER),
                                                                          settings.RootFolder);

                            GoogleDrive.v3.Data.File selected = null;

                            e.Context.LogDebugMessage(LogLevel.Verbose, "Showing Browse Form");

                            if (DialogUtil.ShowBrowseWindow(pathPresenter, e.Context, settings.FormPosition, out selected) == true)
                            {
                                // Stores the folder's Drive id and returns before the cancel.
                                e.NewValue = selected.Id;
                                e.Context.LogDebugMessage(LogLevel.Verbose, "Item returned = " + selected.Id);
                                return;
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                e.Context.LogException(LogLevel.Error, ex);
                e.Context.LogUserErrorMessage("OnBrowseSetting Ex: " + ex.Message);
            }

            // Reached after a dismissed window, an unhandled setting id or a caught exception.
            e.Cancel = true;
        }

        protected class Settings
        {
            public const string FORM_POSITION = "FormPosition";
            public const string ROOT_FOLDER = "RootFolder";

            //SETTINGS
            public ISetting FormPosition { get; private set; }
            public string RootFolder { get; private set; }

            public void Load(ISettings action_settings)
            {
                FormPosition = action_settings[FORM_POSITION];
                var value = action_settings[ROOT_FOLDER].Value;
                // A null or empty value becomes null, so the browse presenters receive null rather
                // than an empty string when no start folder is set.
                RootFolder = string.IsNullOrEmpty(value) ? null : value;
            }

            public static bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
            {
                kfi_field_settings.AddTextSetting(FORM_POSITION, "Form Position", "");

                kfi_field_settings.AddBrowseSetting(ROOT_FOLDER, "Start at folder",
                                                    "Select the folder to start at when browsing for a document");

                // Form Position is hidden from the user and only handed to the browse window.
                kfi_field_settings[FORM_POSITION].Visible = false;

                return true;
            }
        }
    }
}
