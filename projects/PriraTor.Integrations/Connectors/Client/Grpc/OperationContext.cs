/*
 * Forwards operations for one connector id to a hosted connector service through an
 * IConnectorService port. Every member opens a RequestScope from the factory, which registers it
 * in the shared store until the scope is disposed. It then builds a request carrying the scope's
 * RequestContext and the connector id, calls the port, and calls ThrowIfFailed before reading the
 * result's Value. Settings go out through ConnectorSettingMapper.MapToValue and come back through
 * MapTo, and authentication options are converted by AuthenticationOptionsMapper.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Manifest.Client;
using PriraTor.Integrations.Authentication.OAuth2;
using PriraTor.ConnectorHost.Shared;
using PriraTor.ConnectorHost.Shared.ConnectorHostServices;
using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;
using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Mappers;
using System;

namespace PriraTor.Integrations.Connectors.Client.Grpc
{
    /// <summary>
    /// Holds no connection of its own; each member makes its own port and request scope, so members
    /// can be called in any order.
    /// </summary>
    internal sealed class OperationContext : IOperationContext, IDisposable
    {
        private readonly string _connectorId;
        private readonly ConnectorHostService _connectorClient;
        private readonly RequestScopeFactory _requestScopeFactory;
        /// <summary>
        /// One mapper instance serves both directions: MapTo fills a settings object from host
        /// data, MapToValue turns one into request data.
        /// </summary>
        readonly ConnectorSettingMapper _settingMapper = new ConnectorSettingMapper();

        private bool _isDisposed = false;

        public OperationContext(string connector_id,
                                ConnectorHostService connector_client,
                                IReadOnlyList<ActionDescriptor> action_descriptors,
                                RequestScopeFactory request_scope_factory)
        {
            _connectorId = connector_id;
            _connectorClient = connector_client;
            ActionDescriptors = action_descriptors;
            _requestScopeFactory = request_scope_factory;
        }

        public IReadOnlyList<IActionDescriptor> ActionDescriptors { get; }

        public bool ConnectionTestable
        {
            get
            {
                // A property has no caller context, so NullContext.Instance supplies the request
                // context, and every read is a fresh round trip to the host.
                using (var scope = _requestScopeFactory.Create(NullContext.Instance))
                {
                    var port = _connectorClient.Create<IConnectorService>();

                    var request = new IsConnectionTestableRequest();
                    request.Context = scope.RequestContext;
                    request.ConnectorId = _connectorId;

                    var result = port.IsConnectionTestable(request);
                    // ThrowIfFailed runs before Value is read, so a failed host call does not come
                    // back as false.
                    result.ThrowIfFailed();

                    return result.Value;
                }
            }
        }

        public bool ConnectionSettings(IContext context, ISettings connection_settings)
        {
            using (var scope = _requestScopeFactory.Create(context))
            {
                var port = _connectorClient.Create<IConnectorService>();

                var request = new GetConnectionSettingDefinitionsRequest();
                request.Context = scope.RequestContext;
                request.ConnectorId = _connectorId;

                // Retrieve the settings from the connector plugin
                var result = port.GetConnectionSettings(request);
                // When the host returns a null list, the next step maps an empty list instead, so
                // the settings object is still processed without a null input.
                result.ThrowIfFailed();

                // Apply the retrieved settings to the config object
                _settingMapper.MapTo(result.Value ?? new List<ConnectorSetting>(), connection_settings);

                // Setup the setting event relays, to repeat the events from the connection settings onto the client-side service proxy for the connector plugin
                var event_relay = new ConnectionSettingsEventRelay(_connectorId, _connectorClient, _requestScopeFactory);
                // Each call attaches a new relay, so calling this twice on the same settings
                // object subscribes the handlers twice.
                connection_settings.InitialisedForEdit += event_relay.RelayInitialisedForEdit;
                connection_settings.SettingBrowsing += event_relay.RelaySettingBrowsing;
                connection_settings.SettingChanging += event_relay.RelaySettingChanging;

                // The method returns true on every path that reaches here; host failures surface
                // from ThrowIfFailed.
                return true;
            }
        }

        public OAuth2AuthenticationOptions? GetAuthenticationOptions(IContext context, ISettings connection_settings)
        {
            // Asked of the hosted connector; null when it has no OAuth 2 sign-in.
            using (var scope = _requestScopeFactory.Create(context))
            {
                var port = _connectorClient.Create<IConnectorService>();

                var request = new GetAuthenticationOptionsRequest();
                request.Context = scope.RequestContext;
                request.ConnectorId = _connectorId;
                // The settings are sent with the request as their current values through
                // MapToValue.
                request.ConnectionSettings = _settingMapper.MapToValue(connection_settings);

                var result = port.GetAuthenticationOptions(request);
                result.ThrowIfFailed();

                // The mapped options are returned as is, and the method's return type allows null.
                return AuthenticationOptionsMapper.Map(result.Value);
            }
        }

        public async Task<(bool, string)> TestConnection(IContext context, ISettings connection_settings, CancellationToken cancellation_token)
        {
            // A using declaration keeps the scope registered until the method returns, so it stays
            // resolvable by ContextId during the awaited call.
            using var scope = _requestScopeFactory.Create(context);
            var port = _connectorClient.Create<IConnectorService>();

            var request = new TestConnectionRequest();
            request.Context = scope.RequestContext;
            request.ConnectorId = _connectorId;
            request.ConnectionSettings = _settingMapper.MapToValue(connection_settings);

            // ConfigureAwait(false) resumes on any thread rather than the caller's context.
            var result = await port.TestConnection(request, cancellation_token).ConfigureAwait(false);
            result.ThrowIfFailed();

            var value = result.Value;

            // The host's Success flag and ErrorMessage come back as the tuple's two parts,
            // unchanged.
            return (value.Success, value.ErrorMessage);
        }

        /// <summary>
        /// Only sets the flag, so Dispose can be called repeatedly without effect.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_isDisposed)
            {
                _isDisposed = true;
            }
        }

        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }
    }
}
