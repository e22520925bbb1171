using PriraTor.PluginHost.Shared.PluginHostServices.Contracts;
using ProtoBuf.Grpc;
using ProtoBuf.Grpc.Configuration;

namespace PriraTor.PluginHost.Shared.PluginHostServices;

/// <summary>The PluginHost process and the hosted plugin's connection (IConnection).</summary>
[Service]
public interface IPluginService
{
    /// <summary>The manifest of the hosted plugin assembly.</summary>
    Result<PluginManifest> GenerateManifest();

    /// <summary>Ends the host process.</summary>
    void Kill(CallContext context = default);

    Result<UserConfigurableParameter[]> GetConnectionParameters(GetCustomParametersRequest request);

    Result<ConnectResult> Connect(ConnectRequest request);

    Result<bool> Disconnect(DisconnectRequest request);

    Result<EditCustomParameterResult> EditCustomParameter(EditCustomParameterRequest request);
}
