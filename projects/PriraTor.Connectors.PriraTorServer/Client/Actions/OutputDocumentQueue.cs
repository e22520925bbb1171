/*
 * Sends one document file, and optionally the imported index file stored with it, to a server
 * document queue as a single new queue item. The browse handler that SettingDefinitions registers
 * fetches the queue list, preselects the queue whose Id matches the current setting value, and
 * stores the chosen queue's name and Id as a serialised QueueReference. OutputDocument later
 * deserialises that same setting value to find the target queue. It then opens read-only streams,
 * uploads them with a placeholder-expanded subject, records the queue Id and new item Id in the
 * document references, and disposes the opened streams in its finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using PriraTor.Connectors.PriraTorServer.Client.Extensions;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.UI;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Server.Api.Contracts.Models;
using PriraTor.Server.Api.Contracts.Requests;

using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.PriraTorServer.Client.Actions;

internal class OutputDocumentQueue : IJobOutputDocument, IRoutingOutputDocument
{
    /// <summary>
    /// Setting ids; QUEUE is also the id the browse handler compares against to know which setting
    /// is being browsed.
    /// </summary>
    private const string QUEUE = "Queue";
    private const string SUBJECT = "Subject";
    private const string OUTPUT_IMPORTED_INDEX_FILE = "OutputImportedIndexFile";

    private readonly Connector _connector;

    public OutputDocumentQueue(Connector connector)
    {
        _connector = connector ?? throw new ArgumentNullException(nameof(connector));
    }

    /// <summary>
    /// Adds the three output settings, hooks the browse handler, and returns true unconditionally.
    /// </summary>
    public bool SettingDefinitions(IContext context, ISettings setting_definitions)
    {
        setting_definitions.AddBrowseSetting(QUEUE, QUEUE, "Output documents to this Document Queue.");
        setting_definitions.AddTextSetting(SUBJECT, SUBJECT, "Optionally assign a subject to the output document.");
        setting_definitions.AddCheckBoxSetting(OUTPUT_IMPORTED_INDEX_FILE, "Output Imported Index File", "Also include a copy of the imported index file", "true", "false");

        setting_definitions.SettingBrowsing += OnSettingBrowsing;

        return true;
    }

    /// <summary>
    /// On success it replaces e.NewValue with the chosen queue. It sets e.Cancel when no client
    /// factory can be built or anything throws. Browsing any other setting id leaves the value
    /// untouched.
    /// </summary>
    private void OnSettingBrowsing(object? sender, SettingBrowsingEventArgs e)
    {
        try
        {
            if (!_connector.CreateClientFactory(e.Context, e.ConnectionSettings, out var factory))
            {
                e.Cancel = true;
                return;
            }

            if (e.CurrentSetting.Id == QUEUE)
            {
                using (var client = factory.DocumentQueuesClient())
                {
                    e.Context.Logger.LogInformation("Fetching Document Queues list");

                    // Blocks on the async call because the event handler is synchronous. ToList
                    // gives an indexable list so indexes returned by the form map straight back to
                    // queue objects.
                    var queues = client.GetQueueListAsync().GetAwaiter().GetResult().ToList();

                    // Names keep the same order as queues, so row i in the form is queues[i].
                    var list = queues.Select(queue => queue.Name).ToList();

                    // Holds row indexes to preselect, not names, and gets at most one entry.
                    var checked_names = new List<int>();

                    // An empty or unparseable current value just skips preselection instead of
                    // throwing.
                    if (QueueReference.TryDeserialise(e.NewValue, out var queue_reference))
                    {
                        e.Context.Logger.LogDebug("Finding current queue reference in list");

                        // For example, stored Id 7 with queue Ids 3, 7, 9 gives index 1. A queue
                        // no longer listed gives -1 and nothing is preselected.
                        var index = queues.FindIndex(queue => queue.Id == queue_reference.Id);

                        if (index > -1)
                        {
                            checked_names.Add(index);
                        }
                    }

                    if (e.Context.GetService<IFormTools>().ShowChooseFromListForm("Document Queues"
                                                                                , ""
                                                                                , list
                                                                                , checked_names
                                                                                , false
                                                                                , out var selected_options
                                                                                , null
                                                                                , e.Context.OwnerWindowHandle)
                        == ActionResult.Success)
                    {
                        // use the first item only
                        var queue = queues[selected_options.First()];

                        // Both name and Id are kept: the Id addresses the upload and the name
                        // appears in log messages.
                        e.NewValue = new QueueReference(queue.Name, queue.Id).Serialise();
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // The full exception goes to the log, only its message goes to the user, and
            // cancelling keeps the old setting value.
            e.Context.Logger.LogWarning(ex, ex.ToString());
            e.Context.LogUserErrorMessage(ex.Message);
            e.Cancel = true;
        }
    }

    /// <summary>
    /// Returns Error when no client factory can be built, when the index file is requested but the
    /// document has none, or when any step throws.
    /// </summary>
    public ActionResult OutputDocument(IContext context, ISettings connection_settings, ISettings output_settings, string document_path, IDocumentReferenceCollection document_references, IDocumentInfo document_info)
    {
        // Declared outside the try so the finally block can close whatever was opened, even after
        // a failed upload or an early return.
        var streams = new List<FileStream>();

        try
        {
            if (!_connector.CreateClientFactory(context, connection_settings, out var factory))
            {
                return ActionResult.Error;
            }

            using (var client = factory.DocumentQueuesClient())
            {
                context.Logger.LogDebug("Parsing queue reference");

                // Unlike TryDeserialise in the browse handler, an invalid stored value throws
                // here, and the catch turns that into Error.
                var queue_reference = QueueReference.Deserialise(output_settings[QUEUE].Value);

                context.Logger.LogInformation("Adding document file '{Path}' to payload", document_path);
                var stream = new FileStream(document_path, FileMode.Open, FileAccess.Read, FileShare.Read);
                streams.Add(stream);

                var files = new List<Server.Api.Client.UploadFile>();
                // Only the file name part is sent, e.g. C:\out\inv01.pdf uploads as inv01.pdf.
                var file = new Server.Api.Client.UploadFile(Path.GetFileName(document_path), stream);
                files.Add(file);

                if (output_settings[OUTPUT_IMPORTED_INDEX_FILE].Checked)
                {
                    // Checked before anything is uploaded, so a missing property aborts the whole
                    // output with nothing sent.
                    if (!document_info.DocumentProperties.Contains("ImportedIndexFileStoredPath"))
                    {
                        context.Logger.LogWarning("Document does not have imported index file to copy");
                        context.LogUserErrorMessage("Document does not have imported index file to copy");
                        return ActionResult.Error;
                    }

                    // A non-string property value becomes null, opening that path throws, and the
                    // catch returns Error.
                    var index_file_storage_path = document_info.DocumentProperties.ItemByName("ImportedIndexFileStoredPath").Value as string;

                    context.Logger.LogInformation("Adding imported index file '{Path}' to payload", index_file_storage_path);
                    var index_stream = new FileStream(index_file_storage_path, FileMode.Open, FileAccess.Read, FileShare.Read);
                    streams.Add(index_stream);

                    // The index file takes the document's name with its own extension, e.g.
                    // document inv01.pdf and index D:\store\abc.xml upload as inv01.xml.
                    var external_ext = Path.GetExtension(index_file_storage_path);
                    var index_file = new Server.Api.Client.UploadFile(Path.ChangeExtension(file.FileName, external_ext), index_stream);
                    files.Add(index_file);
                }

                // A null subject setting becomes an empty string before placeholders are expanded.
                var subject = context.ReplacePlaceholders(output_settings[SUBJECT].Value ?? "");
                context.Logger.LogInformation("Setting 'Subject'='" + subject + "'");

                var request = new CreateDocumentQueueItemRequest
                {
                    Subject = subject
                };

                context.Logger.LogInformation($"Uploading files to document queue: Id='{queue_reference.Id}' Name='{queue_reference.Name}'");

                // All files go in one request, so the document and its index file form a single
                // queue item.
                var result = client.CreateItemAsync(
                    queue_reference.Id,
                    request,
                    files)
                .GetAwaiter().GetResult();

                context.Logger.LogInformation($"Created document queue item: Id='{result.Id}'");

                document_references.Populate(queue_reference.Id, result.Id);

                return ActionResult.Success;
            }
        }
        catch (Exception ex)
        {
            context.Logger.LogWarning(ex, ex.ToString());
            context.LogUserErrorMessage(ex.Message);
            return ActionResult.Error;
        }
        finally
        {
            // The inner try makes a dispose failure a debug log entry only, so it cannot replace
            // the method's return value.
            try
            {
                foreach (var stream in streams)
                {
                    context.Logger.LogDebug("Disposing file stream '" + stream.Name + "'");
                    stream?.Dispose();
                }
            }
            catch (Exception ex)
            {
                context.Logger.LogDebug(ex, ex.ToString());
            }
        }
    }
}
