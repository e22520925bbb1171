/*
 * Wraps the plugin host's remote validation service, covering reading validation parameters,
 * validating field values and editing a custom parameter. It follows the same pattern as the
 * upload client: a client is obtained per access and a request context is created per call. Null
 * arrays are sent as empty, and failed results are thrown before the reply is read.
 */
using PriraTor.Primitives;
using PriraTor.PluginHost.Shared.PluginHostServices.Contracts;
using PriraTor.PluginHost.Shared.PluginHostServices.Mappers;

namespace PriraTor.Integrations.Plugins;

/// <summary>
/// Host-side copy of a validation reply, holding the plugin's status code, whether the values
/// passed and its optional error message.
/// </summary>
public sealed class ValidateFieldResult
{
    public required int Status { get; init; }
    public required bool IsValid { get; init; }
    public required string? ValidationErrorMessage { get; init; }
}

public sealed class ValidationClient
{
    private readonly IPluginHostServiceClientFactory _clientFactory;
    private readonly IUserErrorMessagePublisher _userErrorMessagePublisher;
    private readonly IRequestContextFactory _requestContextFactory;

    private readonly UserConfigurableParameterMapper _parameterMapper = new();

    internal ValidationClient(IPluginHostServiceClientFactory client_factory,
        IUserErrorMessagePublisher user_error_message_publisher,
        IRequestContextFactory request_context_factory)
    {
        _clientFactory = client_factory;
        _userErrorMessagePublisher = user_error_message_publisher;
        _requestContextFactory = request_context_factory;
    }

    private PriraTor.PluginHost.Shared.PluginHostServices.IValidationService Client
        => _clientFactory.Create<PriraTor.PluginHost.Shared.PluginHostServices.IValidationService>();

    public Interfaces.UserConfigurableParameter[] CustomParameters
    {
        get
        {
            var client = Client;
            var request = new GetCustomParametersRequest
            {
                Context = _requestContextFactory.Create()
            };
            var parameters = client.GetValidationParameters(request);
            parameters.ThrowIfFailed();
            var param = parameters.Value ?? [];
            // Each read of the property makes a new remote call, and a null list becomes an empty
            // array.
            return _parameterMapper.FromGrpc(param);
        }
    }

    public ValidateFieldResult ValidateField(Interfaces.UserConfigurableParameter[] field_parameters,
        string[] values_out,
        string[] hidden_values_out)
    {
        var client = Client;
        // values_out and hidden_values_out are only sent, as display and hidden values; neither
        // array is written back.
        var request = new ValidateFieldRequest
        {
            Context = _requestContextFactory.Create(),
            FieldParameters =_parameterMapper.ToGrpc(field_parameters ?? []),
            DisplayValues = values_out ?? [],
            HiddenValues = hidden_values_out ?? [],
        };
        var result = client.ValidateField(request);
        result.ThrowIfFailed();
        // User error messages are published before the result is built, and the reply's
        // ValuesAreValid becomes IsValid.
        if (result.Value.UserErrorMessages != null)
            _userErrorMessagePublisher.Publish(result.Value.UserErrorMessages);
        return new ValidateFieldResult
        {
            Status = result.Value.Status,
            IsValid = result.Value.ValuesAreValid,
            ValidationErrorMessage = result.Value.ValidationErrorMessage
        };
    }

    public int EditCustomParameter(string parameter_id,
        ref Interfaces.UserConfigurableParameter[] field_parameters,
        ref string value_out)
    {
        var client = Client;
        var request = new EditCustomParameterRequest
        {
            Context=_requestContextFactory.Create(),
            ParameterId = parameter_id,
            CurrentValue = value_out,
            Parameters = _parameterMapper.ToGrpc(field_parameters ?? []),
        };
        var result = client.EditCustomParameter(request);
        result.ThrowIfFailed();
        if (result.Value.UserErrorMessages != null)
            _userErrorMessagePublisher.Publish(result.Value.UserErrorMessages);
        // value_out is sent as the current value and is then overwritten with the edited value, or
        // with an empty string when none is returned.
        value_out = result.Value.NewValue ?? "";
        return result.Value.Status;
    }
}
