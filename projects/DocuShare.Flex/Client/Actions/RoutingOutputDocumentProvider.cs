/*
 * Sends a routed document to DocuShare Flex, choosing one of six client upload calls by the
 * configured UploadMode. CreateNew uploads to the output folder alone. AppendNew and PrependNew
 * take the parent document and the output folder, while Replace, AppendReplace and PrependReplace
 * take only the parent document. SettingDefinitions declares the output folder, upload mode,
 * parent document and a hidden FormPosition, and subscribes OnBrowseSetting, which fills them
 * through a folder browser, a mode picker or a document browser. The nested Settings class reads
 * these values for both the browse handler and OutputDocument, and each call builds its own client
 * from the shared Connector.
 */
using PriraTor.Connectors.DocuShare.Flex.Common;
using PriraTor.Connectors.DocuShare.Flex.Library;
using PriraTor.Connectors.DocuShare.Flex.UI;
using PriraTor.Connectors.DocuShare.Flex.Utils.Extensions;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters;
using System;
using PriraTor.Connectors.Sdk.Extensions;
using PriraTor.Connectors.DocuShare.Flex.Library.Models;

namespace PriraTor.Connectors.DocuShare.Flex.Client.Actions
{
    [ActionDescriptor("RouteOutputDocument", "Route Output Document", Description = "Output Document using Routing.")]
    internal class RoutingOutputDocumentProvider : IRoutingOutputDocument, IActionProvider
    {
        /// <summary>
        /// Shared connector that builds a new Flex client on each upload or browse call.
        /// </summary>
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

        /// <summary>
        /// Returns Error when no client can be created or an exception occurs, Failed when the
        /// selected client call reports no success, and Success otherwise.
        /// </summary>
        public ActionResult OutputDocument(IContext context, ISettings connection_settings, ISettings output_settings, string document_path, IDocumentReferenceCollection document_references, IDocumentInfo document_info)
        {
            try
            {
                var settings = new Settings();
                settings.Load(output_settings);

                IFlexClient client;
                if (!_connector.CreateClient(context, connection_settings, out client)) return ActionResult.Error;

                FlexClientResult<string> response = null;
                // Each branch waits synchronously on its async call. ParentDocument is passed to
                // every mode except CreateNew. OutputFolder goes only to CreateNew, AppendNew and
                // PrependNew. The five parent-based modes also receive context.DocumentTools.
                switch(settings.UploadMode)
                {
                    case UploadMode.CreateNew:
                        response = client.UploadFileAsync(document_path, settings.OutputFolder).GetAwaiter().GetResult();
                        break;

                    case UploadMode.AppendNew:
                        response = client.AppendNewFileAsync(context.DocumentTools, settings.ParentDocument, document_path, settings.OutputFolder, null).GetAwaiter().GetResult();
                        break;

                    case UploadMode.PrependNew:
                        response = client.PrependNewFileAsync(context.DocumentTools, settings.ParentDocument, document_path, settings.OutputFolder, null).GetAwaiter().GetResult();
                        break;

                    case UploadMode.Replace:
                        response = client.ReplaceFileAsync(context.DocumentTools, settings.ParentDocument, document_path).GetAwaiter().GetResult();
                        break;

                    case UploadMode.AppendReplace:
                        response = client.AppendReplaceFileAsync(context.DocumentTools, settings.ParentDocument, document_path).GetAwaiter().GetResult();
                        break;

                    case UploadMode.PrependReplace:
                        response = client.PrependReplaceFileAsync(context.DocumentTools, settings.ParentDocument, document_path).GetAwaiter().GetResult();
                        break;
                }

                return response.Success ? ActionResult.Success : ActionResult.Failed;
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex);
                context.LogUserErrorMessage("OutputDocument Ex: " + ex.Message);

                return ActionResult.Error;
            }
        }

        /// <summary>
        /// Handles three settings. Any other id, a failed client, a closed dialog, a null mode pick
        /// or an exception falls through to the final e.Cancel, so NewValue is set only on a
        /// confirmed choice.
        /// </summary>
        protected void OnBrowseSetting(object sender, SettingBrowsingEventArgs e)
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
                    case Settings.OUTPUT_FOLDER_PARAM_ID:
                        {
                            // The folder browser starts at the stored OutputFolder, or with null
                            // when it is empty, and stores the picked folder's handle.
                            var browseMediator = new Sdk.UI.BrowseWindow.Presenters.BrowseWindowPresenter(new FlexBrowseWindowMediator(client, BrowseTypes.FOLDER),
                                settings.OutputFolder);
                            Library.Models.Folder folder = null;
                            e.Context.LogDebugMessage(LogLevel.Debug, $"Showing Browse Form");
                            var returnValue = DialogUtil.ShowBrowseWindow<BrowseWindowPresenter, Library.Models.Folder>(browseMediator, e.Context, settings.FormPosition, out folder);
                            if (returnValue == true)
                            {
                                e.NewValue = folder.Handle;
                                e.Context.LogDebugMessage(LogLevel.Debug, $"Item returned = {folder.Handle}");
                                return;
                            }
                        }
                        break;

                    case Settings.UPLOAD_MODE:
                        // A null name means no mode was picked and leads to cancellation. A picked
                        // name is stored as text and parsed back into the enum by Settings.Load.
                        var modeName = UploadModeExtensions.PickUploadModeName(e.Context);
                        if (modeName != null)
                        {
                            e.NewValue = modeName;
                            e.Context.LogDebugMessage(LogLevel.Debug, $"Item returned = {modeName}");
                            return;
                        }
                        break;

                    case Settings.PARENT_DOCUMENT:
                        {
                            // The document browser starts in the folder that holds the current
                            // parent document. If the lookup returns null, or its Value or
                            // Containable is null, the ?. chain yields null and OutputFolder is
                            // used instead. So an unresolved parent document opens the browser at
                            // the output folder.
                            var parentFolder = client.GetObjectInfoAsync<Library.Models.Document>(settings.ParentDocument).GetAwaiter().GetResult()?.Value?.Containable?.Parent ?? settings.OutputFolder;

                            var browseMediator = new Sdk.UI.BrowseWindow.Presenters.BrowseWindowPresenter(new FlexBrowseWindowMediator(client, BrowseTypes.DOCUMENT),
                                parentFolder);
                            Library.Models.Document document = null;
                            e.Context.LogDebugMessage(LogLevel.Debug, $"Showing Browse Form");
                            var returnValue = DialogUtil.ShowBrowseWindow<BrowseWindowPresenter, Library.Models.Document>(browseMediator, e.Context, settings.FormPosition, out document);
                            if (returnValue == true)
                            {
                                // Stores the document handle, which OutputDocument later passes as
                                // the parent to every mode except CreateNew.
                                e.NewValue = document.Handle;
                                e.Context.LogDebugMessage(LogLevel.Debug, $"Item returned = {document.Handle}");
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
        /// Holds the parsed output settings. Call Load before reading any property, since the
        /// constructor leaves them at their defaults.
        /// </summary>
        private class Settings
        {
            public const string FORM_POSITION = "FormPosition";
            public const string OUTPUT_FOLDER_PARAM_ID = "OutputFolder";
            public const string PARENT_DOCUMENT = "ParentDocument";
            public const string UPLOAD_MODE = "UploadMode";

            public ISetting FormPosition { get; private set; }

            public string OutputFolder { get; private set; }

            public UploadMode UploadMode { get; private set; }

            public string ParentDocument { get; private set; }

            public void Load(ISettings action_settings)
            {
                FormPosition = action_settings[FORM_POSITION];

                var output_folder = action_settings[OUTPUT_FOLDER_PARAM_ID].Value;
                // Empty folder text becomes null, so the browse window and the upload calls see
                // null for "no folder".
                OutputFolder = String.IsNullOrEmpty(output_folder) ? null : output_folder;

                // Enum.TryParse without ignoreCase is case-sensitive. Empty, missing or unmatched
                // text falls back to CreateNew: "Replace" gives Replace, while "" or "replace"
                // gives CreateNew.
                if (!Enum.TryParse(action_settings[UPLOAD_MODE].Value, out UploadMode uploadMode))
                {
                    uploadMode = UploadMode.CreateNew;
                }
                UploadMode = uploadMode;

                var parentDocument = action_settings[PARENT_DOCUMENT].Value;
                // An empty parent document likewise becomes null, which the PARENT_DOCUMENT browse
                // case then resolves to the output folder.
                ParentDocument = String.IsNullOrEmpty(parentDocument) ? null : parentDocument;
            }

            /// <summary>
            /// FormPosition is defined and then hidden. The folder, mode and parent document are
            /// not editable, so their values come only from the browse handler.
            /// </summary>
            public static bool SettingDefinitions(IContext context, ISettings output_settings)
            {
                output_settings.AddTextSetting(FORM_POSITION,
                                               "Form Position",
                                               "",
                                               ConnectorTextBoxValidations.CONN_TEXTBOX_ALPHANUMERIC);

                output_settings.AddBrowseSetting(OUTPUT_FOLDER_PARAM_ID,
                                               "Output Folder",
                                               "Enter the target folder on DocuShare Flex",
                                               ConnectorBrowseButtons.CONN_BROWSE_ONELINE_CUSTOM,
                                               ConnectorEditModes.CONN_DISABLE_EDIT);

                // The preset is CreateNew's display name. If Load can parse it, the result is
                // CreateNew; if not, Load falls back to CreateNew, so an untouched setting means
                // CreateNew either way.
                var createNewName = UploadMode.CreateNew.GetDisplayName();
                output_settings.AddBrowseSetting(UPLOAD_MODE,
                                                "Upload Mode",
                                                "Enter the Upload Mode",
                                                ConnectorBrowseButtons.CONN_BROWSE_ONELINE_CUSTOM,
                                                ConnectorEditModes.CONN_DISABLE_EDIT,
                                                createNewName);

                output_settings.AddBrowseSetting(PARENT_DOCUMENT,
                                                "Parent Document",
                                                "Enter the Parent Document for the Replace Upload Mode",
                                                 ConnectorBrowseButtons.CONN_BROWSE_ONELINE_CUSTOM,
                                                 ConnectorEditModes.CONN_DISABLE_EDIT);

                output_settings[FORM_POSITION].Visible = false;

                return true;
            }
        }
    }
}
