/*
 * Lets a user choose an item from a server document queue, claims it, downloads its files into the
 * target folder, then either deletes the item or releases the claim. SettingDefinitions registers
 * four settings: a queue browse setting, a delete checkbox, and two text settings that the
 * edit-time handler hides. OnSettingBrowsing fills the queue setting with a serialised
 * QueueReference picked from the server's queue list. ImportDocument and ImportDocumentsAsync
 * share one path: connect through the connector, read the queue reference, show the selection
 * dialog via SelectDocumentToImport, then run ClaimDocumentAndImportFiles. The synchronous entry
 * point blocks on the async helper and maps its result to an ActionResult.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.PriraTorServer.Client.Actions;
using PriraTor.Connectors.PriraTorServer.UI.Wpf.ImportQueueDocumentDialog;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Import;
using PriraTor.Connectors.Sdk.Client.UI.Wpf;
using PriraTor.Connectors.Sdk.UI;
using PriraTor.Connectors.Shared.Core.IO.Windows;
using PriraTor.Server.Api.Client;
using PriraTor.Server.Api.Contracts.Models;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.PriraTorServer.Client.Actions;

internal class ImportFileFromDocumentQueue :
    IJobImportDocument,
    IJobImportDocuments
{
    /// <summary>
    /// The same constants serve as setting ids when the settings are defined and as keys when they
    /// are read back during import, so both sides change together.
    /// </summary>
    private const string QUEUE = "Queue";
    private const string DELETE_ON_IMPORT = "DeleteOnImport";
    private const string COLUMN_DISPLAY_ORDER = "ColumnDisplayOrder";
    private const string FORM_POSITION = "FormPosition";

    private readonly Connector _connector;

    public ImportFileFromDocumentQueue(Connector connector)
    {
        _connector = connector ?? throw new ArgumentNullException(nameof(connector));
    }

    public bool SettingDefinitions(IContext context, ISettings? setting_definitions)
    {
        // The browse setting has no buttons and no edit mode; OnSettingBrowsing writes its value
        // as a serialised QueueReference holding the queue's name and id.
        setting_definitions!.AddBrowseSetting(
            QUEUE,
            QUEUE,
            "Import documents from this Document Queue.",
            ConnectorBrowseButtons.None,
            ConnectorEditModes.None
        );
            
        // Stored as "true" or "false" and unchecked by default; the import methods read it through
        // Checked to decide between deleting the item and releasing its claim.
        setting_definitions.AddCheckBoxSetting(
            DELETE_ON_IMPORT,
            "Delete on Import",
            "Delete the queue item from the server after successful download.",
            "true",
            "false",
            false
        );

        // Holds comma-separated column indexes that SelectDocumentToImport writes after a
        // confirmed dialog; an empty value makes the dialog receive null.
        setting_definitions.AddTextSetting(
            COLUMN_DISPLAY_ORDER,
            "Column Display Order",
            null,
            ConnectorTextBoxValidations.None,
            string.Empty
        );

        // The whole setting object, not just its text, is handed to the dialog by
        // SelectDocumentToImport.
        setting_definitions.AddTextSetting(
            FORM_POSITION,
            "Form Position",
            null,
            ConnectorTextBoxValidations.None,
            string.Empty
        );
        
        // The handlers are attached to whatever settings object is passed in, each time this
        // method runs.
        setting_definitions.InitialisedForEdit += OnSettingsInitialisedForEdit;
        setting_definitions.SettingBrowsing += OnSettingBrowsing;

        return true;
    }

    private void OnSettingsInitialisedForEdit(object? sender, SettingsInitialisedEventArgs e)
    {
        // Both settings carry dialog state rather than user input, so they are hidden from the
        // settings editor.
        e.ActionSettings![COLUMN_DISPLAY_ORDER].Visible = false;
        e.ActionSettings[FORM_POSITION].Visible = false;
    }

    private void OnSettingBrowsing(object? sender, SettingBrowsingEventArgs e)
    {
        try
        {
            // Listing queues needs a live server client; without one the browse is cancelled and
            // NewValue is left untouched.
            if (!_connector.CreateClientFactory(e.Context!, e.ConnectionSettings!, out var client_factory))
            {
                e.Cancel = true;
                return; // failed to authenticate
            }

            if (e.CurrentSetting!.Id == QUEUE)
            {
                using (var client = client_factory.DocumentQueuesClient())
                {
                    e.Context!.Logger.LogInformation("Fetching Document Queues list");
                    // The event handler is synchronous, so the async queue list call is blocked on
                    // here.
                    var queue_list = client.GetQueueListAsync().GetAwaiter().GetResult().ToList();
                    var queue_names = queue_list.Select(queue => queue.Name).ToList();
                    var selected_index = new List<int>();
                    // The current selection is matched by queue Id, not name. For example, if the
                    // stored Id belongs to the third queue, selected_index becomes [2]; a value
                    // that does not deserialise, or an Id no longer listed, preselects nothing.
                    if (QueueReference.TryDeserialise(e.NewValue!, out var queue_reference))
                    {
                        e.Context.Logger.LogDebug("Finding current queue reference in list");
                        var found_index = queue_list.FindIndex(queue => queue.Id == queue_reference!.Id);
                        if (found_index > -1)
                        {
                            selected_index.Add(found_index);
                        }
                    }

                    // queue_names is built from queue_list in the same order, so an index returned
                    // by the form indexes straight into queue_list.
                    var result = e.Context!.GetService<IFormTools>().ShowChooseFromListForm(
                        "Document Queues",
                        "",
                        queue_names,
                        selected_index,
                        false,
                        out var selected_indexes,
                        null,
                        e.Context.OwnerWindowHandle
                    );

                    if (result == ActionResult.Ok)
                    {
                        var selected_index_result = selected_indexes.First();
                        var queue = queue_list[selected_index_result];
                        // Name and Id are stored together: the Id is used for server calls, and
                        // the name appears in the dialog log message.
                        e.NewValue = new QueueReference( queue.Name, queue.Id).Serialise();
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // Any failure while listing or choosing is logged, shown to the user, and cancels the
            // browse.
            e.Context?.Logger.LogWarning(ex, ex.ToString());
            e.Context?.LogUserErrorMessage(ex.Message);
            e.Cancel = true;
        }
    }

    public ActionResult ImportDocument(
        IContext context,
        ISettings connection_settings,
        ISettings import_settings,
        IEnumerable<string> files_to_import,
        IEnumerable<string> files_to_delete,
        string target_folder,
        out string? returned_document_path,
        PriraTor.Connectors.Sdk.Core.IDocumentReferenceCollection document_references)
    {
        // Set up front so that every return path, including the catch, leaves the out parameter
        // assigned.
        returned_document_path = null;
        try
        {
            if (!_connector.CreateClientFactory(context, connection_settings, out var client_factory))
            {
                // failed to authenticate
                return ActionResult.Failed;
            }

            using (var document_queues_client = client_factory.DocumentQueuesClient())
            {
                context.Logger.LogDebug("Parsing queue reference");
                var queue_reference = QueueReference.Deserialise(import_settings[QUEUE].Value);
                var delete_on_import = import_settings[DELETE_ON_IMPORT].Checked;

                var (result, selected_item) = SelectDocumentToImport(context, import_settings, document_queues_client, queue_reference);
                // The dialog result is a bool?, so both null and false count as cancellation.
                if (!result.GetValueOrDefault())
                {
                    // User cancelled document selection
                    return ActionResult.Cancelled;
                }

                var file_paths = new List<string>();
                // The async helper runs on a thread-pool thread while this caller blocks, so its
                // awaits do not resume on the calling thread's context; the default token means
                // this path cannot be cancelled.
                var download_result = Task.Run(() =>
                        ClaimDocumentAndImportFiles(context.Logger, document_queues_client, queue_reference!.Id, selected_item!.Id, target_folder, delete_on_import, file_paths, default))
                    .GetAwaiter().GetResult();

                switch (download_result.Result)
                {
                    case ActionProviderResult.Accept:

                        // On Accept the item and queue ids are recorded as document references.
                        // file_paths is never empty here, because an item with no files returns
                        // Error.
                        var item_id = selected_item.Id.ToString();
                        var queue_id = queue_reference.Id.ToString();
                        document_references.Add("ItemId", "Item ID", item_id, item_id, item_id, PriraTor.Connectors.Sdk.Core.DocumentReferenceTypes.List);
                        document_references.Add("QueueId", "Queue ID", queue_id, queue_id, queue_id);
                        
                        // Only the first downloaded file is reported back; any other files of the
                        // item stay in target_folder.
                        returned_document_path = file_paths.First();
                        return ActionResult.Ok;

                    case ActionProviderResult.Cancel:
                        returned_document_path = null;
                        return ActionResult.Cancelled;

                    case ActionProviderResult.Error:
                        context.LogUserErrorMessage(download_result.ErrorMessage);
                        returned_document_path = null;
                        return ActionResult.Error;

                    // Any result other than Accept, Cancel or Error is reported to the user and
                    // returned as Failed.
                    default:
                        context.LogUserErrorMessage(download_result.ErrorMessage);
                        returned_document_path = null;
                        return ActionResult.Failed;
                }
            }
        }
        catch (Exception ex)
        {
            context.Logger.LogWarning(ex, ex.ToString());
            context.LogUserErrorMessage(ex.Message);
            return ActionResult.Failed;
        }
    }

    public async Task<ImportedDocumentsResult> ImportDocumentsAsync(
        IContext context,
        ISettings connection_settings,
        ISettings import_settings,
        IEnumerable<string> files_to_import,
        IEnumerable<string> files_to_delete,
        string target_folder,
        CancellationToken cancellation_token = default)
    {
        try
        {
            if (!_connector.CreateClientFactory(context, connection_settings, out var client_factory))
            {
                // failed to authenticate
                return ImportedDocumentsResult.Error("Unable to connect to server");
            }

            using (var document_queues_client = client_factory.DocumentQueuesClient())
            {
                context.Logger.LogDebug("Parsing queue reference");
                var queue_reference = QueueReference.Deserialise(import_settings[QUEUE].Value);
                var delete_on_import = import_settings[DELETE_ON_IMPORT].Checked;

                var (result, selected_item) = SelectDocumentToImport(context, import_settings, document_queues_client, queue_reference);
                if (!result.GetValueOrDefault())
                {
                    // User cancelled document selection
                    return ImportedDocumentsResult.Cancel();
                }

                var file_paths = new List<string>();
                var download_result =
                    await ClaimDocumentAndImportFiles(context.Logger, document_queues_client, queue_reference!.Id, selected_item!.Id, target_folder, delete_on_import, file_paths, cancellation_token).ConfigureAwait(false);

                // Accept and Cancel pass through silently, while other results are shown to the
                // user. file_paths is not carried in the returned result; the downloaded files are
                // left in target_folder.
                if (download_result.Result is not (ActionProviderResult.Accept or ActionProviderResult.Cancel))
                {
                    context.LogUserErrorMessage(download_result.ErrorMessage);
                }

                return download_result;
            }
        }
        catch (Exception ex)
        {
            context.Logger.LogWarning(ex, ex.ToString());
            context.LogUserErrorMessage(ex.Message);
            return ImportedDocumentsResult.Error(ex.Message);
        }
    }

    private (bool?, DocumentQueueItemViewModel) SelectDocumentToImport(IContext context, ISettings import_settings,IDocumentQueuesClient document_queues_client, QueueReference queue_reference)
    {
        // An empty or unparseable stored order becomes null before it reaches the dialog.
        var column_display_order = TryParseColumnDisplayOrderOrNull(import_settings[COLUMN_DISPLAY_ORDER].Value);
        var form_position = import_settings[FORM_POSITION];

        context.Logger.LogInformation($"Showing ImportQueueDocumentDialog. Queue='{queue_reference!.Name}'");
        var (result, selected_document, document_column_display_order) =
            ImportQueueDocumentDialogView.ShowDialog(context, document_queues_client, queue_reference.Id,
                column_display_order, form_position);
        // The column order chosen in the dialog is written back into import_settings only when the
        // user confirms a selection.
        if (result.GetValueOrDefault())
        {
            // Store the configured column display order
            import_settings[COLUMN_DISPLAY_ORDER].Value = string.Join(",", document_column_display_order);
        }

        return new(result, selected_document);
    }

    private static async Task<ImportedDocumentsResult> ClaimDocumentAndImportFiles(
        ILogger logger,
        IDocumentQueuesClient document_queues_client,
        Guid queue_id,
        Guid document_id,
        string import_folder,
        bool delete_on_import,
        IList<string> file_paths,
        CancellationToken cancellation_token)
    {
        logger.LogInformation($"Claiming selected item in queue: QueueId='{queue_id}' ItemId='{document_id}'");
        // Claiming locks the item for this client. A null claim returns Error straight away;
        // nothing is released because no claim exists.
        var claim = await document_queues_client.ClaimItemByIdAsync(queue_id, document_id, cancellation_token);

        if (claim == null)
        {
            logger.LogWarning("Could not lock document queue item for download");
            return ImportedDocumentsResult.Error("Could not lock document queue item for download");
        }

        // Tells the outer finally whether the item still exists, so a claim is released only on an
        // item that has not been deleted.
        var item_was_deleted = false;

        try
        {
            logger.LogInformation($"Claimed item: ItemId='{claim.Item!.Id}' Subject='{claim.Item.Subject}' ClaimId='{claim.ClaimId}'");

            var file_streams = new List<FileStream>();
                
            try
            {
                // Create the file to import into
                if (claim.Item.Files.Any())
                {
                    logger.LogInformation($"Downloading {claim.Item.Files.Count} files");
                    
                    foreach (var item_file in claim.Item.Files)
                    {
                        // The file name comes from the server item, so the combined path is
                        // checked before any file is created. For example, a name of "..\x.pdf"
                        // resolves outside import_folder and throws, and the inner catch turns
                        // that into an Error result.
                        var path = Path.Combine(import_folder, item_file.Name);
                        EnsurePathIsInsideFolder(import_folder, path, item_file.Name);
                        // The path is recorded before its stream is opened, so after a failure
                        // file_paths can hold a path whose file was never created.
                        file_paths.Add(path);
        
                        logger.LogInformation($"Creating file stream '{path}'");
                        // CreateNew throws if the file already exists, so existing files are not
                        // overwritten and the import ends with an Error result.
                        var file_stream = new FileStream(path, FileMode.CreateNew, FileAccess.ReadWrite, FileShare.None, 4092, FileOptions.None);
                        file_streams.Add(file_stream);
            
                        logger.LogInformation($"Download file content to stream: FileId='{item_file.Id}' FileLength='{item_file.Size}'");
                        await document_queues_client.DownloadFileByIdAsync(queue_id, claim.Item.Id, item_file.Id, file_stream, cancellation_token);
                    }
                    logger.LogInformation("Successfully downloaded files");
                }
                else
                {
                    logger.LogWarning("Claimed item has no files to download");
                    // Returning from inside the try still runs both finally blocks, so the claim
                    // is released.
                    return ImportedDocumentsResult.Error("Queue item has no files to download");
                }

                // Deletion happens only after every file has downloaded; if the delete call
                // throws, item_was_deleted stays false and the claim is released instead.
                if (delete_on_import)
                {
                    logger.LogInformation($"Deleting queue item '{claim.Item.Id}' with claim '{claim.ClaimId}'");
                    await document_queues_client.DeleteItemAsync(queue_id, claim.Item.Id, claim.ClaimId, cancellation_token);
                    item_was_deleted = true;
                }

                return ImportedDocumentsResult.Accept();
            }
            catch (Exception ex)
            {
                logger.LogWarning(ex, ex.ToString());
                logger.LogInformation("Setting file streams to be deleted on close");
                // Only streams that were actually opened get marked; the finally block below then
                // disposes them, at which point they are deleted.
                file_streams.ForEach(fs => new StreamHelper(logger).SetStreamToBeDeletedOnClose(fs));
                return ImportedDocumentsResult.Error(ex.Message);
            }
            finally
            {
                logger.LogDebug("Disposing file streams");
                // Runs on success as well, closing every downloaded file before the result reaches
                // the caller.
                file_streams.ForEach(fs => fs.Dispose());
            }
        }
        finally
        {
            if (!item_was_deleted)
            {
                logger.LogInformation("Releasing claimed item");
                // CancellationToken.None lets the release go ahead even after the import was
                // cancelled; on success without deletion this releases the claim on the item.
                await document_queues_client.ReleaseClaimAsync(queue_id, claim.ClaimId, CancellationToken.None);
            }
        }
    }

    private static void EnsurePathIsInsideFolder(string folder, string path, string file_name)
    {
        // An empty folder means the current directory. The trailing separator stops sibling
        // prefixes from matching: a base of "C:\Import\" does not match "C:\ImportOther\a.pdf".
        // The comparison ignores case.
        var base_path = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
        if (!base_path.EndsWith(Path.DirectorySeparatorChar.ToString()))
        {
            base_path += Path.DirectorySeparatorChar;
        }

        var full_path = Path.GetFullPath(path);
        if (!full_path.StartsWith(base_path, StringComparison.OrdinalIgnoreCase))
        {
            throw new InvalidOperationException($"File name '{file_name}' resolves to a location outside the import folder");
        }
    }

    private static IList<int>? TryParseColumnDisplayOrderOrNull(string? input)
    {
        // input is comma separated list of integer values
        try
        {
            // For example, "3,1,2" becomes [3,1,2], while "3,x,2" makes int.Parse throw, so the
            // whole value falls back to null.
            return !string.IsNullOrEmpty(input)
                ? input.Split(',').Select(v => int.Parse(v)).ToArray()
                : null;
        }
        catch
        {
            return null;
        }
    }
}
