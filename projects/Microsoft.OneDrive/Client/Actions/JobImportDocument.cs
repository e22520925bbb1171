/*
 * Implements a single-document import action: a browse window lets the user pick one file on
 * Microsoft OneDrive, the file is downloaded into the target folder, and its item id is recorded
 * as a document reference. SettingDefinitions declares the import folder, delete-on-import and
 * browse-window settings and hooks OnBrowseSetting to the browse button. ImportDocument and
 * OnBrowseSetting both read these settings back through LoadJobImportDocumentSettings and create a
 * client through the shared connector before any window opens. The import folder setting holds the
 * node string written by OnBrowseSetting, and ImportDocument passes it to the document browse
 * window.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using PriraTor.Integrations.UI.BrowseWindow;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Core.Model;
using PriraTor.Connectors.Sdk.Extensions;
using PriraTor.Connectors.Microsoft.OneDrive.Library;
using PriraTor.Connectors.Microsoft.OneDrive.Common;
using PriraTor.Connectors.Microsoft.OneDrive.UI;
using PriraTor.Connectors.Microsoft.OneDrive.UI.WPF;
using PriraTor.Integrations.UI.BrowseWindow.Model;

namespace PriraTor.Connectors.Microsoft.OneDrive.Client.Actions
{
    /// <summary>
    /// Typed snapshot of the action settings, built by LoadJobImportDocumentSettings from the
    /// ISettings collection.
    /// </summary>
    record JobImportDocumentSettings
    {
        public IBrowseWindowSettings BrowseWindowSettings { get; init; }
        /// <summary>
        /// Null when the setting is empty; otherwise the string written by IdHandler.Serialise in
        /// OnBrowseSetting, or text the user typed, since the setting allows editing.
        /// </summary>
        public string ImportFolder { get; init; }
        public bool DeleteOnImport { get; init; }
    }

    class JobImportDocument : IJobImportDocument
    {
        /// <summary>
        /// Setting ids shared by SettingDefinitions, the loader and OnBrowseSetting; all three must
        /// use the same id, or the lookups will not find the stored value.
        /// </summary>
        private const string IMPORT_FOLDER_PARAM_ID  = "ImportFolder";
        private const string DELETE_ON_IMPORT_PARAM_ID = "DeleteOnImport";
       
        /// <summary>
        /// Used to create a new OneDrive client on every import and every browse click.
        /// </summary>
        private readonly Connector _connector;

        public JobImportDocument(Connector connector)
        {
            _connector = connector;
        }


        /// <summary>
        /// Registers the settings the user edits for this action, then attaches OnBrowseSetting so
        /// the browse button can fill the import folder. Always returns true.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings import_document_settings)
        {
            import_document_settings.AddBrowseSetting(IMPORT_FOLDER_PARAM_ID,
                                                      "Import Folder",
                                                      "Enter the folder on Microsoft OneDrive to import from.",
                                                      ConnectorBrowseButtons.Edit,
                                                      ConnectorEditModes.Allow);

            import_document_settings.AddCheckBoxSetting(DELETE_ON_IMPORT_PARAM_ID,
                                                        "Delete on Import",
                                                        "Delete the imported file from Microsoft OneDrive, after download.",
                                                        "true",
                                                        "false",
                                                        false);

            // Adds the browse-window options that LoadBrowseWindowSettings reads back when a
            // window is shown.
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
        private JobImportDocumentSettings LoadJobImportDocumentSettings(ISettings action_settings)
        {
            // An empty import folder becomes null, so an unset value and an empty value are
            // handled the same way.
            return new JobImportDocumentSettings

            {
                // Import Browse Window Settings
                BrowseWindowSettings = action_settings.LoadBrowseWindowSettings(),

                ImportFolder = string.IsNullOrEmpty(action_settings[IMPORT_FOLDER_PARAM_ID].Value) ? null
                                                                                                   : action_settings[IMPORT_FOLDER_PARAM_ID].Value,

                DeleteOnImport = action_settings[DELETE_ON_IMPORT_PARAM_ID].Checked,
            };
        }


        /// <summary>
        /// Shows a document browse window, downloads the chosen item into target_folder and returns
        /// its local path in returned_document_path. On cancel, failure or exception the path stays
        /// null.
        /// </summary>
        public ActionResult ImportDocument(IContext context,
                                           ISettings connection_settings,
                                           ISettings import_document_settings,  
                                           IEnumerable<string> files_to_import,
                                           IEnumerable<string> files_to_delete,
                                           string target_folder, out string returned_document_path,
                                           IDocumentReferenceCollection document_references)
        {
            // The out parameter must be assigned before any return, including the early Fail and
            // Cancel paths below.
            returned_document_path = null;
            try
            {
                //Get the settings
                var settings = LoadJobImportDocumentSettings(import_document_settings);

                //Create the OneDriveClient for use
                if (!_connector.CreateClient(context, connection_settings, out var client))
                    return ActionResult.Fail;

                //Create the browse mediator to display
                var mediator = new OneDriveBrowseWindowMediator(context, client, [BrowseTypes.DOCUMENT]);

                // result is a nullable bool. Any value other than true, whether false or null,
                // ends the action as Cancel before a client download starts.
                var (result, node) = DialogUtil.ShowBrowseWindowForId(context, mediator, settings.ImportFolder, settings.BrowseWindowSettings);

                if (result != true)
                    return ActionResult.Cancel;

                // We have a valid DialogResult
                context.Logger.LogInformation($"Item returned = {node?.ItemId}");
                    
                // Download the file
                var result_model = client.DownloadFileAsync(node?.ItemId, target_folder, settings.DeleteOnImport, node?.DriveId, node?.UserId).GetAwaiter().GetResult();
                // The download is blocked on with GetAwaiter().GetResult() because this method is
                // synchronous, so its exceptions reach the catch below unwrapped. There are three
                // outcomes: success sets the path and the reference, cancellation logs nothing,
                // and any other failure shows ErrorMessage to the user. ToActionResult maps each
                // of them.
                if (result_model.Success)
                {
                    // Value holds the local path of the downloaded file.
                    returned_document_path = result_model.Value;

                    context.Logger.LogInformation($"Download of file completed");

                    // Copy details into document references - This is required to obtain the document name field, from 'Define Documents' step in PriraTor.
                    document_references.Add("DOCID", "Document ID", node?.ItemId, node?.ItemId, node?.ItemId, DocumentReferenceTypes.ID);
                }
                else if (!result_model.Cancelled)
                {
                    context.LogUserErrorMessage($"Download of file from Microsoft OneDrive failed - {result_model.ErrorMessage}");
                }

                return result_model.ToActionResult();
            }
            catch (Exception ex)
            {
                // Any exception becomes Fail. The full exception goes to the log and only its
                // message goes to the user.
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage($"ImportDocument Ex: {ex.Message}");

                return ActionResult.Fail;
            }
        }


        /// <summary>
        /// Handles the browse button for every setting of this action. Only the import folder
        /// setting opens a window, limited to drives and folders, and a confirmed pick is stored as
        /// a serialised node. Every other path ends at the final e.Cancel, including a closed
        /// window, a different setting id and a caught exception.
        /// </summary>
        private void OnBrowseSetting(object sender, SettingBrowsingEventArgs e)
        {
            try
            {
                //Setup default values with the current settings
                var settings = LoadJobImportDocumentSettings(e.ActionSettings);
                
                //Create the OneDriveClient for use
                if (!_connector.CreateClient(e.Context, e.ConnectionSettings, out var client))
                {
                    // Client creation failed, so no window is shown and the browse is cancelled.
                    e.Cancel = true;
                    return;
                }


                if (e.CurrentSetting.Id == IMPORT_FOLDER_PARAM_ID)
                {
                    //Create the browse mediator to display
                    var mediator = new OneDriveBrowseWindowMediator(e.Context, client, [BrowseTypes.DRIVE, BrowseTypes.FOLDER]);

                    e.Context.Logger.LogInformation("Showing Browse Form");

                    // The current import folder value and the saved window options are passed in,
                    // so the window opens with what is already configured.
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

            // Reached without NewValue being set, so the browse is cancelled.
            e.Cancel = true;
        }
    }
}
