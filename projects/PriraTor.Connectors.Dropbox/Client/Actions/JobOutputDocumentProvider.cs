/*
 * Uploads one local document to a Dropbox folder chosen in the action's settings.
 * SettingDefinitions must run first: it registers a hidden form-position setting and a browsable
 * output-folder setting, and hooks OnBrowseSetting, which opens a folder picker and stores the
 * chosen folder's Id. OutputDocument later reads those settings back through the nested Settings
 * class, builds a client from the connection settings and waits for the upload. Failures are
 * returned as an ActionResult rather than thrown.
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
    [ActionDescriptor("OutputDocument", "Output Document", Description = "Output a Document without Upload mapping.")]
    internal class JobOutputDocumentProvider : IJobOutputDocument
    {
        private readonly Connector _connector;

        public JobOutputDocumentProvider(Connector connector)
        {
            _connector = connector;
        }

        public bool SettingDefinitions(IContext context, ISettings output_settings)
        {
            // Attaching the handler here means a browse request on any setting in this collection
            // reaches OnBrowseSetting.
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

                // Error, not Fail, is returned when no client can be made; Fail is kept for an
                // upload that ran but reported no success.
                if (!_connector.CreateClient(context, connection_settings, out var client))
                    return ActionResult.Error;

                // GetAwaiter().GetResult() blocks until the upload ends and rethrows its exception
                // unwrapped, so the catch below receives it. A blank folder setting arrives here
                // as null.
                var up_result = client.UploadFileAsync(document_path, action_settings.OutputFolder).GetAwaiter().GetResult();
                return up_result.Success ? ActionResult.Ok : ActionResult.Fail;
            }
            catch (Exception ex)
            {
                // The full exception goes to the log and only its message to the user; the call
                // still ends as Error.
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
                // Only the output-folder setting opens a picker; any other setting falls through
                // to the cancel at the end.
                switch (setting_id)
                {
                    case Settings.OUTPUT_FOLDER_PARAM_ID:
                        var presenter = new BrowseWindowPresenter(new DropboxBrowseWindowMediator(client, new[] { BrowseTypes.FOLDER }), settings.OutputFolder);
                        // global:: is required because inside this namespace the name Dropbox
                        // resolves to PriraTor.Connectors.Dropbox rather than the Dropbox SDK.
                        global::Dropbox.Api.Files.FolderMetadata metadataList = null;
                        e.Context.LogDebugMessage(LogLevel.Debug, "Showing Browse Form");
                        var browse_result = DialogUtil.ShowBrowseWindow(presenter, e.Context, settings.FormPosition, out metadataList);
                        if (browse_result == true)
                        {
                            // The folder's Id, not its path, becomes the stored value that
                            // OutputDocument later passes to the upload.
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
            // Reached after a dismissed dialog, an unrelated setting, a failed client or a caught
            // exception, so the host keeps the old value.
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
                // An empty value is normalised to null, so there is one form of "no folder".
                OutputFolder = string.IsNullOrEmpty(output_folder) ? null : output_folder;
            }

            public static bool SettingDefinitions(IContext context, ISettings output_settings)
            {
                output_settings.AddTextSetting(FORM_POSITION, "Form Position", "");
                output_settings.AddBrowseSetting(OUTPUT_FOLDER_PARAM_ID, "Output Folder", "Enter the target folder on Dropbox");
                output_settings[FORM_POSITION].Visible = false;
                return true;
            }
        }
    }
}
