/*
 * Code-first gRPC contract, through the protobuf-net.Grpc [Service] attribute, for the plugin's
 * browse calls. Each method takes one request message and returns a Result that holds either a
 * value or the error from the serving side.
 */
using PriraTor.PluginHost.Shared.PluginHostServices.Contracts;
using ProtoBuf.Grpc.Configuration;

namespace PriraTor.PluginHost.Shared.PluginHostServices;

/// <summary>The hosted plugin's IKFI.</summary>
[Service]
public interface IBrowseService
{
    Result<UserConfigurableParameter[]> GetBrowseParameters(GetCustomParametersRequest request);

    Result<BrowseFieldResult> BrowseField(BrowseFieldRequest request);

    Result<EditCustomParameterResult> EditCustomParameter(EditCustomParameterRequest request);

    Result<int> FieldReturnsHiddenData(FieldReturnsHiddenDataRequest request);

    Result<int> FieldUsesOwnDialog(FieldUsesOwnDialogRequest request);
}
