/*
 * Downloads a document picked from MelriDex into a local folder as a new file. SettingDefinitions
 * declares a root folder setting, whose browse button OnSettingBrowsing handles with a folder-only
 * picker, plus a hidden dialog position. ImportDocument shows a document-only picker starting at
 * that root and filtered by the extensions of files_to_import, fetches the document's info, and
 * streams its content into a new, uniquely named file under target_folder. Only after a successful
 * download is the document id added to document_references; each failure is logged, shown to the
 * user and ends in Error or Cancel. The client from GetOrCreateClient is disposed when the import
 * ends.
 */
using System;
using System.IO;
using System.Linq;
using PriraTor.Connectors.MelriDex.Common;
using PriraTor.Connectors.MelriDex.Library;
using PriraTor.Connectors.MelriDex.UI.Forms;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Shared.Core.IO;
using PriraTor.Connectors.Shared.Core.IO.Windows;
using PriraTor.Connectors.Sdk.UI;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.MelriDex.Client.Actions
{
    internal class JobImportDocument : IJobImportDocument
    {
        /// <summary>
        /// Setting ids read back from import_document_settings in ImportDocument.
        /// </summary>
        private const string ROOT_FOLDER = "RootFolder";
        private const string BROWSE_FORM_POSITION = "BrowseFormPosition";

        private readonly ConnectorBase _connector;

        public JobImportDocument(ConnectorBase connector)
        {
            _connector = connector ?? throw new System.ArgumentNullException(nameof(connector));
        }
        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            setting_definitions.AddBrowseSetting(ROOT_FOLDER, "Root Folder",
               "Start browsing for a document in this folder.",
               ConnectorBrowseButtons.Button, 0, "", "", "");
            setting_definitions.AddTextSetting(BROWSE_FORM_POSITION, "Browse Form Position", "",
                ConnectorTextBoxValidations.None, "", "", "");
            setting_definitions[BROWSE_FORM_POSITION].Visible = false;

            // Removed before registering so repeated calls leave a single handler on the same
            // settings object.
            setting_definitions.SettingBrowsing -= OnSettingBrowsing;
            setting_definitions.SettingBrowsing += OnSettingBrowsing;

            return true;
        }
        private void OnSettingBrowsing(object sender, SettingBrowsingEventArgs e)
        {
            try
            {
                (var actionResult, var serviceClient) = _connector.GetOrCreateClient(e.Context, e.ConnectionSettings);
                // Without a client no dialog can list folders, so the browse is cancelled.
                if (actionResult != ActionResult.Success)
                {
                    e.Cancel = true;
                    return;
                }

                using (serviceClient)
                {
                    // Folder-only picker starting at the top, used to choose the root folder
                    // setting itself.
                    var folderFormOptions = new ChooseFolderDialogOptions
                    {
                        CanSelectDocument = false,
                        CanSelectFolder = true,
                        RootFolderPath = "",
                        ForAssociations = false
                    };

                    using (var form = new ChooseFolder_Form(e.Context, serviceClient, folderFormOptions))
                    {
                        e.Context.Logger.LogInformation("Showing ChooseFolder_Form");
                        // The host's owner window handle is wrapped so the dialog is shown modal
                        // to it.
                        if (form.ShowDialog(new SimpleNativeWindow(e.Context.OwnerWindowHandle)) == System.Windows.Forms.DialogResult.OK)
                        {
                            e.Context.Logger.LogInformation($"User selected folder '{form.SelectedPath}'");
                            e.NewValue = form.SelectedPath;
                        }
                        else
                        {
                            e.Context.Logger.LogInformation("User cancelled folder selection");
                            e.Cancel = true;
                        }
                    }
                }      
            }
            catch (System.Exception ex)
            {
                e.Context.Logger.LogWarning(ex, ex.ToString());
                e.Context.LogUserErrorMessage(ex.Message);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Splits at the first dot only and keeps the rest: "*.pdf" gives ".pdf", "a.tar.gz" gives
        /// ".tar.gz", and a string with no dot gives "." plus the whole string.
        /// </summary>
        private static string GetExtensionFromFileNameFilter(string filter)
        {
            return "." + filter.Split(new char[] { '.' }, 2).Last();
        }

        public ActionResult ImportDocument(IContext context, ISettings connection_settings, ISettings import_document_settings,
          System.Collections.Generic.IEnumerable<string> files_to_import,
          System.Collections.Generic.IEnumerable<string> files_to_delete,
          string target_folder, out string returned_document_path, IDocumentReferenceCollection document_references)
        {
            // Assigned before the try so the out parameter has a value on every path, the catch
            // included.
            returned_document_path = null;
            try
            {
                (var actionResult, var serviceClient) = _connector.GetOrCreateClient(context, connection_settings);
                if (actionResult != ActionResult.Success)
                {
                    returned_document_path = null;
                    return actionResult;
                }

                using (serviceClient)
                {
                    // Only documents can be picked; a null files_to_import gives an empty filter
                    // list, and the root folder is used as stored, without placeholder
                    // replacement.
                    var folderOptions = new ChooseFolderDialogOptions
                    {
                        CanSelectDocument = true,
                        CanSelectFolder = false,
                        FilterFileTypes = files_to_import?.Select(GetExtensionFromFileNameFilter).ToList() ?? new System.Collections.Generic.List<string>(),
                        RootFolderPath = import_document_settings[ROOT_FOLDER].Value,
                        ForAssociations = false
                    };

                    using (var form = new ChooseFolder_Form(context, serviceClient, folderOptions))
                    {
                        context.Logger.LogInformation("Showing ChooseFolder_Form");
                        var position = import_document_settings[BROWSE_FORM_POSITION];
                        var result = context.GetService<IWindowManager>().ShowDialog(form, position, owner_handle: context.OwnerWindowHandle);
                        // Nothing has been written yet, so cancelling just returns Cancel.
                        if (result != System.Windows.Forms.DialogResult.OK)
                        {
                            context.Logger.LogInformation("User cancelled document selection");
                            return ActionResult.Cancel;
                        }

                        var documentPath = form.SelectedPath; // The MelriDex document path

                        context.Logger.LogInformation($"Getting document info: Path='{documentPath}'");
                        // GetAwaiter().GetResult() blocks until the call finishes and rethrows the
                        // original exception into the catch below rather than an
                        // AggregateException.
                        var docInfo = serviceClient.GetDocumentAsync(documentPath).GetAwaiter().GetResult();
                        if (!docInfo.Success)
                        {
                            context.Logger.LogWarning($"Download document failed. {docInfo.ErrorMessage}");
                            context.LogUserErrorMessage($"Get document info failed. {docInfo.ErrorMessage}");
                            return ActionResult.Error;
                        }
                        
                        // The info's Id is used for logging and is the value recorded in
                        // document_references.
                        DocumentInfo doc = docInfo.Value;

                        // The MelriDex document name
                        var fileName = System.IO.Path.GetFileName(documentPath);
                        // The local name is the last part of the MelriDex path, e.g.
                        // "/Projects/plan.docx" with target "C:\Temp" gives "C:\Temp\plan.docx".
                        returned_document_path = System.IO.Path.Combine(target_folder, fileName);

                        // The path is made unique before the file is created because CreateNew
                        // below throws if the file already exists, which the catch turns into
                        // Error.
                        returned_document_path = new UniqueFilePathGenerator(context.Logger).GenerateVersionedFilePath(returned_document_path);

                        context.Logger.LogInformation($"Opening file stream '{returned_document_path}'");
                        // FileShare.None keeps other processes from opening the file while content
                        // is written into it.
                        using (FileStream downloadedFileStream = new FileStream(returned_document_path, FileMode.CreateNew, FileAccess.ReadWrite, FileShare.None))
                        {
                            context.Logger.LogInformation($"Downloading document content: Id={doc.Id}");
                            var download = serviceClient.DocumentFileAsync(documentPath, downloadedFileStream).GetAwaiter().GetResult();
                            if (!download.Success)
                            {
                                context.Logger.LogWarning($"Download document failed. {download.ErrorMessage}");
                                context.LogUserErrorMessage($"Download document failed. {download.ErrorMessage}");

                                // Just in case MelriDex saved an incomplete document to the file.
                                new StreamHelper(context.Logger).SetStreamToBeDeletedOnClose(downloadedFileStream);

                                return ActionResult.Error;
                            }

                            // Recorded only after the content downloaded successfully.
                            document_references.AddDocumentId(doc.Id);

                            return ActionResult.Success;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any exception, including IO errors from creating the file, is logged in full and
                // returns Error.
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage("ImportDocument Ex: " + ex.Message);
                return ActionResult.Error;
            }
        }
    }
}
