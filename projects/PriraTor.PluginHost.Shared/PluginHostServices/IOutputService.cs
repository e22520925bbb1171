/*
 * Code-first gRPC contract for output. It reads the output parameters, edits one of them and
 * outputs a document. Each reply is a Result that carries a value or an error.
 */
using PriraTor.PluginHost.Shared.PluginHostServices.Contracts;
using ProtoBuf.Grpc.Configuration;

namespace PriraTor.PluginHost.Shared.PluginHostServices;

/// <summary>The hosted plugin's IOutput.</summary>
[Service]
public interface IOutputService
{
    Result<UserConfigurableParameter[]> GetOutputParameters(GetCustomParametersRequest request);

    Result<EditCustomParameterResult> EditCustomParameter(EditCustomParameterRequest request);

    Result<OutputDocumentResult> OutputDocument(OutputDocumentRequest request);
}
