/*
 * Serves logging calls from a remote plugin. It maps the contract log level to a host LogLevel,
 * then either reports whether that level is enabled on the host logger or writes the relayed
 * message tagged with the caller's remote port.
 */
using PriraTor.Integrations.Grpc;
using PriraTor.PluginHost.Shared.ApplicationServices;
using PriraTor.PluginHost.Shared.ApplicationServices.Contracts;
using PriraTor.PluginHost.Shared.ApplicationServices.Mappers;
using Microsoft.Extensions.Logging;
using ProtoBuf.Grpc;

namespace PriraTor.Integrations.Plugins.ApplicationServices;

public sealed class LoggerService : ILoggerService
{
    private readonly ILogger _logger;

    public LoggerService(ILogger logger)
    {
        _logger = logger;
    }

    public Task<IsLogLevelEnabledResult> IsEnabled(IsLogLevelEnabledRequest request)
    {
        var enabled = _logger.IsEnabled(LogLevelMapper.Map(request.LogLevel));

        var result = new IsLogLevelEnabledResult
        {
            IsEnabled = enabled
        };
        // Both methods do their work synchronously and return tasks that are already finished.
        return Task.FromResult(result);
    }

    // This logs messages relayed from the remote plugin service
    public Task LogMessage(LogMessageRequest request, CallContext context = default)
    {
        var level = LogLevelMapper.Map(request.LogLevel);
        // The remote port, read from the gRPC server call context, tells apart client connections
        // in the written message.
        var port = context.ServerCallContext.GetRemotePort();
        _logger.Log(level, "gRPC Client :{Port:l} -> {Message:l}", port, request.Message);
        return Task.CompletedTask;
    }
}
