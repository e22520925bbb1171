/*
 * Sends import operations to a plugin host over gRPC-style service contracts. Each call asks the
 * client factory for a fresh IImportService and attaches a new request context. Parameters are
 * mapped between the host-side and gRPC forms. A failed result is turned into an exception, and
 * any user error messages in a successful reply are passed to the publisher before the value is
 * returned.
 */
using System;
using PriraTor.Interfaces;
using PriraTor.PluginHost.Shared.PluginHostServices;
using PriraTor.PluginHost.Shared.PluginHostServices.Mappers;
using PriraTor.PluginHost.Shared.PluginHostServices.Contracts;
using PluginHostService = PriraTor.PluginHost.Shared.PluginHostServices.IImportService;
using UserConfigurableParameter = PriraTor.Interfaces.UserConfigurableParameter;
using GrpcUserConfigurableParameter = PriraTor.PluginHost.Shared.PluginHostServices.Contracts.UserConfigurableParameter;
#pragma warning disable CS0618 // Type or member is obsolete

namespace PriraTor.Integrations.Plugins
{
    public sealed class ImportClient
    {
        private readonly IPluginHostServiceClientFactory _clientFactory;
        private readonly IUserErrorMessagePublisher _userErrorMessagePublisher;
        private readonly IRequestContextFactory _requestContextFactory;
        private readonly UserConfigurableParameterMapper _parameterMapper = new();

        internal ImportClient(IPluginHostServiceClientFactory client_factory, IUserErrorMessagePublisher user_error_message_publisher, IRequestContextFactory request_context_factory)
        {
            _clientFactory = client_factory;
            _userErrorMessagePublisher = user_error_message_publisher;
            _requestContextFactory = request_context_factory;
        }

        /// <summary>
        /// Evaluated on every access, so each operation below uses its own client from the factory.
        /// </summary>
        private IImportService Client => _clientFactory.Create<IImportService>();

        public UserConfigurableParameter[] ImportParameters
        {
            get
            {
                var service = Client;
                var request = new GetCustomParametersRequest
                {
                    Context = _requestContextFactory.Create()
                };
                var result = service.GetImportParameters(request);
                result.ThrowIfFailed();
                // A null parameter list from the host is treated as empty, so the property returns
                // an empty array rather than null.
                return new UserConfigurableParameterMapper().FromGrpc(result.Value ?? Array.Empty<GrpcUserConfigurableParameter>());
            }
        }

        /// <summary>
        /// value_out carries the current value in and the edited value out; the returned status is
        /// passed through from the host unchanged. A null import_parameters is sent as an empty
        /// list.
        /// </summary>
        public int EditCustomParameter(string parameter_id, ref UserConfigurableParameter[] import_parameters, ref string value_out)
        {
            var service = Client;
            var request = new EditCustomParameterRequest
            {
                Context = _requestContextFactory.Create(),
                ParameterId = parameter_id,
                CurrentValue = value_out,
                Parameters = _parameterMapper.ToGrpc(import_parameters ?? Array.Empty<UserConfigurableParameter>())
            };

            var result = service.EditCustomParameter(request);
            result.ThrowIfFailed();

            if (result.Value.UserErrorMessages != null)
            {
                _userErrorMessagePublisher.Publish(result.Value.UserErrorMessages);
            }

            // A null NewValue becomes an empty string, so callers never get null back in
            // value_out.
            value_out = result.Value.NewValue ?? "";
            return result.Value.Status;
        }

        /// <summary>
        /// Returns the host's reply object itself after its user error messages, if any, have been
        /// published.
        /// </summary>
        public ImportDocumentResult ImportDocument(string import_folder, UserConfigurableParameter[] import_parameters, string import_file_types, string delete_file_types)
        {
            var service = Client;

            var request = new ImportDocumentRequest
            {
                Context = _requestContextFactory.Create(),
                ImportFolder = import_folder,
                ImportParameters = _parameterMapper.ToGrpc(import_parameters),
                ImportFileTypes = import_file_types,
                DeleteFileTypes = delete_file_types
            };

            var result = service.ImportDocument(request);
            result.ThrowIfFailed();

            if (result.Value.UserErrorMessages != null)
            {
                _userErrorMessagePublisher.Publish(result.Value.UserErrorMessages);
            }

            return result.Value;
        }
    }
}
