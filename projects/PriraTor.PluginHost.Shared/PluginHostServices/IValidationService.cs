/*
 * Code-first gRPC contract for validating field values. It reads the validation parameters, edits
 * one of them and validates display and hidden values. Each reply is a Result that holds a value
 * or an error.
 */
using PriraTor.PluginHost.Shared.PluginHostServices.Contracts;
using ProtoBuf.Grpc.Configuration;

namespace PriraTor.PluginHost.Shared.PluginHostServices;

/// <summary>Validation of KFI field values by the hosted plugin.</summary>
[Service]
public interface IValidationService
{
    Result<UserConfigurableParameter[]> GetValidationParameters(GetCustomParametersRequest request);

    Result<ValidateFieldResult> ValidateField(ValidateFieldRequest request);

    Result<EditCustomParameterResult> EditCustomParameter(EditCustomParameterRequest request);
}
