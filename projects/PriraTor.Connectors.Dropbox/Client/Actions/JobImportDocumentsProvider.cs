/*
 * Provides a batch import action that downloads files from a configured Dropbox folder into the
 * target folder without showing a file browser. ImportDocuments loads the action settings, creates
 * a client from the connection settings and makes one blocking DownloadFilesAsync call. That call
 * receives the import folder, the import and delete lists joined into pipe-separated strings, the
 * delete flag and a file count limit. The nested Settings class declares and reads these settings,
 * and OnBrowseSetting lets the user pick the import folder through a folder browser.
 */
using System;
using System.Collections.Generic;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Extensions;
using PriraTor.Connectors.Dropbox.Library;
using PriraTor.Connectors.Dropbox.UI;
using PriraTor.Connectors.Sdk.UI;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters;
using File = Dropbox.Api.Files.FileMetadata;

namespace PriraTor.Connectors.Dropbox.Client.Actions
{
    [ActionDescriptor("ImportDocuments", "Import Documents", Description = "Import Documents for processing.")]
    class JobImportDocumentsProvider : IJobImportDocuments
    {
        /// <summary>
        /// Only used to create a fresh Dropbox client per call; nothing else is cached on the
        /// instance.
        /// </summary>
        readonly Connector _connector;

        public JobImportDocumentsProvider(Connector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// The handler is attached before the definitions are added, so browse clicks on Import
        /// Folder reach OnBrowseSetting.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings import_document_settings)
        {
            import_document_settings.SettingBrowsing += OnBrowseSetting;
            return Settings.SettingDefinitions(context, import_document_settings);
        }

        /// <summary>
        /// Returns Success or Error from the single download result, and Error if the client cannot
        /// be created or anything throws. returned_document_path is always null here and
        /// document_references is never filled.
        /// </summary>
        public ActionResult ImportDocuments(IContext context, ISettings connection_settings, ISettings import_documents_settings, IEnumerable<string> files_to_import, IEnumerable<string> files_to_delete, string target_folder, out string returned_document_path, IDocumentReferenceCollection document_references)
        {
            returned_document_path = null;
            try
            {
                var settings = new Settings();
                settings.Load(import_documents_settings);
                // Without a client there is nothing to download, so the action fails before any
                // joining or download work.
                if (!_connector.CreateClient(context, connection_settings, out IDropboxClient client))
                {
                    return ActionResult.Error;
                }
                // Both sequences go through NonNull and are then joined with "|", e.g. files
                // "a.pdf" and "b.tif" give "a.pdf|b.tif"; the download call receives these strings
                // rather than the sequences.
                var files_to_import_joined = String.Join("|", files_to_import.NonNull());
                var files_to_delete_joined = String.Join("|", files_to_delete.NonNull());
                // Blocks on the async call; any exception it raises is rethrown unwrapped and
                // reaches the catch below. FileCountLimit is passed unchanged.
                var download_result = client.DownloadFilesAsync(settings.ImportFolder, 
                                                                files_to_import_joined,
                                                                files_to_delete_joined,
                                                                target_folder,
                                                                settings.DeleteOnImport,
                                                                settings.FileCountLimit).GetAwaiter().GetResult();
                if (download_result.Success)
                {
                    context.LogDebugMessage(LogLevel.Diagnostic, "Download of files completed");
                    return ActionResult.Success;
                }
                else
                {
                    // Only a generic message is logged here; the download result's error text is
                    // not included.
                    context.LogUserErrorMessage("Download of files from Dropbox failed");
                    return ActionResult.Error;
                }
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Errors, ex);
                context.LogUserErrorMessage("ImportDocuments Ex: " + ex.Message);
                return ActionResult.Error;
            }
        }

        /// <summary>
        /// Same folder-browse handling as the single-document action: only Import Folder is served,
        /// a chosen folder leaves the event uncancelled with its Id as the new value, and every
        /// other path sets Cancel.
        /// </summary>
        protected void OnBrowseSetting(object sender, SettingBrowsingEventArgs e)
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
                    case Settings.IMPORT_FOLDER_PARAM_ID:
                        var browse_window_presenter = new BrowseWindowPresenter(new DropboxBrowseWindowMediator(client, BrowseTypes.FOLDER), settings.ImportFolder);
                        global::Dropbox.Api.Files.FolderMetadata selected_folder = null;
                        e.Context.LogDebugMessage(LogLevel.Diagnostic, "Showing Browse Form");
                        var result = DialogUtil.ShowBrowseWindow(browse_window_presenter, e.Context, settings.FormPosition, out selected_folder);
                        if (result == true)
                        {
                            // The folder Id is what Load later reads back as ImportFolder.
                            e.NewValue = selected_folder.Id;    // set the value of the setting
                            e.Context.LogDebugMessage(LogLevel.Diagnostic, "Item returned = " + selected_folder.Id);
                            return;
                        }
                        // A dismissed dialog leaves the switch and falls through to the cancel.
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
        /// Keys here pair the declarations in SettingDefinitions with the lookups in Load; changing
        /// one constant changes both.
        /// </summary>
        class Settings
        {
            public const string FORM_POSITION = "FormPosition";
            public const string FILE_LIMIT_PROPERTY_ID = "FileCountLimit";
            public const string IMPORT_FOLDER_PARAM_ID = "ImportFolder";
            public const string DELETE_ON_IMPORT_PARAM_ID = "DeleteOnImport";

            public ISetting FormPosition { get; private set; }
            public string ImportFolder { get; private set; }
            public int FileCountLimit { get; private set; }
            public bool DeleteOnImport { get; private set; }

            public void Load(ISettings action_settings)
            {
                FormPosition = action_settings[FORM_POSITION];
                // ValueAsInt32 is called with 0, which is also the setting's declared default. The
                // description shown to users says 0 means unlimited.
                FileCountLimit = action_settings[FILE_LIMIT_PROPERTY_ID].ValueAsInt32(0);
                var value = action_settings[IMPORT_FOLDER_PARAM_ID].Value;
                // An empty value is stored as null rather than as an empty string.
                ImportFolder = string.IsNullOrEmpty(value) ? null : value;
                DeleteOnImport = action_settings[DELETE_ON_IMPORT_PARAM_ID].Checked;
            }

            public static bool SettingDefinitions(IContext context, ISettings import_settings)
            {
                import_settings.AddTextSetting(FORM_POSITION, "Form Position", "");
                    import_settings.AddBrowseSetting(IMPORT_FOLDER_PARAM_ID, "Import Folder", "Enter the folder on Dropbox to import from.");
                    // The Numeric validation applies to the text box; Load still reads the value
                    // with ValueAsInt32.
                    import_settings.AddTextSetting(FILE_LIMIT_PROPERTY_ID, "File import limit", "Specify the maximum number of files to import per session, or leave as 0 for unlimited.", ConnectorTextBoxValidations.Numeric, "0");
                    import_settings.AddCheckBoxSetting(DELETE_ON_IMPORT_PARAM_ID, "Delete on Import", "Delete the imported file from Dropbox, after download.", "true", "false");
                // Kept out of view; only its ISetting object is passed to the browse dialog.
                import_settings[FORM_POSITION].Visible = false;
                return true;
            }
        }
    }
}
