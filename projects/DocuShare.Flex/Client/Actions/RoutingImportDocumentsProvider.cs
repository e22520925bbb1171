/*
 * Imports documents from a DocuShare Flex folder during routing. SettingDefinitions declares the
 * folder, a file-count limit, a delete-on-download flag and a hidden FormPosition, and subscribes
 * OnBrowseSetting, which shows a folder browse window and stores the chosen folder's handle. At
 * run time, ImportDocuments reads the same settings through the nested Settings class and builds a
 * client from the shared Connector. It then hands the folder, both file lists, the target folder
 * and both options to the client's download call and maps the download's success to the action
 * result.
 */
using System;
using System.Collections.Generic;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters;
using PriraTor.Connectors.Sdk.Extensions;
using PriraTor.Connectors.DocuShare.Flex.Library;
using PriraTor.Connectors.DocuShare.Flex.UI;

namespace PriraTor.Connectors.DocuShare.Flex.Client.Actions
{
    [ActionDescriptor("RouteImportDocuments", "Route Import Documents", Description = "Import Documents using Routing.")]
    internal class RoutingImportDocumentsProvider : IRoutingImportDocuments, IActionProvider
    {
        /// <summary>
        /// Shared connector that builds a new Flex client for each browse or import call.
        /// </summary>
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

        /// <summary>
        /// Every path except a confirmed folder pick ends at the e.Cancel assignment at the bottom.
        /// A failed client, another setting id, a closed window and an exception all cancel, so
        /// NewValue is set only on a real choice.
        /// </summary>
        private void OnBrowseSetting(object sender, SettingBrowsingEventArgs e)
        {
            try
            {
                var settings = new Settings();
                settings.Load(e.ActionSettings);

                IFlexClient client;
                if (!_connector.CreateClient(e.Context, e.ConnectionSettings, out client))
                {
                    e.Cancel = true;
                    return;
                }

                switch (e.CurrentSetting.Id)
                {
                    case Settings.IMPORT_FOLDER_PROPERTY_ID:
                        {
                            // The browse window starts at the stored ImportFolder, or with null
                            // when the setting is empty, because Load turns empty text into null.
                            var browseMediator = new Sdk.UI.BrowseWindow.Presenters.BrowseWindowPresenter(new FlexBrowseWindowMediator(client, BrowseTypes.FOLDER),
                                settings.ImportFolder);
                            Library.Models.Folder folder = null;
                            e.Context.LogDebugMessage(LogLevel.Debug, $"Showing Browse Form");
                            var returnValue = DialogUtil.ShowBrowseWindow<BrowseWindowPresenter, Library.Models.Folder>(browseMediator, e.Context, settings.FormPosition, out folder);
                            if (returnValue == true)
                            {
                                // The folder's handle is what the setting stores and what
                                // ImportDocuments later passes to the download as the source
                                // folder.
                                e.NewValue = folder.Handle;
                                e.Context.LogDebugMessage(LogLevel.Debug, $"Item returned = {folder.Handle}");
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

            e.Cancel = true;
        }

        /// <summary>
        /// returned_document_path is set to empty first, so the out value is defined on every
        /// return, including errors. Returns Error when no client can be built, when the download
        /// reports failure or when an exception is thrown; otherwise returns Success.
        /// </summary>
        public ActionResult ImportDocuments(IContext context, ISettings connection_settings, ISettings import_documents_settings, IEnumerable<string> files_to_import, IEnumerable<string> files_to_delete, string target_folder, out string returned_document_path, IDocumentReferenceCollection document_references)
        {
            returned_document_path = "";

            try
            {
                var settings = new Settings();
                settings.Load(import_documents_settings);

                Library.IFlexClient client;
                if (!_connector.CreateClient(context, connection_settings, out client)) return ActionResult.Error;

                // Both file lists pass through NonNull and are then joined into single
                // "|"-separated strings. For ["a.pdf", "b.pdf"] the result is "a.pdf|b.pdf", and
                // an empty list gives an empty string.
                var linked_filenames = String.Join("|", files_to_import.NonNull());
                var local_filenames = String.Join("|", files_to_delete.NonNull());

                // The wait is synchronous and blocks the caller until the client finishes.
                // FileCountLimit and DeleteOnDownload are passed through unchanged, so a limit of
                // 0 reaches the client as 0.
                var downloadResponse = client.DownloadFilesAsync(settings.ImportFolder,
                    linked_filenames,
                    local_filenames,
                    target_folder,
                    settings.DeleteOnDownload,
                    settings.FileCountLimit).GetAwaiter().GetResult();

                if (downloadResponse.Success)
                {
                    return ActionResult.Success;
                }
                else
                {
                    context.LogUserErrorMessage($"Download of files from DocuShare Flex failed");
                    return ActionResult.Error;
                }
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex);
                context.LogUserErrorMessage("ImportDocuments Ex: " + ex.Message);

                return ActionResult.Error;

            }
        }


        /// <summary>
        /// Holds the parsed import settings. Load has to run before any property is read, because
        /// the constructor sets nothing and ImportFolder would stay null and FileCountLimit 0.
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

                var import_library = action_settings[IMPORT_FOLDER_PROPERTY_ID].Value;
                // Empty folder text becomes null, so the browse window and the download call both
                // see null for "no folder".
                ImportFolder = String.IsNullOrEmpty(import_library) ? null : import_library;

                // Reads the limit as an integer with 0 given as the default; the setting's own
                // help text describes 0 as unlimited.
                FileCountLimit = action_settings[FILE_LIMIT_PROPERTY_ID].ValueAsInt32(0);
                DeleteOnDownload = action_settings[DELETE_ON_DOWNLOAD_PARAM_ID].Checked;
            }

            /// <summary>
            /// FormPosition is declared and then hidden. The folder can't be edited directly, so it
            /// is set only by browsing. The limit accepts numeric text and is preset to "0". Delete
            /// on Download is a checkbox that Load reads through its Checked state.
            /// </summary>
            public static bool SettingDefinitions(IContext context, ISettings import_documents_settings)
            {
                import_documents_settings.AddTextSetting(FORM_POSITION,
                                       "Form Position",
                                       "",
                                       ConnectorTextBoxValidations.CONN_TEXTBOX_ALPHANUMERIC,
                                       "",
                                       "");

                import_documents_settings.AddBrowseSetting(IMPORT_FOLDER_PROPERTY_ID,
                                               "Folder",
                                               "Enter the folder on DocuShare Flex to import from.",
                                               ConnectorBrowseButtons.CONN_BROWSE_ONELINE_CUSTOM,
                                               ConnectorEditModes.CONN_DISABLE_EDIT);

                import_documents_settings.AddTextSetting(FILE_LIMIT_PROPERTY_ID,
                                                        "File import limit",
                                                        "Specify the maximum number of files to import per session, or leave as 0 for unlimited.",
                                                        ConnectorTextBoxValidations.CONN_TEXTBOX_NUMERIC,
                                                        "0", "");

                import_documents_settings.AddCheckBoxSetting(DELETE_ON_DOWNLOAD_PARAM_ID,
                                                             "Delete on Download",
                                                             "Delete the downloaded file from DocuShare Flex, after download.",
                                                             "true",
                                                             "false");


                import_documents_settings[FORM_POSITION].Visible = false;


                return true;
            }
        }
    }
}
