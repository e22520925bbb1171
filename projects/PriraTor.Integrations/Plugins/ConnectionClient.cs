/*
 * Wraps the plugin host's connection service so callers can read the plugin's connection
 * parameters, connect, disconnect and edit one custom parameter. Every member follows the same
 * path: it gets a client once into a local, builds a request around a new request context, maps
 * interface parameters to contract types, calls the service, and throws through ThrowIfFailed
 * before touching the reply. No state is kept between calls beyond the injected factories and the
 * mapper, so the members need no particular call order.
 */
using System;
using PriraTor.Interfaces;
using PriraTor.PluginHost.Shared.PluginHostServices;
using PriraTor.PluginHost.Shared.PluginHostServices.Mappers;
using PriraTor.PluginHost.Shared.PluginHostServices.Contracts;
using PluginHostService = PriraTor.PluginHost.Shared.PluginHostServices.IPluginService;
using UserConfigurableParameter = PriraTor.Interfaces.UserConfigurableParameter;
using GrpcUserConfigurableParameter = PriraTor.PluginHost.Shared.PluginHostServices.Contracts.UserConfigurableParameter;

namespace PriraTor.Integrations.Plugins
{
    /// <summary>
    /// Each call asks the factory for a new client and sends a fresh request context built just for
    /// that call.
    /// </summary>
    public sealed class ConnectionClient
    {
        private readonly IPluginHostServiceClientFactory _clientFactory;
        private readonly IUserErrorMessagePublisher _userErrorMessagePublisher;
        private readonly IRequestContextFactory _requestContextFactory;
        /// <summary>
        /// Shared by Connect and EditCustomParameter for converting parameter arrays into the
        /// contract type.
        /// </summary>
        private readonly UserConfigurableParameterMapper _parameterMapper = new();

        internal ConnectionClient(IPluginHostServiceClientFactory client_factory, IUserErrorMessagePublisher user_error_message_publisher, IRequestContextFactory request_context_factory)
        {
            _clientFactory = client_factory;
            _userErrorMessagePublisher = user_error_message_publisher;
            _requestContextFactory = request_context_factory;
        }

        /// <summary>
        /// Each read of this property asks the factory again, which is why every method reads it
        /// once into a local.
        /// </summary>
        private IPluginService Client => _clientFactory.Create<IPluginService>();

        public UserConfigurableParameter[] ConnectionParameters
        {
            get
            {
                var service = Client;
                var request = new GetCustomParametersRequest
                {
                    Context = _requestContextFactory.Create()
                };
                var result = service.GetConnectionParameters(request);
                // Checked before Value is read, so a failed call surfaces as an exception and
                // never as a null or empty list.
                result.ThrowIfFailed();

                // A null parameter list from the plugin becomes an empty array.
                return new UserConfigurableParameterMapper().FromGrpc(result.Value ?? Array.Empty<GrpcUserConfigurableParameter>());
            }
        }

        /// <summary>
        /// Failed remote calls throw. Any user error messages are published before the success flag
        /// is returned.
        /// </summary>
        public bool Connect(ref UserConfigurableParameter[] connection_parameters)
        {
            var service = Client;
            var request = new ConnectRequest
            {
                Context = _requestContextFactory.Create(),
                Parameters = _parameterMapper.ToGrpc(connection_parameters ?? Array.Empty<UserConfigurableParameter>())
            };

            var result = service.Connect(request);
            result.ThrowIfFailed();

            // Messages are published only when the reply carries a list, and this happens whether
            // Success is true or false.
            if (result.Value.UserErrorMessages != null)
            {
                _userErrorMessagePublisher.Publish(result.Value.UserErrorMessages);
            }

            return result.Value.Success;
        }

        public void Disconnect(bool full_disconnect)
        {
            var service = Client;
            var request = new DisconnectRequest
            {
                Context = _requestContextFactory.Create(),
                FullDisconnect = full_disconnect
            };
            // Failure is reported only by the exception from ThrowIfFailed, since nothing is
            // returned.
            var result = service.Disconnect(request);
            result.ThrowIfFailed();
        }

        /// <summary>
        /// The value_out argument carries the current value in and the plugin's new value out; a
        /// null reply becomes an empty string.
        /// </summary>
        public int EditCustomParameter(string parameter_id, ref UserConfigurableParameter[] connection_parameters, ref string value_out)
        {
            var service = Client;
            var request = new EditCustomParameterRequest
            {
                Context = _requestContextFactory.Create(),
                ParameterId = parameter_id,
                CurrentValue = value_out,
                Parameters = _parameterMapper.ToGrpc(connection_parameters ?? Array.Empty<UserConfigurableParameter>())
            };

            var result = service.EditCustomParameter(request);
            result.ThrowIfFailed();

            if (result.Value.UserErrorMessages != null)
            {
                _userErrorMessagePublisher.Publish(result.Value.UserErrorMessages);
            }

            value_out = result.Value.NewValue ?? "";
            // The status code is passed back unchanged from the plugin's reply.
            return result.Value.Status;
        }
    }
}
