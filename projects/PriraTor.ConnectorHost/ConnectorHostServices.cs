/*
 * Implements the ConnectorHost's gRPC services by forwarding each request to a connector or action
 * provider in the loaded connector assembly. Load creates each client connector by id and caches
 * it. RunAsync and its Run wrappers load the connector, build a RequestActionContext and create
 * the requested action provider. They then rebuild the connection and action settings from the
 * sent values and invoke the call on DialogThread. Results go back through the shared mappers, and
 * any exception is logged and turned into a failed Result by Failed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using PriraTor.ConnectorHost.Shared.ConnectorHostServices;
using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;
using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Mappers;
using PriraTor.Connectors.Manifest;
using PriraTor.Connectors.Manifest.Client;
using PriraTor.Connectors.Sdk;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using PriraTor.Integrations.Authentication.OAuth2;
using ProtoBuf.Grpc;
using ConnectorManifest = PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts.ConnectorManifest;
using SdkActionResult = PriraTor.Connectors.Sdk.Client.ActionResult;

namespace PriraTor.ConnectorHost;

/// <summary>
/// Everything the runtime calls on the ConnectorHost, served from this one object (the action services share
/// IActionProviderService). A client connector is loaded on its first request; every request runs with a context of
/// its own and the settings as the runtime sent them, and a failure comes back as the Result's error.
/// </summary>
internal sealed class ConnectorHostServices : IConnectorHostService, IConnectorService, IJobImportDocumentService, IJobOutputDocumentService, IKfiBrowseService, IUploadDocumentService
{
    /// <summary>
    /// Supplies the manifest used to find connector types, and creates the connector instances.
    /// </summary>
    private readonly ConnectorAssembly _assembly;
    /// <summary>
    /// The application's callbacks, registered as the connector's document combiner and local
    /// settings store and handed to every request context.
    /// </summary>
    private readonly ApplicationCallbacks _application;
    private readonly ILogger _logger;
    /// <summary>
    /// One mapper shared by all requests; it maps setting definitions to the contract and applies
    /// and reads back setting state.
    /// </summary>
    private readonly ConnectorSettingMapper _settingMapper = new();
    /// <summary>
    /// The connectors loaded so far, by id, each with its registered action descriptors and built
    /// service provider. The dictionary is read and written only under the lock in Load.
    /// </summary>
    private readonly Dictionary<string, (IConnector Connector, IReadOnlyList<IActionDescriptor> Actions, IServiceProvider Services)> _connectors = new();

    public ConnectorHostServices(ConnectorAssembly assembly, ApplicationCallbacks application, ILogger logger)
    {
        _assembly = assembly;
        _application = application;
        _logger = logger;
        UIComposition.AddSharedUIServices(logger);
    }

    public Result<ConnectorManifest> GenerateManifest()
    {
        try
        {
            // The manifest is generated anew on each call and mapped to the contract type.
            return new ConnectorManifestMapper().ToGrpc(_assembly.GenerateManifest());
        }
        catch (Exception ex)
        {
            return Failed<ConnectorManifest>(ex);
        }
    }

    public void Kill(CallContext context = default) => HostProcess.Kill();

    #region Connector

    /// <summary>Loads the connector; its actions are read as the manifest reads them (from a connector of its own).</summary>
    public Result<List<ClientActionInfo>> GetActions(GetConnectorActionsRequest request)
    {
        // Load still runs first, so a connector that fails to load fails this request too. The new
        // instance comes from the type's public parameterless constructor and is not cached.
        return Run(request.Context, request.ConnectorId, null, (_, _) => ConnectorAssembly.GetClientConnectorInfo((IConnector)Activator.CreateInstance(Load(request.ConnectorId).Connector.GetType()), _logger).Actions);
    }

    public Result<bool> IsConnectionTestable(IsConnectionTestableRequest request)
    {
        // Only the type is checked, so no setting values are needed.
        return Run(request.Context, request.ConnectorId, null, (_, _) => Load(request.ConnectorId).Connector is IConnectionTestFeature);
    }

    public Result<List<ConnectorSetting>> GetConnectionSettings(GetConnectionSettingDefinitionsRequest request)
    {
        // With no values sent, the settings hold their defined defaults, and those are what is
        // returned.
        return Run(request.Context, request.ConnectorId, null, (_, settings) => _settingMapper.Map(settings));
    }

    public Task<Result<TestConnectionResult>> TestConnection(TestConnectionRequest request, CancellationToken cancellation_token)
    {
        // A connector-level call: with no action id, the action and the action settings are null.
        // A connector without the feature gets a result with Success false and a message rather
        // than an error.
        return RunAsync<IActionProvider, TestConnectionResult>(request.Context, request.ConnectorId, null, request.ConnectionSettings, null, async (_, context, settings, _) =>
        {
            var (success, message) = Load(request.ConnectorId).Connector is IConnectionTestFeature feature
                ? await feature.TestConnection(context, settings, cancellation_token)
                : (false, "Connector does not support Connection testing");
            return new TestConnectionResult { Success = success, ErrorMessage = message };
        });
    }

    /// <summary>Asked of the connector as the runtime asks an in-process one (none unless it has the authentication feature).</summary>
    public Result<AuthenticationOptions> GetAuthenticationOptions(GetAuthenticationOptionsRequest request)
    {
        // A connector without the feature hands null to the mapper.
        return Run(request.Context, request.ConnectorId, request.ConnectionSettings, (context, settings) =>
            AuthenticationOptionsMapper.Map((Load(request.ConnectorId).Connector as Integrations.Authentication.IAuthenticationFeature)?.GetAuthenticationOptions(context, settings)));
    }

    public Result<InitialiseConnectionSettingsForEditResult> InitialiseSettingsForEdit(InitialiseConnectionSettingsForEditRequest request)
    {
        return Run(request.Context, request.ConnectorId, request.ConnectionSettings, (context, settings) =>
        {
            // InitialiseForEdit may change any setting, so the state of the whole collection is
            // sent back, not just one value.
            settings.InitialiseForEdit(context);
            return new InitialiseConnectionSettingsForEditResult { ConnectionSettings = _settingMapper.MapToValue(settings) };
        });
    }

    public Result<ConnectionSettingBrowsingResult> SettingBrowsing(ConnectionSettingBrowsingRequest request)
    {
        return Run(request.Context, request.ConnectorId, request.ConnectionSettings, (context, settings) =>
        {
            // At connector level the same collection serves as both the connection settings and
            // the settings being edited. NewValue starts as the current value, so a handler that
            // leaves it alone returns it unchanged.
            var args = new SettingBrowsingEventArgs(context, settings, settings, settings[request.SettingId]) { NewValue = request.CurrentValue };
            settings.OnSettingBrowsing(args);
            // The whole state goes back because a handler may change other settings as well as the
            // one named.
            return new ConnectionSettingBrowsingResult { Cancel = args.Cancel, NewValue = args.NewValue, ConnectionSettings = _settingMapper.MapToValue(settings) };
        });
    }

    public Result<ConnectionSettingChangingResult> SettingChanging(ConnectionSettingChangingRequest request)
    {
        return Run(request.Context, request.ConnectorId, request.ConnectionSettings, (context, settings) =>
        {
            // The proposed value is passed in; the handler can cancel the change or replace
            // NewValue.
            var args = new SettingChangingEventArgs(context, settings, settings, settings[request.SettingId], request.NewValue);
            settings.OnSettingChanging(args);
            return new ConnectionSettingChangingResult { Cancel = args.Cancel, NewValue = args.NewValue, ConnectionSettings = _settingMapper.MapToValue(settings) };
        });
    }

    #endregion

    #region Action settings

    public Result<List<ConnectorSetting>> GetSettingDefinitions(GetActionSettingDefinitionsRequest request)
    {
        // No kind is listed for this result type, so the first descriptor with the id is used,
        // whatever its kind. No values are sent, so the defaults are what is mapped.
        return Run<IActionProvider, List<ConnectorSetting>>(request.Context, request.ConnectorId, request.ActionId, null, null, (_, _, _, settings) => _settingMapper.Map(settings));
    }

    public Result<InitialiseActionSettingsForEditResult> InitialiseSettingsForEdit(InitialiseActionSettingsForEditRequest request)
    {
        // No connection values are sent here, so the connection settings hold only their defaults.
        return Run<IActionProvider, InitialiseActionSettingsForEditResult>(request.Context, request.ConnectorId, request.ActionId, null, request.ActionSettings, (_, context, _, settings) =>
        {
            settings.InitialiseForEdit(context);
            return new InitialiseActionSettingsForEditResult { ActionSettings = _settingMapper.MapToValue(settings) };
        });
    }

    public Result<ActionSettingBrowsingResult> SettingBrowsing(ActionSettingBrowsingRequest request)
    {
        return Run<IActionProvider, ActionSettingBrowsingResult>(request.Context, request.ConnectorId, request.ActionId, request.ConnectionSettings, request.ActionSettings, (_, context, connection_settings, settings) =>
        {
            // Unlike the connector-level version, the connection settings and the action settings
            // being edited are separate collections.
            var args = new SettingBrowsingEventArgs(context, connection_settings, settings, settings[request.SettingId]) { NewValue = request.CurrentValue };
            settings.OnSettingBrowsing(args);
            return new ActionSettingBrowsingResult { Cancel = args.Cancel, NewValue = args.NewValue, ActionSettings = _settingMapper.MapToValue(settings) };
        });
    }

    public Result<ActionSettingChangingResult> SettingChanging(ActionSettingChangingRequest request)
    {
        return Run<IActionProvider, ActionSettingChangingResult>(request.Context, request.ConnectorId, request.ActionId, request.ConnectionSettings, request.ActionSettings, (_, context, connection_settings, settings) =>
        {
            var args = new SettingChangingEventArgs(context, connection_settings, settings, settings[request.SettingId], request.NewValue);
            settings.OnSettingChanging(args);
            return new ActionSettingChangingResult { Cancel = args.Cancel, NewValue = args.NewValue, ActionSettings = _settingMapper.MapToValue(settings) };
        });
    }

    #endregion

    #region Job import and output

    public Result<JobImportDocumentResult> ImportDocument(JobImportDocumentRequest request)
    {
        // The kind is TAction, IJobImportDocument, since no entry exists for this result type. The
        // action fills the empty reference collection and the out path, and both are read back.
        // Missing file lists become empty arrays.
        return Run<IJobImportDocument, JobImportDocumentResult>(request.Context, request.ConnectorId, request.ActionId, request.ConnectionSettings, request.ImportSettings, (action, context, connection_settings, import_settings) =>
        {
            var references = DocumentReferenceMapper.Map(new DocumentReference[0]);
            var result = action.ImportDocument(context, connection_settings, import_settings, request.FilesToImport ?? new string[0], request.FilesToDelete ?? new string[0], request.TargetFolder, out var document_path, references);
            return new JobImportDocumentResult { ActionResult = ActionResultMapper.Map(result), DocumentPath = document_path, DocumentReferences = DocumentReferenceMapper.Map(references), UserErrorMessages = context.UserErrorMessages.ToArray() };
        });
    }

    public Result<JobOutputDocumentResult> OutputDocument(JobOutputDocumentRequest request)
    {
        return Run<IJobOutputDocument, JobOutputDocumentResult>(request.Context, request.ConnectorId, request.ActionId, request.ConnectionSettings, request.OutputSettings, (action, context, connection_settings, output_settings) =>
        {
            var references = DocumentReferenceMapper.Map(new DocumentReference[0]);
            // The last argument is passed as null; the references the action adds are read back as
            // for import.
            var result = action.OutputDocument(context, connection_settings, output_settings, request.DocumentPath, references, null);
            return new JobOutputDocumentResult { ActionResult = ActionResultMapper.Map(result), DocumentReferences = DocumentReferenceMapper.Map(references), UserErrorMessages = context.UserErrorMessages.ToArray() };
        });
    }

    #endregion

    #region KFI browse (IKfiBrowse or IAsyncKfiBrowse)

    public Result<FieldReturnsHiddenDataResult> FieldReturnsHiddenData(FieldReturnsHiddenDataRequest request)
    {
        // The descriptor must implement IKfiBrowse or IAsyncKfiBrowse; a provider that is not
        // IKfiBrowse is cast to IAsyncKfiBrowse.
        return Run<IActionProvider, FieldReturnsHiddenDataResult>(request.Context, request.ConnectorId, request.ActionId, request.ConnectionSettings, request.BrowseSettings, (action, context, connection_settings, browse_settings) =>
        {
            var hidden = false;
            var result = action is IKfiBrowse browse
                ? browse.FieldReturnsHiddenData(context, connection_settings, browse_settings, out hidden)
                : ((IAsyncKfiBrowse)action).FieldReturnsHiddenData(context, connection_settings, browse_settings, out hidden);
            return new FieldReturnsHiddenDataResult { ActionResult = ActionResultMapper.Map(result), ReturnsHiddenData = hidden, UserErrorMessages = context.UserErrorMessages.ToArray() };
        });
    }

    public Result<GetKfiFieldTypeResult> GetKfiFieldType(GetKfiFieldTypeRequest request)
    {
        return Run<IActionProvider, GetKfiFieldTypeResult>(request.Context, request.ConnectorId, request.ActionId, request.ConnectionSettings, request.BrowseSettings, (action, context, connection_settings, browse_settings) =>
        {
            var field_type = KfiFieldTypes.Text;
            var result = action is IKfiBrowse browse
                ? browse.GetKfiFieldType(context, connection_settings, browse_settings, out field_type)
                : ((IAsyncKfiBrowse)action).GetKfiFieldType(context, connection_settings, browse_settings, out field_type);
            // Converted to the contract type by integer value, with no range check.
            return new GetKfiFieldTypeResult { ActionResult = ActionResultMapper.Map(result), FieldType = KfiFieldTypesMapper.Map(field_type), UserErrorMessages = context.UserErrorMessages.ToArray() };
        });
    }

    /// <summary>Runs the provider's GetFieldValues(Async), which no SDK interface declares; NotSupported for a provider without one.</summary>
    public Task<Result<GetFieldValuesResult>> GetFieldValuesAsync(GetFieldValuesRequest request, CancellationToken cancellation_token)
    {
        return RunAsync<IActionProvider, GetFieldValuesResult>(request.Context, request.ConnectorId, request.ActionId, request.ConnectionSettings, request.BrowseSettings, async (action, context, connection_settings, browse_settings) =>
        {
            // The lists are handed to the connector's method, which may fill or change them, and
            // they are read back afterwards.
            var (display_values, hidden_values) = (new List<string>(request.DisplayValues ?? new string[0]), new List<string>(request.HiddenValues ?? new string[0]));
            // The async name is tried first. GetMethod throws AmbiguousMatchException when the
            // name is overloaded, and that comes back as a failed Result.
            var method = action.GetType().GetMethod("GetFieldValuesAsync") ?? action.GetType().GetMethod("GetFieldValues");
            var arguments = new object[] { context, connection_settings, browse_settings, display_values, hidden_values, cancellation_token };
            // Arguments are cut to the method's parameter count, so a GetFieldValues taking five
            // parameters gets everything but the cancellation token. The order assumed is context,
            // connection settings, browse settings, display values, hidden values, token.
            var value = method?.Invoke(action, arguments.Take(method.GetParameters().Length).ToArray());
            // A returned Task of ActionResult is awaited, and a returned ActionResult is used
            // directly. No method, or any other kind of return value, gives NotSupported.
            var result = value is Task<SdkActionResult> task ? await task : value as SdkActionResult? ?? SdkActionResult.NotSupported;
            return new GetFieldValuesResult { ActionResult = ActionResultMapper.Map(result), DisplayValues = display_values.ToArray(), HiddenValues = hidden_values.ToArray(), UserErrorMessages = context.UserErrorMessages.ToArray() };
        });
    }

    public Task<Result<ShowBrowseDialogResult>> ShowBrowseDialogAsync(ShowBrowseDialogRequest request, CancellationToken cancellation_token)
    {
        return RunAsync<IActionProvider, ShowBrowseDialogResult>(request.Context, request.ConnectorId, request.ActionId, request.ConnectionSettings, request.BrowseSettings, async (action, context, connection_settings, browse_settings) =>
        {
            var (display_values, hidden_values) = (new List<string>(request.DisplayValues ?? new string[0]), new List<string>(request.HiddenValues ?? new string[0]));
            // Here the async interface is tested first, and a provider without it is cast to
            // IKfiBrowse.
            var result = action is IAsyncKfiBrowse browse
                ? await browse.ShowBrowseDialogAsync(context, connection_settings, browse_settings, display_values, hidden_values, cancellation_token)
                : ((IKfiBrowse)action).ShowBrowseDialog(context, connection_settings, browse_settings, display_values, hidden_values);
            return new ShowBrowseDialogResult { ActionResult = ActionResultMapper.Map(result), DisplayValues = display_values.ToArray(), HiddenValues = hidden_values.ToArray(), UserErrorMessages = context.UserErrorMessages.ToArray() };
        });
    }

    #endregion

    #region Upload (IUploadDocument or IAsyncUploadDocument)

    public Result<BrowseStaticFieldValueResult> BrowseStaticFieldValue(BrowseStaticFieldValueRequest request)
    {
        return Run<IActionProvider, BrowseStaticFieldValueResult>(request.Context, request.ConnectorId, request.ActionId, request.ConnectionSettings, request.UploadSettings, (action, context, connection_settings, upload_settings) =>
        {
            // The connector's built-in fields are asked for afresh; then the tree is wrapped and
            // narrowed to the current field set by its name.
            var field_set = FieldSetMapper.Map(request.RootFieldSet, BuiltinFields(action, context, connection_settings, upload_settings), request.CurrentFieldSet?.Name);
            var value = request.CurrentValue;
            // The connector may change value through ref, and that value goes back as NewValue.
            var result = action is IAsyncUploadDocument upload
                ? upload.BrowseStaticFieldValue(context, connection_settings, upload_settings, field_set, request.FieldName, ref value)
                : ((IUploadDocument)action).BrowseStaticFieldValue(context, connection_settings, upload_settings, field_set, request.FieldName, ref value);
            return new BrowseStaticFieldValueResult { ActionResult = ActionResultMapper.Map(result), NewValue = value, UserErrorMessages = context.UserErrorMessages.ToArray() };
        });
    }

    public Result<GetBuiltInUploadFieldsResult> GetBuiltinUploadFields(GetBuiltInUploadFieldsRequest request)
    {
        return Run<IActionProvider, GetBuiltInUploadFieldsResult>(request.Context, request.ConnectorId, request.ActionId, request.ConnectionSettings, request.UploadSettings, (action, context, connection_settings, upload_settings) =>
        {
            var definition = new FieldSetDefinition();
            // The wrapper appends into definition, so that DTO is what goes back once the
            // connector returns.
            var result = GetBuiltinUploadFields(action, context, connection_settings, upload_settings, FieldSetDefinitionMapper.Map(definition));
            return new GetBuiltInUploadFieldsResult { ActionResult = ActionResultMapper.Map(result), FieldSetDefinition = definition };
        });
    }

    public Task<Result<GetCustomUploadFieldsResult>> GetCustomUploadFieldsAsync(GetCustomUploadFieldsRequest request, CancellationToken cancellation_token)
    {
        return RunAsync<IActionProvider, GetCustomUploadFieldsResult>(request.Context, request.ConnectorId, request.ActionId, request.ConnectionSettings, request.UploadSettings, async (action, context, connection_settings, upload_settings) =>
        {
            var field_set = FieldSetMapper.Map(request.RootFieldSet, BuiltinFields(action, context, connection_settings, upload_settings), request.CurrentFieldSet?.Name);
            // A missing CustomFields becomes an empty one. The mapper wraps it so that what the
            // connector adds lands in custom_fields, which is then returned.
            var custom_fields = request.CustomFields ?? new CustomFields();
            var result = action is IAsyncUploadDocument upload
                ? await upload.GetCustomUploadFieldsAsync(context, connection_settings, upload_settings, field_set, CustomFieldsMapper.Map(custom_fields), cancellation_token)
                : ((IUploadDocument)action).GetCustomUploadFields(context, connection_settings, upload_settings, field_set, CustomFieldsMapper.Map(custom_fields));
            return new GetCustomUploadFieldsResult { ActionResult = ActionResultMapper.Map(result), CustomFields = custom_fields, UserErrorMessages = context.UserErrorMessages.ToArray() };
        });
    }

    public Task<Result<UploadDocumentResult>> UploadDocumentAsync(UploadDocumentRequest request, CancellationToken cancellation_token)
    {
        return RunAsync<IActionProvider, UploadDocumentResult>(request.Context, request.ConnectorId, request.ActionId, request.ConnectionSettings, request.UploadSettings, async (action, context, connection_settings, upload_settings) =>
        {
            // No current name is given, so the whole tree from the root is passed; a missing field
            // set becomes an empty one.
            var field_set = FieldSetMapper.Map(request.FieldSet ?? new FieldSet(), BuiltinFields(action, context, connection_settings, upload_settings));
            var references = DocumentReferenceMapper.Map(new DocumentReference[0]);
            var result = action is IAsyncUploadDocument upload
                ? await upload.UploadDocumentAsync(context, connection_settings, upload_settings, field_set, request.DocumentPath, request.IndexFilePath, references, null, cancellation_token)
                : ((IUploadDocument)action).UploadDocument(context, connection_settings, upload_settings, field_set, request.DocumentPath, request.IndexFilePath, references, null);
            return new UploadDocumentResult { ActionResult = ActionResultMapper.Map(result), DocumentReferences = DocumentReferenceMapper.Map(references), UserErrorMessages = context.UserErrorMessages.ToArray() };
        });
    }

    /// <summary>The upload's built-in fields, as the connector defines them; they tell its built-in fields from the user's.</summary>
    private static IFieldSetDefinition BuiltinFields(IActionProvider action, IContext context, ISettings connection_settings, ISettings upload_settings)
    {
        // The connector's result is discarded: whatever it added is used even when it reports
        // failure, and an empty definition makes every field custom.
        var definition = FieldSetDefinitionMapper.Map(new FieldSetDefinition());
        GetBuiltinUploadFields(action, context, connection_settings, upload_settings, definition);
        return definition;
    }

    private static SdkActionResult GetBuiltinUploadFields(IActionProvider action, IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSetDefinition definition)
    {
        // A provider of neither kind fails the cast, and RunAsync turns the exception into a
        // failed Result.
        return action is IAsyncUploadDocument upload
            ? upload.GetBuiltinUploadFields(context, connection_settings, upload_settings, definition)
            : ((IUploadDocument)action).GetBuiltinUploadFields(context, connection_settings, upload_settings, definition);
    }

    #endregion

    /// <summary>The client connector of that id, created, registered and loaded on first use (Load must answer OK).</summary>
    private (IConnector Connector, IReadOnlyList<IActionDescriptor> Actions, IServiceProvider Services) Load(string connector_id)
    {
        // The lock makes concurrent first requests for one id create a single connector. It stays
        // held while the connector registers its actions and loads.
        lock (_connectors)
        {
            if (_connectors.TryGetValue(connector_id, out var loaded))
                return loaded;
            // Found as the manifest finds it, passing over the types that can't be loaded here (WPF under Mono).
            var connector = _assembly.CreateInstance<IConnector>(_assembly.GenerateManifest().ClientConnectors.First(info => info.Id == connector_id).TypeName);
            var context = new BasicContext(new ConnectorLogger(connector_id, _logger));
            var actions = new ActionDescriptorRegistrar();
            // Actions are registered before Load, into the registrar whose items are cached.
            connector.RegisterActions(context, actions);
            // The collection is passed to Load so the connector can add its own services before
            // the provider is built.
            var services = new ServiceCollection().AddSingleton<IDocumentCombiner>(_application).AddSingleton<ILocalSettingsStore>(_application);
            // The runtime's OAuth 2 handlers, with the tokens the application keeps (no user signs in here).
            services.AddSingleton<IOAuth2TokenManager>(new LocalSettingsTokenManager(_application)).AddSingleton<IOAuth2SignInHandler, NotSupportedOAuth2SignInHandler>()
                .AddSingleton<IOAuth2TokenEndpointClientFactory, TokenEndpointClientFactory>().AddSingleton<OAuth2AuthorisationFlowFactory>()
                .AddSingleton<IOAuth2AuthenticationHandlerFactory, OAuth2AuthenticationHandlerFactory>();
            // Nothing is cached on failure, so the next request for this id starts again from the
            // beginning.
            if (connector.Load(context, services) != SdkActionResult.OK)
                throw new Exception($"Load connector failed. ConnectorId={connector_id}");
            return _connectors[connector_id] = (connector, actions.Items, services.BuildServiceProvider());
        }
    }

    /// <summary>The settings as defined (their events hooked by the definer), with the state the runtime sent.</summary>
    private SettingCollection Settings(Func<IContext, ISettings, bool> define, IContext context, List<ConnectorSettingValue> values)
    {
        // Definitions must exist before the state is applied; with no values, the defined defaults
        // remain. The definer's bool return value is not used.
        var settings = new SettingCollection();
        define(context, settings);
        _settingMapper.ApplyState(values ?? new List<ConnectorSettingValue>(), settings);
        return settings;
    }

    /// <summary>
    /// Upload and browse requests use IActionProvider as TAction, so these lists, looked up by
    /// result type in RequestKinds, give the interfaces a descriptor must implement. For example, a
    /// GetKfiFieldType request matches only a descriptor whose interface is IKfiBrowse or
    /// IAsyncKfiBrowse.
    /// </summary>
    private static readonly Type[] UploadKinds = { typeof(IUploadDocument), typeof(IAsyncUploadDocument) };
    private static readonly Type[] BrowseKinds = { typeof(IKfiBrowse), typeof(IAsyncKfiBrowse) };

    /// <summary>The kinds of action the upload and KFI browse services' requests are for, by their result (the settings requests all services share name no kind).</summary>
    private static readonly Dictionary<Type, Type[]> RequestKinds = new()
    {
        [typeof(BrowseStaticFieldValueResult)] = UploadKinds, [typeof(GetBuiltInUploadFieldsResult)] = UploadKinds,
        [typeof(GetCustomUploadFieldsResult)] = UploadKinds, [typeof(UploadDocumentResult)] = UploadKinds,
        [typeof(FieldReturnsHiddenDataResult)] = BrowseKinds, [typeof(GetKfiFieldTypeResult)] = BrowseKinds,
        [typeof(GetFieldValuesResult)] = BrowseKinds, [typeof(ShowBrowseDialogResult)] = BrowseKinds,
    };

    /// <summary>A request on the connector (with its connection settings) or, given an action id, on a new provider of that action (with its settings too), called on a dialog thread (DialogThread).</summary>
    private async Task<Result<T>> RunAsync<TAction, T>(RequestContext request, string connector_id, string action_id, List<ConnectorSettingValue> connection_values, List<ConnectorSettingValue> action_values,
        Func<TAction, RequestActionContext, SettingCollection, SettingCollection, Task<T>> call) where TAction : class, IActionProvider
    {
        try
        {
            // Loading happens inside the try, so a failed load comes back as a failed Result.
            var connector = Load(connector_id);
            // A missing request context is replaced with an empty one.
            var context = new RequestActionContext(request ?? new RequestContext(), new ConnectorLogger(connector_id, _logger), connector.Services, _application);
            // Found by id and kind: a connector may register actions of different kinds under one id.
            var kinds = RequestKinds.TryGetValue(typeof(T), out var request_kinds) ? request_kinds : new[] { typeof(TAction) };
            // With no action id there is no action and there are no action settings. First throws
            // when no descriptor matches both id and kind; a match creates the provider for this
            // request.
            var action = action_id == null ? null : connector.Actions.First(descriptor => descriptor.Id == action_id && kinds.Any(kind => kind.IsAssignableFrom(descriptor.InterfaceType))).CreateInstance<TAction>();
            // The settings are built inside the dialog-thread call, so the definers and the call
            // itself run on that thread.
            return await DialogThread.Run(() => call(action, context, Settings(connector.Connector.SettingDefinitions, context, connection_values), action == null ? null : Settings(action.SettingDefinitions, context, action_values)));
        }
        catch (Exception ex)
        {
            return Failed<T>(ex);
        }
    }

    private Result<T> Run<TAction, T>(RequestContext request, string connector_id, string action_id, List<ConnectorSettingValue> connection_values, List<ConnectorSettingValue> action_values,
        Func<TAction, RequestActionContext, SettingCollection, SettingCollection, T> call) where TAction : class, IActionProvider
    {
        // Blocks until the dialog thread finishes. RunAsync turns exceptions into its Result, so
        // .Result gives that Result rather than throwing.
        return RunAsync<TAction, T>(request, connector_id, action_id, connection_values, action_values, (action, context, connection_settings, settings) => Task.FromResult(call(action, context, connection_settings, settings))).Result;
    }

    private Result<T> Run<T>(RequestContext request, string connector_id, List<ConnectorSettingValue> connection_values, Func<RequestActionContext, SettingCollection, T> call)
    {
        // A connector-level call: no action id and no action settings.
        return Run<IActionProvider, T>(request, connector_id, null, connection_values, null, (_, context, connection_settings, _) => call(context, connection_settings));
    }

    private Result<T> Failed<T>(Exception ex)
    {
        _logger.LogError("{ex}", ex);
        // The exception is logged, then turned into a failed Result by Result<T>'s conversion from
        // an exception.
        return ex;
    }
}
