/*
 * Implements a batch import action that downloads files from a OneDrive folder chosen earlier in
 * the action settings, with no window shown at run time. SettingDefinitions declares the folder,
 * file count limit, delete-on-import and browse-window settings and hooks OnBrowseSetting, which
 * lets the user pick a drive or folder and stores it as a serialised node. ImportDocumentsAsync
 * reloads the settings through LoadJobImportDocumentsSettings and deserialises that node. It
 * passes the node's ids, the pipe-joined file lists and the limit to the client's
 * DownloadFilesAsync, then maps the outcome to an ImportedDocumentsResult.
 */
using PriraTor.Connectors.Microsoft.OneDrive.Common;
using PriraTor.Connectors.Microsoft.OneDrive.Library;
using PriraTor.Connectors.Microsoft.OneDrive.UI;
using PriraTor.Connectors.Microsoft.OneDrive.UI.WPF;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Import;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Core.Model;
using PriraTor.Connectors.Sdk.Extensions;
using PriraTor.Integrations.UI.BrowseWindow;
using PriraTor.Integrations.UI.BrowseWindow.Model;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PriraTor.Connectors.Microsoft.OneDrive.Client.Actions
{
    /// <summary>
    /// Typed snapshot of the action settings, built by LoadJobImportDocumentsSettings.
    /// </summary>
    record JobImportDocumentsSettings
    {
        public IBrowseWindowSettings BrowseWindowSettings { get; init; }
        public string ImportFolder { get; init; }
        /// <summary>
        /// The help text says 0 means unlimited. This code does not interpret the value; it passes
        /// it unchanged to DownloadFilesAsync.
        /// </summary>
        public int FileCountLimit { get; init; }
        public bool DeleteOnImport { get; init; }
    }

    class JobImportDocuments : IJobImportDocuments
    {
        /// <summary>
        /// Setting ids shared by SettingDefinitions, the loader and OnBrowseSetting; they must
        /// match for the lookups to find stored values.
        /// </summary>
        private const string FILE_LIMIT_PROPERTY_ID = "FileCountLimit";
        private const string IMPORT_FOLDER_PARAM_ID = "ImportFolder";
        private const string DELETE_ON_IMPORT_PARAM_ID = "DeleteOnImport";

        /// <summary>
        /// Used to create a new OneDrive client on every import and every browse click.
        /// </summary>
        private readonly Connector _connector;

        public JobImportDocuments(Connector connector)
        {
            _connector = connector;
        }


        /// <summary>
        /// Registers the folder, limit, delete and browse-window settings and attaches the browse
        /// handler. Always returns true.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings import_document_settings)
        {
            import_document_settings.AddBrowseSetting(IMPORT_FOLDER_PARAM_ID,
                                                      "Import Folder",
                                                      "Enter the folder on Microsoft OneDrive to import from.",
                                                      ConnectorBrowseButtons.Edit,
                                                      ConnectorEditModes.Allow);

            // Numeric validation with a default of "0", so by default there is no limit.
            import_document_settings.AddTextSetting(FILE_LIMIT_PROPERTY_ID,
                                                    "File import limit",
                                                    "Specify the maximum number of files to import per session, or leave as 0 for unlimited.",
                                                    ConnectorTextBoxValidations.Numeric, "0");

            import_document_settings.AddCheckBoxSetting(DELETE_ON_IMPORT_PARAM_ID,
                                                        "Delete on Import",
                                                        "Delete the imported file from Microsoft OneDrive, after download.",
                                                        "true",
                                                        "false",
                                                        false);

            import_document_settings.AddBrowseWindowSettings();

            //Provide this event handler to enable the browse ("...") button
            import_document_settings.SettingBrowsing += OnBrowseSetting;

            return true;
        }


        /// <summary>
        /// Load action settings into useable class object
        /// </summary>
        /// <param name="action_settings"></param>
        /// <returns></returns>
        private JobImportDocumentsSettings LoadJobImportDocumentsSettings(ISettings action_settings)
        {
            // An empty import folder becomes null, which then goes into IdHandler.Deserialise
            // below. FileCountLimit is read through ValueAsInt32 with 0 passed as its argument.
            return new JobImportDocumentsSettings
            {
                // Import Browse Window Settings
                BrowseWindowSettings = action_settings.LoadBrowseWindowSettings(),

                FileCountLimit = action_settings[FILE_LIMIT_PROPERTY_ID].ValueAsInt32(0),
                
                ImportFolder = string.IsNullOrEmpty(action_settings[IMPORT_FOLDER_PARAM_ID].Value) ? null
                                                                                                   : action_settings[IMPORT_FOLDER_PARAM_ID].Value,

                DeleteOnImport = action_settings[DELETE_ON_IMPORT_PARAM_ID].Checked,
            };
        }


        /// <summary>
        /// Downloads files from the configured folder into target_folder without showing a window.
        /// Client or download failures come back as a result object, not as an exception.
        /// </summary>
        public async Task<ImportedDocumentsResult> ImportDocumentsAsync(IContext context,
                                                                             ISettings connection_settings,
                                                                             ISettings import_documents_settings,
                                                                             IEnumerable<string> files_to_import,
                                                                             IEnumerable<string> files_to_delete,
                                                                             string target_folder,
                                                                             System.Threading.CancellationToken cancellation_token = default)
        {
            try
            {
                //Get the settings
                var settings = LoadJobImportDocumentsSettings(import_documents_settings);
                
                //Create the OneDriveClient for use
                if (!_connector.CreateClient(context, connection_settings, out var client))
                    return ImportedDocumentsResult.Error("Connect error");
                
                // Each list becomes one pipe-delimited string for DownloadFilesAsync. For example,
                // ["a.pdf", "b.pdf"] becomes "a.pdf|b.pdf". A null list and an empty list both
                // become an empty string.
                string files_to_import_str = files_to_import != null ? String.Join("|", files_to_import) : String.Empty;
                string files_to_delete_str = files_to_delete != null ? String.Join("|", files_to_delete) : String.Empty;

                // Turns the string stored by OnBrowseSetting back into a node. If the result is
                // null, the null-conditional accesses below pass null ids.
                var import_folder = IdHandler.Deserialise(settings.ImportFolder);

                // ConfigureAwait(false) lets the continuation run off the caller's context. The
                // code after it only logs and builds the result.
                var result_model = await client.DownloadFilesAsync(import_folder?.ItemId, files_to_import_str, files_to_delete_str, target_folder, settings.DeleteOnImport, settings.FileCountLimit, import_folder?.DriveId, import_folder?.UserId).ConfigureAwait(false);
                if (result_model.Success)
                {
                    context.Logger.LogInformation($"Download of files completed");
                }
                else if (!result_model.Cancelled)
                {
                    context.LogUserErrorMessage($"Download of files from Microsoft OneDrive failed");
                }

                // ToImportedDocumentsResult maps success, cancellation and failure to the value
                // returned to the caller.
                return result_model.ToImportedDocumentsResult();
            }
            catch (Exception ex)
            {
                // Any exception is logged in full, and its message is shown to the user and
                // returned in an Error result.
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage($"ImportDocumentsAsync Ex: {ex.Message}");

                return ImportedDocumentsResult.Error($"{ex.Message}");
            }
        }


        /// <summary>
        /// Same browse rules as the single-document action. Only the import folder setting opens a
        /// drive or folder window, and every path other than a confirmed pick cancels the event.
        /// </summary>
        private void OnBrowseSetting(object sender, SettingBrowsingEventArgs e)
        {
            try
            {
                //Setup default values with the current settings
                var settings = LoadJobImportDocumentsSettings(e.ActionSettings);

                //Create the OneDriveClient for use
                if (!_connector.CreateClient(e.Context, e.ConnectionSettings, out var client))
                {
                    // Client creation failed, so the browse is cancelled without showing a window.
                    e.Cancel = true;
                    return;
                }


                if (e.CurrentSetting.Id == IMPORT_FOLDER_PARAM_ID)
                {
                    //Create the browse mediator to display
                    var mediator = new OneDriveBrowseWindowMediator(e.Context, client, [BrowseTypes.DRIVE, BrowseTypes.FOLDER]);

                    e.Context.Logger.LogInformation("Showing Browse Form");

                    // The current folder value and the saved window options are passed in, so the
                    // window opens with what is already configured.
                    var (result, node) = DialogUtil.ShowBrowseWindowForId(e.Context, mediator, settings.ImportFolder, settings.BrowseWindowSettings);

                    if (result == true)
                    {
                        // We have a valid DialogResult
                        e.NewValue = IdHandler.Serialise(node);
                        e.Context.Logger.LogInformation($"Item returned = Drive Id: {node?.DriveId}, Item Id: {node?.ItemId}");

                        //Important you don't cancel this event if you've provided a value to NewValue
                        //as an exception may be thrown in PriraTor
                        return;
                    }
                }

            }
            catch (Exception ex)
            {
                e.Context.Logger.LogWarning(ex, ex.ToString());
                e.Context.LogUserErrorMessage($"OnBrowseSetting Ex: {ex.Message}");
            }

            // Reached when the window was closed without a pick, for another setting id, or after
            // a caught exception. NewValue was not set on these paths.
            e.Cancel = true;
        }
    }
}
