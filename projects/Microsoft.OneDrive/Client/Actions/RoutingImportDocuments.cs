/*
 * Imports files from a OneDrive folder into a local target folder during routing.
 * SettingDefinitions declares the source folder, a per-session file limit, a delete-after-download
 * flag and browse-window options, and hooks OnBrowseSetting so the folder can be picked and stored
 * as a serialised id. ImportDocumentsAsync reads those settings back and creates a client. It
 * flattens the requested and to-delete file lists into pipe-separated strings and passes
 * everything to DownloadFilesAsync. Failures are logged and returned as error results rather than
 * thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.Microsoft.OneDrive.Common;
using PriraTor.Connectors.Microsoft.OneDrive.Library;
using PriraTor.Connectors.Microsoft.OneDrive.UI;
using PriraTor.Connectors.Microsoft.OneDrive.UI.WPF;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Import;
using PriraTor.Connectors.Sdk.Extensions;
using PriraTor.Integrations.UI.BrowseWindow;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.Microsoft.OneDrive.Client.Actions
{
    class RoutingImportDocuments : IRoutingImportDocuments
    {
        private const string IMPORT_FOLDER_PROPERTY_ID = "ImportFolder";
        /// <summary>
        /// The limit is stored as text that the settings UI restricts to integers, and the loader
        /// parses it back into an int.
        /// </summary>
        private const string FILE_LIMIT_PROPERTY_ID = "FileCountLimit";
        private const string DELETE_ON_DOWNLOAD_PARAM_ID = "DeleteOnDownload";

        readonly Connector _connector;

        public RoutingImportDocuments(Connector connector)
        {
            _connector = connector;
        }

        public bool SettingDefinitions(IContext context, ISettings import_documents_settings)
        {
            import_documents_settings.AddBrowseSetting(IMPORT_FOLDER_PROPERTY_ID, "Folder", "Enter the folder on Microsoft OneDrive to import from.", ConnectorBrowseButtons.Folder);
            // The default "0" matches the loader's fallback, and the description presents 0 as
            // meaning no limit.
            import_documents_settings.AddTextSetting(FILE_LIMIT_PROPERTY_ID, "File import limit", "Specify the maximum number of files to import per session, or leave as 0 for unlimited.", ConnectorTextBoxValidations.IntegersOnly, "0");
            import_documents_settings.AddCheckBoxSetting(DELETE_ON_DOWNLOAD_PARAM_ID, "Delete on Download", "Delete the downloaded file from Microsoft OneDrive, after download.");
            import_documents_settings.AddBrowseWindowSettings();

            // Optionally perform custom code when user clicks a browse button for a parameter defined above
            import_documents_settings.SettingBrowsing += OnBrowseSetting;

            return true;
        }

        private RoutingImportDocumentsSettings LoadRoutingImportDocumentsSettings(ISettings action_settings)
        {
            // Empty folder values become null, and a limit that cannot be read as Int32 falls back
            // to 0. DeleteOnDownload takes the checkbox state.
            return new RoutingImportDocumentsSettings
            {
                BrowseWindowSettings = action_settings.LoadBrowseWindowSettings(),
                ImportFolder = string.IsNullOrEmpty(action_settings[IMPORT_FOLDER_PROPERTY_ID].Value)
                    ? null
                    : action_settings[IMPORT_FOLDER_PROPERTY_ID].Value,
                FileCountLimit = action_settings[FILE_LIMIT_PROPERTY_ID].ValueAsInt32(0),
                DeleteOnDownload = action_settings[DELETE_ON_DOWNLOAD_PARAM_ID].Checked
            };
        }

        private void OnBrowseSetting(object sender, SettingBrowsingEventArgs e)
        {
            try
            {
                var typed_settings = LoadRoutingImportDocumentsSettings(e.ActionSettings);
            
                // get client - create on demand
                if (!_connector.CreateClient(e.Context, e.ConnectionSettings, out OneDriveClient client))
                {
                    e.Cancel = true;
                    return;
                }

                // Only the import folder setting opens the browse window, and any other setting
                // reaches the cancellation at the end.
                if (e.CurrentSetting.Id == IMPORT_FOLDER_PROPERTY_ID)
                {
                    var mediator = new OneDriveBrowseWindowMediator(
                        e.Context, client,
                        // To restrict what can be selected from BrowseWindow, used an array of supported browse types:
                        BrowseTypes.DRIVE, BrowseTypes.FOLDER);

                    // display the browse window and examine the result
                    e.Context.Logger.LogInformation("Showing Browse Form");
                    // Comparing the result with true means a declined or closed dialog is treated
                    // the same as a failure.
                    var (result, id) = DialogUtil.ShowBrowseWindowForId(e.Context, mediator, typed_settings.ImportFolder, typed_settings.BrowseWindowSettings);
                    if (result == true)
                    {
                        // This is the only path that stores a value and skips the final
                        // cancellation.
                        e.NewValue = IdHandler.Serialise(id);
                        e.Context.Logger.LogInformation($"Item returned = Drive Id: {id?.DriveId}, Item Id: {id?.ItemId}");
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                e.Context.Logger.LogWarning(ex, ex.ToString());
                e.Context.LogUserErrorMessage($"OnBrowseSetting Ex: {ex.Message}");
            }
            // Reached on a non-matching setting id, an unconfirmed dialog or a caught exception.
            e.Cancel = true;
        }

        public async Task<ImportedDocumentsResult> ImportDocumentsAsync(IContext context, ISettings connection_settings, ISettings import_documents_settings, 
            IEnumerable<string> files_to_import, IEnumerable<string> files_to_delete, string target_folder, CancellationToken cancellation_token = default)
        {
            try
            {
                var typed_settings = LoadRoutingImportDocumentsSettings(import_documents_settings);
            
                // get client - create on demand
                if (!_connector.CreateClient(context, connection_settings, out OneDriveClient client))
                {
                    // A connection failure returns an error result with a fixed message instead of
                    // throwing.
                    return ImportedDocumentsResult.Error("Connect error");
                }

                // Each list reaches the client as one string joined with "|". For example,
                // ["a.pdf", "b.pdf"] becomes "a.pdf|b.pdf", and a null list becomes an empty
                // string.
                var filesToImport = files_to_import != null 
                    ? string.Join("|", files_to_import)
                    : string.Empty;
                var filesToDelete = files_to_delete != null
                    ? string.Join("|", files_to_delete)
                    : string.Empty;

                // If Deserialise returns null, the null-conditional accesses below pass null item,
                // drive and user ids rather than throwing here.
                var idHandler = IdHandler.Deserialise(typed_settings.ImportFolder);

                // ConfigureAwait(false) avoids resuming on a captured context. The cancellation
                // token is passed through so the download itself can stop early.
                ClientResult<List<string>> results = await client.DownloadFilesAsync(
                    idHandler?.ItemId,
                    filesToImport, filesToDelete, 
                    target_folder, 
                    typed_settings.DeleteOnDownload,
                    typed_settings.FileCountLimit,
                    idHandler?.DriveId,
                    idHandler?.UserId,
                    cancellation_token).ConfigureAwait(false);

                // A cancelled download is not reported to the user as a failure, and in every case
                // the client result is converted and returned.
                if (!results.Success && !results.Cancelled)
                {
                    context.LogUserErrorMessage("Download of files from Microsoft OneDrive failed");
                }

                return results.ToImportedDocumentsResult();
            }
            catch (Exception ex)
            {
                // Any exception, including one raised while loading settings, is logged in full
                // and returned as an error result carrying its message.
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage($"ImportDocuments Ex: {ex.Message}");
                
                return ImportedDocumentsResult.Error(ex.Message);
            }
        }
    }
}
