using ActionSettingBrowsingRequest = PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts.ActionSettingBrowsingRequest;
using ActionSettingBrowsingResult = PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts.ActionSettingBrowsingResult;
using ActionSettingChangingRequest = PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts.ActionSettingChangingRequest;
using ActionSettingChangingResult = PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts.ActionSettingChangingResult;
using RequestContext = PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts.RequestContext;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.ConnectorHost.Shared.ConnectorHostServices;
using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;
using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Mappers;

namespace PriraTor.Integrations.Connectors.Client.Grpc;

/// <summary>
/// Client handler for an action provider.
/// </summary>
/// <typeparam name="TActionProviderService">The service type.</typeparam>
internal sealed class ActionProviderClientHandler<TActionProviderService> where TActionProviderService : class, IActionProviderService
{
    private readonly ActionProviderIdentity _identity;
    private readonly ConnectorHostService _serviceFactory;
    private readonly RequestScopeFactory _requestScopeFactory;
    private readonly ConnectorSettingMapper _settingMapper = new();

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="identity">The action provider identity.</param>
    /// <param name="service_factory">The service factory.</param>
    /// <param name="request_scope_factory">The request scope factory.</param>
    public ActionProviderClientHandler(ActionProviderIdentity identity, ConnectorHostService service_factory, RequestScopeFactory request_scope_factory)
    {
        _identity = identity;
        _serviceFactory = service_factory;
        _requestScopeFactory = request_scope_factory;
    }

    /// <summary>
    /// The op request execution delegate for void callbacks.
    /// </summary>
    /// <param name="client">The client instance.</param>
    /// <param name="request_context">The request context.</param>
    public delegate void ExecuteRequestDelegate(TActionProviderService client, RequestContext request_context);

    /// <summary>
    /// The op request execution delegate for non-async callbacks.
    /// </summary>
    /// <typeparam name="TResult">The callback result type.</typeparam>
    /// <param name="client">The client instance.</param>
    /// <param name="request_context">The request context.</param>
    /// <returns>The callback result.</returns>
    public delegate TResult ExecuteRequestDelegate<TResult>(TActionProviderService client, RequestContext request_context);

    /// <summary>
    /// The op request execution delegate for async callbacks.
    /// </summary>
    /// <typeparam name="TResult">The task callback result type.</typeparam>
    /// <param name="client">The client instance.</param>
    /// <param name="request_context">The request context.</param>
    /// <returns>The async callback task.</returns>
    public delegate Task<TResult> ExecuteRequestAsyncDelegate<TResult>(TActionProviderService client, RequestContext request_context);

    /// <summary>
    /// A convenience processing wrapper for request execution.
    /// </summary>
    /// <param name="context">The context with state that will be set on <see cref="RequestContext"/>.</param>
    /// <param name="callback">The operation request call back that will be executed.</param>
    public void ExecuteRequest(IContext context, ExecuteRequestDelegate callback)
    {
        // The scope is disposed when the method returns, after the callback has run. The
        // RequestContext is only meant to be used inside the callback.
        using var request_scope = _requestScopeFactory.Create(context);

        // A new service proxy is created for every request. No proxy is cached on the handler.
        var service = _serviceFactory.Create<TActionProviderService>();

        callback.Invoke(service, request_scope.RequestContext);
    }

    /// <summary>
    /// A convenience processing wrapper for request execution that returns a value.
    /// </summary>
    /// <typeparam name="TResult">The result type.</typeparam>
    /// <param name="context">The context with state that will be set on <see cref="RequestContext"/>.</param>
    /// <param name="callback">The operation request call back that will be executed.</param>
    /// <returns>The operation request processing result.</returns>
    public TResult ExecuteRequest<TResult>(IContext context, ExecuteRequestDelegate<TResult> callback)
    {
        using var request_scope = _requestScopeFactory.Create(context);

        var service = _serviceFactory.Create<TActionProviderService>();

        return callback.Invoke(service, request_scope.RequestContext);
    }

    /// <summary>
    /// A convenience processing wrapper for async request execution.
    /// </summary>
    /// <typeparam name="TResult">The result type.</typeparam>
    /// <param name="context">The context with state that will be set on <see cref="RequestContext"/>.</param>
    /// <param name="callback">The operation request call back that will be executed.</param>
    /// <returns>The operation request processing result.</returns>
    public async Task<TResult> ExecuteRequestAsync<TResult>(IContext context, ExecuteRequestAsyncDelegate<TResult> callback)
    {
        // The scope stays alive across the await and is disposed only after the async callback
        // completes.
        using var request_scope = _requestScopeFactory.Create(context);

        var service = _serviceFactory.Create<TActionProviderService>();

        return await callback.Invoke(service, request_scope.RequestContext);
    }

    /// <summary>
    /// The handle the <see cref="IActionProvider.SettingDefinitions"/> call.
    /// </summary>
    /// <param name="context">The context.</param>
    /// <param name="setting_definitions">The settings definitions.</param>
    /// <returns>True if the call is successful; otherwise false.</returns>
    public bool SettingDefinitions(IContext context, ISettings setting_definitions)
    {
        // The handler fetches the definitions from the host, maps them into the caller's settings
        // object, then hooks that object's events so later edits go back to this action.
        return ExecuteRequest(context, (client, request_context) =>
        {
            var request = new GetActionSettingDefinitionsRequest
            {
                ConnectorId = _identity.ConnectorId,
                ActionId = _identity.ActionId,
                Context = request_context,
            };

            var result = client.GetSettingDefinitions(request);

            // A failed result throws before anything is mapped or any event is hooked. The
            // settings object is then left as it was.
            result.ThrowIfFailed();

            // A null definition list from the host is treated as empty, so no settings are mapped
            // rather than throwing.
            _settingMapper.MapTo(result.Value ?? [], setting_definitions);

            // Each successful call adds another set of handlers. Calling this twice on the same
            // settings object relays every event twice.
            setting_definitions.InitialisedForEdit += RelayInitialisedForEdit;
            setting_definitions.SettingBrowsing += RelaySettingBrowsing;
            setting_definitions.SettingChanging += RelaySettingChanging;

            return true;
        });
    }

    private void RelayInitialisedForEdit(object? sender, SettingsInitialisedEventArgs event_args)
    {
        ExecuteRequest(event_args.Context, (client, request_context) =>
        {
            var request = new InitialiseActionSettingsForEditRequest
            {
                Context = request_context,
                ConnectorId = _identity.ConnectorId,
                ActionId = _identity.ActionId,
                ActionSettings = _settingMapper.MapToValue(event_args.ActionSettings),
            };

            var result = client.InitialiseSettingsForEdit(request);

            result.ThrowIfFailed();

            // Host-returned state is applied back onto the same ActionSettings object that the
            // event handlers see. A null list applies nothing.
            _settingMapper.ApplyState(result.Value.ActionSettings ?? [], event_args.ActionSettings);
        });
    }

    private void RelaySettingBrowsing(object? sender, SettingBrowsingEventArgs event_args)
    {
        ExecuteRequest(event_args.Context, (client, request_context) =>
        {
            var request = new ActionSettingBrowsingRequest
            {
                Context = request_context,
                ConnectorId = _identity.ConnectorId,
                ConnectionSettings = _settingMapper.MapToValue(event_args.ConnectionSettings),
                ActionId = _identity.ActionId,
                ActionSettings = _settingMapper.MapToValue(event_args.ActionSettings),
                CurrentValue = event_args.NewValue,
                SettingId = event_args.CurrentSetting.Id,
            };

            var result = client.SettingBrowsing(request);

            result.ThrowIfFailed();

            // When the host cancels, its returned settings state is discarded. The cancel flag and
            // value are still copied back below.
            if (!result.Value.Cancel)
            {
                _settingMapper.ApplyState(result.Value.ActionSettings ?? [], event_args.ActionSettings);
            }

            event_args.Cancel = result.Value.Cancel;
            // A null value from the host becomes an empty string, so handlers never observe a null
            // NewValue.
            event_args.NewValue = result.Value.NewValue ?? string.Empty;
        });
    }

    private void RelaySettingChanging(object? sender, SettingChangingEventArgs event_args)
    {
        ExecuteRequest(event_args.Context, (client, request_context) =>
        {
            var request = new ActionSettingChangingRequest
            {
                Context = request_context,
                ConnectorId = _identity.ConnectorId,
                ConnectionSettings = _settingMapper.MapToValue(event_args.ConnectionSettings),
                ActionId = _identity.ActionId,
                ActionSettings = _settingMapper.MapToValue(event_args.ActionSettings),
                OldValue = event_args.PreviousValue,
                NewValue = event_args.NewValue,
                SettingId = event_args.CurrentSetting.Id,
            };

            var result = client.SettingChanging(request);

            result.ThrowIfFailed();

            // The same rule as browsing applies here: settings state is applied only when the host
            // did not cancel the change.
            if (!result.Value.Cancel)
            {
                _settingMapper.ApplyState(result.Value.ActionSettings ?? [], event_args.ActionSettings);
            }

            event_args.Cancel = result.Value.Cancel;
            // Even when the change is not cancelled, the host's NewValue replaces the value the
            // user entered. A null replacement becomes an empty string.
            event_args.NewValue = result.Value.NewValue ?? string.Empty;
        });
    }
}
