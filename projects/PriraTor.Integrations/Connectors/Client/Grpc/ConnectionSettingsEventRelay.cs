/*
 * Forwards three connection-setting events (initialised for edit, browsing and changing) to the
 * connector host's IConnectorService and writes the host's reply back into the event arguments.
 * Each handler opens a request scope from the event's context and creates a fresh service. It
 * sends the connector id and the current settings as values, throws if the result failed, and then
 * applies the returned setting state. The handlers have the (sender, args) event shape so they can
 * be subscribed directly to a settings object's events.
 */
using ConnectionSettingBrowsingRequest = PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts.ConnectionSettingBrowsingRequest;
using ConnectionSettingBrowsingResult = PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts.ConnectionSettingBrowsingResult;
using ConnectionSettingChangingRequest = PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts.ConnectionSettingChangingRequest;
using ConnectionSettingChangingResult = PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts.ConnectionSettingChangingResult;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.ConnectorHost.Shared.ConnectorHostServices;
using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;
using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Mappers;

namespace PriraTor.Integrations.Connectors.Client.Grpc;

/// <summary>
/// A class that relays connection setting events to the connector host.
/// </summary>
internal sealed class ConnectionSettingsEventRelay
{
    /// <summary>
    /// Placed in every request so the host knows which connector's connection settings are meant.
    /// </summary>
    private readonly string _connectorId;
    private readonly ConnectorHostService _connectorClient;
    private readonly RequestScopeFactory _requestScopeFactory;
    /// <summary>
    /// Converts settings to plain values for requests and applies returned state back onto the live
    /// settings.
    /// </summary>
    private readonly ConnectorSettingMapper _settingMapper = new();

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="connector_id">The connector identifier.</param>
    /// <param name="connector_client">The connector client.</param>
    /// <param name="request_scope_factory">The request scope factory.</param>
    public ConnectionSettingsEventRelay(string connector_id, ConnectorHostService connector_client, RequestScopeFactory request_scope_factory)
    {
        _connectorId = connector_id;
        _connectorClient = connector_client;
        _requestScopeFactory = request_scope_factory;
    }

    /// <summary>
    /// Relays connection settings initialised for edit events.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="event_args">The event arguments.</param>
    public void RelayInitialisedForEdit(object? sender, SettingsInitialisedEventArgs event_args)
    {
        // The using declaration keeps the scope alive until the method returns, covering both the
        // service call and the state update. Its RequestContext is what travels with the request.
        using var request_scope = _requestScopeFactory.Create(event_args.Context);

        var service = _connectorClient.Create<IConnectorService>();

        // The collection the event args call ActionSettings is sent as ConnectionSettings. On this
        // relay that collection is also the one updated afterwards.
        var request = new InitialiseConnectionSettingsForEditRequest
        {
            Context = request_scope.RequestContext,
            ConnectorId = _connectorId,
            ConnectionSettings = _settingMapper.MapToValue(event_args.ActionSettings),
        };

        var result = service.InitialiseSettingsForEdit(request);

        // A failed result throws here, before any state is applied, so the event args keep their
        // previous contents.
        result.ThrowIfFailed();

        // A null settings list from the host is replaced with an empty one, so ApplyState is
        // always given a collection.
        _settingMapper.ApplyState(result.Value.ConnectionSettings ?? [], event_args.ActionSettings);
    }

    /// <summary>
    /// Relays connection settings browsing events.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="event_args">The event arguments.</param>
    public void RelaySettingBrowsing(object? sender, SettingBrowsingEventArgs event_args)
    {
        // The browsing handler follows the same scope-then-service order as the initialise
        // handler.
        using var request_scope = _requestScopeFactory.Create(event_args.Context);

        var service = _connectorClient.Create<IConnectorService>();

        // CurrentValue comes from NewValue, the value the editor currently proposes for the
        // setting named by SettingId.
        var request = new ConnectionSettingBrowsingRequest
        {
            Context = request_scope.RequestContext,
            ConnectorId = _connectorId,
            ConnectionSettings = _settingMapper.MapToValue(event_args.ActionSettings),
            CurrentValue = event_args.NewValue,
            SettingId = event_args.CurrentSetting.Id,
        };

        var result = service.SettingBrowsing(request);

        result.ThrowIfFailed();

        // When the host cancels, any settings it returned are ignored. Only Cancel and NewValue
        // are copied back.
        if (!result.Value.Cancel)
        {
            _settingMapper.ApplyState(result.Value.ConnectionSettings ?? [], event_args.ActionSettings);
        }

        event_args.Cancel = result.Value.Cancel;
        // A null reply becomes an empty string. For example, Cancel=true with NewValue=null leaves
        // the args with Cancel=true and NewValue="", not the value that was sent.
        event_args.NewValue = result.Value.NewValue ?? string.Empty;
    }

    /// <summary>
    /// Relays connection settings changing events.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="event_args">The event arguments.</param>
    public void RelaySettingChanging(object? sender, SettingChangingEventArgs event_args)
    {
        using var request_scope = _requestScopeFactory.Create(event_args.Context);

        var service = _connectorClient.Create<IConnectorService>();

        // Both the previous and the proposed value are sent, so the host can judge the change
        // itself.
        var request = new ConnectionSettingChangingRequest
        {
            Context = request_scope.RequestContext,
            ConnectorId = _connectorId,
            ConnectionSettings = _settingMapper.MapToValue(event_args.ActionSettings),
            OldValue = event_args.PreviousValue,
            NewValue = event_args.NewValue,
            SettingId = event_args.CurrentSetting.Id,
        };

        var result = service.SettingChanging(request);

        result.ThrowIfFailed();

        if (!result.Value.Cancel)
        {
            // State is applied only for an accepted change. A cancelled change leaves the local
            // settings untouched.
            _settingMapper.ApplyState(result.Value.ConnectionSettings ?? [], event_args.ActionSettings);
        }

        event_args.Cancel = result.Value.Cancel;
        // The host may replace the proposed value. Whatever it returns, or "" for null, becomes
        // the value the caller sees.
        event_args.NewValue = result.Value.NewValue ?? string.Empty;
    }
}
