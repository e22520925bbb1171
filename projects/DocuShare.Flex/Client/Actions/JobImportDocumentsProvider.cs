/*
 * Downloads documents in bulk from a configured DocuShare Flex folder into the job's target
 * folder, with no picker shown during the import. SettingDefinitions registers the folder, a
 * file-count limit, a delete-on-import flag and a hidden form-position setting. It also hooks
 * OnBrowseSetting so the folder can be chosen in a folder browser while configuring.
 * ImportDocuments loads those settings and creates a client through the shared Connector. It joins
 * the caller's import and delete lists into pipe-separated strings and passes everything to one
 * DownloadFilesAsync call, mapping its success flag to the action result.
 */
using PriraTor.Connectors.DocuShare.Flex.Library;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters;
using PriraTor.Connectors.DocuShare.Flex.UI;
using PriraTor.Connectors.Sdk.Extensions;
using PriraTor.Connectors.Sdk.UI.Shared.Common;
using System;
using System.Collections.Generic;
using PriraTor.Connectors.Sdk.Common;

namespace PriraTor.Connectors.DocuShare.Flex.Client.Actions
{
    #region Import Documents
    [ActionDescriptor("ImportDocuments", "Import Documents", Description = "Import Documents for processing.")]
    internal class JobImportDocumentsProvider : IJobImportDocuments
    {
        /// <summary>
        /// Used to create a fresh IFlexClient for each call; no client is kept by this class.
        /// </summary>
        private readonly Connector _connector;

        #region Constructors
        public JobImportDocumentsProvider(Connector connector)
        {
            _connector = connector;
        }
        #endregion

        /// <summary>
        /// Typed view of this action's settings, rebuilt on every call. Its id constants must match
        /// between SettingDefinitions and Load, or stored values are no longer found.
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

                // Zero is the fallback given to ValueAsInt32 and, by the setting's own
                // description, means no limit. The number goes unchanged to DownloadFilesAsync.
                FileCountLimit = action_settings[FILE_LIMIT_PROPERTY_ID].ValueAsInt32(0);

                string folder = action_settings[IMPORT_FOLDER_PARAM_ID].Value;
                // An empty or null folder value becomes null before it reaches the download call.
                ImportFolder = string.IsNullOrEmpty(folder) ? null : folder;

                DeleteOnImport = action_settings[DELETE_ON_IMPORT_PARAM_ID].Checked;
            }

            public static bool SettingDefinitions(IContext context, ISettings import_settings)
            {
                import_settings.AddTextSetting(FORM_POSITION, "Form Position", "", ConnectorTextBoxValidations.None);

                import_settings.AddBrowseSetting(IMPORT_FOLDER_PARAM_ID, "Import Folder",
                    "Enter the folder on DocuShare Flex to import from.");

                // Validated as an integer with a default of "0", matching the fallback used in
                // Load.
                import_settings.AddTextSetting(FILE_LIMIT_PROPERTY_ID, "File import limit",
                    "Specify the maximum number of files to import per session, or leave as 0 for unlimited.",
                    ConnectorTextBoxValidations.Integer, "0");

                import_settings.AddCheckBoxSetting(DELETE_ON_IMPORT_PARAM_ID, "Delete on Import",
                    "Delete the imported file from DocuShare Flex, after download.", "true", "false", false);

                // Hidden so the form position is stored but not edited by the user.
                import_settings[FORM_POSITION].Visible = false;

                return true;
            }
        }
        #region Interface Implementation

        public bool SettingDefinitions(IContext context, ISettings import_document_settings)
        {
            // Attaches the folder-browse handler to these settings so the Import Folder setting
            // can be filled from DocuShare Flex.
            import_document_settings.SettingBrowsing += OnBrowseSetting;

            return Settings.SettingDefinitions(context, import_document_settings);
        }

        public ActionResult ImportDocuments(IContext context, ISettings connection_settings, ISettings import_documents_settings,
                       IEnumerable<string> files_to_import, IEnumerable<string> files_to_delete, string target_folder,
                       out string returned_document_path, IDocumentReferenceCollection document_references)
        {
            // Neither this out value nor document_references is filled on any path of this action,
            // so callers always get null here.
            returned_document_path = null;

            try
            {
                Settings action_settings = new Settings();
                action_settings.Load(import_documents_settings);

                if (!_connector.CreateClient(context, connection_settings, out IFlexClient flexClient))
                    return ActionResult.Failed;

                // NonNull is applied first, then entries are joined with "|". For example
                // ["a.pdf", "b.tif"] gives "a.pdf|b.tif", and an empty list gives "".
                var fileToImport = string.Join("|", files_to_import.NonNull());
                var fileToDelete = string.Join("|", files_to_delete.NonNull());

                // One blocking call hands over the folder (possibly null), both joined lists, the
                // target folder, the delete flag and the limit.
                var resultOfDownload = flexClient.DownloadFilesAsync(action_settings.ImportFolder, fileToImport,
                    fileToDelete, target_folder, action_settings.DeleteOnImport, action_settings.FileCountLimit)
                    .GetAwaiter()
                    .GetResult();

                if (resultOfDownload.Success)
                {
                    context.LogDebugMessage("Download of files completed");

                    return ActionResult.Successful;
                }
                else
                {
                    // Unlike the single-document import, the result's error detail is not included
                    // in this message.
                    context.LogUserErrorMessage($"Download of files from DocuShare Flex failed");
                }

                return ActionResult.Failed;
            }
            catch (Exception ex)
            {
                context.LogException(ex);
                // Exceptions are logged in full and summarised for the user; the method then
                // returns Failed.
                context.LogUserErrorMessage($"ImportDocuments Ex: {ex.Message}");
            }

            return ActionResult.Failed;
        }
        #endregion

        #region Events

        /// <summary>
        /// Handles browse requests for the import-folder setting only. A confirmed folder choice
        /// writes its handle to e.NewValue. Any other setting, a client failure, a dismissed dialog
        /// or an exception leaves e.Cancel set to true.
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
                    var browse_folder = (Library.Models.Folder)null;

                    e.Context.LogDebugMessage("Showing Browse Form");

                    bool? user_response = DialogUtil.ShowBrowseWindow(presenter, e.Context,
                                                                      settings.FormPosition, out browse_folder);

                    // Only an explicit true counts as a selection; false or null falls through to
                    // cancellation.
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

            // Reached on every path except a confirmed selection, which returns early above.
            e.Cancel = true;
        }
        #endregion
    }
    #endregion
}
