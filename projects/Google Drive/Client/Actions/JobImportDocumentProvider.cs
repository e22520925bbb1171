/*
 * Imports one document that the user picks from Google Drive into a job. SettingDefinitions
 * attaches OnBrowseSetting to the settings' browse event and registers three settings through the
 * nested Settings class. ImportDocument and OnBrowseSetting each start by loading those settings
 * and creating a Drive client from the connection settings. ImportDocument then shows a document
 * browse window that opens at the import folder, downloads the chosen file synchronously into the
 * target folder and records its Drive id as a document reference. OnBrowseSetting lets the user
 * choose the import folder itself and stores that folder's Drive id as the setting value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PriraTor.Connectors.Google.Drive.Library;
using PriraTor.Connectors.Google.Drive.UI;
using PriraTor.Connectors.Sdk;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters;
using GoogleDrive = Google.Apis.Drive;

namespace PriraTor.Connectors.Google.Drive.Client.Actions
{
    [ActionDescriptor("ImportDocument", "Import Document", Description = "Import a Document for processing.")]
    internal class JobImportDocumentProvider : IJobImportDocument
    {
        /// <summary>
        /// Used by both the import and the browse paths to build a Drive client from the connection
        /// settings.
        /// </summary>
        private readonly Connector _connector;

        public JobImportDocumentProvider(Connector connector)
        {
            _connector = connector;
        }

        public bool SettingDefinitions(IContext context, ISettings import_document_settings)
        {
            // The handler is attached before the settings are defined, so browsing the Import
            // Folder setting reaches OnBrowseSetting.
            import_document_settings.SettingBrowsing += OnBrowseSetting;
            return Settings.SettingDefinitions(context, import_document_settings);
        }

        public ActionResult ImportDocument(IContext context, ISettings connection_settings, ISettings import_document_settings,
            IEnumerable<string> files_to_import, IEnumerable<string> files_to_delete, string target_folder, out string returned_document_path,
            IDocumentReferenceCollection document_references)
        {
            // Set first so the out parameter is null on every early return, cancel and exception
            // path; only a successful download replaces it.
            returned_document_path = null;

            try
            {
                var settings = new Settings();
                settings.Load(import_document_settings);

                IDriveClient client;
                // If the client cannot be created, the action ends as an error before any window
                // opens.
                if (!_connector.CreateClient(context, connection_settings, out client))
                {
                    return ActionResult.Error;
                }

                // Browses documents rather than folders, starting at the saved ImportFolder value,
                // which OnBrowseSetting fills with the chosen folder's id.
                var pathPresenter = new BrowseWindowPresenter(new GoogleDriveBrowseWindowMediator(client, BrowseTypes.DOCUMENT), settings.ImportFolder);

                GoogleDrive.v3.Data.File selected;

                // Only a result equal to true counts as a confirmed choice; closing the window
                // without one leads to ActionResult.Cancel below.
                if (DialogUtil.ShowBrowseWindow(pathPresenter, context, settings.FormPosition, out selected) == true)
                {
                    context.LogDebugMessage(LogLevel.Verbose, "Item returned = " + selected.Id);

                    // GetAwaiter().GetResult() blocks until the download finishes and rethrows a
                    // failure as its original exception, which the catch below turns into an error
                    // result. DeleteOnImport is forwarded to the client unchanged.
                    var downloadResult = client.DownloadFileAsync(selected.Id, target_folder, settings.DeleteOnImport).GetAwaiter().GetResult();

                    if (downloadResult.Success)
                    {
                        // On success the result's Value becomes the document path that is handed
                        // back to the caller.
                        returned_document_path = downloadResult.Value;
                        context.LogDebugMessage(LogLevel.Verbose, "Download of file completed");
                        // Records the Drive file id under the key DOCID as an outbound reference,
                        // passing the same id for each of the three values.
                        document_references.Add("DOCID", "Document ID", selected.Id, selected.Id, selected.Id, DocumentReferenceTypes.OutBound);
                        return ActionResult.Success;
                    }

                    // The client's own error message is appended so the user sees the reason; the
                    // returned path stays null.
                    context.LogUserErrorMessage("Download of file from Google Drive failed - " + downloadResult.ErrorMessage);

                    return ActionResult.Error;

                }

                return ActionResult.Cancel;
            }
            catch (Exception ex)
            {
                // Any exception, including one rethrown by the download, is logged in full and
                // also reported to the user by its message.
                context.LogException(LogLevel.Error, ex);
                context.LogUserErrorMessage("ImportDocument Ex: " + ex.Message);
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

                // Only the Import Folder setting has a browse action; any other id skips the
                // switch and ends in the cancel at the bottom.
                switch (e.CurrentSetting.Id)
                {
                    case Settings.IMPORT_FOLDER_PARAM_ID:
                        {
                            // Folder browse mode, opening at the folder that is currently saved.
                            var pathPresenter = new BrowseWindowPresenter(new GoogleDriveBrowseWindowMediator(client, BrowseTypes.FOLDER),
                                                                          settings.ImportFolder);

                            GoogleDrive.v3.Data.File selected = null;

                            e.Context.LogDebugMessage(LogLevel.Verbose, "Showing Browse Form");

                            if (DialogUtil.ShowBrowseWindow(pathPresenter, e.Context, settings.FormPosition, out selected) == true)
                            {
                                // The folder's Drive id, not its name, becomes the new value;
                                // returning here skips the cancel at the end.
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
        /// Load must run before any property is read, and it looks up the same ids that
        /// SettingDefinitions registers.
        /// </summary>
        class Settings
        {
            /// <summary> Array of file types supported. </summary>
            public static readonly string[] IMPORT_FILE_TYPES = new[]
            {"bmp","gif","jpg","jp2","tif","tiff", "pdf", "png"};

            public const string FORM_POSITION = "FormPosition";
            public const string IMPORT_FOLDER_PARAM_ID = "ImportFolder";
            public const string DELETE_ON_IMPORT_PARAM_ID = "DeleteOnImport";

            /// <summary>
            /// File arg string
            /// </summary>
            public static string FileTypes
            {
                // Builds a filter string from the extensions, for example bmp and gif give
                // "*.bmp|*.gif"; with all eight entries the string ends in "*.pdf|*.png".
                get { return string.Join("|", IMPORT_FILE_TYPES.Select(x => "*." + x).ToList()); }
            }

            //SETTINGS
            public ISetting FormPosition { get; private set; }
            public string ImportFolder { get; private set; }
            public bool DeleteOnImport { get; private set; }

            public void Load(ISettings action_settings)
            {
                // FormPosition is kept as the setting object itself rather than its text and is
                // passed in that form to the browse window.
                FormPosition = action_settings[FORM_POSITION];
                ImportFolder = action_settings[IMPORT_FOLDER_PARAM_ID].Value;
                // Checked reads the checkbox, which SettingDefinitions defines with the values
                // "true" and "false" and leaves unchecked by default.
                DeleteOnImport = action_settings[DELETE_ON_IMPORT_PARAM_ID].Checked;
            }

            public static bool SettingDefinitions(IContext context, ISettings import_settings)
            {
                import_settings.AddTextSetting(FORM_POSITION, "Form Position", "");

                import_settings.AddBrowseSetting(IMPORT_FOLDER_PARAM_ID, "Import Folder", 
                                                 "Enter the folder on Google Drive to import from.");

                import_settings.AddCheckBoxSetting(DELETE_ON_IMPORT_PARAM_ID, "Delete on Import",
                                                    "Delete the imported file from Google Drive, after download.",
                                                    "true", "false", false);

                // Form Position is registered like the other settings but is hidden, so it is not
                // offered to the user for editing.
                import_settings[FORM_POSITION].Visible = false;

                return true;
            }
        }
    }
}
