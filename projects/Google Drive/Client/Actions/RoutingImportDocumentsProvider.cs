/*
 * Downloads files from a Google Drive folder into a local target folder as a routing import
 * action, and lets the user pick the source folder through a browse dialog. SettingDefinitions
 * hooks the browse handler and declares four settings. ImportDocuments and the handler read them
 * back through the nested Settings class and get a Drive client from the shared connector. The
 * import and delete lists, source folder, file limit and delete flag are handed to the client in
 * one call, which decides what is downloaded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using PriraTor.Connectors.Google.Drive.Library;
using PriraTor.Connectors.Google.Drive.UI;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Extensions;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters;
using File = Google.Apis.Drive.v3.Data.File;

namespace PriraTor.Connectors.Google.Drive.Client.Actions
{
    /// <summary>
    /// Registered as "RouteImportDocuments"; apart from the connector it holds no state, so each
    /// call reloads settings and creates a new client.
    /// </summary>
    [ActionDescriptor("RouteImportDocuments", "Route Import Documents",
        Description = "Import Documents using Routing.")]
    internal class RoutingImportDocumentsProvider : IRoutingImportDocuments
    {
        private readonly Connector _connector;

        public RoutingImportDocumentsProvider(Connector connector)
        {
            _connector = connector;
        }

        public bool SettingDefinitions(IContext context, ISettings import_documents_settings)
        {
            // The handler is subscribed before the settings are declared, so the Folder browse
            // button is routed to OnBrowseSetting.
            import_documents_settings.SettingBrowsing += OnBrowseSetting;
            return Settings.SettingDefinitions(context, import_documents_settings);
        }

        /// <summary>
        /// Only the Import Folder setting opens a dialog. A confirmed pick writes the folder Id
        /// into NewValue and returns; every other outcome (failed client, unknown setting,
        /// unconfirmed dialog, exception) ends with Cancel set.
        /// </summary>
        private void OnBrowseSetting(object sender, SettingBrowsingEventArgs e)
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
                    case Settings.IMPORT_FOLDER_PROPERTY_ID:

                    {
                        // ImportFolder is not replaced with a default in Load, so the dialog
                        // receives the saved value as it is.
                        BrowseWindowPresenter browse_window_presenter = new BrowseWindowPresenter(
                            new GoogleDriveBrowseWindowMediator(client,
                                BrowseTypes.FOLDER), settings.ImportFolder);

                        File selected_object = null;

                        e.Context.LogDebugMessage(LogLevel.MostVerbose, "Showing Browse Form");
                        var browse_result = DialogUtil.ShowBrowseWindow(browse_window_presenter, e.Context, settings.FormPosition, out selected_object);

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
            e.Cancel = true;

        }


        /// <summary>
        /// Returns Success only when the client reports a successful download. A failed client
        /// creation, an unsuccessful download and any exception all return Error.
        /// returned_document_path is always left empty and document_references is not read.
        /// </summary>
        public ActionResult ImportDocuments(IContext context, ISettings connection_settings, ISettings import_documents_settings,
                                     IEnumerable<string> files_to_import, IEnumerable<string> files_to_delete, string target_folder,
                                     out string returned_document_path, IDocumentReferenceCollection document_references)
        {
            // An out parameter must be assigned before any return, including the one in the catch
            // block, so it is set first.
            returned_document_path = "";

            try
            {
                var settings = new Settings();
                settings.Load(import_documents_settings);

                IDriveClient client;
                if (!_connector.CreateClient(context, connection_settings, out client))
                {
                    return ActionResult.Error;
                }

                // Both lists are flattened to pipe-separated strings, e.g. "a.pdf" and "b.pdf"
                // give "a.pdf|b.pdf"; an empty list gives an empty string.
                var files_to_download = string.Join("|", files_to_import.NonNull());
                var files_to_be_deleted = string.Join("|", files_to_delete.NonNull());



                // Runs the download synchronously; DeleteOnDownload and FileCountLimit come
                // straight from the settings, and 0 is the limit the help text presents as
                // unlimited.
                var downloadFilesResult = client.DownloadFilesAsync(settings.ImportFolder
                    , files_to_download
                    , files_to_be_deleted
                    , target_folder
                    , delete_server_file: settings.DeleteOnDownload, file_count_limit: settings.FileCountLimit).GetAwaiter().GetResult();

                if (downloadFilesResult.Success)
                {

                    return ActionResult.Success;
                }

                // A download the client reports as unsuccessful is shown to the user and mapped to
                // Error, not Failure.
                context.LogUserErrorMessage($"Download of files from Google Drive failed");
                return ActionResult.Error;
            }

            catch (Exception ex)
            {
                // This also catches exceptions rethrown by GetResult from the download task; they
                // are logged, shown to the user and mapped to Error.
                context.LogException(LogLevel.Error, ex, logLogicalErrorAsError: false);
                context.LogUserErrorMessage("ImportDocuments Ex: " + ex.Message);
                return ActionResult.Error;
            }
        }

        /// <summary>
        /// Load reads the same four ids that SettingDefinitions declares, so the constants must
        /// stay in step with both.
        /// </summary>
        private class Settings
        {
            public const string FORM_POSITION = "FormPosition";
            public const string IMPORT_FOLDER_PROPERTY_ID = "ImportFolder";
            public const string FILE_LIMIT_PROPERTY_ID = "FileCountLimit";
            public const string DELETE_ON_DOWNLOAD_PARAM_ID = "DeleteOnDownload";

            public ISetting FormPosition { get; private set; }
            public string ImportFolder { get; private set; }
            public int FileCountLimit { get; private set; }
            public bool DeleteOnDownload { get; private set; }

            public void Load(ISettings action_settings)
            {
                FormPosition = action_settings[FORM_POSITION];
                ImportFolder = action_settings[IMPORT_FOLDER_PROPERTY_ID].Value;
                // ValueAsInt32 is given 0 as its fallback, matching the setting's default text
                // "0"; a stored "25" yields 25.
                FileCountLimit = action_settings[FILE_LIMIT_PROPERTY_ID].ValueAsInt32(default_value: 0);
                DeleteOnDownload = action_settings[DELETE_ON_DOWNLOAD_PARAM_ID].Checked;
            }

            public static bool SettingDefinitions(IContext context, ISettings import_documents_settings)
            {
                import_documents_settings.AddTextSetting(FORM_POSITION, "Form Position", "");

                import_documents_settings.AddBrowseSetting(IMPORT_FOLDER_PROPERTY_ID, "Folder", "Enter the folder on Google Drive to import from.");

                // The limit box uses Numeric validation and defaults to "0".
                import_documents_settings.AddTextSetting(FILE_LIMIT_PROPERTY_ID, "File import limit", "Specify the maximum number of files to import per session, or leave as 0 for unlimited.", 
                    ConnectorTextBoxValidations.Numeric, "0");

                import_documents_settings.AddCheckBoxSetting(DELETE_ON_DOWNLOAD_PARAM_ID, "Delete on Download", 
                    "Delete the downloaded file from Google Drive, after download.",
                                                       "true", "false", false);

                // Form Position is hidden from the form and only handed to the browse dialog as an
                // ISetting.
                import_documents_settings[FORM_POSITION].Visible = false;

                return true;
            }
        }
    }
}
