using System.Threading.Tasks;
using PriraTor.ConnectorHost.Shared.ApplicationServices.Contracts;
using ProtoBuf.Grpc;
using ProtoBuf.Grpc.Configuration;

namespace PriraTor.ConnectorHost.Shared.ApplicationServices;

/// <summary>The application's log, which the ConnectorHost writes the connector's messages to.</summary>
[Service]
public interface ILoggerService
{
    Task<IsLogLevelEnabledResult> IsEnabled(IsLogLevelEnabledRequest request);

    Task LogMessage(LogMessageRequest request, CallContext context = default);
}
