/*
 * Uploads a document to a Google Drive folder as a routing output action, and lets the user choose
 * the folder through a browse dialog. SettingDefinitions hooks the browse handler and declares the
 * settings. Both OutputDocument and OnBrowseSetting reload those settings through the nested
 * Settings class and create a Drive client from the shared connector before acting. The steps
 * match JobOutputDocumentProvider; only the registered action and the implemented interface
 * differ.
 */
using System;
using PriraTor.Connectors.Google.Drive.Library;
using PriraTor.Connectors.Google.Drive.UI;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Extensions;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters;
using File = Google.Apis.Drive.v3.Data.File;

namespace PriraTor.Connectors.Google.Drive.Client.Actions
{
    /// <summary>
    /// Registered as "RouteOutputDocument"; the connector is its only state, so each call builds
    /// its own settings and client.
    /// </summary>
    [ActionDescriptor("RouteOutputDocument", "Route Output Document", Description = "Output Document using Routing.")]
    internal class RoutingOutputDocumentProvider : IRoutingOutputDocument
    {
        private readonly Connector _connector;

        public RoutingOutputDocumentProvider(Connector connector)
        {
            _connector = connector;
        }


        public bool SettingDefinitions(IContext context, ISettings output_settings)
        {
            // The handler is subscribed before the settings are declared, so the Output Folder
            // browse button reaches OnBrowseSetting.
            output_settings.SettingBrowsing += OnBrowseSetting;
            return Settings.SettingDefinitions(context, output_settings);
        }

        /// <summary>
        /// Returns Error when no client can be created or an exception is thrown, Failure when the
        /// upload reports no success, and Success otherwise; document_references and document_info
        /// are not read.
        /// </summary>
        public ActionResult OutputDocument(IContext context, ISettings connection_settings, ISettings output_settings,
                                         string document_path, IDocumentReferenceCollection document_references,
                                         IDocumentInfo document_info)
        {
            try
            {
                var settings = new Settings();
                settings.Load(output_settings);

                IDriveClient client;
                if (!_connector.CreateClient(context, connection_settings, out client))
                {
                    return ActionResult.Error;
                }

                // GetAwaiter().GetResult() blocks on the upload and rethrows the task's own
                // exception, so the catch below logs the real message.
                var result = client.UploadFileAsync(document_path, settings.OutputFolder).GetAwaiter().GetResult();
                return result.Success ? ActionResult.Success : ActionResult.Failure;
            }
            catch (Exception ex)
            {
                // The exception is logged in full and shown to the user with its message prefixed,
                // then mapped to Error.
                context.LogException(LogLevel.Error, ex, logLogicalErrorAsError: false);
                context.LogUserErrorMessage("OutputDocument Ex: " + ex.Message);
                return ActionResult.Error;
            }
        }




        /// <summary>
        /// A confirmed folder pick for Output Folder sets NewValue to the folder's Id and returns
        /// early; a failed client, another setting id, an unconfirmed dialog or an exception all
        /// end with Cancel set.
        /// </summary>
        protected void OnBrowseSetting(object sender, SettingBrowsingEventArgs e)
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

                switch (e.CurrentSetting.Id)
                {
                    case Settings.OUTPUT_FOLDER_PARAM_ID:
                        {
                            // The dialog lists folders only and starts at the saved folder, or at
                            // DriveConstants.DEFAULT_ID when none is saved.
                            BrowseWindowPresenter browse_window_presenter = new BrowseWindowPresenter(
                                new GoogleDriveBrowseWindowMediator(client,
                                    BrowseTypes.FOLDER), settings.OutputFolder);

                            File selected_folder = null;

                            e.Context.LogDebugMessage(LogLevel.MostVerbose, "Showing Browse Form");
                            var browse_result = DialogUtil.ShowBrowseWindow(browse_window_presenter, e.Context, settings.FormPosition, out selected_folder);

                            // Only an explicit true counts as confirmed; any other result falls
                            // through to Cancel.
                            if (browse_result == true)
                            {
                                e.NewValue = selected_folder.Id;
                                e.Context.LogDebugMessage(LogLevel.MostVerbose, "Item returned = " + selected_folder.Id);
                                return;
                            }
                        }
                    break;
                }

            }
            catch (Exception ex)
            {
                e.Context.LogException(LogLevel.Error, ex, logLogicalErrorAsError: false);
                e.Context.LogUserErrorMessage("OnBrowseSetting Ex: " + ex.Message);
            }
            // Reached on every path that did not return with a chosen folder.
            e.Cancel = true;
        }


        /// <summary>
        /// Load reads the same two ids that SettingDefinitions declares, so the constants must stay
        /// in step with both.
        /// </summary>
        private class Settings
        {
            public const string FORM_POSITION = "FormPosition";
            public const string OUTPUT_FOLDER_PARAM_ID = "OutputFolder";

            public ISetting FormPosition { get; private set; }
            public string OutputFolder { get; private set; }

            public void Load(ISettings action_settings)
            {
                FormPosition = action_settings[FORM_POSITION];
                OutputFolder = action_settings[OUTPUT_FOLDER_PARAM_ID].Value;
                // A null or empty folder is replaced with DriveConstants.DEFAULT_ID, so the upload
                // and the dialog always receive a non-empty id.
                if (string.IsNullOrEmpty(OutputFolder))
                {
                    OutputFolder = DriveConstants.DEFAULT_ID;
                }
            }

            public static bool SettingDefinitions(IContext context, ISettings output_settings)
            {
                output_settings.AddTextSetting(FORM_POSITION, "Form Position", "");
                output_settings.AddBrowseSetting(OUTPUT_FOLDER_PARAM_ID, "Output Folder", "Enter the target folder on Google Drive");
                // Form Position is hidden from the form and only handed to the browse dialog as an
                // ISetting.
                output_settings[FORM_POSITION].Visible = false;
                return true;
            }
        }

    }
}
