/*
 * Sends a finished document to a OneDrive folder chosen in the output settings. SettingDefinitions
 * declares the folder browse setting and the browse-window options, and hooks OnBrowseSetting.
 * That handler lets the user pick a drive or folder and stores the choice as a serialised id
 * string. When a document is output, LoadJobOutputDocumentSettings reads the settings back, a
 * client is created from the connection settings, and the stored id is deserialised to address the
 * upload. Both paths catch every exception, log it and report failure instead of throwing.
 */
using System;
using PriraTor.Connectors.Microsoft.OneDrive.Client.Actions;
using PriraTor.Connectors.Microsoft.OneDrive.Common;
using PriraTor.Connectors.Microsoft.OneDrive.Library;
using PriraTor.Connectors.Microsoft.OneDrive.UI;
using PriraTor.Connectors.Microsoft.OneDrive.UI.WPF;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Extensions;
using PriraTor.Integrations.UI.BrowseWindow;
using Microsoft.Extensions.Logging;


namespace PriraTor.Connectors.Microsoft.OneDrive.Client.Actions
{
    /// <summary>
    /// Keeps only the connector, and each operation asks it for a client through CreateClient.
    /// </summary>
    class JobOutputDocument : IJobOutputDocument
    {
        /// <summary>
        /// This one key ties together the setting definition, the settings loader and the browse
        /// handler's id comparison.
        /// </summary>
        private const string OUTPUT_FOLDER_PARAM_ID = "OutputFolder";

        readonly Connector _connector;

        public JobOutputDocument(Connector connector)
        {
            _connector = connector;
        }

        public bool SettingDefinitions(IContext context, ISettings output_settings)
        {
            output_settings.AddBrowseSetting(OUTPUT_FOLDER_PARAM_ID, "Output Folder", "Enter the target folder on Microsoft OneDrive", ConnectorBrowseButtons.Folder);
            output_settings.AddBrowseWindowSettings();

            // Optionally perform custom code when user clicks a browse button for a parameter defined above
            output_settings.SettingBrowsing += OnBrowseSetting;

            return true;
        }

        private JobOutputDocumentSettings LoadJobOutputDocumentSettings(ISettings action_settings)
        {
            // Empty and missing folder values both become null, so later code only has to test for
            // null.
            return new JobOutputDocumentSettings
            {
                BrowseWindowSettings = action_settings.LoadBrowseWindowSettings(),
                OutputFolder = string.IsNullOrEmpty(action_settings[OUTPUT_FOLDER_PARAM_ID].Value) 
                    ? null 
                    : action_settings[OUTPUT_FOLDER_PARAM_ID].Value
            };
        }

        /// <summary>
        /// Outputs the document to the configured folder.
        /// </summary>
        /// <param name="document_path">The document path contains the path of the file on the file system that you need to output.</param>
        public ActionResult OutputDocument(IContext context,
            ISettings connection_settings, ISettings output_settings, 
            string document_path,
            IDocumentReferenceCollection document_references, IDocumentInfo document_info)
        {
            try
            {
                var typed_settings = LoadJobOutputDocumentSettings(output_settings);

                // If no client can be created, the output ends as an error without reaching the
                // upload.
                if (!_connector.CreateClient(context, connection_settings, out OneDriveClient client))
                {
                    return ActionResult.Error;
                }
                
                // The saved folder value is the string that IdHandler.Serialise produced in the
                // browse handler. Deserialising it yields the item, drive and user ids the upload
                // needs.
                var idHandler = IdHandler.Deserialise(typed_settings.OutputFolder);
                // The asynchronous upload is blocked on because this method returns ActionResult
                // synchronously. GetAwaiter().GetResult() rethrows the original exception rather
                // than an AggregateException, so the catch below sees it directly.
                return client
                    .UploadFileAsync(document_path, idHandler.ItemId, idHandler.DriveId, idHandler.UserId)
                    .GetAwaiter()
                    .GetResult()
                    .ToActionResult();

            }
            catch (Exception ex)
            {
                // The full exception goes to the log, while the user sees only its message.
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage($"OutputDocument Ex: {ex.Message}");

                return ActionResult.Error;
            }
        }

        private void OnBrowseSetting(object sender, SettingBrowsingEventArgs e)
        {
            try
            {
                var typed_settings = LoadJobOutputDocumentSettings(e.ActionSettings);
        
                // get client - create on demand
                if (!_connector.CreateClient(e.Context, e.ConnectionSettings, out OneDriveClient client))
                {
                    e.Cancel = true;
                    return;
                }

                // Only the output folder setting opens the browse window, and a browse for any
                // other setting falls through to the cancellation at the end.
                if (e.CurrentSetting.Id == OUTPUT_FOLDER_PARAM_ID)
                {
                    // The window is limited to the drive and folder browse types.
                    var mediator = new OneDriveBrowseWindowMediator(
                        e.Context, client, 
                        BrowseTypes.DRIVE, BrowseTypes.FOLDER);

                    // display the browse window and examine the result
                    e.Context.Logger.LogInformation("Showing Browse Form");
                    // The result is compared with true explicitly, so any other outcome counts as
                    // not confirmed.
                    var (result, id) = DialogUtil.ShowBrowseWindowForId(e.Context, mediator, typed_settings.OutputFolder, typed_settings.BrowseWindowSettings);
                    if (result == true)
                    {
                        // Setting NewValue and returning here is the only path that leaves the
                        // browse uncancelled.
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
            // Reached when the setting id did not match, the dialog was not confirmed, or an
            // exception was caught, and all of these cancel the browse.
            e.Cancel = true;
        }
    }
}
