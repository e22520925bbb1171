/*
 * Imports a batch of files from a configured Google Drive folder in a single call, without showing
 * any window at import time. SettingDefinitions attaches OnBrowseSetting and registers four
 * settings through the nested Settings class. ImportDocuments loads those settings and creates a
 * Drive client. It then joins the requested import and delete lists into pipe-separated strings
 * and hands them, with the folder, the target folder, the delete flag and the file limit, to the
 * client's folder download. OnBrowseSetting opens a folder browse window for the Import Folder
 * setting and saves the chosen folder's Drive id as its value.
 */
using System;
using System.Collections.Generic;
using PriraTor.Connectors.Google.Drive.Library;
using PriraTor.Connectors.Google.Drive.UI;
using PriraTor.Connectors.Sdk;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Extensions;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters;
using GoogleDrive = Google.Apis.Drive;

namespace PriraTor.Connectors.Google.Drive.Client.Actions
{
    [ActionDescriptor("ImportDocuments", "Import Documents", Description = "Import Documents for processing.")]
    internal class JobImportDocumentsProvider : IJobImportDocuments
    {
        private readonly Connector _connector;

        public JobImportDocumentsProvider(Connector connector)
        {
            _connector = connector;
        }


        public bool SettingDefinitions(IContext context, ISettings import_document_settings)
        {
            // Attached before the settings are defined, so browsing the Import Folder setting
            // reaches OnBrowseSetting.
            import_document_settings.SettingBrowsing += OnBrowseSetting;
            return Settings.SettingDefinitions(context, import_document_settings);
        }

        public ActionResult ImportDocuments(IContext context, ISettings connection_settings, ISettings import_documents_settings, 
            IEnumerable<string> files_to_import, IEnumerable<string> files_to_delete, string target_folder, out string returned_document_path,
            IDocumentReferenceCollection document_references)
        {
            // A batch has no single document path, so the out parameter stays null on every path
            // of this method.
            returned_document_path = null;

            try
            {
                var settings = new Settings();
                settings.Load(import_documents_settings);

                IDriveClient client;
                // Without a client the batch is not attempted and the action fails.
                if (!_connector.CreateClient(context, connection_settings, out client))
                {
                    return ActionResult.Error;
                }

                // Both lists pass through NonNull and are then joined with "|" into one string
                // each, so "a.pdf" and "b.png" become "a.pdf|b.png". The client receives strings,
                // not lists.
                var files = string.Join("|", files_to_import.NonNull());
                var filestodelete = string.Join("|", files_to_delete.NonNull());

                // Blocks on the async download. The folder comes from the Import Folder setting,
                // and DeleteOnImport and FileCountLimit are forwarded unchanged; the setting's
                // help text gives 0 as the value for unlimited. An exception surfaces unwrapped
                // and is handled by the catch below.
                var result = client.DownloadFilesAsync(settings.ImportFolder, files, filestodelete, target_folder,
                    settings.DeleteOnImport, settings.FileCountLimit).GetAwaiter().GetResult();

                if (result.Success)
                {
                    context.LogDebugMessage(LogLevel.Verbose, "Download of files completed");
                    return ActionResult.Success;
                }

                // Unlike the single-document action, this message carries no reason from the
                // client.
                context.LogUserErrorMessage("Download of files from Google Drive failed");
                return ActionResult.Error;
            }
            catch (Exception ex)
            {
                // The exception is logged in full, and its message is shown to the user.
                context.LogException(LogLevel.Error, ex);
                context.LogUserErrorMessage("ImportDocuments Ex: " + ex.Message);
                return ActionResult.Error;
            }
        }
        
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

                // Only the Import Folder setting is browsable here; any other id falls through to
                // the cancel at the end.
                switch (e.CurrentSetting.Id)
                {
                    case Settings.IMPORT_FOLDER_PARAM_ID:
                        {
                            var pathPresenter = new BrowseWindowPresenter(new GoogleDriveBrowseWindowMediator(client, BrowseTypes.FOLDER),
                                                                          settings.ImportFolder);

                            GoogleDrive.v3.Data.File selected = null;

                            e.Context.LogDebugMessage(LogLevel.Verbose, "Showing Browse Form");

                            // A confirmed choice stores the folder's Drive id and returns before
                            // the cancel; a dismissed window falls through to it.
                            if (DialogUtil.ShowBrowseWindow(pathPresenter, e.Context, settings.FormPosition, out selected) == true)
                            {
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

            // Reached after a dismissed window, an unhandled setting id or a caught exception, and
            // marks the browse as cancelled.
            e.Cancel = true;
        }

        /// <summary>
        /// Holds the ids of the four settings and their loaded values. Load must run before any
        /// property is read.
        /// </summary>
        class Settings
        {
            public const string FORM_POSITION = "FormPosition";
            public const string FILE_LIMIT_PROPERTY_ID = "FileCountLimit";
            public const string IMPORT_FOLDER_PARAM_ID = "ImportFolder";
            public const string DELETE_ON_IMPORT_PARAM_ID = "DeleteOnImport";

            //SETTINGS
            public ISetting FormPosition { get; private set; }
            public string ImportFolder { get; private set; }
            public int FileCountLimit { get; private set; }
            public bool DeleteOnImport { get; private set; }

            public void Load(ISettings action_settings)
            {
                FormPosition = action_settings[FORM_POSITION];
                // The limit is read as an integer, with 0 passed to ValueAsInt32.
                FileCountLimit = action_settings[FILE_LIMIT_PROPERTY_ID].ValueAsInt32(0);
                ImportFolder = action_settings[IMPORT_FOLDER_PARAM_ID].Value;
                DeleteOnImport = action_settings[DELETE_ON_IMPORT_PARAM_ID].Checked;
            }

            public static bool SettingDefinitions(IContext context, ISettings import_settings)
            {
                import_settings.AddTextSetting(FORM_POSITION, "Form Position", "");

                import_settings.AddBrowseSetting(IMPORT_FOLDER_PARAM_ID, "Import Folder",
                                                 "Enter the folder on Google Drive to import from.");

                // NumbersOnly validation and the "0" default are there to keep the stored text
                // numeric for the integer read in Load.
                import_settings.AddTextSetting(FILE_LIMIT_PROPERTY_ID, "File import limit",
                                               "Specify the maximum number of files to import per session, or leave as 0 for unlimited.",
                                               ConnectorTextBoxValidations.NumbersOnly, "0");

                import_settings.AddCheckBoxSetting(DELETE_ON_IMPORT_PARAM_ID, "Delete on Import",
                                                    "Delete the imported file from Google Drive, after download.",
                                                    "true", "false", false);

                // Form Position is registered but hidden, so the user cannot edit it as an
                // ordinary setting.
                import_settings[FORM_POSITION].Visible = false;

                return true;
            }
        }
    }
}
