/*
 * Imports files from a Dropbox folder into a local target folder as a routing action.
 * SettingDefinitions registers the hidden form position, the browsable import folder, a numeric
 * file limit and a delete-after-download checkbox, and hooks OnBrowseSetting so the folder can be
 * picked from a Dropbox dialog. ImportDocuments then reloads those values through the nested
 * Settings class, creates a client, joins the import and delete file lists into single strings and
 * waits for DownloadFilesAsync. All failures are reported through the returned ActionResult and
 * the user error log instead of being thrown.
 */
using System;
using System.Collections.Generic;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Dropbox.Library;
using PriraTor.Connectors.Sdk.Extensions;
using PriraTor.Connectors.Sdk.UI.Shared.Common;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters;
using PriraTor.Connectors.Dropbox.UI;

namespace PriraTor.Connectors.Dropbox.Client.Actions
{
    [ActionDescriptor("RouteImportDocuments", "Route Import Documents", Description = "Import Documents using Routing.")]
    internal class RoutingImportDocumentsProvider : IRoutingImportDocuments
    {
        private readonly Connector _connector;

        public RoutingImportDocumentsProvider(Connector connector)
        {
            _connector = connector;
        }

        public bool SettingDefinitions(IContext context, ISettings import_documents_settings)
        {
            import_documents_settings.SettingBrowsing += OnBrowseSetting;
            return Settings.SettingDefinitions(context, import_documents_settings);
        }

        private void OnBrowseSetting(object sender, SettingBrowsingEventArgs e)
        {
            try
            {
                Settings settings = new Settings();
                settings.Load(e.ActionSettings);

                // Without a client no dialog can be shown, so the browse is cancelled and the
                // setting keeps its value.
                if (!_connector.CreateClient(e.Context, e.ConnectionSettings, out var client))
                {
                    e.Cancel = true;
                    return;
                }

                var setting_id = e.CurrentSetting.Id;
                switch (setting_id)
                {
                    case Settings.IMPORT_FOLDER_PROPERTY_ID:
                        // The picker is limited to folders and starts from the currently stored
                        // import folder, or null when none is set.
                        var presenter = new BrowseWindowPresenter(new DropboxBrowseWindowMediator(client, new[] { BrowseTypes.FOLDER }), settings.ImportFolder);
                        // global:: keeps Dropbox from resolving to the enclosing
                        // PriraTor.Connectors.Dropbox namespace.
                        global::Dropbox.Api.Files.FolderMetadata metadataList = null;
                        e.Context.LogDebugMessage(LogLevel.Debug, "Showing Browse Form");
                        var browse_result = DialogUtil.ShowBrowseWindow(presenter, e.Context, settings.FormPosition, out metadataList);
                        if (browse_result == true)
                        {
                            // The folder's Id is stored as the setting value and later handed to
                            // DownloadFilesAsync as the import folder.
                            e.NewValue = metadataList.Id;
                            e.Context.LogDebugMessage(LogLevel.Debug, "Item returned = " + metadataList.Id);
                            // Don't cancel, let it set the value
                            return;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                e.Context.LogException(LogLevel.Error, ex, false);
                e.Context.LogUserErrorMessage("OnBrowseSetting Ex: " + ex.Message);
            }
            // Reached after a dismissed dialog, an unrelated setting, a failed client or a caught
            // exception, leaving the setting unchanged.
            e.Cancel = true;
        }

        public ActionResult ImportDocuments(IContext context, ISettings connection_settings,
                                            ISettings import_documents_settings,
                                            IEnumerable<string> files_to_import, IEnumerable<string> files_to_delete,
                                            string target_folder, out string returned_document_path,
                                            Sdk.Core.IDocumentReferenceCollection document_references)
        {
            // Set before the try so the out parameter is assigned on every path; no path gives it
            // a different value.
            returned_document_path = "";
            try
            {
                var action_settings = new Settings();
                action_settings.Load(import_documents_settings);

                if (!_connector.CreateClient(context, connection_settings, out var client))
                    return ActionResult.Error;


                // The lists are passed as pipe-separated strings: for example ["a.pdf", "b.pdf"]
                // becomes "a.pdf|b.pdf", and an empty list becomes "".
                var files_to_import_to_process = string.Join("|", files_to_import.NonNull());
                var files_to_delete_to_process = string.Join("|", files_to_delete.NonNull());

                // Blocking with GetAwaiter().GetResult() makes this synchronous call wait for the
                // download, and any exception it throws reaches the catch below unwrapped.
                var op_result = client.DownloadFilesAsync(action_settings.ImportFolder, files_to_import_to_process, files_to_delete_to_process, target_folder
                                                , action_settings.DeleteOnDownload, action_settings.FileCountLimit).GetAwaiter().GetResult();

                if (op_result.Success)
                {
                    return ActionResult.Ok;
                }
                    
                // A download that reports no success is also logged for the user, and it returns
                // Error rather than Fail.
                context.LogUserErrorMessage("Download of files from Dropbox failed");
                return ActionResult.Error;
            }
            catch (Exception ex)
            {
                // The full exception is logged and only its message is shown to the user.
                context.LogException(LogLevel.Error, ex, false);
                context.LogUserErrorMessage("ImportDocuments Ex: " + ex.Message);
                return ActionResult.Error;
            }
        }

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
                // The setting object itself, not its value, is kept, because the browse dialog
                // takes the ISetting.
                FormPosition = action_settings[FORM_POSITION];
                var import_folder = action_settings[IMPORT_FOLDER_PROPERTY_ID].Value;
                ImportFolder = string.IsNullOrEmpty(import_folder) ? null : import_folder;
                // 0 is passed as the fallback; the help text below presents 0 as meaning no limit.
                FileCountLimit = action_settings[FILE_LIMIT_PROPERTY_ID].ValueAsInt32(0);
                DeleteOnDownload = action_settings[DELETE_ON_DOWNLOAD_PARAM_ID].Checked;
            }

            public static bool SettingDefinitions(IContext context, ISettings import_documents_settings)
            {
                import_documents_settings.AddTextSetting(FORM_POSITION, "Form Position", "");

                // A browse setting, so pressing its button raises SettingBrowsing and reaches
                // OnBrowseSetting.
                import_documents_settings.AddBrowseSetting(IMPORT_FOLDER_PROPERTY_ID, "Folder", "Enter the folder on Dropbox to import from.");

                // The OnlyNumbers validation and the default "0" keep this field numeric so Load
                // can read it as an Int32.
                import_documents_settings.AddTextSetting(FILE_LIMIT_PROPERTY_ID, "File import limit",
                    "Specify the maximum number of files to import per session, or leave as 0 for unlimited.", ConnectorTextBoxValidations.OnlyNumbers, "0");

                import_documents_settings.AddCheckBoxSetting(DELETE_ON_DOWNLOAD_PARAM_ID, "Delete on Download",
                    "Delete the downloaded file from Dropbox, after download.", "true", "false");

                // Hidden because it is only handed to the browse dialog, not typed by the user.
                import_documents_settings[FORM_POSITION].Visible = false;
                return true;
            }

        }
    }
}
