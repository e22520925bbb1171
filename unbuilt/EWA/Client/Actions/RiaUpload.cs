using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.Ewa.Client.Actions.Upload;
using PriraTor.Connectors.Ewa.Library;
using PriraTor.Connectors.Ewa.UI;
using PriraTor.WebApps.Pages.Indexing;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.UI;
using PriraTor.Integrations.Kfi.Contracts;
using PriraTor.Integrations.UI.BrowseWindow;
using PriraTor.WebApps.Metadata;
using PriraTor.WebApps.Metadata.Values;
using PriraTor.WebApps.Pages;
using Microsoft.Extensions.Logging;
using System.Runtime.CompilerServices;

namespace PriraTor.Connectors.Ewa.Client.Actions;

/// <summary>
/// Upload action for the RIA target. Each document goes to a primary target and, when that upload
/// fails and any fallback target is configured, once more to the fallback target with freshly built
/// metadata.
/// </summary>
public class RiaUpload(Connector connector) : IAsyncUploadDocument
{
    public record Page(string Id);

    private const string PAGE_ID = "PageId";
    private const string FALLBACK_PAGE_ID = "Fallback PageId";
    private const string QUEUE_ID = "QueueId";
    private const string FALLBACK_QUEUE_ID = "Fallback QueueId";
    private const string QUEUE_TYPE_ID = "QueueTypeId";
    private const string FALLBACK_QUEUE_TYPE_ID = "Fallback QueueTypeId";
    private const string ITEM_ID = "ItemId";                    // RIA only
    private const string STAGE_ID = "StageId";                  // RIA only
    private const string QUEUE_BY_NAME = "Queue By Name";
    private const string FALLBACK_QUEUE_BY_NAME = "Fallback Queue By Name";
    private const string SKIP_PRE_PROCESSING_STAGES = "Skip Pre-Processing Stages";
    private const string FALLBACK_SKIP_PRE_PROCESSING_STAGES = "Fallback Skip Pre-Processing Stages";
    private const string NOTES = "Notes";
    private const string NOTE = "Note";
    private const string NOTE_TITLE = "Title";
    private const string NOTE_MESSAGE = "Message";
    private const string NOTE_ICON = "Icon";
    private const string NOTE_PRIORITY = "Priority";
    private const string NOTE_STICKY = "Sticky";
    private const string NOTE_IGNORE_WHEN_MESSAGE_IS_EMPTY = "Ignore when Message is Empty";
    private const string CREATE_MISSING_QUEUES = "CreateMissingQueues";

    private const string PASSTHRU_KFI_METADATA = "PassThruKfiMetadata";
    private const string PASSTHRU_KFI_METADATA_TOOLTIP = """
                                                         Passes through all KFI Field data, including values, recognition confidence, zone co-ordinates, and grid rows to the RIA item.
                                                         Field and grid column identifiers are automatically generated from the name using similar conventions to EWA.
                                                         Use the Metadata Mapping pre-processor in EWA to map metada that doesn't align with the generated identifiers.
                                                         """;

    public bool SettingDefinitions(IContext context, ISettings upload_settings)
    {
        upload_settings.AddBrowseSetting(
            PAGE_ID,
            "Page Id",
            "Page Id"
        );

        upload_settings.AddCheckBoxSetting(
            CREATE_MISSING_QUEUES,
            "Create Missing Queues",
            "Create Missing Queues",
            "true",
            "false",
            true,
            "", ""
        );

        upload_settings.AddCheckBoxSetting(
            PASSTHRU_KFI_METADATA,
            "Pass Through KFI Metadata",
            PASSTHRU_KFI_METADATA_TOOLTIP,
            "true",
            "false",
            false,
            "", ""
        );

        upload_settings.AddBrowseWindowSettings("");

        // The handler is attached to the settings object on each call.
        upload_settings.SettingBrowsing += OnBrowseSetting;

        return true;
    }

    /// <summary>
    /// PageId from the saved upload settings. Document-level PageId fields override it later in
    /// this class.
    /// </summary>
    private static RiaUploadOptions LoadUploadOptions(ISettings action_settings) => new()
    {
        BrowseWindowSettings = action_settings.LoadBrowseWindowSettings(""),
        CreateMissingQueues = action_settings[CREATE_MISSING_QUEUES].Checked,
        PageId = ItemMonikerString.DeserialiseOrNull(action_settings[PAGE_ID].Value),
    };

    /// <summary>
    /// Handles browse buttons on the upload settings page. Only PageId is handled; a client that
    /// cannot be created cancels the browse.
    /// </summary>
    private void OnBrowseSetting(object? sender, SettingBrowsingEventArgs e)
    {
        try
        {
            var connection_options = Connector.LoadConnectionOptions(e.Context, e.ConnectionSettings);
            if (!connector.CreateClient(e.Context, connection_options, out var client))
            {
                e.Cancel = true;
                return;
            }

            var upload_options = LoadUploadOptions(e.ActionSettings);

            // PageId setting uses custom browse window types
            if (e.CurrentSetting.Id == PAGE_ID)
            {
                var mediator = new EwaBrowseWindowMediator(
                    e.Context.Logger,
                    client,
                    BrowseTypes.DFA_PAGE,
                    BrowseTypes.RIA_PAGE
                );
                // No current value is passed, so the page window opens without a preselection.
                if (DialogUtil.ShowBrowseWindow<IndexingPage>(
                        e.Context,
                        mediator,
                        null,
                        upload_options.BrowseWindowSettings
                    ) is IndexingPage page)
                {
                    ItemMonikerString item = new()
                    {
                        Id = page.Id,
                        Name = page.Name,
                    };
                    e.Context.Logger.LogInformation("Item returned = {Id}", item.Id);
                    // The new value is set only when a page was picked; otherwise the setting
                    // keeps its old value.
                    e.NewValue = item.Serialise();
                }
            }
        }
        catch (Exception ex)
        {
            e.Context.Logger.LogWarning(ex, "{ErrorMessage}", ex.ToString());
            e.Context.LogUserErrorMessage($"OnBrowseSetting Ex: {ex.Message}");
            // Cancel so a failed browse leaves the setting unchanged.
            e.Cancel = true;
        }
    }

    /// <summary>
    /// Build the list of Advanced Upload Fields to display in the 'Export Documents' window.
    /// </summary>
    /// <remarks>
    /// Fields can have the following definition options:
    ///   ini_name - name of field in the ini file when saving the profile
    ///   parent - ini_name of the parent field this field belongs to, if not set it is a root level entry
    ///   allow_auto - allow the value entered to be used as a property name (only use if value_type is String)
    ///   value_types - list of .net value types ie bool, int
    ///       when a '.' extension is used it is a child type of the named parent prefix eg list.totals
    ///   default - default value set for the field
    ///   enabled - is the field enabled for modification
    ///   advanced - list the field in the ini file,
    ///   validation_regex - regex to validate the value entered against, empty will clear any validation already set
    ///   expected_length - height of the grid displayed to the user when editing the value
    ///   width - width of edit box to display, empty will clear dynamic display set
    ///   missing_entry - a vlaue of 0-9 fills in missing value to this % completion
    ///   key_field - adds ability to multi select this item and perform an action when selected.
    /// </remarks>
    public ActionResult GetBuiltinUploadFields(
        IContext context,
        ISettings connection_settings, 
        ISettings upload_settings,
        IFieldSetDefinition upload_field_set)
    {
        // Only string field types are offered, and users may type field names that are not in the
        // built-in list.
        upload_field_set.AvailableFieldTypes = BuiltinFieldTypes.STRING_FIELD_TYPES;
        upload_field_set.AllowArbitraryFieldNameEntry = true;

        upload_field_set.AddField("ServerUrl", "", false,
            BuiltinFieldTypes.STRING_FIELD_TYPES, "String", 0, 0, default(ValueRequiredTypes), true);
        upload_field_set.AddField("ApiKey", "", false,
            BuiltinFieldTypes.STRING_FIELD_TYPES, "String", 0, 0, default(ValueRequiredTypes), true);
        upload_field_set.AddField(PAGE_ID, null, false,
            BuiltinFieldTypes.STRING_FIELD_TYPES, "String", 0, 0, default(ValueRequiredTypes), true);
        upload_field_set.AddField(QUEUE_ID, null, false,
            BuiltinFieldTypes.STRING_FIELD_TYPES, "String", 0, 0, default(ValueRequiredTypes), true);
        upload_field_set.AddField(QUEUE_TYPE_ID, null, false,
            BuiltinFieldTypes.STRING_FIELD_TYPES, "String", 0, 0, default(ValueRequiredTypes), true);
        upload_field_set.AddField(QUEUE_BY_NAME, null, false,
            BuiltinFieldTypes.STRING_FIELD_TYPES, "String", 0, 0, default(ValueRequiredTypes), false);
        upload_field_set.AddField(FALLBACK_PAGE_ID, null, false,
            BuiltinFieldTypes.STRING_FIELD_TYPES, "String", 0, 0, default(ValueRequiredTypes), true);
        upload_field_set.AddField(FALLBACK_QUEUE_ID, null, false,
            BuiltinFieldTypes.STRING_FIELD_TYPES, "String", 0, 0, default(ValueRequiredTypes), true);
        upload_field_set.AddField(FALLBACK_QUEUE_TYPE_ID, null, false,
            BuiltinFieldTypes.STRING_FIELD_TYPES, "String", 0, 0, default(ValueRequiredTypes), true);
        upload_field_set.AddField(FALLBACK_QUEUE_BY_NAME, null, false,
            BuiltinFieldTypes.STRING_FIELD_TYPES, "String", 0, 0, default(ValueRequiredTypes), false);
        upload_field_set.AddField(FALLBACK_SKIP_PRE_PROCESSING_STAGES, null, false,
            BuiltinFieldTypes.STRING_FIELD_TYPES, "String", 0, 0, default(ValueRequiredTypes), false);
        upload_field_set.AddField(ITEM_ID, null, false,
            BuiltinFieldTypes.STRING_FIELD_TYPES, "String", 0, 0, default(ValueRequiredTypes), false);
        upload_field_set.AddField(STAGE_ID, null, false,
            BuiltinFieldTypes.STRING_FIELD_TYPES, "String", 0, 0, default(ValueRequiredTypes), true);
        upload_field_set.AddField(SKIP_PRE_PROCESSING_STAGES, null, false,
            BuiltinFieldTypes.STRING_FIELD_TYPES, "String", 0, 0, default(ValueRequiredTypes), false);

        // Notes is a field set whose child entries are created from the Note template, one per
        // note.
        var note_template = upload_field_set.AddFieldSet(NOTES, BuiltinFieldTypes.ALL_FIELD_TYPES, true, default(ValueRequiredTypes))
            .Templates.AddFieldSet(NOTE, BuiltinFieldTypes.STRING_FIELD_TYPES, false, default(ValueRequiredTypes));
        note_template.AddField(NOTE_TITLE, null, false,
            BuiltinFieldTypes.STRING_FIELD_TYPES, "String", 0, 0, default(ValueRequiredTypes), false);
        note_template.AddField(NOTE_MESSAGE, null, false,
            BuiltinFieldTypes.STRING_FIELD_TYPES, "String", 0, 0, default(ValueRequiredTypes), false);
        note_template.AddField(NOTE_ICON, null, false,
            BuiltinFieldTypes.STRING_FIELD_TYPES, "String", 0, 0, default(ValueRequiredTypes), false);
        // The default priority is the first Priority name, as built in NOTE_PRIORITIES.
        note_template.AddField(NOTE_PRIORITY, NOTE_PRIORITIES.FirstOrDefault(), false,
            BuiltinFieldTypes.STRING_FIELD_TYPES, "String", 0, 0, default(ValueRequiredTypes), true);
        // Defaults to true, so notes with no message are skipped unless this is changed.
        note_template.AddField(NOTE_IGNORE_WHEN_MESSAGE_IS_EMPTY, "true", true,
            BuiltinFieldTypes.BOOLEAN_FIELD_TYPES, "Boolean", 0, 0, default(ValueRequiredTypes), false);
        note_template.AddField(NOTE_STICKY, "false", true,
            BuiltinFieldTypes.BOOLEAN_FIELD_TYPES, "Boolean", 0, 0, default(ValueRequiredTypes), false);

        // Adds the shared custom upload fields after the RIA-specific ones.
        return CustomUploadFields.GetBuiltinUploadFields(upload_field_set);
    }

    /// <summary>
    /// Connection options with a per-document override. A non-empty ServerUrl or ApiKey field
    /// replaces the connection setting value; empty or null keeps the setting.
    /// </summary>
    private ConnectionOptions LoadMergedConnectionOptions(
        IContext context,
        ISettings connection_settings,
        IFieldSet upload_field_set)
    {
        var options = Connector.LoadConnectionOptions(context, connection_settings);
        var server_url = upload_field_set.BuiltinFields["ServerUrl"].Value;
        var api_key = upload_field_set.BuiltinFields["ApiKey"].Value;
        return options with
        {
            ServerUrl = string.IsNullOrEmpty(server_url) ? options.ServerUrl : server_url,
            ApiKey = string.IsNullOrEmpty(api_key) ? options.ApiKey : api_key,
        };
    }

    private IEnumerable<Note> LoadNotes(IContext context, IFieldSet upload_field_set)
    {
        var notes = new List<Note>();
        var notes_fields = upload_field_set.BuiltinFieldSets[NOTES];

        // An ignored or empty Notes set yields an empty array rather than null.
        if (!notes_fields.IsIgnored && notes_fields.Any())
        {
            // Only child sets built from the Note template and not ignored become notes; any other
            // child sets under Notes are skipped.
            foreach (var fields in notes_fields.FieldSets.Where(x => x.Definition?.TemplateName == NOTE && !x.IsIgnored))
            {
                // Per-note defaults: skip empty notes unless told otherwise, notes are not sticky,
                // and the priority name is "Information" when the field has no value.
                var ignore_when_message_is_empty = fields.GetFieldValueAsBoolean(NOTE_IGNORE_WHEN_MESSAGE_IS_EMPTY, true);
                var sticky = fields.GetFieldValueAsBoolean(NOTE_STICKY, false);
                var priority_name = fields.GetFieldValue(NOTE_PRIORITY, "Information");

                // When the name does not parse, TryParse leaves priority at the enum's default
                // (zero) value, and the note is still sent with it.
                if (!Enum.TryParse(priority_name, out Priority priority))
                {
                    context.Logger.LogWarning("{PriorityName} is not a valid value for a Note Priority", priority_name);
                }

                Note note = new()
                {
                    Title = fields.GetFieldValue(NOTE_TITLE),
                    Message = fields.GetFieldValue(NOTE_MESSAGE),
                    Icon = fields.GetFieldValue(NOTE_ICON),
                    Priority = priority,
                    Sticky = sticky
                };
                // A note is dropped only when its ignore flag is true and Message is null. With
                // the flag false, notes with no message are still sent.
                if (!ignore_when_message_is_empty || note.Message is not null)
                {
                    notes.Add(note);
                }
            }
        }

        return notes.ToArray();
    }

    public ActionResult BrowseStaticFieldValue(
        IContext context,
        ISettings connection_settings,
        ISettings upload_settings,
        IFieldSet current_field_set,
        string field_name,
        ref string field_value)
    {
        try
        {
            var upload_field_set = current_field_set.Root ?? current_field_set; //  getting the action settings from a custom field may call this method with a child field set instead of the parent root.
            var connection_options = LoadMergedConnectionOptions(context, connection_settings, upload_field_set);
            if (!connector.CreateClient(context, connection_options, out var client))
            {
                return ActionResult.Failed;
            }

            var upload_options = LoadUploadOptions(upload_settings);

            // Page fields browse both DFA and RIA pages. The result is stored as a serialised
            // string moniker, while queues and queue types use Guid monikers.
            if (field_name is PAGE_ID or FALLBACK_PAGE_ID)
            {
                var mediator = new EwaBrowseWindowMediator(
                    context.Logger,
                    client,
                    BrowseTypes.DFA_PAGE,
                    BrowseTypes.RIA_PAGE
                );
                if (DialogUtil.ShowBrowseWindow<IndexingPage>(
                        context,
                        mediator,
                        field_value,
                        upload_options.BrowseWindowSettings
                    ) is IndexingPage page)
                {
                    ItemMonikerString item = new()
                    {
                        Id = page.Id,
                        Name = page.Name,
                    };
                    context.Logger.LogInformation("Item returned = {Id}", item.Id);
                    field_value = item.Serialise();
                    return ActionResult.Success;
                }
            }
            else if (field_name is QUEUE_TYPE_ID or FALLBACK_QUEUE_TYPE_ID)
            {
                // The current field value is decoded so the browse window can open on the queue
                // type already chosen; null opens with no selection.
                var item = ItemMonikerGuid.DeserialiseOrNull(current_field_set.GetFieldValue(field_name));
                var mediator = new EwaBrowseWindowMediator(
                    context.Logger,
                    client,
                    BrowseTypes.QUEUE_TYPE
                );
                if (DialogUtil.ShowBrowseWindow<QueueType>(
                        context,
                        mediator,
                        item?.Id?.ToString(),
                        upload_options.BrowseWindowSettings
                    ) is QueueType queue_type)
                {
                    ItemMonikerGuid result = new()
                    {
                        Id = queue_type.Id,
                        Name = queue_type.Name,
                    };
                    context.Logger.LogInformation("Item returned = {Id}", result.Id);
                    field_value = result.Serialise();
                    return ActionResult.Success;
                }
            }
            else if (field_name is QUEUE_ID or FALLBACK_QUEUE_ID)
            {
                // As for queue types: the stored moniker preselects the current queue in the
                // browse window.
                var item = ItemMonikerGuid.DeserialiseOrNull(current_field_set.GetFieldValue(field_name));
                var mediator = new EwaBrowseWindowMediator(
                    context.Logger,
                    client,
                    BrowseTypes.QUEUE
                );
                if (DialogUtil.ShowBrowseWindow<Queue>(
                        context,
                        mediator,
                        item?.Id?.ToString(),
                        upload_options.BrowseWindowSettings
                    ) is Queue queue)
                {
                    ItemMonikerGuid result = new()
                    {
                        Id = queue.Id,
                        Name = queue.Name,
                    };
                    context.Logger.LogInformation("Item returned = {Id}", result.Id);
                    field_value = result.Serialise();
                    return ActionResult.Success;
                }
            }
            else if (field_name == NOTE_PRIORITY)
            {
                var select_priority_result = context.GetService<IFormTools>().ShowChooseFromListForm(
                    "Choose a Note Priority", "", NOTE_PRIORITIES, null,
                    out var selected_priority,
                    null, context.OwnerWindowHandle);
                // The chosen name is written back only on success; the chooser's own result is
                // returned in every case.
                if (select_priority_result == ActionResult.Success)
                {
                    field_value = selected_priority;
                }
                return select_priority_result;
            }

            // None tells the caller this field has no browse handler here.
            return ActionResult.None;
        }
        catch (Exception ex)
        {
            context.Logger.LogWarning(ex, "{ErrorMessage}", ex.ToString());
            context.LogUserErrorMessage($"BrowseStaticFieldValue Ex: {ex.Message}");
            // Any exception is logged and reported to the user, and the browse counts as failed
            // instead of escaping to the host.
            return ActionResult.Failed;
        }
    }

    /// <summary>
    /// This method will be called after the user clicks the 'Update' button on the Upload Settings
    ///   dialog. Based on user input the method can modify additional fields set in the custom_fields
    ///   collection. This method is also called when the user saves or loads an upload or batch class
    ///   ini file. In the later case the connection_settings argument will be null.
    /// </summary>
    /// <param name="context">
    /// The ActionContext object holds information on the current User environment and machine and
    ///   provides access to commonly used object like logging.
    /// </param>
    /// <param name="connection_settings">
    /// The set of Connection Type settings provided by the user for use by the connection.
    ///  This value will be null if this method is called when the user saves or loads an Upload
    ///  or Batch Class ini file.
    /// </param>
    /// <param name="upload_settings">
    /// The set of Upload Type settings provided by the user for use by the upload.
    /// </param>
    /// <param name="current_field_set">
    /// A set of advanced upload fields.  These are fields that get displayed on the Export Documents window dialog. 
    /// </param>
    /// <param name="custom_fields">
    /// On entry this collection will contain the document level custom fields and field sets as returned by
    ///   the <see cref="PriraTor.Connectors.Sdk.Client.Actions.Upload.IAsyncUploadDocument.GetBuiltinUploadFields"/> method.
    ///   Modify this collection as determined by the user input in the IFieldSet
    /// </param>
    /// <param name="cancellation_token">Used to pass an abort request to long running connector methods</param>
    /// <returns>
    /// An ActionResult value to indicate to the caller if custom fields are being returned.
    /// </returns>
    public async Task<ActionResult> GetCustomUploadFieldsAsync(
            IContext context,
            ISettings connection_settings,
            ISettings upload_settings,
            IFieldSet current_field_set,
            ICustomFields custom_fields,
            CancellationToken cancellation_token 
        )
    {
        try
        {
            var field_set = current_field_set.Root ?? current_field_set; //  getting the action settings from a custom field may call this method with a child field set instead of the parent root.
            var connection_options = LoadMergedConnectionOptions(context, connection_settings, field_set);
            if (!connector.CreateClient(context, connection_options, out var client))
            {
                return ActionResult.Failed;
            }

            RiaUploadOptions upload_options = LoadUploadOptions(upload_settings);

            var page_id = field_set.BuiltinFields[PAGE_ID].Value;
            // A non-empty PageId field on the document overrides the PageId chosen in the upload
            // settings.
            upload_options = upload_options with { PageId = string.IsNullOrEmpty(page_id) ? upload_options.PageId : ItemMonikerString.DeserialiseOrNull(page_id) };

            // Fields are only fetched from the server for the root field set and only when a page
            // id is known. Calls for child field sets return None.
            if (!string.IsNullOrEmpty(upload_options.PageId?.Id) && current_field_set.Parent == null)
            {
                var result = await client.GetUploadFieldsAsync(upload_options.PageId.Id).ConfigureAwait(false);
                if (!result.Success)
                {
                    // A cancelled request is not reported to the user but is still returned as its
                    // own result.
                    if( !result.Cancelled )
                    {
                        context.LogUserErrorMessage("GetCustomUploadFieldsAsync: " + result.ErrorMessage);
                    }
                    return result.ToActionResult();
                }

                // Fills custom_fields from the page's upload field definitions returned by the
                // server.
                CustomFieldsBuilder builder = new(context.Logger);
                builder.Build(result.Value, custom_fields);

                return ActionResult.Success;
            }
            else
            {
                return ActionResult.None;
            }
        }
        catch (Exception ex)
        {
            context.Logger.LogWarning(ex, "{ErrorMessage}", ex.ToString());
            context.LogUserErrorMessage($"GetCustomUploadFieldsAsync Ex: {ex.Message}");
            return ActionResult.Failed;
        }
    }

    /// <summary>
    /// Upload a document.
    /// </summary>
    /// <param name="context">
    /// The ActionContext object holds information on the current User environment and machine and
    ///   provides access to commonly used object like logging.
    /// </param>
    /// <param name="connection_settings">
    /// The set of Connection Type settings provided by the user for use by the connection.
    /// </param>
    /// <param name="upload_settings">
    /// The set of Upload Type settings provided by the user for use by the upload.
    /// </param>
    /// <param name="upload_field_set">
    /// A set of advanced upload fields.  These are fields that get displayed on the Export Documents window dialog what the user
    ///   clicks the Advanced button. 
    /// </param>
    /// <param name="document_path">
    /// The full path to the document to be uploaded.
    /// </param>
    /// <param name="index_file_path">
    /// The full path to the document's index file in XML format. This is the document index file not the batch index file.
    /// </param>
    /// <param name="document_references">
    /// A collection of interesting strings that may be returned by the upload process. Examples could be:
    ///   a Document ID value returned by the system or a URI which can be used to access the document in the system.
    /// </param>
    /// <param name="document_info">
    /// A set of meta data and support files that were created by the capture.
    /// </param>
    /// <param name="cancellation_token">Used to pass an abort request to long running connector methods</param>
    /// <returns>
    /// A <see cref="PriraTor.Connectors.Sdk.Client.ActionResult"/> value to indicate to the caller the success
    ///  of this method, including whether the capture workflow should continue or halt.
    /// </returns> 
    public async Task<ActionResult> UploadDocumentAsync(
        IContext context,
        ISettings connection_settings,
        ISettings upload_settings,
        IFieldSet upload_field_set,
        string document_path,
        string index_file_path,
        IDocumentReferenceCollection document_references,
        IDocumentInfo document_info,
        CancellationToken cancellation_token
    )
    {
        try
        {
            var upload_options = LoadUploadOptions(upload_settings);
            // Read once and reused for both the primary and fallback metadata.
            var passthru_kfi_metadata = upload_settings[PASSTHRU_KFI_METADATA].Checked;

            CustomUploadFields custom_upload_fields = new(upload_field_set);
            var fields_metadata = custom_upload_fields.ReadActionFields();

            var notes = LoadNotes(context, upload_field_set);

            var page_id = upload_field_set.BuiltinFields[PAGE_ID].Value;
            // The same override as in GetCustomUploadFieldsAsync, so the upload targets the page
            // whose fields were shown.
            upload_options = upload_options with { PageId = string.IsNullOrEmpty(page_id) ? upload_options.PageId : ItemMonikerString.DeserialiseOrNull(page_id) };
            var target_options = GetRiaTargetOptions(upload_options, upload_field_set);
            RiaTargetOptions fallback_target_options = GetRiaFallbackTargetOptions(upload_field_set);

            // Placeholders are replaced before parsing, so the field may hold a per-document
            // expression; a null parse result adds nothing to the metadata.
            var skip_preprocessing_stages_field_value = context.ReplacePlaceholders(upload_field_set.BuiltinFields[SKIP_PRE_PROCESSING_STAGES].Value);
            var skip_preprocessing_stages = new SkipPreProcessingStages(context.Logger).ParseOrNull(skip_preprocessing_stages_field_value);

            // Parsed up front alongside the primary value, but added only if the fallback upload
            // actually runs.
            var fallback_skip_preprocessing_stages_field_value = context.ReplacePlaceholders(upload_field_set.BuiltinFields[FALLBACK_SKIP_PRE_PROCESSING_STAGES].Value);
            var fallback_skip_preprocessing_stages = new SkipPreProcessingStages(context.Logger).ParseOrNull(fallback_skip_preprocessing_stages_field_value);

            // Deep clone so fields_metadata stays untouched; the fallback branch clones it again
            // to build its own collection.
            var metadata = fields_metadata.CloneDeep();
            if (skip_preprocessing_stages is not null)
            {
                metadata.Add(skip_preprocessing_stages);
            }

            if (passthru_kfi_metadata)
            {
                // KFI pass-through pulls the capture's recognition output and adds it to this
                // metadata collection.
                IKfiOutputDataQuery kfi_output_data_query = context.GetService<IKfiOutputDataQuery>();
                new KfiMetadataAppender(context.Logger, kfi_output_data_query).AppendTo(metadata);
            }

            // The client is created after the metadata is prepared, using the merged options, so
            // document-level server and key fields take effect.
            var connection_options = LoadMergedConnectionOptions(context, connection_settings, upload_field_set);
            if (!connector.CreateClient(context, connection_options, out var client))
            {
                return ActionResult.Failed;
            }

            var result = await UploadToTargetAsync(context, client, upload_options, target_options, document_path, metadata, notes, document_references)
                .ConfigureAwait(false);
            switch (result.Status)
            {
                case ResultStatus.Success:
                    return ActionResult.Success;

                // A cancelled upload returns None and never tries the fallback target.
                case ResultStatus.Cancelled:
                    return ActionResult.None;

                default:
                    // A failed primary upload is final unless at least one fallback target value
                    // is set. In that case the primary error is the one logged and returned.
                    if (!fallback_target_options.AnyConfigured())
                    {
                        context.LogUserErrorMessage(result.ErrorMessage);
                        return result.ToActionResult();
                    }

                    // Start again from a new deep clone of the field metadata, not the primary
                    // attempt's collection. That keeps the primary skip-stages entry and the first
                    // KFI append out of the fallback upload.
                    metadata = fields_metadata.CloneDeep();
                    if (fallback_skip_preprocessing_stages is not null)
                    {
                        metadata.Add(fallback_skip_preprocessing_stages);
                    }

                    // KFI data is appended again because the fallback metadata collection was
                    // built from scratch above.
                    if (passthru_kfi_metadata)
                    {
                        IKfiOutputDataQuery kfi_output_data_query = context.GetService<IKfiOutputDataQuery>();
                        new KfiMetadataAppender(context.Logger, kfi_output_data_query).AppendTo(metadata);
                    }

                    context.Logger.LogInformation("Upload failed, using fallback target");
                    result = await UploadToTargetAsync(context, client, upload_options, fallback_target_options, document_path,
                            metadata, notes, document_references)
                        .ConfigureAwait(false);
                    switch (result.Status)
                    {
                        case ResultStatus.Success:
                            return ActionResult.Success;

                        case ResultStatus.Cancelled:
                            return ActionResult.None;

                        default:
                            // Fallback failure: its own error is reported, not the primary one.
                            context.LogUserErrorMessage(result.ErrorMessage);
                            return result.ToActionResult();
                    }
            }
        }
        catch (Exception ex)
        {
            // Any exception fails the upload and is reported to the user; no fallback is tried for
            // it.
            context.Logger.LogWarning(ex, "{ErrorMessage}", ex.ToString());
            context.LogUserErrorMessage($"UploadDocumentAsync Ex: {ex.Message}");
            return ActionResult.Failed;
        }
    }

    private static RiaTargetOptions GetRiaTargetOptions(RiaUploadOptions upload_options,
        IFieldSet upload_field_set)
    {
        // ItemId is read as a plain Guid string rather than a serialised moniker, unlike the
        // queue, queue type and stage fields.
        return new()
        {
            PageId = upload_options.PageId?.Id,
            QueueId = ItemMonikerGuid.DeserialiseOrNull(upload_field_set.GetFieldValue(QUEUE_ID))?.Id,
            QueueTypeId = ItemMonikerGuid.DeserialiseOrNull(upload_field_set.GetFieldValue(QUEUE_TYPE_ID))?.Id,
            ItemId = ItemMonikerGuid.TryParseGuidAllowingNull(upload_field_set.GetFieldValue(ITEM_ID)),
            StageId = ItemMonikerGuid.DeserialiseOrNull(upload_field_set.GetFieldValue(STAGE_ID))?.Id,
            QueueByName = upload_field_set.GetFieldValue(QUEUE_BY_NAME),
        };
    }

    /// <summary>
    /// The fallback target carries only page, queue, queue type and queue name. Item and stage are
    /// never set for a fallback upload.
    /// </summary>
    private static RiaTargetOptions GetRiaFallbackTargetOptions(IFieldSet upload_field_set) => new()
    {
        PageId = ItemMonikerString.DeserialiseOrNull(upload_field_set.GetFieldValue(FALLBACK_PAGE_ID))?.Id,
        QueueId = ItemMonikerGuid.DeserialiseOrNull(upload_field_set.GetFieldValue(FALLBACK_QUEUE_ID))?.Id,
        QueueTypeId = ItemMonikerGuid.DeserialiseOrNull(upload_field_set.GetFieldValue(FALLBACK_QUEUE_TYPE_ID))?.Id,
        QueueByName = upload_field_set.GetFieldValue(FALLBACK_QUEUE_BY_NAME),
    };

    private static async Task<ClientResult> UploadToTargetAsync(
        IContext context, EwaClient client,
        RiaUploadOptions upload_options,
        RiaTargetOptions target_options,
        string document_path,
        IMetadataCollection metadata,
        IEnumerable<Note> notes,
        IDocumentReferenceCollection document_references)
    {
        // The target is resolved before anything is sent, so a bad target returns its error
        // without uploading the document.
        var target_or_error = await ResolveRiaTargetAsync(context.Logger, client, target_options, upload_options.CreateMissingQueues)
            .ConfigureAwait(false);
        if (!target_or_error.Success)
        {
            return target_or_error;
        }

        var upload_result = await client.UploadAsync(target_or_error.Value, document_path, metadata, notes)
            .ConfigureAwait(false);
        if (!upload_result.Success)
        {
            return upload_result;
        }

        // The returned document id is formatted as a string. That string is stored as the
        // reference's id, display and value, with the DOCID key.
        var doc_id_str = $"{upload_result.Value}";
        context.Logger.LogDebug("Adding document reference: DocumentId={DocumentId}", doc_id_str);
        // Recorded only after a successful upload, so a failed primary attempt adds no reference.
        document_references.Add("DOCID", "Document ID", doc_id_str, doc_id_str, doc_id_str, DocumentReferenceTypes.Id);

        return ClientResult.Ok();
    }

    private static async Task<ClientResult<WebApps.Pages.Indexing.Target>> ResolveRiaTargetAsync(
        ILogger logger, EwaClient client, RiaTargetOptions options, bool create_missing_queues)
    {
        // A queue name takes precedence: it is resolved, or created when create_missing_queues is
        // set, within the given page and queue type before the target is built.
        if (!string.IsNullOrEmpty(options.QueueByName))
        {
            logger.LogInformation(
                "Attempting to locate the queue by name '{Name}'. PageId={PageId} QueueTypeId={TypeId}",
                options.QueueByName, options.PageId, options.QueueTypeId);
            var queue_result = await client.GetOrCreateQueueByNameAsync(
                    options.QueueTypeId, options.PageId, options.QueueByName, create_missing_queues)
                .ConfigureAwait(false);
            if (queue_result.Success)
            {
                logger.LogInformation("Queue Id = {QueueId}", queue_result.Value.Id);
                // This writes the resolved queue id into the options object passed in, replacing
                // any QueueId it already held. Primary and fallback each have their own
                // RiaTargetOptions, so one never changes the other.
                options.QueueId = queue_result.Value.Id;
            }
            else
            {
                // When the queue cannot be found or created, stop here; the target checks below
                // are skipped.
                return queue_result.AsType<WebApps.Pages.Indexing.Target>();
            }
        }

        // At least one of stage, queue, queue type, page or item must be set. A whitespace-only
        // PageId counts as unset here. A QueueByName on its own only passes once it has resolved
        // to a QueueId above.
        if (options.StageId is null && options.QueueId is null && options.QueueTypeId is null &&
            string.IsNullOrWhiteSpace(options.PageId) && options.ItemId is null)
        {
            logger.LogWarning("RIA destination is not configured");
            return ClientResult<WebApps.Pages.Indexing.Target>.Error("RIA destination is not configured");
        }

        return ClientResult.Ok(new WebApps.Pages.Indexing.Target(
            StageId: options.StageId, QueueId: options.QueueId, QueueTypeId: options.QueueTypeId,
            PageId: options.PageId, ItemId: options.ItemId));
    }

    /// <summary>
    /// Priority names in the enum's declaration order. The first one is the default for the note
    /// Priority field, and the list feeds the priority chooser.
    /// </summary>
    private static readonly string[] NOTE_PRIORITIES = Enum.GetValues(typeof(Priority)).Cast<Priority>()
        .Select(x => $"{x}").ToArray();
}
