/*
 * Provides a single-document import action. When the action runs, it opens a Dropbox document
 * browser that starts at the configured import folder. If the user picks a file, it downloads that
 * file into the target folder and records the file's Id as a document reference. The nested
 * Settings class both declares the action's settings and reads them back, and the SettingBrowsing
 * handler lets the user choose the import folder through a folder browser. ImportDocument and
 * OnBrowseSetting each load settings and create their own client from the connection settings, so
 * no client is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Extensions;
using PriraTor.Connectors.Dropbox.Library;
using PriraTor.Connectors.Dropbox.UI;
using PriraTor.Connectors.Sdk.UI;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters;
using File = Dropbox.Api.Files.FileMetadata;

namespace PriraTor.Connectors.Dropbox.Client.Actions
{
    [ActionDescriptor("ImportDocument", "Import Document", Description = "Import a Document for processing.")]
    class JobImportDocumentProvider : IJobImportDocument
    {
        /// <summary>
        /// Used only to build a Dropbox client from connection settings on each call.
        /// </summary>
        readonly Connector _connector;

        public JobImportDocumentProvider(Connector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// Subscribes the browse handler before declaring the settings, so clicking the Import
        /// Folder browse button is routed to OnBrowseSetting.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings import_document_settings)
        {
            import_document_settings.SettingBrowsing += OnBrowseSetting;
            return Settings.SettingDefinitions(context, import_document_settings);
        }

        /// <summary>
        /// Returns Success with returned_document_path set from the download result. Returns
        /// ContinueProcessButNoActionFired when the browser closes without a choice. Returns Error
        /// when no client can be created, the download reports failure or anything throws.
        /// files_to_import and files_to_delete are not read here.
        /// </summary>
        public ActionResult ImportDocument(IContext context, ISettings connection_settings, ISettings import_document_settings, IEnumerable<string> files_to_import, IEnumerable<string> files_to_delete, string target_folder, out string returned_document_path, IDocumentReferenceCollection document_references)
        {
            // Assigned first so the out parameter has a value on every early return and on the
            // catch path.
            returned_document_path = null;
            try
            {
                var settings = new Settings();
                settings.Load(import_document_settings);
                if (!_connector.CreateClient(context, connection_settings, out IDropboxClient client))
                {
                    return ActionResult.Error;
                }
                // DOCUMENT mode lets the user pick a file; an ImportFolder of null, from an empty
                // setting, is passed through as the starting point.
                var browse_window_presenter = new BrowseWindowPresenter(new DropboxBrowseWindowMediator(client, BrowseTypes.DOCUMENT), settings.ImportFolder);
                File selected_file = null;
                var result = DialogUtil.ShowBrowseWindow(browse_window_presenter, context, settings.FormPosition, out selected_file);
                // Only a true result counts as a choice; any other value falls through to the
                // no-action return.
                if (result == true)
                {
                    context.LogDebugMessage(LogLevel.Diagnostic, "Item returned = " + selected_file.Id);
                    // Blocks until the async download completes; GetAwaiter().GetResult() rethrows
                    // a failure's own exception, which the catch below logs. DeleteOnImport is
                    // forwarded to the download call.
                    var download_result = client.DownloadFileAsync(selected_file.Id, target_folder, settings.DeleteOnImport).GetAwaiter().GetResult();
                    if (download_result.Success)
                    {
                        returned_document_path = download_result.Value;
                        context.LogDebugMessage(LogLevel.Diagnostic, "Download of file completed");
                        // The same file Id fills all three value arguments of the DOCID reference,
                        // which is marked Local.
                        document_references.Add("DOCID", "Document ID", selected_file.Id, selected_file.Id, selected_file.Id, DocumentReferenceTypes.Local);
                        return ActionResult.Success;
                    }
                    else
                    {
                        context.LogUserErrorMessage("Download of file from Dropbox failed - " + download_result.ErrorMessage);
                        return ActionResult.Error;
                    }
                }
                return ActionResult.ContinueProcessButNoActionFired;
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Errors, ex);
                context.LogUserErrorMessage("ImportDocument Ex: " + ex.Message);
                return ActionResult.Error;
            }
        }

        /// <summary>
        /// Handles only the Import Folder setting. A chosen folder's Id becomes the new value and
        /// the event is left uncancelled. Every other outcome (no client, another setting, a
        /// dismissed dialog or an exception) ends with Cancel set.
        /// </summary>
        protected void OnBrowseSetting(object sender, SettingBrowsingEventArgs e)
        {
            try
            {
                var settings = new Settings();
                settings.Load(e.ActionSettings);
                if (!_connector.CreateClient(e.Context, e.ConnectionSettings, out IDropboxClient client))
                {
                    e.Cancel = true;
                    return;
                }
                // Any setting id without a case skips the switch and reaches the cancel below.
                var id = e.CurrentSetting.Id;
                switch (id)
                {
                    case Settings.IMPORT_FOLDER_PARAM_ID:
                        var browse_window_presenter = new BrowseWindowPresenter(new DropboxBrowseWindowMediator(client, BrowseTypes.FOLDER), settings.ImportFolder);
                        global::Dropbox.Api.Files.FolderMetadata selected_folder = null;
                        e.Context.LogDebugMessage(LogLevel.Diagnostic, "Showing Browse Form");
                        var result = DialogUtil.ShowBrowseWindow(browse_window_presenter, e.Context, settings.FormPosition, out selected_folder);
                        if (result == true)
                        {
                            e.NewValue = selected_folder.Id;    // set the value of the setting
                            e.Context.LogDebugMessage(LogLevel.Diagnostic, "Item returned = " + selected_folder.Id);
                            return;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                e.Context.LogException(LogLevel.Errors, ex);
                e.Context.LogUserErrorMessage("OnBrowseSetting Ex: " + ex.Message);
            }
            // cancel the event - we'll take if from here on
            e.Cancel = true;
        }

        /// <summary>
        /// Setting keys used here must match those passed to the Add calls in SettingDefinitions,
        /// since Load looks them up by the same constants.
        /// </summary>
        class Settings
        {
            public const string FORM_POSITION = "FormPosition";
            public const string IMPORT_FOLDER_PARAM_ID = "ImportFolder";
            public const string DELETE_ON_IMPORT_PARAM_ID = "DeleteOnImport";

            /// <summary>
            /// FileTypes builds a filter pattern from this list by prefixing each entry with "*."
            /// and joining with "|", e.g. "*.bmp|*.gif|...|*.png".
            /// </summary>
            public static readonly string[] IMPORT_FILE_TYPES = { "bmp", "gif", "jpg", "jp2", "tif", "tiff", "pdf", "png" };
            public static string FileTypes { get { return String.Join("|", IMPORT_FILE_TYPES.Select(x => "*." + x).ToList()); } }

            public ISetting FormPosition { get; private set; }
            public string ImportFolder { get; private set; }
            public bool DeleteOnImport { get; private set; }

            public void Load(ISettings action_settings)
            {
                FormPosition = action_settings[FORM_POSITION];
                var value = action_settings[IMPORT_FOLDER_PARAM_ID].Value;
                // IsNullOrEmpty maps both null and empty values to null, so callers never receive
                // an empty string here.
                ImportFolder = string.IsNullOrEmpty(value) ? null : value;
                DeleteOnImport = action_settings[DELETE_ON_IMPORT_PARAM_ID].Checked;
            }


            /// <summary>
            /// Declares three settings: a Form Position text setting, the Import Folder browse
            /// setting and a Delete on Import checkbox with "true" and "false" as its two values.
            /// </summary>
            public static bool SettingDefinitions(IContext context, ISettings import_settings)
            {
                import_settings.AddTextSetting(FORM_POSITION, "Form Position", "");
                    import_settings.AddBrowseSetting(IMPORT_FOLDER_PARAM_ID, "Import Folder", "Enter the folder on Dropbox to import from.");
                    import_settings.AddCheckBoxSetting(DELETE_ON_IMPORT_PARAM_ID, "Delete on Import", "Delete the imported file from Dropbox, after download.", "true", "false");
                // Hidden from the user; its ISetting object is handed to ShowBrowseWindow by both
                // browse paths.
                import_settings[FORM_POSITION].Visible = false;
                return true;
            }
        }
    }
}
