/*
 * Uploads a document, optionally with its index file, as a new item in a server document queue.
 * Setting and field definitions declare an index-file checkbox, a read-only required Queue field
 * and an optional Subject field. BrowseStaticFieldValue lets the user pick a queue from the
 * server's list and stores it as a serialised name-and-Id reference. UploadDocumentAsync then
 * parses that reference, opens the file streams, creates the queue item with the subject and
 * records its Id. Both server calls go through a client factory built from the connection
 * settings.
 */
namespace PriraTor.Connectors.PriraTorServer.Client.Actions;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using Microsoft.Extensions.Logging;

using PriraTor.Connectors.PriraTorServer.Client.Extensions;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.UI;
using PriraTor.Server.Api.Client;
using PriraTor.Server.Api.Contracts.Requests;

using ApiClientDocumentQueue = PriraTor.Server.Api.Contracts.Models.DocumentQueue;
using ApiClientDocumentQueueItem = PriraTor.Server.Api.Contracts.Models.DocumentQueueItem;
using FileInfo = System.IO.FileInfo;


internal class UploadDocumentQueue : IAsyncUploadDocument
{
    /// <summary>
    /// These keys are used both when defining fields and settings and when reading their values
    /// back, so renaming one side alone breaks the lookups.
    /// </summary>
    private const string QUEUE = "Queue";
    private const string SUBJECT = "Subject";
    private const string UPLOAD_INDEX_FILE = "UploadIndexFile";
    private const string STRING_FIELD_TYPE = "String";

    /// <summary>
    /// String is the only field type offered, both for each field and as the field set's available
    /// types.
    /// </summary>
    private readonly string[] FIELD_TYPES = new string[] { STRING_FIELD_TYPE };

    private readonly Connector _connector;

    public UploadDocumentQueue(Connector connector)
    {
        _connector = connector ?? throw new ArgumentNullException(nameof(connector));
    }

    public bool SettingDefinitions(IContext context, ISettings setting_definitions)
    {
        setting_definitions.AddCheckBoxSetting(
            UPLOAD_INDEX_FILE,
            "Upload Index File",
            "Also upload the index file",
            "true",
            "false",
            default_value: true
        );

        return true;
    }


    public ActionResult GetBuiltinUploadFields(
        IContext context,
        ISettings connection_settings,
        ISettings upload_settings,
        IFieldSetDefinition upload_field_set
    )
    {
        // Queue is read-only, so its value can only come from BrowseStaticFieldValue, which writes
        // the serialised reference that UploadDocumentAsync parses.
        upload_field_set.AddField(fieldName: QUEUE, defaultValue: "", required: true, fieldTypes: FIELD_TYPES, defaultType: STRING_FIELD_TYPE, min_occurances: 0, max_occurances: 0, value_required: ValueRequiredTypes.WhenRequired, is_read_only: true);
        upload_field_set.AddField(fieldName: SUBJECT, defaultValue: "", required: false, fieldTypes: FIELD_TYPES, defaultType: STRING_FIELD_TYPE, min_occurances: 0, max_occurances: 0);
        upload_field_set.AvailableFieldTypes = FIELD_TYPES;
        upload_field_set.AllowArbitraryFieldNameEntry = false;
        return ActionResult.Success;
    }

	public Task<ActionResult> GetCustomUploadFieldsAsync(IContext context,	ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, ICustomFields custom_fields, CancellationToken cancellation_token)
    {
        // Returning BuiltinFields adds no custom fields, so only Queue and Subject are used.
        return Task.FromResult(ActionResult.BuiltinFields);
    }

    public ActionResult BrowseStaticFieldValue(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, string field_name, ref string field_value)
    {
        try
        {
            // A false result ends the browse with Failure and throws nothing.
            if (!_connector.CreateClientFactory(context, connection_settings, out var client_factory))
            {
                return ActionResult.Failure;
            }

            if (field_name == QUEUE)
            {
                using var document_queues_client = client_factory.DocumentQueuesClient();

                context.Logger.LogInformation("Fetching Document Queues list");

                // The method takes a ref parameter and so cannot be async; it blocks until the
                // queue list request returns.
                var document_queues = document_queues_client.GetQueueListAsync().GetAwaiter().GetResult().ToList();
                var queues = document_queues.Select(queue => queue.Name).ToList();

                List<int> selected_indices = [];
                // Preselects the stored queue: a value that parses and whose Id matches a listed
                // queue puts that queue's index in the selection; otherwise the list opens with
                // nothing selected.
                if (QueueReference.TryDeserialise(field_value, out var queue_reference))
                {
                    context.Logger.LogDebug("Finding current queue reference in list");

                    var idx = document_queues.FindIndex((queue) => queue.Id == queue_reference.Id);

                    if (idx > -1)
                    {
                        selected_indices.Add(idx);
                    }
                }

                if (context.GetService<IFormTools>().ShowChooseFromListForm("Document Queues", "", queues, selected_indices, false, out var selectedIndices, owner_handle: context.OwnerWindowHandle) == ActionResult.Success)
                {
                    // The form's indices are positions in queues, which was projected from
                    // document_queues in the same order, so each index maps straight back to its
                    // queue.
                    var queue = document_queues[selectedIndices.First()];
                    field_value = new QueueReference(queue.Name, queue.Id).Serialise();
                    return ActionResult.Success;
                }
            }

            // Reached for any field other than Queue and whenever the form does not return
            // Success; field_value is left as it was.
            return ActionResult.Unchanged;
        }
        catch (Exception ex)
        {
            context.Logger.LogWarning(ex, $"{ex}");
            context.LogUserErrorMessage($"{ex.Message}");
            return ActionResult.Failure;
        }
    }

	public async Task<ActionResult> UploadDocumentAsync(IContext context, ISettings connection_settings,	ISettings upload_settings, IFieldSet upload_field_set, string document_path, string index_file_path,IDocumentReferenceCollection document_references,IDocumentInfo document_info,CancellationToken cancellation_token)
    {
        // Declared outside the try so that the finally block can close every stream opened so far,
        // even when a later step throws.
        List<UploadFile> upload_files = [];

        try
        {
            if (!_connector.CreateClientFactory(context, connection_settings, out var client_factory))
            {
                return ActionResult.Failure;
            }

            using var document_queues_client = client_factory.DocumentQueuesClient();

            context.Logger.LogDebug("Parsing queue reference");

            // Any exception while parsing the stored reference lands in the catch and returns
            // Failure.
            var queue_reference = QueueReference.Deserialise(upload_field_set.BuiltinFields[QUEUE].Value);

            context.Logger.LogInformation($"Adding document file '{document_path}' to payload");

            FileInfo document_file = new(document_path);
            upload_files.Add(new(document_file.Name, document_file.OpenRead()));

            if (upload_settings[UPLOAD_INDEX_FILE].Checked)
            {
                context.Logger.LogInformation($"Adding index file '{index_file_path}' to payload");

                FileInfo index_file = new(index_file_path);
                // The index file is sent under the document's base name with the index file's own
                // extension; for example, scan01.pdf with batch.xml sends the index as scan01.xml.
                string index_file_name = Path.ChangeExtension(document_file.Name, index_file.Extension);
                upload_files.Add(new(index_file_name, index_file.OpenRead()));
            }

            var subject = upload_field_set.BuiltinFields[SUBJECT].Value;

            context.Logger.LogInformation("Setting 'Subject'='{Subject}'", subject);

            CreateDocumentQueueItemRequest create_item_request = new()
            {
                Subject = upload_field_set.BuiltinFields[SUBJECT].Value
            };

            context.Logger.LogInformation($"Uploading files to document queue: Id='{queue_reference.Id}' Name='{queue_reference.Name}'");

            // The queue is addressed by its Id, not its name, and all open streams are passed in a
            // single call.
            var item = await document_queues_client.CreateItemAsync(queue_reference.Id, create_item_request, upload_files).ConfigureAwait(false);

            context.Logger.LogInformation($"Created document queue item: Id='{item.Id}'");

            // Records the queue Id and the new item Id in the document references collection.
            document_references.Populate(queue_reference.Id, item.Id);

            return ActionResult.Success;
        }
        catch (Exception ex)
        {
            context.Logger.LogWarning(ex, $"{ex}");
            context.LogUserErrorMessage($"{ex.Message}");
            return ActionResult.Failure;
        }
        finally
        {
            foreach (var upload_file in upload_files)
            {
                // Each dispose has its own try, so one failing stream does not stop the rest from
                // closing; such errors are logged only at debug level.
                try
                {
                    context.Logger.LogDebug(message: $"Closing file stream '{upload_file.FileName}'");
                    upload_file.Stream.Dispose();
                }
                catch (Exception ex)
                {
                    context.Logger.LogDebug(ex, $"{ex}");
                }
            }
        }
    }
}
