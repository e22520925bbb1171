/*
 * Uploads a single document to a Google Drive folder as a job output action, and lets the user
 * pick that folder through a browse dialog. SettingDefinitions hooks the browse handler and
 * declares the settings. Both OutputDocument and the handler read those settings back through the
 * nested Settings class and get a Drive client from the shared connector before doing any work.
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
    /// Registered as the "OutputDocument" action; the connector is its only state, so each call
    /// loads its own settings and creates its own client.
    /// </summary>
    [ActionDescriptor("OutputDocument", "Output Document", Description = "Output a Document without Upload mapping.")]
    internal class JobOutputDocumentProvider : IJobOutputDocument
    {
        private readonly Connector _connector;

        /// <summary>
        /// The connector is kept so that every upload or browse request can create a Drive client
        /// from the connection settings it is given.
        /// </summary>
        public JobOutputDocumentProvider(Connector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// The browse handler is subscribed before the settings are declared, so a browse click on
        /// Output Folder is routed to OnBrowseSetting.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings output_settings)
        {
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

                // Blocks on the async upload; GetAwaiter().GetResult() rethrows the task's own
                // exception rather than an AggregateException, so the catch below logs the real
                // message.
                var result  = client.UploadFileAsync(document_path, settings.OutputFolder).GetAwaiter().GetResult();
                return result.Success ? ActionResult.Success : ActionResult.Failure;
            }
            catch (Exception ex)
            {
                // The exception is logged in full and also shown to the user with its message
                // prefixed, then mapped to Error.
                context.LogException(LogLevel.Error, ex, logLogicalErrorAsError: false);
                context.LogUserErrorMessage("OutputDocument Ex: " + ex.Message);
                return ActionResult.Error;
            }
        }




        /// <summary>
        /// Only a confirmed pick for the Output Folder setting stores the chosen folder's Id in
        /// NewValue and returns early; every other path (failed client, unknown setting id,
        /// unconfirmed dialog, exception) ends by setting Cancel.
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
                        // The dialog lists folders only and opens at the saved folder, or at
                        // DriveConstants.DEFAULT_ID when none is saved.
                        BrowseWindowPresenter browse_window_presenter = new BrowseWindowPresenter(
                            new GoogleDriveBrowseWindowMediator(client,
                                BrowseTypes.FOLDER), settings.OutputFolder);

                        File selected_object = null;

                        e.Context.LogDebugMessage(LogLevel.MostVerbose, "Showing Browse Form");
                        var browse_result = DialogUtil.ShowBrowseWindow(browse_window_presenter, e.Context, settings.FormPosition, out selected_object);

                        // The result is compared to true explicitly, so any other result counts as
                        // not confirmed and falls through to Cancel.
                        if (browse_result == true)
                        {
                            e.NewValue = selected_object.Id;
                            e.Context.LogDebugMessage(LogLevel.MostVerbose, "Item returned = " + selected_object.Id);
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
                // A null or empty folder value is replaced with DriveConstants.DEFAULT_ID, so the
                // upload and the browse dialog never receive an empty folder id.
                if (string.IsNullOrEmpty(OutputFolder))
                {
                    OutputFolder = DriveConstants.DEFAULT_ID;
                }
            }

            public static bool SettingDefinitions(IContext context, ISettings output_settings)
            {
                output_settings.AddTextSetting(FORM_POSITION, "Form Position", "");

                output_settings.AddBrowseSetting(OUTPUT_FOLDER_PARAM_ID, "Output Folder", "Enter the target folder on Google Drive");

                // Form Position is declared but hidden, so it stays out of the settings form and
                // is only handed to the browse dialog as an ISetting.
                output_settings[FORM_POSITION].Visible = false;

                return true;
            }
        }
    }
}
