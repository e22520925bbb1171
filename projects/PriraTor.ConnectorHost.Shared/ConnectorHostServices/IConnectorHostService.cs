using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;
using ProtoBuf.Grpc;
using ProtoBuf.Grpc.Configuration;

namespace PriraTor.ConnectorHost.Shared.ConnectorHostServices;

/// <summary>The ConnectorHost process itself.</summary>
[Service]
public interface IConnectorHostService
{
    /// <summary>The manifest of the hosted assembly (ConnectorAssembly.GenerateManifest in the host).</summary>
    Result<ConnectorManifest> GenerateManifest();

    /// <summary>Ends the host process.</summary>
    void Kill(CallContext context = default);
}
