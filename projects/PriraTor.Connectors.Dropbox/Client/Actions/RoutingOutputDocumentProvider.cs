/*
 * Routes one local document to a Dropbox folder set in the action's settings. SettingDefinitions
 * must be called first to add a hidden form-position setting and a browsable output folder and to
 * hook OnBrowseSetting, which stores the Id of a folder picked in a Dropbox dialog. OutputDocument
 * reloads those values through the nested Settings class, creates a client from the connection
 * settings and waits for the upload. Failures come back as an ActionResult instead of an
 * exception.
 */
using System;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters;
using PriraTor.Connectors.Sdk.UI.Shared.Common;
using PriraTor.Connectors.Dropbox.Library;
using PriraTor.Connectors.Dropbox.UI;

namespace PriraTor.Connectors.Dropbox.Client.Actions
{
    [ActionDescriptor("RouteOutputDocument", "Route Output Document", Description = "Output Document using Routing.")]
    internal class RoutingOutputDocumentProvider : IRoutingOutputDocument
    {
        private readonly Connector _connector;

        public RoutingOutputDocumentProvider(Connector connector)
        {
            _connector = connector;
        }

        public bool SettingDefinitions(IContext context, ISettings output_settings)
        {
            output_settings.SettingBrowsing += OnBrowseSetting;
            return Settings.SettingDefinitions(context, output_settings);
        }

        public ActionResult OutputDocument(IContext context, ISettings connection_settings, ISettings output_settings, string document_path,
                            Sdk.Core.IDocumentReferenceCollection document_references,
                            IDocumentInfo document_info)
        {
            try
            {
                var action_settings = new Settings();
                action_settings.Load(output_settings);

                // A missing client yields Error, while an upload that runs but reports no success
                // yields Fail.
                if (!_connector.CreateClient(context, connection_settings, out var client))
                    return ActionResult.Error;


                // The call blocks on the async upload; an empty folder setting is passed as null,
                // and exceptions surface unwrapped to the catch below.
                var up_result = client.UploadFileAsync(document_path, action_settings.OutputFolder).GetAwaiter().GetResult();
                return up_result.Success ? ActionResult.Ok : ActionResult.Fail;
            }
            catch (Exception ex)
            {
                // The exception is logged in full and its message is shown to the user, and the
                // call still returns Error.
                context.LogException(LogLevel.Error, ex, false);
                context.LogUserErrorMessage("OutputDocument Ex: " + ex.Message);
                return ActionResult.Error;
            }
        }

        protected void OnBrowseSetting(object sender, SettingBrowsingEventArgs e)
        {
            try
            {
                Settings settings = new Settings();
                settings.Load(e.ActionSettings);

                if (!_connector.CreateClient(e.Context, e.ConnectionSettings, out var client))
                {
                    e.Cancel = true;
                    return;
                }

                var setting_id = e.CurrentSetting.Id;
                // Only the output-folder setting opens a picker; other settings end at the cancel
                // below.
                switch (setting_id)
                {
                    case Settings.OUTPUT_FOLDER_PARAM_ID:
                        var presenter = new BrowseWindowPresenter(new DropboxBrowseWindowMediator(client, new[] { BrowseTypes.FOLDER }), settings.OutputFolder);
                        // global:: is needed because Dropbox here would otherwise resolve to
                        // PriraTor.Connectors.Dropbox.
                        global::Dropbox.Api.Files.FolderMetadata metadataList = null;
                        e.Context.LogDebugMessage(LogLevel.Debug, "Showing Browse Form");
                        // The current folder value seeds the picker and the hidden FormPosition
                        // setting object is passed with it; only a result of true is taken as a
                        // pick.
                        var browse_result = DialogUtil.ShowBrowseWindow(presenter, e.Context, settings.FormPosition, out metadataList);
                        if (browse_result == true)
                        {
                            // The picked folder's Id is stored, and OutputDocument later passes
                            // that string to the upload.
                            e.NewValue = metadataList.Id;
                            e.Context.LogDebugMessage(LogLevel.Debug, "Item returned = " + metadataList.Id);
                            // Don't cancel, let it set the value
                            return;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                e.Context.LogException(LogLevel.Error, ex, false);
                e.Context.LogUserErrorMessage("OnBrowseSetting Ex: " + ex.Message);
            }
            // Any path that did not store a new value cancels, so the setting stays as it was.
            e.Cancel = true;
        }

        private class Settings
        {
            public const string FORM_POSITION = "FormPosition";
            public const string OUTPUT_FOLDER_PARAM_ID = "OutputFolder";

            public ISetting FormPosition { get; private set; }
            public string OutputFolder { get; private set; }

            public void Load(ISettings action_settings)
            {
                FormPosition = action_settings[FORM_POSITION];
                var output_folder = action_settings[OUTPUT_FOLDER_PARAM_ID].Value;
                // Empty values become null so there is one form of "no folder".
                OutputFolder = string.IsNullOrEmpty(output_folder) ? null : output_folder;
            }

            public static bool SettingDefinitions(IContext context, ISettings output_settings)
            {
                output_settings.AddTextSetting(FORM_POSITION, "Form Position", "");
                output_settings.AddBrowseSetting(OUTPUT_FOLDER_PARAM_ID, "Output Folder", "Enter the target folder on Dropbox");
                // Form position is hidden because it is only passed to the browse dialog.
                output_settings[FORM_POSITION].Visible = false;
                return true;
            }
        }
    }
}
