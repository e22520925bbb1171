/*
 * Sends a finished document to OneDrive as a routing output action, either uploading it as a new
 * file into a chosen folder or replacing a chosen document. SettingDefinitions registers three
 * browse settings plus the browse-window settings and hooks OnBrowseSetting, which opens pickers
 * and writes the chosen values back into those settings. At run time OutputDocument reads the
 * stored values through LoadRoutingOutputDocumentSettings, builds a client from the connection
 * settings and blocks on the async upload or replace call. Both entry points catch exceptions, log
 * them and report failure.
 */
using System;
using PriraTor.Connectors.Microsoft.OneDrive.Common;
using PriraTor.Connectors.Microsoft.OneDrive.Library;
using PriraTor.Connectors.Microsoft.OneDrive.UI;
using PriraTor.Connectors.Microsoft.OneDrive.Utils.Extensions;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Integrations.UI.BrowseWindow;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.Microsoft.OneDrive.UI.WPF;

namespace PriraTor.Connectors.Microsoft.OneDrive.Client.Actions;

internal class RoutingOutputDocument(Connector connector) : IRoutingOutputDocument, IActionProvider
{
    /// <summary>
    /// Used only to build a new OneDriveClient on each output or browse call; no client is kept
    /// between calls.
    /// </summary>
    private readonly Connector _connector = connector;
    
    /// <summary>
    /// These ids key the stored values and must match across SettingDefinitions,
    /// LoadRoutingOutputDocumentSettings and the switch in OnBrowseSetting.
    /// </summary>
    const string OUTPUT_FOLDER_PARAM_ID = "OutputFolder";
    const string FIELD_NAME_PARENT_DOCUMENT = "Parent Document";
    const string FIELD_NAME_UPLOAD_MODE = "Upload Mode";

    #region ROUTING OUTPUT DOCUMENT SETTINGS

    public bool SettingDefinitions(IContext context, ISettings output_settings)
    {
        var outputFolderSetting = output_settings.AddBrowseSetting(OUTPUT_FOLDER_PARAM_ID, "Output Folder", "Enter the target folder on Microsoft OneDrive");
        var uploadModeSetting = output_settings.AddBrowseSetting(FIELD_NAME_UPLOAD_MODE, FIELD_NAME_UPLOAD_MODE, "Enter the Upload Mode",
            default_value: UploadMode.CreateNew.GetDisplayName());
        var parentDocumentSetting = output_settings.AddBrowseSetting(FIELD_NAME_PARENT_DOCUMENT, FIELD_NAME_PARENT_DOCUMENT, "Enter the Parent Document for the Replace Upload Mode");
        
        output_settings.AddBrowseWindowSettings();
        
        // Browsing any of the settings above goes through OnBrowseSetting, which picks its dialog
        // by the setting's id.
        output_settings.SettingBrowsing += OnBrowseSetting;

        return true;
    }
    
    private RoutingOutputDocumentSettings LoadRoutingOutputDocumentSettings(ISettings action_settings)
    {
        // Empty folder or parent values become null, so that null is what IdHandler.Deserialise
        // and the browse dialogs receive. Enum.TryParse matches member names case-sensitively and
        // also accepts numeric strings. A value it can't parse falls back to default(UploadMode).
        return new RoutingOutputDocumentSettings
        {
            BrowseWindowSettings = action_settings.LoadBrowseWindowSettings(),
            OutputFolder = string.IsNullOrEmpty(action_settings[OUTPUT_FOLDER_PARAM_ID].Value) 
                ? null 
                : action_settings[OUTPUT_FOLDER_PARAM_ID].Value,
            UploadMode = Enum.TryParse(action_settings[FIELD_NAME_UPLOAD_MODE].Value, out UploadMode mode)
                ? mode
                : default(UploadMode),
            ParentDocument = string.IsNullOrEmpty(action_settings[FIELD_NAME_PARENT_DOCUMENT].Value) 
                ? null 
                : action_settings[FIELD_NAME_PARENT_DOCUMENT].Value,
        };
    }

    #endregion

    #region OUTPUT DOCUMENT
    public ActionResult OutputDocument(IContext context, ISettings connection_settings, ISettings output_settings, string document_path, IDocumentReferenceCollection document_references, IDocumentInfo document_info)
    {
        try
        {
            var outputSettings = LoadRoutingOutputDocumentSettings(output_settings);
            
            // If no client can be built, the action returns E_FAIL before anything is uploaded.
            if (!_connector.CreateClient(context, connection_settings, out OneDriveClient oneDriveClient))
                return ActionResult.E_FAIL;

            ClientResult<global::Microsoft.Graph.DriveItem> outputDocument = null;
            
            switch (outputSettings.UploadMode)
            {
                case UploadMode.CreateNew:
                    // The folder setting holds a serialised id written by the browse handler. If
                    // Deserialise returns null, the item, drive and user ids are all passed as
                    // null.
                    var idHandler = IdHandler.Deserialise(outputSettings.OutputFolder);
                    // GetAwaiter().GetResult() blocks until the upload finishes and rethrows the
                    // task's own exception, not an AggregateException, so the catch below logs its
                    // real message.
                    outputDocument = oneDriveClient.UploadFileAsync(document_path, idHandler?.ItemId, idHandler?.DriveId, idHandler?.UserId, default).GetAwaiter().GetResult();
                    break;
                case UploadMode.Replace:
                    // Replace targets the document picked for Parent Document rather than the
                    // output folder; the third argument of ReplaceFileAsync is passed as null.
                    var parentIdHandler = IdHandler.Deserialise(outputSettings.ParentDocument);
                    outputDocument = oneDriveClient.ReplaceFileAsync(document_path, parentIdHandler?.ItemId, null, parentIdHandler?.DriveId, parentIdHandler?.UserId, default).GetAwaiter().GetResult();
                    break;
            }

            return outputDocument.ToActionResult();
        }
        catch (Exception ex)
        {
            // The full exception goes to the log and a short message to the user. Execution then
            // falls through to E_FAIL.
            context.Logger.LogWarning(ex, $"{ex}");
            context.LogUserErrorMessage($"OutputDocument Ex: {ex.Message}");
        }

        return ActionResult.E_FAIL;
    }

    #endregion
    
    #region BROWSE SETTINGS

    /// <summary>
    /// Each success path sets e.NewValue and returns early. A declined dialog, an unmatched id, a
    /// failed client or an exception instead reaches the final e.Cancel = true.
    /// </summary>
    private void OnBrowseSetting(object sender, SettingBrowsingEventArgs e)
    {
        try
        {
            // Read from the current action settings so each dialog opens at the value already
            // chosen.
            var settings = LoadRoutingOutputDocumentSettings(e.ActionSettings);

            if (!_connector.CreateClient(e.Context, e.ConnectionSettings, out OneDriveClient client)) { e.Cancel = true; return; }
            
            switch (e.CurrentSetting.Id)
            {
                case OUTPUT_FOLDER_PARAM_ID:
                {
                    // The folder picker passes the DRIVE and FOLDER browse types; the
                    // parent-document picker below passes DOCUMENT.
                    var mediator = new OneDriveBrowseWindowMediator(e.Context, client, BrowseTypes.DRIVE, BrowseTypes.FOLDER);
                    
                    e.Context.Logger.LogInformation("Showing Browse Form");
                    var (result, id) = DialogUtil.ShowBrowseWindowForId(e.Context, mediator, settings.OutputFolder, settings.BrowseWindowSettings);

                    // Only an explicit true accepts the choice; any other result falls through to
                    // cancellation.
                    if (result == true)
                    {
                        // Serialised so that OutputDocument can turn it back into item, drive and
                        // user ids.
                        e.NewValue = IdHandler.Serialise(id);
                        e.Context.Logger.LogInformation($"Item returned = Drive Id: {id?.DriveId}, Item Id: {id?.ItemId}");
                        return;
                    }
                    break;
                }
                case FIELD_NAME_UPLOAD_MODE:
                    // A null name means nothing was picked. Otherwise the name is stored and later
                    // parsed by Enum.TryParse in LoadRoutingOutputDocumentSettings.
                    var uploadModeName = UploadModeExtensions.PickUploadModeName(e.Context);
                    if (uploadModeName == null) { break; }
                    
                    e.NewValue = uploadModeName;
                    e.Context.Logger.LogInformation($"Item returned = {uploadModeName}");
                    return;
                case FIELD_NAME_PARENT_DOCUMENT:

                    // The picker's start location is the existing document's parent reference id
                    // when that lookup yields one. Otherwise it falls back to the output folder
                    // setting.
                    var document = client.GetFileAsync(settings.ParentDocument).GetAwaiter().GetResult();
                    var driveId = document?.Value?.ParentReference?.Id ?? settings.OutputFolder;
                    
                    var parentMediator = new OneDriveBrowseWindowMediator(e.Context, client, BrowseTypes.DOCUMENT);
                    e.Context.Logger.LogInformation("Showing Browse Form");
                    var (resultParent, idParent) = DialogUtil.ShowBrowseWindowForId(e.Context, parentMediator, driveId, settings.BrowseWindowSettings);

                    if (resultParent == true)
                    {
                        e.NewValue = IdHandler.Serialise(idParent);
                        e.Context.Logger.LogInformation($"Item returned = Drive Id: {idParent?.DriveId}, Item Id: {idParent?.ItemId}");
                        return;
                    }
                    break;
            }
        }
        catch (Exception ex)
        {
            e.Context.Logger.LogWarning(ex, $"{ex}");
            e.Context.LogUserErrorMessage($"OnBrowseSetting Ex: {ex.Message}");
        }
        
        e.Cancel = true;
    }

    #endregion
}

/// <summary>
/// Snapshot of the stored action settings, built anew on each output or browse call; a null string
/// means the setting was empty.
/// </summary>
record RoutingOutputDocumentSettings
{
    public IBrowseWindowSettings BrowseWindowSettings { get; init; }
    public string OutputFolder { get; init; }
    public UploadMode UploadMode { get; init; }
    public string ParentDocument { get; init; }
}
