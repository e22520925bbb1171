/*
 * Lets a user pick a single document from DocuShare Flex and downloads it into the job's target
 * folder. SettingDefinitions registers an import folder, a delete-on-import flag and a hidden
 * form-position setting, and hooks OnBrowseSetting so the folder can be chosen in a folder
 * browser. ImportDocument loads those settings into a fresh Settings object and creates a client
 * through the shared Connector. It then shows a document browser that opens at the saved folder,
 * downloads the chosen item and records its handle as a document reference. ImportDocument and
 * OnBrowseSetting catch exceptions, log them and report failure instead of throwing.
 */
using PriraTor.Connectors.DocuShare.Flex.Library;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters;
using PriraTor.Connectors.DocuShare.Flex.UI;
using PriraTor.Connectors.Sdk.UI.Shared.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PriraTor.Connectors.DocuShare.Flex.Client.Actions
{
    #region Import Document
    [ActionDescriptor("ImportDocument", "Import Document", Description = "Import a Document for processing.")]
    internal class JobImportDocumentProvider : IJobImportDocument
    {
        /// <summary>
        /// Used to build a new IFlexClient from the connection settings on every call; this class
        /// keeps no client between calls.
        /// </summary>
        private readonly Connector _connector;

        #region Constructors
        public JobImportDocumentProvider(Connector connector)
        {
            _connector = connector;
        }
        #endregion

        /// <summary>
        /// Typed view of the action's settings, created and loaded anew on each call so it reflects
        /// the values stored at that moment. The id constants link SettingDefinitions to Load, so
        /// renaming one stops Load from finding values saved under the old id.
        /// </summary>
        class Settings
        {
            public const string FORM_POSITION = "FormPosition";
            public const string IMPORT_FOLDER_PARAM_ID = "ImportFolder";
            public const string DELETE_ON_IMPORT_PARAM_ID = "DeleteOnImport";

            public static readonly string[] IMPORT_FILE_TYPES = { "bmp", "gif", "jpg", "jp2", "tif", "tiff", "pdf", "png" };

            /// <summary>
            /// Builds a filter string from the extensions, for example
            /// "*.bmp|*.gif|*.jpg|*.jp2|*.tif|*.tiff|*.pdf|*.png".
            /// </summary>
            public static string FileTypes => string.Join("|", IMPORT_FILE_TYPES.Select(x => $"*.{x}").ToList());

            public ISetting FormPosition { get; private set; }

            public string ImportFolder { get; private set; }

            public bool DeleteOnImport { get; private set; }

            public void Load(ISettings action_settings)
            {
                FormPosition = action_settings[FORM_POSITION];

                string folder = action_settings[IMPORT_FOLDER_PARAM_ID].Value;
                // An empty or null value becomes null, so later code sees either a folder value or
                // null and never an empty string.
                ImportFolder = string.IsNullOrEmpty(folder) ? null : folder;

                DeleteOnImport = action_settings[DELETE_ON_IMPORT_PARAM_ID].Checked;
            }

            public static bool SettingDefinitions(IContext context, ISettings import_settings)
            {
                import_settings.AddTextSetting(FORM_POSITION, "Form Position", "", ConnectorTextBoxValidations.None);

                import_settings.AddBrowseSetting(IMPORT_FOLDER_PARAM_ID, "Import Folder",
                    "Enter the folder on DocuShare Flex to import from.");

                // The checkbox is stored as "true" or "false" and is unchecked by default; Load
                // reads it through Checked.
                import_settings.AddCheckBoxSetting(DELETE_ON_IMPORT_PARAM_ID, "Delete on Import",
                    "Delete the imported file from DocuShare Flex, after download.", "true", "false", false);

                // Form Position is stored with the action but hidden, so it is not offered for
                // editing.
                import_settings[FORM_POSITION].Visible = false;

                return true;
            }
        }
        #region Interface Implementation

        public bool SettingDefinitions(IContext context, ISettings import_document_settings)
        {
            // Hooks OnBrowseSetting to this settings collection so a browse request on the
            // import-folder setting opens the folder browser.
            import_document_settings.SettingBrowsing += OnBrowseSetting;

            return Settings.SettingDefinitions(context, import_document_settings);
        }

        public ActionResult ImportDocument(IContext context, ISettings connection_settings, ISettings import_document_settings, 
                       IEnumerable<string> files_to_import, IEnumerable<string> files_to_delete, string target_folder, 
                       out string returned_document_path, IDocumentReferenceCollection document_references)
        {
            // Assigned first because an out parameter must be set on every path; it stays null
            // unless the download succeeds.
            returned_document_path = null;

            try
            {
                Settings action_settings = new Settings();
                action_settings.Load(import_document_settings);

                // If no client can be made, the action fails without logging a message of its own.
                if (!_connector.CreateClient(context, connection_settings, out IFlexClient flexClient))
                    return ActionResult.Failed;

                // The DOCUMENT browse type makes the user pick a document, starting at the saved
                // import folder, which is null when unset.
                var presenter = new BrowseWindowPresenter(
                    new FlexBrowseWindowMediator(flexClient, BrowseTypes.DOCUMENT), action_settings.ImportFolder);
                var browse_folder = (Library.Models.Document)null;

                bool? user_response = DialogUtil.ShowBrowseWindow(presenter, context,
                                                                  action_settings.FormPosition, out browse_folder);

                // Only an explicit true continues. False or null from the dialog both lead to
                // Cancel below, not Failed.
                if (null != user_response && true == user_response)
                {
                    context.LogDebugMessage($"Item returned = {browse_folder.Handle}");

                    // The interface method is synchronous, so the async download is waited on
                    // here. The delete flag from the settings is passed straight through.
                    var resultOfDownload = flexClient
                        .DownloadFileAsync(browse_folder.Handle, target_folder, action_settings.DeleteOnImport)
                        .GetAwaiter()
                        .GetResult();

                    if (resultOfDownload.Success)
                    {
                        // Set only on success, so callers receive null for every other outcome.
                        returned_document_path = resultOfDownload.Value;

                        context.LogDebugMessage("Download of file completed");

                        // Records the document handle as a string reference under DOCID, passing
                        // the same handle for all three value arguments.
                        document_references.Add("DOCID", "Document ID", browse_folder.Handle, browse_folder.Handle,
                            browse_folder.Handle, DocumentReferenceTypes.String);

                        return ActionResult.Successful;
                    }
                    else
                    {
                        // The client's error message is shown to the user; the action then returns
                        // Failed.
                        context.LogUserErrorMessage($"Download of file from DocuShare Flex failed - {resultOfDownload.ErrorMessage}");
                    }

                    return ActionResult.Failed;
                }

                return ActionResult.Cancel;
            }
            catch (Exception ex)
            {
                // Any exception is logged in full, reported briefly to the user and turned into
                // Failed.
                context.LogException(ex);
                context.LogUserErrorMessage($"ImportDocument Ex: {ex.Message}");
            }

            return ActionResult.Failed;
        }
        #endregion

        #region Events

        /// <summary>
        /// Runs when a browse is requested for a setting, and handles only the import-folder
        /// setting. A confirmed choice sets e.NewValue to the folder handle and returns. Every
        /// other case ends with e.Cancel set: another setting, no client, a dismissed dialog or an
        /// exception. Settings come from e.ActionSettings, so the browser opens at the folder
        /// currently stored.
        /// </summary>
        protected void OnBrowseSetting(object sender, SettingBrowsingEventArgs e)
        {
            try
            {
                var settings = new Settings();
                settings.Load(e.ActionSettings);

                if (!_connector.CreateClient(e.Context, e.ConnectionSettings, out IFlexClient flexClient))
                {
                    e.Cancel = true;
                    return;
                }

                var setting_id = e.CurrentSetting.Id;

                if (setting_id == Settings.IMPORT_FOLDER_PARAM_ID)
                {
                    var presenter = new BrowseWindowPresenter(
                        new FlexBrowseWindowMediator(flexClient, BrowseTypes.FOLDER), settings.ImportFolder);
                    // Uses the folder model, matching BrowseTypes.FOLDER, rather than the document
                    // model used during import.
                    var browse_folder = (Library.Models.Folder)null;

                    e.Context.LogDebugMessage("Showing Browse Form");

                    bool? user_response = DialogUtil.ShowBrowseWindow(presenter, e.Context,
                                                                      settings.FormPosition, out browse_folder);

                    if (null != user_response && true == user_response)
                    {
                        e.NewValue = browse_folder.Handle;
                        e.Context.LogDebugMessage($"Item returned = {browse_folder.Handle}");

                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                e.Context.LogException(ex);
                e.Context.LogUserErrorMessage($"OnBrowseSetting Ex: {ex.Message}");
            }

            // Reached by every path that did not return after a confirmed selection.
            e.Cancel = true;
        }
        #endregion
    }
    #endregion
}
