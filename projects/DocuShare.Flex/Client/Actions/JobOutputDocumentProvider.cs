/*
 * Uploads the job's finished document to a configured DocuShare Flex folder. SettingDefinitions
 * registers a browse setting for the output folder plus a hidden form-position setting. It also
 * hooks OnBrowseSetting, which opens a folder browser and stores the chosen folder's handle as the
 * setting value. OutputDocument loads the settings, creates a client through the shared Connector
 * and uploads document_path into that folder in one blocking call, returning Successful only when
 * the upload reports success. It does not use document_references or document_info.
 */
using PriraTor.Connectors.DocuShare.Flex.Library;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters;
using PriraTor.Connectors.DocuShare.Flex.UI;
using PriraTor.Connectors.Sdk.UI.Shared.Common;
using System;

namespace PriraTor.Connectors.DocuShare.Flex.Client.Actions
{
    #region Output Document
    [ActionDescriptor("OutputDocument", "Output Document", Description = "Output a Document without Upload mapping.")]
    internal class JobOutputDocumentProvider : IJobOutputDocument
    {
        /// <summary>
        /// Used to build a new IFlexClient from the connection settings on every call.
        /// </summary>
        private readonly Connector _connector;

        #region Constructors
        public JobOutputDocumentProvider(Connector connector)
        {
            _connector = connector;
        }
        #endregion

        /// <summary>
        /// Typed view of this action's settings, loaded anew per call; the id constants must match
        /// between definition and loading.
        /// </summary>
        class Settings
        {
            public const string FORM_POSITION = "FormPosition";
            public const string OUTPUT_FOLDER_PARAM_ID = "OutputFolder";

            public ISetting FormPosition { get; private set; }

            public string OutputFolder { get; private set; }

            public void Load(ISettings action_settings)
            {
                FormPosition = action_settings[FORM_POSITION];

                string folder = action_settings[OUTPUT_FOLDER_PARAM_ID].Value;
                // An empty or null folder value becomes null, and that null is passed on to the
                // upload unchanged.
                OutputFolder = string.IsNullOrEmpty(folder) ? null : folder;
            }

            public static bool SettingDefinitions(IContext context, ISettings output_settings)
            {
                output_settings.AddTextSetting(FORM_POSITION, "Form Position", "", ConnectorTextBoxValidations.None);

                output_settings.AddBrowseSetting(OUTPUT_FOLDER_PARAM_ID, "Output Folder",
                    "Enter the target folder on DocuShare Flex");

                // Kept as a stored value for the browse dialog but hidden from editing.
                output_settings[FORM_POSITION].Visible = false;

                return true;
            }
        }
        #region Interface Implementation

        public bool SettingDefinitions(IContext context, ISettings output_settings)
        {
            // Attaches the folder-browse handler so the Output Folder setting can be chosen from
            // DocuShare Flex.
            output_settings.SettingBrowsing += OnBrowseSetting;

            return Settings.SettingDefinitions(context, output_settings);
        }

        public ActionResult OutputDocument(IContext context, ISettings connection_settings, ISettings output_settings,
                                           string document_path, IDocumentReferenceCollection document_references,
                                           IDocumentInfo document_info)
        {
            try
            {
                Settings action_settings = new Settings();
                action_settings.Load(output_settings);

                // A failed client creation returns Failed without a message logged here.
                if (!_connector.CreateClient(context, connection_settings, out IFlexClient flexClient))
                    return ActionResult.Failed;

                // The interface method is synchronous, so the async upload is waited on here with
                // the configured folder.
                var resultOfUpload = flexClient.UploadFileAsync(document_path, action_settings.OutputFolder, null).GetAwaiter().GetResult();

                // A failed upload is logged and returns Failed, as do exceptions
                // and client-creation failures.
                if (!resultOfUpload.Success)
                {
                    context.LogUserErrorMessage("OutputDocument: upload to the output folder failed.");
                    return ActionResult.Failed;
                }

                return ActionResult.Successful;
            }
            catch (Exception ex)
            {
                context.LogException(ex);
                // Exceptions are logged in full, summarised for the user and end in Failed.
                context.LogUserErrorMessage($"OutputDocument Ex: {ex.Message}");
            }

            return ActionResult.Failed;
        }
        #endregion

        #region Events

        /// <summary>
        /// Handles browse requests for the output-folder setting only. A confirmed choice sets
        /// e.NewValue to the folder handle. Any other setting, no client, a dismissed dialog or an
        /// exception ends with e.Cancel set. The browser opens at the folder currently stored in
        /// e.ActionSettings.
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

                if (setting_id == Settings.OUTPUT_FOLDER_PARAM_ID)
                {
                    var presenter = new BrowseWindowPresenter(
                        new FlexBrowseWindowMediator(flexClient, BrowseTypes.FOLDER), settings.OutputFolder);
                    var browse_folder = (Library.Models.Folder)null;

                    e.Context.LogDebugMessage("Showing Browse Form");

                    bool? user_response = DialogUtil.ShowBrowseWindow(presenter, e.Context,
                                                                      settings.FormPosition, out browse_folder);

                    // Only an explicit true from the dialog is a selection; false or null falls
                    // through to cancellation.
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

            // Reached on every path that did not return after a confirmed selection.
            e.Cancel = true;
        }
        #endregion
    }
    #endregion
}
