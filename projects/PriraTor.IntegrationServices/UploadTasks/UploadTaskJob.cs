/*
 * Runs one queued upload task. Run links the worker's token with the job's own cancellation
 * source. It takes the connector path when the integration id belongs to a connector and the
 * plugin path otherwise. It then writes status, message and references back onto the task object
 * it was given. Cancel only sets the job's own source. Dispose releases that source, and since Run
 * reads its token, Dispose must wait until Run has finished.
 */
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Integrations.Connectors.Service;
using PriraTor.Integrations.Connectors.Service.Extensions;
using PriraTor.IntegrationServices.Commands.Input;
using PriraTor.IntegrationServices.Connectors;
using PriraTor.IntegrationServices.Connectors.Upload;
using PriraTor.IntegrationServices.Contracts.V1.Models;
using PriraTor.IntegrationServices.Converters;
using PriraTor.IntegrationServices.Extensions;
using PriraTor.IntegrationServices.Integrations;
using PriraTor.IntegrationServices.Plugins;
using PriraTor.IntegrationServices.UploadTasks.DataModels;
using ServiceStatusCodes = PriraTor.Connectors.Sdk.Service.StatusCodes;
using StatusCodes = PriraTor.IntegrationServices.UploadTasks.DataModels.StatusCodes;
using UploadFile = PriraTor.IntegrationServices.UploadTasks.DataModels.UploadFile;
using UploadTask = PriraTor.IntegrationServices.UploadTasks.DataModels.UploadTask;
using UploadFileTypes = PriraTor.IntegrationServices.UploadTasks.DataModels.UploadFileTypes;

namespace PriraTor.IntegrationServices.UploadTasks;

/// <summary>
/// Uploads the document of one task through its connector (or upload plugin), as the upload
/// controller prepares the settings and fields, and leaves the outcome, message and references of
/// the uploaded item on the task.
/// </summary>
internal sealed class UploadTaskJob : IDisposable
{
    private readonly ILogger _logger;
    private readonly IIntegrationsManager _integrationsManager;
    private readonly UploadFileStore _fileStore;
    /// <summary>
    /// The job's own source lets one task be cancelled without cancelling the worker's token.
    /// </summary>
    private readonly CancellationTokenSource _cancellation = new();

    public UploadTaskJob(long task_id, ILogger logger, IIntegrationsManager integrations_manager, UploadFileStore file_store)
    {
        TaskId = task_id;
        _logger = logger;
        _integrationsManager = integrations_manager;
        _fileStore = file_store;
    }

    public long TaskId { get; }

    /// <summary>
    /// Takes effect before Run starts, or through the linked token during a connector upload.
    /// </summary>
    public void Cancel() => _cancellation.Cancel();

    public async Task Run(UploadTask task, CancellationToken cancellation_token)
    {
        // Cancelling either the caller's token or this job's source cancels the linked token.
        using var cancellation = CancellationTokenSource.CreateLinkedTokenSource(cancellation_token, _cancellation.Token);
        // Only Cancel is checked here; a caller's token that is already cancelled is left for the
        // upload to notice.
        if (_cancellation.IsCancellationRequested)
        {
            // Cancelled while it waited in the queue: nothing is uploaded.
            task.StatusCode = StatusCodes.Cancelled;
            return;
        }
        try
        {
            // Connector ids are tried first, and any other id is looked up as an upload plugin.
            // The plugin path is synchronous and gets no token, so Cancel does not reach a running
            // plugin upload.
            var (status, errors, references) = _integrationsManager.Connectors.ContainsId(task.IntegrationId)
                ? await UploadAsync(_integrationsManager.Connectors[task.IntegrationId], task, cancellation.Token)
                : Upload(_integrationsManager.UploadPlugins[task.IntegrationId], task);

            // The references are written even when the upload failed.
            task.UploadedItemReferences = references;
            task.StatusCode = status;
            // A null error list gives a null message, and an empty one gives an empty string.
            // Errors "a" and "b" become "a" and "b" on two lines.
            task.StatusMessage = errors == null ? null : string.Join(System.Environment.NewLine, errors);
        }
        catch (Exception ex)
        {
            _logger.LogError("{ex}", ex);
            // A cancelled token, from either source, turns any exception into Cancelled; otherwise
            // the task Failed. The references stay as they were.
            task.StatusCode = cancellation.IsCancellationRequested ? StatusCodes.Cancelled : StatusCodes.Failed;
            task.StatusMessage = ex.Message;
        }
    }

    private async Task<(StatusCodes, IEnumerable<string>, IList<UploadedItemReference>)> UploadAsync(Connector connector, UploadTask task, CancellationToken cancellation_token)
    {
        // The operation context and scope live until the upload has returned, because the context
        // and action provider come from them.
        using var operation_context = connector.GetOperationContext();
        using var scope = connector.ServiceProvider.CreateScope();
        var context = connector.CreateContext(scope.ServiceProvider);
        // A missing provider throws, and Run records the task as Failed with this message.
        var action_provider = operation_context.GetActionProviderAllowingDefault<IUpload>(task.ActionId, _logger)
            ?? throw new Exception($"Could not find integration action provider: IntegrationId='{connector.Id}' ActionId='{task.ActionId}'");

        var connection_settings = new ConnectorSettings(_logger);
        // The definitions are filled first, so the stored values have settings to go into.
        operation_context.ConnectionSettings(context, connection_settings);
        // The stored values are already decoded by the controller, so no password transform is
        // applied.
        connection_settings.Populate(SettingValues(task, SettingCategories.Connection), IntegrationPasswordTransform.None);

        var upload_settings = new ConnectorSettings(_logger);
        action_provider.SettingDefinitions(context, upload_settings);
        // Upload settings follow the same order as connection settings: definitions from the
        // provider, then the stored values of the Upload category.
        upload_settings.Populate(SettingValues(task, SettingCategories.Upload), IntegrationPasswordTransform.None);

        var client_authorisation = ConnectorsUtil.ConvertToClientAuthorisationNonNull(
            task.ClientAuthorisation == null ? null : ClientAuthorisationConverter.ToApiModel(task.ClientAuthorisation));

        // The connector fills this empty set with its built-in fields.
        var builtin_fields = new FieldSetDefinition("Root", false);
        await action_provider.GetBuiltinUploadFieldsAsync(context, connection_settings, client_authorisation, upload_settings, builtin_fields, cancellation_token).ConfigureAwait(false);
        // The filled definition is snapshotted before the fields are built from it.
        var field_set = FieldSet.FromDefinition(builtin_fields.AsReadOnly());

        // The user's custom fields join the connector's built-in ones, then every field takes its
        // stored type, value and ignored state.
        var fields = task.UploadFields?.Select(UploadFieldConverter.ToApiModel).ToList() ?? [];
        // Only fields flagged IsUserCustom are added, because the built-in ones already came from
        // the connector.
        fields.Where(field => field.IsUserCustom).CopyTo(field_set);
        fields.CopyStatesTo(field_set);

        // The connector adds the uploaded item's references here while it uploads.
        var references = new DocumentReferences();
        var result = await action_provider.UploadDocumentAsync(context, connection_settings, client_authorisation, upload_settings, field_set,
            FilePath(task, UploadFileTypes.Document), FilePath(task, UploadFileTypes.Index), references, cancellation_token).ConfigureAwait(false);

        // Success gives Completed. Any other status gives Cancelled if the token was cancelled and
        // Failed if not, so an Error result after Cancel is recorded as Cancelled.
        var status = result.Status == ServiceStatusCodes.Success ? StatusCodes.Completed
            : cancellation_token.IsCancellationRequested ? StatusCodes.Cancelled : StatusCodes.Failed;
        // InternalValue becomes Value, and the user display name and value become DisplayName and
        // DisplayValue.
        return (status, result.Errors, references.Select(reference => new UploadedItemReference
        {
            Name = reference.Name,
            Value = reference.InternalValue,
            DisplayName = reference.UserDisplayName,
            DisplayValue = reference.UserDisplayValue
        }).ToList());
    }

    private (StatusCodes, IEnumerable<string>, IList<UploadedItemReference>) Upload(UploadPlugin plugin, UploadTask task)
    {
        var settings = task.UploadSettings?.Select(SettingConverter.ToApiModel).ToList() ?? [];
        var fields = task.UploadFields?.Select(UploadFieldConverter.ToApiModel).ToList() ?? [];
        // Each converted setting finds its category by the first stored setting with the same id.
        // With no stored settings the list is empty and that lookup never runs. Fields are split
        // into built-in and custom by IsUserCustom.
        var output = plugin.UploadDocument(new UploadDocumentCommandInput
        {
            ConnectionSettings = settings.Where(setting => task.UploadSettings.First(stored => stored.SettingId == setting.Id).Category == SettingCategories.Connection).ToList(),
            UploadSettings = settings.Where(setting => task.UploadSettings.First(stored => stored.SettingId == setting.Id).Category == SettingCategories.Upload).ToList(),
            BuiltinFields = fields.Where(field => !field.IsUserCustom).ToList(),
            CustomFields = fields.Where(field => field.IsUserCustom).ToList(),
            DocumentPath = FilePath(task, UploadFileTypes.Document),
            IndexPath = FilePath(task, UploadFileTypes.Index)
        });

        // Never gives Cancelled, and a null reference list from the plugin stays null.
        return (output.Success ? StatusCodes.Completed : StatusCodes.Failed, output.Errors,
            output.DocumentReferences?.Select(DocumentReferenceConverter.ToDataModel).ToList());
    }

    private static IEnumerable<SettingValue> SettingValues(UploadTask task, SettingCategories category)
    {
        // Returns null, not an empty list, when the task has no settings at all; with settings but
        // none of the category the list is empty.
        return task.UploadSettings?.Where(setting => setting.Category == category)
            .Select(setting => new SettingValue { Id = setting.SettingId, Value = setting.Value }).ToList();
    }

    /// <summary>
    /// Where the file store keeps the task's file of this type; null when the task has none.
    /// </summary>
    private string FilePath(UploadTask task, UploadFileTypes type)
    {
        // Only the first file of the type is used if a task has several.
        UploadFile file = task.UploadFiles?.FirstOrDefault(item => item.Type == type);
        if (file == null)
        {
            return null;
        }

        // The stream is opened only to learn its path and is closed before returning, so the
        // connector or plugin opens the file itself from that path.
        using var stream = _fileStore.OpenReadStream(file);
        return stream.Name;
    }

    /// <summary>
    /// Frees the job's own source, which Run uses through its token.
    /// </summary>
    public void Dispose() => _cancellation.Dispose();
}
