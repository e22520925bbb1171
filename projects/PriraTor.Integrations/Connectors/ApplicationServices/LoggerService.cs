/*
 * Forwards log checks and messages from gRPC clients to the host's logger, mapping each request's
 * level with LogLevelMapper before use. Both methods finish synchronously and hand back
 * already-completed tasks.
 */
using PriraTor.ConnectorHost.Shared.ApplicationServices;
using PriraTor.ConnectorHost.Shared.ApplicationServices.Contracts;
using PriraTor.ConnectorHost.Shared.ApplicationServices.Mappers;
using PriraTor.Integrations.Grpc;
using Microsoft.Extensions.Logging;
using ProtoBuf.Grpc;
using System.Threading.Tasks;

namespace PriraTor.Integrations.Connectors.ApplicationServices;

public sealed class LoggerService : ILoggerService
{
    private readonly ILogger _logger;

    public LoggerService(
        ILogger logger)
    {
        _logger = logger;
    }

    public Task<IsLogLevelEnabledResult> IsEnabled(IsLogLevelEnabledRequest request)
    {
        // The answer comes from the host logger's own configuration for the mapped level.
        var log_level = LogLevelMapper.Map(request.LogLevel);
        return Task.FromResult(new IsLogLevelEnabledResult
            {
                IsEnabled = _logger.IsEnabled(log_level)
            }
        );
    }

    public Task LogMessage(LogMessageRequest request, CallContext context = default)
    {
        var log_level = LogLevelMapper.Map(request.LogLevel);
        // Tagging each message with the caller's remote port lets lines from different client
        // connections be told apart in the host log.
        var port = context.ServerCallContext.GetRemotePort();
        _logger.Log(log_level, "gRPC Client :{Port:l} -> {Message:l}", port, request.Message);

        return Task.CompletedTask;
    }
}
