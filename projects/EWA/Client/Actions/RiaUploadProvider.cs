/*
 * Uploads a document to a remote indexing service through an IEwaClient and defines the settings
 * and built-in fields that this upload needs. When settings are declared, OnBrowseSetting is
 * hooked up so the queue type and queue settings can be picked in a browse window, and
 * BrowseStaticFieldValue offers the same choice for field values. Both browse paths and
 * UploadDocument first resolve connection parameters and then ask the connector for a client,
 * stopping early if that fails. UploadDocument can swap in a queue found or created by name, then
 * uploads the file and records the returned id as a document reference.
 */
using PriraTor.Connectors.Ewa.Library;
using PriraTor.Connectors.Ewa.UI;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.WebApps.Metadata;
using System;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace PriraTor.Connectors.Ewa.Client.Actions
{
    [ActionDescriptor("RiaUpload", "Upload Document to RIA", Description = "Upload a Document to Remote Indexing Assistant.")]
    class RiaUploadProvider : BaseUploadProvider, IUploadDocument
    {
        public RiaUploadProvider(Connector connector)
            : base(connector)
        {
        }

        /// <summary>
        /// The browse handler is attached before the settings are declared, so clicks on the
        /// QueueTypeId and QueueId browse buttons reach OnBrowseSetting.
        /// </summary>
        public override bool SettingDefinitions(IContext context, ISettings upload_settings)
        {
            upload_settings.SettingBrowsing += OnBrowseSetting;

            return Settings.SettingDefinitions(context, upload_settings);
        }

        /// <summary>
        /// Loads the action settings and builds a client from the connection settings alone. For
        /// QueueTypeId or QueueId it opens a browse window and writes the chosen item back as a
        /// serialised ItemMoniker. Any other setting id passes through the switch and nothing is
        /// set.
        /// </summary>
        protected void OnBrowseSetting(object sender, SettingBrowsingEventArgs e)
        {
            try
            {
                var settings = new Settings();
                settings.Load(e.ActionSettings);

                var connection_params = ConnectionParamsBase.From(e.ConnectionSettings);

                // Without a client the browse is cancelled before any window is shown.
                if (!_connector.CreateClient(e.Context, connection_params, out IEwaClient client)) { e.Cancel = true; return; }

                var setting_id = e.CurrentSetting.Id;

                switch (setting_id)
                {
                    case nameof(Settings.QueueTypeId):
                        // The window is seeded with the whole serialised moniker of the current
                        // queue type, or with an empty string when none is set yet.
                        var qt_presenter = new Sdk.UI.BrowseWindow.Presenters.BrowseWindowPresenter(new EwaBrowseWindowMediator(client, BrowseTypes.QUEUE_TYPE), settings.QueueTypeId?.Serialise() ?? string.Empty);
                        // Only a result equal to true sets NewValue, so a dismissed window leaves
                        // it unassigned.
                        if(DialogUtil.ShowBrowseWindow(qt_presenter, e.Context, settings.FormPosition, out WebApps.Pages.Indexing.QueueType item) == true)
                        {
                            var model = new ItemMoniker { Id = item.Id, Name = item.Name };

                            e.Context.LogDebugMessage(LogLevel.Info, $"Item returned = {model.Id}");

                            // Id and Name are both stored, in the form that Settings.Load reads
                            // back with ItemMoniker.DeserialiseOrNull.
                            e.NewValue = model.Serialise();
                        }
                        break;

                    case nameof(Settings.QueueId):
                        var q_presenter = new Sdk.UI.BrowseWindow.Presenters.BrowseWindowPresenter(new EwaBrowseWindowMediator(client, BrowseTypes.QUEUE), settings.QueueId?.Serialise() ?? string.Empty);
                        if(DialogUtil.ShowBrowseWindow(q_presenter, e.Context, settings.FormPosition, out WebApps.Pages.Indexing.Queue item2) == true)
                        {
                            var model = new ItemMoniker { Id = item2.Id, Name = item2.Name };

                            e.Context.LogDebugMessage(LogLevel.Info, $"Item returned = {model.Id}");

                            e.NewValue = model.Serialise();
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged, its message is shown to the user, and the browse is
                // cancelled.
                e.Context.LogException(LogLevel.Error, ex);
                e.Context.LogUserErrorMessage($"OnBrowseSetting Ex: {ex.Message}");
                e.Cancel = true;
            }
        }   

        public override ActionResult GetBuiltinUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSetDefinition upload_field_set)
        {
            return Fields.GetBuiltinUploadFields(context, connection_settings, upload_settings, upload_field_set);
        }

        /// <summary>
        /// Browses for the value of a static upload field. Unlike OnBrowseSetting, the parameters
        /// come from GetConnectionParams, so values in the current field set can take part. The
        /// window is seeded with only the moniker's Id as text, not the serialised moniker. If the
        /// window is not confirmed, result keeps its default value. Field names other than the two
        /// queue fields go to the base overload, which receives the client and parameters already
        /// built here.
        /// </summary>
        public override ActionResult BrowseStaticFieldValue(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, string field_name, ref string field_value)
        {
            var result = default(ActionResult);

            try
            {
                // Only BaseSettings is loaded, because here the queue values are read from the
                // connection parameters.
                var settings = new BaseSettings();
                settings.Load(upload_settings);

                // The cast holds because this class's GetConnectionParams builds a
                // ConnectionParamsRia on every path.
                var connection_params = (ConnectionParamsRia)GetConnectionParams(settings.MergeConnection, connection_settings, upload_settings, current_field_set);

                if (!_connector.CreateClient(context, connection_params, out IEwaClient client)) { return EwaActionResults.ConnectionFailure; }

                switch (field_name)
                {
                    case nameof(Settings.QueueTypeId):
                        var qt_mediator = new EwaBrowseWindowMediator(client, BrowseTypes.QUEUE_TYPE);
                        // A null queue type gives an empty seed, so the window opens with nothing
                        // preselected.
                        var qt_presenter = new Sdk.UI.BrowseWindow.Presenters.BrowseWindowPresenter(qt_mediator, connection_params.QueueTypeId?.Id.ToString() ?? string.Empty);
                        if(DialogUtil.ShowBrowseWindow(qt_presenter, context, settings.FormPosition, out WebApps.Pages.Indexing.QueueType item_qt) == true)
                        {
                            var model = new ItemMoniker { Id = item_qt.Id, Name = item_qt.Name };

                            context.LogDebugMessage(LogLevel.Info, $"Item returned = {model.Id}");

                            field_value = model.Serialise();
                            result = ActionResult.Success;
                        }
                        break;
                    case nameof(Settings.QueueId):
                        var q_mediator = new EwaBrowseWindowMediator(client, BrowseTypes.QUEUE);
                        var q_presenter = new Sdk.UI.BrowseWindow.Presenters.BrowseWindowPresenter(q_mediator, connection_params.QueueId?.Id.ToString() ?? string.Empty);
                        if(DialogUtil.ShowBrowseWindow(q_presenter, context, settings.FormPosition, out WebApps.Pages.Indexing.Queue item_q) == true)
                        {
                            var model = new ItemMoniker { Id = item_q.Id, Name = item_q.Name };

                            context.LogDebugMessage(LogLevel.Info, $"Item returned = {model.Id}");

                            field_value = model.Serialise();
                            result = ActionResult.Success;
                        }
                        break;
                    default:
                        // The base overload is passed the already created client, so no second
                        // connection is made.
                        result = base.BrowseStaticFieldValue(context, client, connection_params, settings, field_name, ref field_value);
                        break;
                }
            }
            catch(Exception ex)
            {
                context.LogException(LogLevel.Error, ex);
                context.LogUserErrorMessage($"BrowseStaticFieldValue Ex: {ex.Message}");
                // Any exception becomes GeneralFailure after it is logged and reported to the
                // user.
                result = EwaActionResults.GeneralFailure;
            }

            return result;
        }

        /// <summary>
        /// Builds RIA connection parameters from three sources: the upload field set, the
        /// connection settings and the upload settings. In merge mode it starts from the field set
        /// and calls MergeFrom with the other two in turn. Otherwise it takes the first valid
        /// result in that order. For example, if the field set gives invalid parameters but the
        /// connection settings give valid ones, the connection settings are used and the upload
        /// settings are not read.
        /// </summary>
        public override ConnectionParamsBase GetConnectionParams(bool merge_settings, ISettings connection_settings, ISettings upload_settings, IFieldSet upload_field_set)
        {
            ConnectionParamsRia connection_params = null;

            if (merge_settings)
            {
                // Use the settings from the scan profile Action AND the Connection if applicaple
                connection_params = ConnectionParamsRia.From(upload_field_set).
                    MergeFrom(connection_settings).
                    MergeFrom(upload_settings);
            }
            else
            {
                connection_params = ConnectionParamsRia.From(upload_field_set);
                connection_params = ConnectionParamsBase.IsValid(connection_params) ? connection_params : ConnectionParamsRia.From(connection_settings);
                // If none of the three is valid, the upload-settings result is returned as it is,
                // without further checks.
                connection_params = ConnectionParamsBase.IsValid(connection_params) ? connection_params : ConnectionParamsRia.From(upload_settings);
            }

            return connection_params;
        }

        public override ActionResult UploadDocument(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet upload_field_set, string document_path, string index_file_path, IDocumentReferenceCollection document_references, IDocumentInfo document_info)
        {
            try
            {
                IEwaClient client = null;
                var settings = new Settings();
                settings.Load(upload_settings);
                // Settings is loaded here only for MergeConnection; the queue, type and stage
                // values are taken from connection_params.
                var connection_params = (ConnectionParamsRia)GetConnectionParams(settings.MergeConnection, connection_settings, upload_settings, upload_field_set);
                var fields = new Fields(upload_field_set);
                // Metadata is read from the field set before any connection is attempted.
                IMetadataCollection metadata = fields.ReadActionFields();
                var page_id = connection_params.PageId;
                // This starts as the configured queue and may be replaced below by a queue found
                // by name.
                var queue_id = connection_params.QueueId?.Id;

                if (!_connector.CreateClient(context, connection_params, out client)) { return EwaActionResults.ConnectionFailure; }

                // The lookup by name runs only when a queue name is given and neither a queue id
                // nor a stage id is set. For example, a name with StageId set skips the lookup and
                // the name is ignored; a name with both ids null leads to the lookup.
                if (!string.IsNullOrEmpty(fields.QueueByName) && (connection_params.QueueId?.Id ?? connection_params.StageId?.Id) == null)
                {
                    context.LogDebugMessage(LogLevel.Debug, "Attempting to locate the queue by name.");

                    // The lookup needs at least a queue type id or a page id as scope, otherwise
                    // the action fails before any server call.
                    if(connection_params.QueueTypeId?.Id == null && string.IsNullOrEmpty(page_id))
                    {
                        context.LogDebugMessage(LogLevel.Warning, $"A valid Queue Type Id or Page Id is required to find queues by name.");
                        context.LogUserErrorMessage($"A valid Queue Type Id or Page Id is required to find queues by name.");

                        return EwaActionResults.ActionFailure;
                    }

                    // The async call runs on the thread pool and Result blocks until it ends,
                    // which keeps this method synchronous. A thrown exception arrives wrapped in
                    // an AggregateException and is handled by the catch below.
                    var queue_result = Task.Run(() => client.GetOrCreateQueueByNameAsync(connection_params.QueueTypeId?.Id, page_id, fields.QueueByName)).Result;

                    if (queue_result.Success)
                    {
                        var queue = queue_result.Value;
                        // The id of the found or newly created queue replaces the configured one
                        // for the upload.
                        queue_id = queue.Id;
                    }
                    else
                    {
                        context.LogUserErrorMessage(queue_result.ErrorMessage);

                        return EwaActionResults.ActionFailure;
                    }
                }

                // Page, type, queue and stage ids are passed as they stand, and any of the ids may
                // be null.
                var result = Task.Run(() => client.UploadAsync(page_id, connection_params.QueueTypeId?.Id, queue_id, connection_params.StageId?.Id, document_path, metadata)).Result;

                if (result.Success == true)
                {
                    // Create a reference to the uploaded document
                    var object_id = $"{result.Value}";
                    context.LogDebugMessage(LogLevel.Debug, $"Adding document reference: DocumentId={object_id}");
                    // The Guid returned by the server is added as an external reference under the
                    // key DOCID, with the same text in all three value slots.
                    document_references.Add("DOCID", "Document ID", object_id, object_id, object_id, DocumentReferenceTypes.External);

                    return ActionResult.Success;
                }
                else
                {
                    context.LogUserErrorMessage(result.ErrorMessage);
                    return EwaActionResults.ActionFailure;
                }
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex);
                context.LogUserErrorMessage($"UploadDocument Ex: {ex.Message}");
                // Exceptions map to UploadFailure, while errors the server reports in a result map
                // to ActionFailure.
                return EwaActionResults.UploadFailure;
            }
        }

        /// <summary>
        /// Adds the queue, queue type and stage monikers to the base settings. Each property is
        /// whatever DeserialiseOrNull returns for its entry, so callers read them with
        /// null-conditional access.
        /// </summary>
        class Settings : BaseSettings
        {
            public ItemMoniker QueueId { get; set; }
            public ItemMoniker QueueTypeId { get; set; }
            public ItemMoniker StageId { get; set; }

            public override void Load(ISettings action_settings)
            {
                base.Load(action_settings);

                QueueId = ItemMoniker.DeserialiseOrNull(action_settings[nameof(QueueId)].Value);
                QueueTypeId = ItemMoniker.DeserialiseOrNull(action_settings[nameof(QueueTypeId)].Value);
                StageId = ItemMoniker.DeserialiseOrNull(action_settings[nameof(StageId)].Value);
            }

            public static bool SettingDefinitions(IContext context, ISettings upload_settings)
            {
                // QueueTypeId and QueueId are browse settings with the Locked edit mode, while
                // StageId is a plain text setting with no validation.
                upload_settings.AddBrowseSetting($"{nameof(QueueTypeId)}", $"Queue Type Id", $"Queue Type Id", ConnectorBrowseButtons.Browse, ConnectorEditModes.Locked);
                upload_settings.AddBrowseSetting($"{nameof(QueueId)}", $"Queue Id", $"Queue Id", ConnectorBrowseButtons.Browse, ConnectorEditModes.Locked);
                upload_settings.AddTextSetting($"{nameof(StageId)}", $"Stage Id", $"Stage Id", ConnectorTextBoxValidations.None);

                return BaseSettingDefinitions(context, upload_settings);
            }
        }

        /// <summary>
        /// Wraps the upload field set and adds the Queue By Name field on top of the base fields.
        /// </summary>
        class Fields : BaseFields
        {
            internal const string QUEUE_BY_NAME = "Queue By Name";

            public Fields(IFieldSet action_field_set)
                : base(action_field_set)
            {
            }

            /// <summary>
            /// Reads the Queue By Name value from the field set given to the constructor;
            /// UploadDocument treats null or empty as no lookup.
            /// </summary>
            public string QueueByName { get { return GetFieldValue(QUEUE_BY_NAME); } }

            /// <summary>
            /// The four extra fields are added only when the base fields were added with success,
            /// and any other base result is returned unchanged.
            /// </summary>
            public static ActionResult GetBuiltinUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSetDefinition upload_field_set)
            {
                var result = BaseGetBuiltinUploadFields(context, connection_settings, upload_settings, upload_field_set);

                if (result == ActionResult.Success)
                {
                    upload_field_set.AddField(nameof(Settings.QueueId), null, true, FIELD_TYPES, FIELD_TYPE_STRING, 0, 0, ValueRequiredTypes.None, true);
                    // This field differs from the other three only in its final argument.
                    upload_field_set.AddField(QUEUE_BY_NAME, null, true, FIELD_TYPES, FIELD_TYPE_STRING, 0, 0, ValueRequiredTypes.None, false);
                    upload_field_set.AddField(nameof(Settings.QueueTypeId), null, true, FIELD_TYPES, FIELD_TYPE_STRING, 0, 0, ValueRequiredTypes.None, true);
                    upload_field_set.AddField(nameof(Settings.StageId), null, true, FIELD_TYPES, FIELD_TYPE_STRING, 0, 0, ValueRequiredTypes.None, true);
                }

                return result;
            }
        }
    }
}
