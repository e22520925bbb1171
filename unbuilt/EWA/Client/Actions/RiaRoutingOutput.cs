/*
 * Publishes a document to an EWA RIA destination as a routing output action. SettingDefinitions
 * registers the page, queue, item, stage, note and KFI settings and hooks OnBrowseSetting, which
 * opens EWA browse windows so a user can pick a page or queue and stores the choice as a
 * serialised moniker. At output time OutputDocument turns those settings into upload options,
 * target options, an optional note and optional metadata, creates a client through the connector,
 * and blocks on UploadToTargetAsync. That method resolves the destination with
 * ResolveRiaTargetAsync, uploads, and records the returned document Guid as a document reference.
 */
using PriraTor.Connectors.Ewa.Library;
using PriraTor.Connectors.Ewa.UI;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Integrations.Kfi.Contracts;
using PriraTor.Integrations.UI.BrowseWindow;
using PriraTor.WebApps.Metadata;
using PriraTor.WebApps.Metadata.Values;
using PriraTor.WebApps.Pages.Indexing;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace PriraTor.Connectors.Ewa.Client.Actions
{
    /// <summary>
    /// Keeps no per-document state: each call rebuilds its options from the settings passed in, so
    /// the connector is the only state shared between browsing and output.
    /// </summary>
    public class RiaRoutingOutput : IRoutingOutputDocument, IActionProvider
    {
        private const string PAGE_ID = "PageId";

        private const string QUEUE_ID = "QueueId";

        private const string ITEM_ID = "ItemId";

        private const string STAGE_ID = "StageId";

        private const string SKIP_PRE_PROCESSING_STAGES = "SkipPreProcessingStages";

        private const string NOTE_TITLE = "NoteTitle";

        private const string NOTE_MESSAGE = "NoteMessage";

        private const string NOTE_ICON = "NoteIcon";

        private const string NOTE_PRIORITY = "NotePriority";

        private const string NOTE_STICKY = "NoteSticky";

        private const string PASSTHRU_KFI_METADATA = "PassThruKfiMetadata";

        private const string PASSTHRU_KFI_METADATA_TOOLTIP = "Passes through all KFI Field data, including values, recognition confidence, zone co-ordinates, and grid rows to the RIA item.\r\nField and grid column identifiers are automatically generated from the name using similar conventions to EWA.\r\nUse the Metadata Mapping pre-processor in EWA to map metada that doesn't align with the generated identifiers.";

        /// <summary>
        /// Names of the Priority members in the order Enum.GetValues returns them, which is
        /// ascending underlying value; the first name is the default of the Note Priority list and
        /// the array supplies its choices.
        /// </summary>
        private static readonly string[] NOTE_PRIORITIES = (from x in Enum.GetValues(typeof(Priority)).Cast<Priority>()
                                                            select $"{x}").ToArray();

        /// <summary>
        /// Both browsing and output get their EWA client from this connector through CreateClient,
        /// each time with freshly loaded connection options.
        /// </summary>
        private readonly Connector _connector;

        public RiaRoutingOutput(Connector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// Declares the settings in the order shown, adds the browse window settings with the same
        /// empty-string argument LoadUploadOptions later passes when reading them back, and
        /// subscribes the browse handler; it always returns true.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings upload_settings)
        {
            upload_settings.AddBrowseSetting("PageId", "Page Id", "Output document to this RIA page");
            upload_settings.AddBrowseSetting("QueueId", "Queue Id", "Output document to this RIA queue");
            upload_settings.AddTextSetting("ItemId", "Item Id", "Output document to an existing RIA item for reactivation");
            upload_settings.AddTextSetting("StageId", "Stage Id", "Output document to this pre-processing stage");
            upload_settings.AddTextSetting("SkipPreProcessingStages", "Skip Pre-processing Stages", "Comma delimited list of pre-processing stages (short names) to skip");
            upload_settings.AddTextSetting("NoteTitle", "Note Title", "Title of note");
            upload_settings.AddTextSetting("NoteMessage", "Note Message", "Message to include in note. Leave blank to not create a note");
            upload_settings.AddTextSetting("NoteIcon", "Note Icon", "Icon to apply to note such as Tick, Cross, Escalamtion mark. Refer to EWA for definitive list");
            upload_settings.AddListSetting("NotePriority", "Note Priority", "Priority of note", ConnectorEditModes.ReadOnly, NOTE_PRIORITIES.First(), NOTE_PRIORITIES);
            upload_settings.AddCheckBoxSetting("NoteSticky", "Note Sticky", "Make note sticky", "true", "false", value_when_checked: true);
            upload_settings.AddCheckBoxSetting("PassThruKfiMetadata", "Pass Through KFI Metadata", "Passes through all KFI Field data, including values, recognition confidence, zone co-ordinates, and grid rows to the RIA item.\r\nField and grid column identifiers are automatically generated from the name using similar conventions to EWA.\r\nUse the Metadata Mapping pre-processor in EWA to map metada that doesn't align with the generated identifiers.", "true", "false", value_when_checked: false);
            PriraTor.Integrations.UI.BrowseWindow.BrowseWindowSettingsExtensions.AddBrowseWindowSettings(upload_settings, "");
            // OnBrowseSetting acts only on the PageId and QueueId settings; browsing any other
            // setting falls through its switch without changing a value.
            upload_settings.SettingBrowsing += OnBrowseSetting;
            return true;
        }

        /// <summary>
        /// Builds the options shared by browsing and output: the browse window settings and the
        /// page moniker after placeholder substitution. When DeserialiseOrNull returns null, PageId
        /// stays null and GetRiaTargetOptions passes a null page id on.
        /// </summary>
        private static RiaUploadOptions LoadUploadOptions(IContext context, ISettings action_settings)
        {
            return new RiaUploadOptions
            {
                BrowseWindowSettings = PriraTor.Integrations.UI.BrowseWindow.BrowseWindowSettingsExtensions.LoadBrowseWindowSettings(action_settings, ""),
                PageId = ItemMonikerString.DeserialiseOrNull(context.ReplacePlaceholders(((ISettingBase)action_settings["PageId"]).Value, (ReplacePlaceholderOptions)null, (Func<string, string>)null))
            };
        }

        /// <summary>
        /// Runs when the user browses a setting. A failed client creation or any exception sets
        /// Cancel, and NewValue is set only when the dialog returns a selection, so closing the
        /// dialog without choosing leaves the setting as it was.
        /// </summary>
        private void OnBrowseSetting(object sender, SettingBrowsingEventArgs e)
        {
            try
            {
                ConnectionOptions connection_options = Connector.LoadConnectionOptions(e.Context, e.ConnectionSettings);
                if (!_connector.CreateClient(e.Context, connection_options, out var client))
                {
                    e.Cancel = true;
                    return;
                }
                // Loaded here for its BrowseWindowSettings, which both dialogs below are shown
                // with.
                RiaUploadOptions upload_options = LoadUploadOptions(e.Context, e.ActionSettings);
                switch (((ISettingBase)e.CurrentSetting).Id)
                {
                    case "PageId":
                        {
                            EwaBrowseWindowMediator mediator = new EwaBrowseWindowMediator(((IContextBase)e.Context).Logger, client, BrowseTypes.RIA_PAGE);
                            IndexingPage result2 = DialogUtil.ShowBrowseWindow<IndexingPage>(e.Context, mediator, null, upload_options.BrowseWindowSettings);
                            if (result2 != null)
                            {
                                // Pages are stored as string-id ItemMonikerString values and
                                // queues as Guid-id ItemMonikerGuid values. LoadUploadOptions and
                                // GetRiaTargetOptions read them back with the same two types, so
                                // the two sides must stay matched.
                                ItemMonikerString page_moniker = new ItemMonikerString
                                {
                                    Id = result2.Id,
                                    Name = result2.Name
                                };
                                LoggerExtensions.LogInformation(((IContextBase)e.Context).Logger, "Item returned = " + page_moniker.Id, Array.Empty<object>());
                                e.NewValue = page_moniker.Serialise();
                            }
                            break;
                        }
                    case "QueueId":
                        {
                            // Reads the raw PageId value without placeholder substitution so the
                            // queue browser is scoped to the page currently selected. With no page
                            // selected, or one that does not deserialise, the breadcrumbs carry a
                            // null PageId.
                            string selected_page_id = ItemMonikerString.DeserialiseOrNull(((ISettingBase)((ISettingCollectionBase<ISetting>)e.ActionSettings)["PageId"]).Value)?.Id;
                            EwaRiaBreadcrumbs breadcrumbs = new EwaRiaBreadcrumbs
                            {
                                PageId = selected_page_id
                            };
                            EwaBrowseWindowMediator mediator = new EwaBrowseWindowMediator(((IContextBase)e.Context).Logger, client, breadcrumbs, BrowseTypes.QUEUE);
                            Queue result = DialogUtil.ShowBrowseWindow<Queue>(e.Context, mediator, null, upload_options.BrowseWindowSettings);
                            if (result != null)
                            {
                                ItemMonikerGuid queue_moniker = new ItemMonikerGuid
                                {
                                    Id = result.Id,
                                    Name = result.Name
                                };
                                LoggerExtensions.LogInformation(((IContextBase)e.Context).Logger, $"Item returned = {queue_moniker.Id}", Array.Empty<object>());
                                e.NewValue = queue_moniker.Serialise();
                            }
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                // The full exception text is logged as the message, so the stack trace reaches the
                // log even where the exception object is not rendered.
                LoggerExtensions.LogWarning(((IContextBase)e.Context).Logger, ex, ex.ToString(), Array.Empty<object>());
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Produces zero or one note. A blank priority falls back to Information; an unrecognised
        /// name is only logged, and Enum.TryParse then leaves priority at the enum's default value,
        /// so the note is still built. The note is kept only when the message is non-empty after
        /// placeholder substitution; a title with a blank message yields an empty array.
        /// </summary>
        private IEnumerable<Note> LoadNotes(IContext context, ISettings output_settings)
        {
            List<Note> notes = new List<Note>();
            string priority_string = ((ISettingBase)((ISettingCollectionBase<ISetting>)output_settings)["NotePriority"]).Value;
            if (string.IsNullOrEmpty(priority_string))
            {
                priority_string = "Information";
            }
            if (!Enum.TryParse<Priority>(priority_string, out var priority))
            {
                LoggerExtensions.LogWarning(((IContextBase)context).Logger, priority_string + " is not a valid value for a Note Priority", Array.Empty<object>());
            }
            // Title and message go through placeholder substitution; the icon is used exactly as
            // typed.
            Note note = new Note
            {
                Title = context.ReplacePlaceholders(((ISettingBase)((ISettingCollectionBase<ISetting>)output_settings)["NoteTitle"]).Value, (ReplacePlaceholderOptions)null, (Func<string, string>)null),
                Message = context.ReplacePlaceholders(((ISettingBase)((ISettingCollectionBase<ISetting>)output_settings)["NoteMessage"]).Value, (ReplacePlaceholderOptions)null, (Func<string, string>)null),
                Icon = ((ISettingBase)((ISettingCollectionBase<ISetting>)output_settings)["NoteIcon"]).Value,
                Priority = priority,
                Sticky = ((ISettingBase)((ISettingCollectionBase<ISetting>)output_settings)["NoteSticky"]).Checked
            };
            if (!string.IsNullOrEmpty(note.Message))
            {
                LoggerExtensions.LogInformation(((IContextBase)context).Logger, "Note Title = '{Title}'", new object[1] { note.Title });
                LoggerExtensions.LogInformation(((IContextBase)context).Logger, "Note Message = '{Message}'", new object[1] { note.Message });
                LoggerExtensions.LogInformation(((IContextBase)context).Logger, "Note Icon = '{Icon}'", new object[1] { note.Icon });
                LoggerExtensions.LogInformation(((IContextBase)context).Logger, "Note Priority = '{Priority}'", new object[1] { note.Priority });
                LoggerExtensions.LogInformation(((IContextBase)context).Logger, "Note Sticky = {Sticky}", new object[1] { note.Sticky });
                notes.Add(note);
            }
            return notes.ToArray();
        }

        /// <summary>
        /// Called once per document. Metadata stays null unless the skip-stage list parses to an
        /// item or KFI pass-through is on; with both, the KFI data is appended to the collection
        /// already holding the skip-stage item. Any exception is logged and returned as
        /// ActionResult.Error.
        /// </summary>
        public ActionResult OutputDocument(IContext context, ISettings connection_settings, ISettings output_settings, string document_path, IDocumentReferenceCollection document_references, IDocumentInfo document_info)
        {
            try
            {
                IMetadataCollection metadata = null;
                RiaUploadOptions upload_options = LoadUploadOptions(context, output_settings);
                bool include_kfi_metadata = ((ISettingBase)((ISettingCollectionBase<ISetting>)output_settings)["PassThruKfiMetadata"]).Checked;
                IEnumerable<Note> notes = LoadNotes(context, output_settings);
                RiaTargetOptions target_options = GetRiaTargetOptions(context, upload_options, output_settings);
                string skip_stages_string = ((ISettingBase)((ISettingCollectionBase<ISetting>)output_settings)["SkipPreProcessingStages"]).Value;
                // A null result means no skip-stage item is sent with the upload.
                CollectionMetadataItem skip_stages = new SkipPreProcessingStages(((IContextBase)context).Logger).ParseOrNull(skip_stages_string);
                if (skip_stages != null)
                {
                    metadata = new MetadataCollection(new CollectionMetadataItem[] { skip_stages });
                }
                if (include_kfi_metadata)
                {
                    IKfiOutputDataQuery kfi_export = ((IContextBase)context).GetService<IKfiOutputDataQuery>();
                    if (metadata == null)
                    {
                        // An empty collection is created so KfiMetadataAppender has a collection
                        // to append to when no skip stages were given.
                        metadata = new MetadataCollection((IEnumerable<IMetaDataItem>)null);
                    }
                    new KfiMetadataAppender(((IContextBase)context).Logger, kfi_export).AppendTo(metadata);
                }
                ConnectionOptions options = Connector.LoadConnectionOptions(context, connection_settings);
                // The client is created only after every setting has been read, so a failure in
                // parsing the settings stops the action before a connection is made.
                if (!_connector.CreateClient(context, options, out var client))
                {
                    return ActionResult.Error;
                }
                // The async upload is waited on synchronously; GetAwaiter().GetResult() rethrows
                // the original exception, not an AggregateException, into the catch below.
                return UploadToTargetAsync(context, client, upload_options, target_options, document_path, metadata, notes, document_references).GetAwaiter().GetResult().ToActionResult();
            }
            catch (Exception ex)
            {
                LoggerExtensions.LogWarning(((IContextBase)context).Logger, ex, ex.ToString(), Array.Empty<object>());
                return ActionResult.Error;
            }
        }

        /// <summary>
        /// Maps the output settings to target fields after placeholder substitution, so their
        /// values can come from document data. Queue, item and stage are parsed as Guid monikers,
        /// and a null result from DeserialiseOrNull leaves that field null, which
        /// ResolveRiaTargetAsync treats as unset.
        /// </summary>
        private static RiaTargetOptions GetRiaTargetOptions(IContext context, RiaUploadOptions upload_options, ISettings output_settings)
        {
            return new RiaTargetOptions
            {
                PageId = upload_options.PageId?.Id,
                QueueId = ItemMonikerGuid.DeserialiseOrNull(context.ReplacePlaceholders(((ISettingBase)((ISettingCollectionBase<ISetting>)output_settings)["QueueId"]).Value, (ReplacePlaceholderOptions)null, (Func<string, string>)null))?.Id,
                ItemId = ItemMonikerGuid.DeserialiseOrNull(context.ReplacePlaceholders(((ISettingBase)((ISettingCollectionBase<ISetting>)output_settings)["ItemId"]).Value, (ReplacePlaceholderOptions)null, (Func<string, string>)null))?.Id,
                StageId = ItemMonikerGuid.DeserialiseOrNull(context.ReplacePlaceholders(((ISettingBase)((ISettingCollectionBase<ISetting>)output_settings)["StageId"]).Value, (ReplacePlaceholderOptions)null, (Func<string, string>)null))?.Id
            };
        }

        /// <summary>
        /// Returns the first failing result unchanged, so ToActionResult in OutputDocument reports
        /// that exact failure. On success it adds a DOCID property reference whose three value
        /// arguments are all the uploaded document Guid as text.
        /// </summary>
        private static async Task<ClientResult> UploadToTargetAsync(IContext context, EwaClient client, RiaUploadOptions upload_options, RiaTargetOptions target_options, string document_path, IMetadataCollection metadata, IEnumerable<Note> notes, IDocumentReferenceCollection document_references)
        {
            // ConfigureAwait(false) keeps the continuations off the captured context, which
            // matters because OutputDocument blocks its own thread waiting for this task.
            ClientResult<Target> target_result = await ResolveRiaTargetAsync(((IContextBase)context).Logger, client, target_options, upload_options.CreateMissingQueues).ConfigureAwait(continueOnCapturedContext: false);
            if (!target_result.Success)
            {
                return target_result;
            }
            ClientResult<Guid> upload_result = await client.UploadAsync(target_result.Value, document_path, metadata, notes).ConfigureAwait(continueOnCapturedContext: false);
            if (!upload_result.Success)
            {
                return upload_result;
            }
            // Default Guid formatting gives 32 hex digits grouped 8-4-4-4-12.
            string document_id = $"{upload_result.Value}";
            LoggerExtensions.LogDebug(((IContextBase)context).Logger, "Adding document reference: DocumentId=" + document_id, Array.Empty<object>());
            document_references.Add("DOCID", "Document ID", document_id, document_id, document_id, DocumentReferenceTypes.Property);
            return ClientResult.Ok();
        }

        /// <summary>
        /// A name lookup runs first when QueueByName is set, asking the client to find the queue
        /// or, if create_missing_queues allows, create it. The resulting id is written back into
        /// options and replaces any QueueId already there, so the caller's options object is
        /// changed.
        /// </summary>
        private static async Task<ClientResult<Target>> ResolveRiaTargetAsync(ILogger logger, EwaClient client, RiaTargetOptions options, bool create_missing_queues)
        {
            if (!string.IsNullOrEmpty(options.QueueByName))
            {
                LoggerExtensions.LogInformation(logger, "Attempting to locate the queue by name '{Name}'. PageId={PageId} QueueTypeId={TypeId}", new object[3] { options.QueueByName, options.PageId, options.QueueTypeId });
                ClientResult<Queue> queue_result = await client.GetOrCreateQueueByNameAsync(options.QueueTypeId, options.PageId, options.QueueByName, create_missing_queues).ConfigureAwait(continueOnCapturedContext: false);
                if (queue_result.Success)
                {
                    LoggerExtensions.LogInformation(logger, "Queue Id = {QueueId}", new object[1] { queue_result.Value.Id });
                    options.QueueId = queue_result.Value.Id;
                }
                else
                {
                    // Preserve the failure from the original result
                    return queue_result.AsType<Target>();
                }
            }
            // One configured field is enough for a target. A PageId of only spaces counts as
            // unset, so options holding just that fail with "RIA destination is not configured".
            if (options.StageId.HasValue || options.QueueId.HasValue || options.QueueTypeId.HasValue || !string.IsNullOrWhiteSpace(options.PageId) || options.ItemId.HasValue)
            {
                return ClientResult.Ok(new Target(options.StageId, options.QueueId, options.QueueTypeId, options.PageId, options.ItemId));
            }
            LoggerExtensions.LogWarning(logger, "RIA destination is not configured", Array.Empty<object>());
            return ClientResult<Target>.Error("RIA destination is not configured");
        }
    }
}
