using System.Threading.Tasks;
using PriraTor.PluginHost.Shared.ApplicationServices.Contracts;
using ProtoBuf.Grpc;
using ProtoBuf.Grpc.Configuration;

namespace PriraTor.PluginHost.Shared.ApplicationServices;

/// <summary>The application's log, which the PluginHost writes the plugin's messages to.</summary>
[Service]
public interface ILoggerService
{
    Task<IsLogLevelEnabledResult> IsEnabled(IsLogLevelEnabledRequest request);

    Task LogMessage(LogMessageRequest request, CallContext context = default);
}
